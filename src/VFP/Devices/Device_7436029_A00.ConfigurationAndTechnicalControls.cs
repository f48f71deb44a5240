/*
 * Builds the configuration and technical user interface for this device by returning the controls
 * and forms that the base device class asks for through its virtual and overridden factory
 * methods. Each method creates new controls bound to this device instance, usually arranged in a
 * flow layout page, so every call yields a fresh set of tiles. Some choices depend on shared
 * global state: Features.DualPulsing picks the container for the model-based frequency sub-tab,
 * Features.LED decides whether the technical form gets an LED tab, and AppStatus.VFP_MODE swaps in
 * engineering or debug variants in AE mode. SetupConfigurationVariables runs the control mode,
 * ignition mode and latch setup steps in a fixed sequence.
 */
using System.Threading;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Common;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.SmithChart;
using VFP.Lib;




using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7436029_A00 :
        AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpointPowerAndCurrentDLP,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsScorpius,
        ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        IIMDControl,
        ICurrentRegModeIgnition,
        ILowRealImpedanceCurrent,
        IRFOnDelay,
        INoPlasmaMonitoringConfiguration,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseSyncSignals,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISleepMode,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebugPhaseChannel,
        IFastDAQDebug,
        IFastDAQ,
        IFastDAQPhaseChannel,
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
        IActualMeasurementDelay,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IColdplateRFDCThermistor,
        IRegisterEditor32BitDLP,
        IZynqRegisterSection,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun,
        IChamberTest,
        IChamberTestEngineering
    {
        #region Methods

        // Builds the model-based frequency sub-tab. Both branches add the same tiles in the same
        // order (detune/ignition/phase angle, then phase angle threshold, then the AE-only tile);
        // only the container differs. With Features.DualPulsing set, the tiles go into a
        // dual-pulse state-dependent layout. Otherwise they go into a plain top-down configuration
        // page.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            ConfigurationDualPulseStateDependentFlowLayoutBase dualPulseControl; //For Openness - An object of type "ConfigurationDualPulseStateDependentFlowLayoutBase" will be instantiated here only when the Dual Puse feature is enabled

            ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl mlpControl;
            ModelBasedPhaseAngleThresholdControl phaseAngleThreshold;

            if (Features.DualPulsing)
            {
                dualPulseControl = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                mlpControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);

                dualPulseControl.AddControl(mlpControl);

                phaseAngleThreshold = new ModelBasedPhaseAngleThresholdControl(this);

                dualPulseControl.AddControl(phaseAngleThreshold);

                // The extra model-based AE tile appears only when the application runs in AE mode.
                // In any other mode the page holds just the two tiles added above.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    dualPulseControl.AddControl(new ModelBasedMultiLevelPulsingAEControl(this));
                }

                return dualPulseControl;
            }
            else
            {
                // Dock is set to None so the page keeps its own size inside its parent instead of
                // filling it. Tiles are stacked top-down in the order they are added.
                ConfigurationPageFlowLayout arrangingPage = new ConfigurationPageFlowLayout();
                arrangingPage.Dock = DockStyle.None;
                arrangingPage.FlowDirection = FlowDirection.TopDown;
                
                mlpControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);

                arrangingPage.AddControl(mlpControl);

                phaseAngleThreshold = new ModelBasedPhaseAngleThresholdControl(this);

                arrangingPage.AddControl(phaseAngleThreshold);

                // Same AE-mode check as the dual-pulsing branch, so both layouts show the same set
                // of tiles for a given mode.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    arrangingPage.AddControl(new ModelBasedMultiLevelPulsingAEControl(this));
                }

                return arrangingPage;
            }
        }

        // The recipe tab is built around whatever GetEditRecipeForm returns. Overriding that
        // method changes the editor this tab opens without touching this method.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // Supplies the dual-pulsing recipe editor. It is used by GetRecipeTabControl and is chosen
        // without checking Features.DualPulsing.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm(this);
        }

        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // The configuration PIN tab is read-only. Editing a temporary PIN is offered on the
        // technical form instead, through GetPINTechnicalControl.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        // Two half-width tiles are stacked top-down: the setpoint change mask time first, then
        // sleep mode.
        protected override Control GetGeneralTabControl()
        {
            ConfigurationPageFlowLayout arrangingPage =
                new ConfigurationPageFlowLayout()
                {
                    FlowDirection = FlowDirection.TopDown
                };

            arrangingPage.AddControl(new SetpointChangeMaskTimeControl(this),
                WidthAdjust.HalfWidth);

            arrangingPage.AddControl(new SleepModeControl(this),
                WidthAdjust.HalfWidth);

            return arrangingPage;
        }

        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        // Uses the dual-pulse state-dependent layout even though the page holds a single tile.
        // WidthAdjust.None keeps that tile at its own width.
        protected virtual Control GetCurrentRegModeTabControl()
        {
            ConfigurationDualPulseStateDependentFlowLayoutBase arrangingPage =
                new ConfigurationDualPulseStateDependentFlowLayoutBase();

            arrangingPage.AddControl(new CurrentRegModeIgnitionControl(this), WidthAdjust.None);

            return arrangingPage;
        }

        // Three special-algorithm tiles share one dual-pulse state-dependent page and appear in
        // this order: low real impedance current, RF on delay, then no-plasma monitoring.
        protected virtual Control GetSpecialAlgorithmsTabControl()
        {
            ConfigurationDualPulseStateDependentFlowLayoutBase arrangingPage =
                new ConfigurationDualPulseStateDependentFlowLayoutBase();

            arrangingPage.AddControl(new LowRealImpedanceCurrentControl(this), WidthAdjust.None);

            arrangingPage.AddControl(new RFOnDelayControl(this), WidthAdjust.None);

            arrangingPage.AddControl(new NoPlasmaMonitoringConfigurationControl(this), WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // AE mode gets the engineering chamber test control and every other mode gets the standard
        // one. Both fill their parent through DockStyle.Fill.
        protected virtual Control GetChamberTestTabControl()
        {
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                return new ChamberTestEngineeringControl(this) { Dock = DockStyle.Fill };
            }
            else
            {
                return new ChamberTestControl(this) { Dock = DockStyle.Fill };
            }
        }

        protected override Control GetUserCardTabControl()
        {
            return new UserReadbackFilterConfigControl(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 1, 0);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The statistics form is composed of two separately created controls, a display control
        // and a dual-pulsing acquisition-percent parameters control. Both are bound to this
        // device.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayProjectXControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        // AE mode opens the debug FastDAQ form. Other modes open the phase-channel form.
        protected override ElvoZo GetFastDAQForm()
        {
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                return new FastDAQDebugForm(this);
            }
            else
            {
                return new FastDAQPhaseChannelForm(this);
            }
        }

        // Assembles the technical form tab by tab, calling the technical factory methods below in
        // a fixed order. That gives 11 tabs, or 12 when the LED panel is enabled. The third AddTab
        // argument is true only for Control Loop, Masked Faults, Performance Monitor, LED Panel
        // and DC Fault Log.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm formLoopControl = new TechnicalForm();
            formLoopControl.AddTab("PIN", GetPINTechnicalControl(), false);
            formLoopControl.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            formLoopControl.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            formLoopControl.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            formLoopControl.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            formLoopControl.AddTab("DMA", GetDMATechnicalControl(), false);
            formLoopControl.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            formLoopControl.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            formLoopControl.AddTab("Fan", GetFanTechnicalControl(), false);
            // The LED Panel tab is added only when the LED feature is enabled, and it sits between
            // Fan and DC Section.
            if (Features.LED)
            {
                formLoopControl.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            formLoopControl.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
            formLoopControl.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);

            return formLoopControl;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new TemporaryPINControl(this);
        }

        // The loop operation control doubles as the page and holds two DAC slider tiles, both on
        // DAC device 1. The state 1 slider is added before the state 0 slider, so it comes first
        // in the page.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl arrangingPage = new LoopOperationControl(this);

            DACSliderBaseControl tileDACControlPowerCtrlDACState1 = new DACSliderBaseControl(this);
            tileDACControlPowerCtrlDACState1.DACDevice = 1;
            tileDACControlPowerCtrlDACState1.Channel = 1;
            tileDACControlPowerCtrlDACState1.DACName = "Power Control DAC State 1";
            arrangingPage.AddControl(tileDACControlPowerCtrlDACState1);

            DACSliderBaseControl tileDACControlPowerCtrlDACState0 = new DACSliderBaseControl(this);
            tileDACControlPowerCtrlDACState0.DACDevice = 1;
            tileDACControlPowerCtrlDACState0.DACName = "Power Control DAC State 0";
            arrangingPage.AddControl(tileDACControlPowerCtrlDACState0);

            return arrangingPage;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // An auto-refresh layout holds the three SPI bus ADC tiles: backplane onboard ADC, RF
            // buck ADC and RF boost ADC.
            AutoRefreshFlowLayoutBase arrangingPage =
                new AutoRefreshFlowLayoutBase();

            //For "BackplaneOnboardADC2"
            BackplaneOnboardADC2Control tileSPIBusDataBackplaneOnBoardADC = new BackplaneOnboardADC2Control(this);

            arrangingPage.AddControl(tileSPIBusDataBackplaneOnBoardADC, WidthAdjust.None);

            //For "RFBuckADC"
            BuckADCControl tileSPIBusDataRFBuckADC = new BuckADCControl(this);

            arrangingPage.AddControl(tileSPIBusDataRFBuckADC, WidthAdjust.None);

            // A flow-break entry is placed between the buck ADC tile and the boost ADC tile, so
            // the boost tile follows it in the layout order.
            arrangingPage.AddFlowBreakDummy();

            //For "RFBoostADC"
            MainBoostADCControl tileSPIBusRFBoostADC = new MainBoostADCControl(this);

            arrangingPage.AddControl(tileSPIBusRFBoostADC, WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // Centered page whose FlowDirection is left at its default, unlike the thermistor, DMA
            // and fan pages, which set TopDown. It holds three tiles in order: measurement data,
            // dynamic correction factors, then actual measurement delay.
            TechnicalPageFlowLayout arrangingPage =
                new TechnicalPageFlowLayout()
                {
                    Alignment = PanelAlignment.Center
                };

            //For "Measurement Data"
            MeasurementDataControl tileMeasurementData = new MeasurementDataControl(this);

            arrangingPage.AddControl(tileMeasurementData, WidthAdjust.None);

            //For "Measurement Correction Factors Dynamic"
            MeasurementCorrectionFactorsDynamicControl tileMeasurementCorrectionFactorsDynamic = new MeasurementCorrectionFactorsDynamicControl(this);

            arrangingPage.AddControl(tileMeasurementCorrectionFactorsDynamic, WidthAdjust.None);

            //For "Actual Measurement Delay"
            ActualMeasurementDelayControl tileActualMeasurementDelay = new ActualMeasurementDelayControl(this);

            arrangingPage.AddControl(tileActualMeasurementDelay, WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout arrangingPage =
                new TechnicalPageFlowLayout()
                {
                    Alignment = PanelAlignment.Center,

                    FlowDirection = FlowDirection.TopDown
                };

            // For "Coldplate, RF, and DC Thermistor Control"
            ColdplateRFDCThermistorControl tileColdplateRFDCThermistorCtrl = new ColdplateRFDCThermistorControl(this);

            arrangingPage.AddControl(tileColdplateRFDCThermistorCtrl, WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetDMATechnicalControl()
        {
            // Centered top-down page with three register editing tiles in order: 32-bit DLP
            // registers, DC section FPGA, then the Zynq PS register section.
            TechnicalPageFlowLayout arrangingPage =
                new TechnicalPageFlowLayout()
                {
                    Alignment = PanelAlignment.Center,

                    FlowDirection = FlowDirection.TopDown
                };

            // For editing the Register32BitDLP section
            RegisterEditor32BitDLPControl register32BitDLPTileDMA = new RegisterEditor32BitDLPControl(this);

            arrangingPage.AddControl(register32BitDLPTileDMA, WidthAdjust.None);

            // For editing the DC Section FPGA
            DCSectionFPGAControl dcSectionFPGATileDMA = new DCSectionFPGAControl(this);

            arrangingPage.AddControl(dcSectionFPGATileDMA, WidthAdjust.None);

            // For editing the Zynq PS Register Section
            ZynqPSRegisterSectionControl zynqPSRegisterSectionTileDMA = new ZynqPSRegisterSectionControl(this);

            arrangingPage.AddControl(zynqPSRegisterSectionTileDMA, WidthAdjust.None);


            return arrangingPage;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        // Centered top-down page. The fan operating options tile comes first, then an auto-refresh
        // group wrapping the single-command four-speed tile.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout arrangingPage =
                new TechnicalPageFlowLayout()
                {
                    FlowDirection = FlowDirection.TopDown,

                    Alignment = PanelAlignment.Center
                };

            FanOperation4Control fanOperatingOptionsTile = new FanOperation4Control(this);
            // Anchor None on both the tile and the group leaves them unanchored to the page edges,
            // so the page's center alignment positions them.
            fanOperatingOptionsTile.Anchor = AnchorStyles.None;

            AutoRefreshGroupBase arrangingGroup4Speeds = new AutoRefreshGroupBase();
            arrangingGroup4Speeds.Anchor = AnchorStyles.None;

            FanSpeed4SingleCommandControl fans4SpeedsCommandTile = new FanSpeed4SingleCommandControl(this);
            arrangingGroup4Speeds.AddControl(fans4SpeedsCommandTile);

            arrangingPage.AddControl(fanOperatingOptionsTile, WidthAdjust.None);

            arrangingPage.AddControl(arrangingGroup4Speeds, WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Auto-refresh page showing the three-phase AC line tile followed by the DC voltage and
        // current tile.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshFlowLayoutBase arrangingPage =
                new AutoRefreshFlowLayoutBase();

            ACLine3PhaseControl acLineTileDCSection = new ACLine3PhaseControl(this);

            arrangingPage.AddControl(acLineTileDCSection, WidthAdjust.None);

            DCVoltageCurrentControl dCCurrentTileDCSection = new DCVoltageCurrentControl(this);

            arrangingPage.AddControl(dCCurrentTileDCSection, WidthAdjust.None);

            return arrangingPage;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to treat data as little-endian for this device.
            return new EEPROMForm(this, Endian.Little);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditorForm(this, 4229955584u, 262144u);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // Both logging child controls are created bound to this device and handed to the form
        // through its setters before the form is returned: the internal one as the internal log
        // control, the communication one as the communication log control.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm loggingForm = new DataLoggingForm(this);

            InternalDataLoggingControl internalLogging = new InternalDataLoggingControl(this);

            CommunicationDataLoggingControl serialLogging = new CommunicationDataLoggingControl(this);

            loggingForm.SetInternalLogControl(internalLogging);

            loggingForm.SetCommunicationLogControl(serialLogging);

            return loggingForm;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        // Like GetEditRecipeForm, this returns the dual-pulsing variant without checking
        // Features.DualPulsing. Only the model-based sub-tab and the technical LED tab branch on a
        // feature flag in this file.
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }

        // Runs the three setup steps in sequence: control modes, then ignition modes, then latch
        // entries.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();

            SetupIgnitionModes();

            //Latches
            SetupLatchEntries();
        }


        #endregion
    }
}
