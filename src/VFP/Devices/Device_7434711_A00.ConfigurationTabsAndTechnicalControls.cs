/**
 * @file      Device_7434711.cs
 * @version   1.0
 * @date       11-05-2020
 *
 * Contains the Device_7434711_A00 class which extends the
 * abstract class AEDevice.
 */

using System.Windows.Forms;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Common;
using VFP.Forms;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.ReflectionCoefficient;

namespace VFP.Devices
{
    /**
    * @brief Device class, which is inherited from the AEDevice
    *
    * This Class provides the configuration and technical pages
    * of the product.
    */
    internal partial class Device_7434711_A00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
        IBasicViewDualPulsing, IBasicViewStandard,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IWatchdog, IIMDControl,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, 
        ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
        IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated,
        IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, 
        ISyncTech,
        IReflectionCoefficient,
        IPINEdit, IPerformanceMonitorStatistics,

        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperation, IDACSlider, 
        IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, 
        IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, 
        IDCSectionFPGA,  IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, 
        IDCFaultLog, 
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, 
        IEEPROMDigitalSignature, IEEPROM, 
        IConfigFile, 
        ILogging, 

        IMonitor, 
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, 
        IFastDAQ,
        IResetStatistics,
        ISmithChart, 
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        /// <summary>
        /// Instantiates a 'SerialPortControl' object to return.
        /// </summary>
        /// <returns>A SerialPortControl to be used in the form.</returns>
        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        /// <summary>
        /// Instantiates a 'RecipeControl' object to return.
        /// </summary>
        /// <returns>A RecipeControl to be used in the form.</returns>
        protected virtual Control GetRecipeTabControl()
        {
            // The recipe tab is given its edit form when the tab is built, so it is tied to the
            // dual pulsing final output editor returned below.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Instantiates a 'EditRecipeDualPulsingFinalOutputForm' object to return.
        /// </summary>
        /// <returns>A EditRecipeDualPulsingFinalOutputForm to be used in the form.</returns>
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        /// <summary>
        /// Instantiates a 'CEXControl' object to return.
        /// </summary>
        /// <returns>A CEXControl to be used in the form.</returns>
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        /// <summary>
        /// Instantiates a 'UserCardConfigurationControl' object to return.
        /// </summary>
        /// <returns>A UserCardConfigurationControl to be used in the form.</returns>
        protected override Control GetUserCardTabControl()
        {
            // The three user card panels are stacked top-down at their own widths, in the order
            // they are added.
            ConfigurationPageFlowLayout ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            ret.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            ret.AddControl(userCardLowScaleControl, WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            ret.AddControl(userCardConfigurationControl, WidthAdjust.None);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'RTCControl' object to return.
        /// </summary>
        /// <returns>A RTCControl to be used in the form.</returns>
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        /// <summary>
        /// Instantiates a 'ReflectedPowerTimerControl' object to return.
        /// </summary>
        /// <returns>A ReflectedPowerTimerControl to be used in the form.</returns>
        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }

        /// <summary>
        /// Instantiates a 'ArcManagementControl' object to return.
        /// </summary>
        /// <returns>A ArcManagementControl to be used in the form.</returns>
        protected override Control GetArcManagementTabControl()
        {
            // The arc threshold and arc status panels each take half the width. With left-to-right
            // flow and centre alignment they share one row.
            ConfigurationPageFlowLayout ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.LeftToRight;
            ret.Alignment = PanelAlignment.Center;

            ArcConfigurationReflectedPowerThresholdControl arcConfigRefPwrControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            ret.AddControl(arcConfigRefPwrControl, WidthAdjust.HalfWidth);

            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            ret.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'DeviceConfigControl' object to return.
        /// </summary>
        /// <returns>A DeviceConfigControl to be used in the form.</returns>
        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        /// <summary>
        /// Instantiates a 'SetpointChangeMaskTimeControl' object to return.
        /// </summary>
        /// <returns>A SetpointChangeMaskTimeControl to be used in the form.</returns>
        protected override Control GetGeneralTabControl()
        {
            // Without the unlocked fault settings feature, the tab is just the setpoint change
            // mask time control, not wrapped in a layout. With the feature, both controls are
            // stacked top-down at half width, so the tab's control type depends on the feature
            // flag.
            if (Features.UnlockedFaultSettings == false)
                return new SetpointChangeMaskTimeControl(this);
            ConfigurationPageFlowLayout pageControls = new ConfigurationPageFlowLayout();
            pageControls.FlowDirection = FlowDirection.TopDown;
            pageControls.AddControl(new SetpointChangeMaskTimeControl(this), WidthAdjust.HalfWidth);
            pageControls.AddControl(new UnlockedFaultLatchStateControl(this), WidthAdjust.HalfWidth);
            return pageControls;
        }

        /// <summary>
        /// Instantiates a 'SyncTechControl' object to return.
        /// </summary>
        /// <returns>A SyncTechControl to be used in the form.</returns>
        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        /// <summary>
        /// Instantiates a 'ReflectionCoefficientControl' object to return.
        /// </summary>
        /// <returns>A ReflectionCoefficientControl to be used in the form.</returns>
        protected override Control GetReflectionCoefficientTabControl()
        {
            return new ReflectionCoefficientControl(this);
        }

        /// <summary>
        /// Instantiates a 'PINControl' object to return.
        /// </summary>
        /// <returns>A PINControl to be used in the form.</returns>
        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        /// <summary>
        /// Instantiates a 'PerformanceMonitorExtendedStatisticsControl' object to return.
        /// </summary>
        /// <returns>A PerformanceMonitorExtendedStatisticsControl to be used in the form.</returns>
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        /// <summary>
        /// Instantiates a 'FanControl' object to return.
        /// </summary>
        /// <returns>A FanControl to be used in the form.</returns>
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout ret = new TechnicalPageFlowLayout();
            ret.Alignment = PanelAlignment.Center;
            ret.FlowDirection = FlowDirection.TopDown;



            FanOperation4Control fanOperation4Control = new FanOperation4Control(this);
            // AnchorStyles.None keeps the control centred in the centre-aligned page instead of
            // stretching to an edge.
            fanOperation4Control.Anchor = AnchorStyles.None;


            // The fan speed, smoke detector and air flow controls share one auto-refresh group.
            // The operation control sits outside it, above the group in the top-down page.
            AutoRefreshGroupBase grp = new AutoRefreshGroupBase();
            grp.Anchor = AnchorStyles.None;

            FanSpeed4SingleCommandControl fanSpeed4SingleCommandControl = new FanSpeed4SingleCommandControl(this);
            grp.AddControl(fanSpeed4SingleCommandControl);
            FanSmokeDetector2Control fanSmokeDetector2Control = new FanSmokeDetector2Control(this);
            grp.AddControl(fanSmokeDetector2Control);
            FanAirFlowControl fanAirFlowControl = new FanAirFlowControl(this);
            grp.AddControl(fanAirFlowControl);


            // The operation control is added before the group, so it is drawn first in the
            // top-down flow.
            ret.AddControl(fanOperation4Control, WidthAdjust.None);
            ret.AddControl(grp, WidthAdjust.None);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'LEDPanelControl' object to return.
        /// </summary>
        /// <returns>A LEDPanelControl to be used in the form.</returns>
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        /// <summary>
        /// Instantiates a 'DCSectionControl' object to return.
        /// </summary>
        /// <returns>A DCSectionControl to be used in the form.</returns>
        protected override Control GetDCSectionTechnicalControl()
        {
            // The AC line and DC rail readings are returned inside one auto-refresh group with no
            // page layout around it.
            AutoRefreshGroupBase grp = new AutoRefreshGroupBase();
            ACLine3PhaseControl aCLine3PhaseControl = new ACLine3PhaseControl(this);
            grp.AddControl(aCLine3PhaseControl);
            DCRailVoltageControl dCRailVoltageControl = new DCRailVoltageControl(this);
            grp.AddControl(dCRailVoltageControl);
            return grp;
        }

        /// <summary>
        /// Instantiates a 'CEXControl' object to return.
        /// </summary>
        /// <returns>A CEXControl to be used in the form.</returns>
        protected override Control GetCEXTechnicalControl()
        {
            // The three CEX calibration panels use the page's default flow direction, because only
            // alignment is set.
            TechnicalPageFlowLayout ret = new TechnicalPageFlowLayout();
            ret.Alignment = PanelAlignment.Center;


            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            ret.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);
            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            ret.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);
            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            ret.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'ControlLoopControl' object to return.
        /// </summary>
        /// <returns>A ControlLoopControl to be used in the form.</returns>
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl tp = new LoopOperationControl(this);
            DACSliderBaseControl tphp = new DACSliderBaseControl(this);
            // The high and low power drive sliders share DAC device 0x03. Only the low power
            // slider sets Channel, so the high power slider keeps whatever channel
            // DACSliderBaseControl starts with. The two must stay on different channels of the
            // same device.
            tphp.DACDevice = 0x03;
            tphp.DACName = "Drive DAC High Power";
            tp.AddControl(tphp);
            DACSliderBaseControl tplp = new DACSliderBaseControl(this);
            tplp.DACDevice = 0x03;
            tplp.Channel = 0x01;
            tplp.DACName = "Drive DAC Low Power";
            tp.AddControl(tplp);
            DACSliderBaseControl tdc = new DACSliderBaseControl(this);
            // The DC rail slider targets DAC device 0x04 and leaves Channel at its starting value.
            tdc.DACDevice = 0x04;
            tdc.DACName = "DC Rail DAC";
            tp.AddControl(tdc);
            return tp;
        }

        /// <summary>
        /// Instantiates a 'SPIBusDataControl' object to return.
        /// </summary>
        /// <returns>A SPIBusDataControl to be used in the form.</returns>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The five ADC panels share one auto-refresh flow layout, so they refresh as a set.
            // Their order here is the order they are shown.
            AutoRefreshFlowLayoutBase m = new AutoRefreshFlowLayoutBase();
            MotherboardOnboardADCControl mo = new MotherboardOnboardADCControl(this);
            m.AddControl(mo, WidthAdjust.None);
            BuckADCControl bd = new BuckADCControl(this);
            m.AddControl(bd, WidthAdjust.None);
            BuckADC25Control bd25 = new BuckADC25Control(this);
            m.AddControl(bd25, WidthAdjust.None);
            MainBoostADCControl mba = new MainBoostADCControl(this);
            m.AddControl(mba, WidthAdjust.None);
            UserCardADCControl uc = new UserCardADCControl(this);
            m.AddControl(uc, WidthAdjust.None);
            return m;
        }

        /// <summary>
        /// Instantiates a 'MeasurementControl' object to return.
        /// </summary>
        /// <returns>A MeasurementControl to be used in the form.</returns>
        protected override Control GetMeasurementTechnicalControl()
        {
            // Measurement data appears before its correction factors, with the page's default flow
            // direction.
            TechnicalPageFlowLayout ret = new TechnicalPageFlowLayout();
            ret.Alignment = PanelAlignment.Center;
            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            ret.AddControl(measurementDataControl, WidthAdjust.None);
            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            ret.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'MaskedFaultsControl' object to return.
        /// </summary>
        /// <returns>A MaskedFaultsControl to be used in the form.</returns>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            // The Masked Faults tab uses the control that sets the non-volatile masked fault
            // state.
            return new MaskedFaultsNVSetStateControl(this);
        }

        /// <summary>
        /// Instantiates a 'DMAControl' object to return.
        /// </summary>
        /// <returns>A DMAControl to be used in the form.</returns>
        protected override Control GetDMATechnicalControl()
        {
            // The register editor is placed before the DC section FPGA panel.
            TechnicalPageFlowLayout ret = new TechnicalPageFlowLayout();
            ret.Alignment = PanelAlignment.Center;


            RegisterEditorControlDualPulsing rec = new RegisterEditorControlDualPulsing(this);
            ret.AddControl(rec, WidthAdjust.None);
            DCSectionFPGAControl dfc = new DCSectionFPGAControl(this);
            ret.AddControl(dfc, WidthAdjust.None);

            return ret;
        }

        /// <summary>
        /// Instantiates a 'ThermistorControl' object to return.
        /// </summary>
        /// <returns>A ThermistorControl to be used in the form.</returns>
        protected override Control GetThermistorTechnicalControl()
        {
            // The coldplate water, buck and boost thermistor panels are laid out left to right in
            // that order.
            TechnicalPageFlowLayout ret = new TechnicalPageFlowLayout();
            ret.Alignment = PanelAlignment.Center;
            ret.FlowDirection = FlowDirection.LeftToRight;
            ColdplateWaterThermistorControl cwtc = new ColdplateWaterThermistorControl(this);
            ret.AddControl(cwtc, WidthAdjust.None);
            BuckThermistorControl btc = new BuckThermistorControl(this);
            ret.AddControl(btc, WidthAdjust.None);
            BoostThermistorControl otc = new BoostThermistorControl(this);
            ret.AddControl(otc, WidthAdjust.None);
            return ret;
        }

        /// <summary>
        /// Instantiates a 'DCFaultLogControl' object to return.
        /// </summary>
        /// <returns>A DCFaultLogControl to be used in the form.</returns>
        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        /// <summary>
        /// Instantiates a 'PulsingControl' object to return.
        /// </summary>
        /// <returns>A PulsingControl to be used in the form.</returns>
        protected override Control GetPulsingTechnicalControl()
        {
            // The Pulsing tab holds only the dual pulsing measurement delay time control.
            return new MeasurementDelayTimeDualPulsingControl(this);
        }

        /// <summary>
        /// Instantiates a 'UserCardControl' object to return.
        /// </summary>
        /// <returns>A UserCardControl to be used in the form.</returns>
        protected override Control GetUserCardTechnicalControl()
        {
            // Latch data controls go in the latched area at half width, so input and output sit
            // side by side. Setpoint and DC bias inputs go in the input area, and the power DACs
            // in the output area, all at full width.
            UserCardBaseControl walls = new UserCardBaseControl(this);
            InputLatchDataControl ild = new InputLatchDataControl(this);
            walls.AddLatchedControl(ild, WidthAdjust.HalfWidth);
            OutputLatchDataControl old = new OutputLatchDataControl(this);
            walls.AddLatchedControl(old, WidthAdjust.HalfWidth);
            UserCardSetpointInputControl usi = new UserCardSetpointInputControl(this);
            walls.AddInputControl(usi, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl dbi = new UserCardDCBiasInputControl(this);
            walls.AddInputControl(dbi, WidthAdjust.FullWidth);
            ForwardPowerDACControl fpd = new ForwardPowerDACControl(this);
            walls.AddOutputControl(fpd, WidthAdjust.FullWidth);
            ReflectedPowerDACControl rfpd = new ReflectedPowerDACControl(this);
            walls.AddOutputControl(rfpd, WidthAdjust.FullWidth);
            // The delivered power DAC output is added only when the character at index 8 of PIN is
            // '8'. Index 8 is the ninth position, so a PIN shorter than nine characters fails here
            // instead of skipping the control.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl dpd = new DeliveredPowerDACControl(this);
                walls.AddOutputControl(dpd, WidthAdjust.FullWidth);
            }
            return walls;
        }

        /// <summary>
        /// Instantiates a 'TechnicalForm' object to return.
        /// </summary>
        /// <returns>A TechnicalForm to be used in the form.</returns>
        protected override ElvoZo GetTechnicalForm()
        {
            // Tabs appear in the order they are added, so the calls here set the tab order the
            // user sees. The boolean third argument is passed as given for each tab. LED Panel,
            // CEX and Pulsing are added only when their feature flag is set, so tabs after them
            // move up when a flag is off.
            TechnicalForm ret = new TechnicalForm();
            ret.AddTab("PIN", GetPINTechnicalControl(), false);
            ret.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            ret.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            ret.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            ret.AddTab("User Card", GetUserCardTechnicalControl(), false);
            ret.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            ret.AddTab("DMA", GetDMATechnicalControl(), false);
            ret.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            ret.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            ret.AddTab("Fan", GetFanTechnicalControl(), false);
            // Every tab control is built when the form is created, whether or not the user opens
            // that tab. A feature-gated tab's builder is never called when its flag is off.
            if (Features.LED)
                ret.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            ret.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if (Features.CEX)
                ret.AddTab("CEX", GetCEXTechnicalControl(), false);
            ret.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            if (Features.Pulsing)
                ret.AddTab("Pulsing", GetPulsingTechnicalControl(), true);
            return ret;
        }

        /// <summary>
        /// Instantiates a 'EEPROMForm' object to return.
        /// </summary>
        /// <returns>A EEPROMForm to be used in the form.</returns>
        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to read and write multi-byte values as big-endian. A
            // different byte order would scramble every multi-byte field shown.
            return new EEPROMForm(this, Endian.Big);
        }

        /// <summary>
        /// Instantiates a 'ConfigFileEditorForm' object to return.
        /// </summary>
        /// <returns>A ConfigFileEditorForm to be used in the form.</returns>
        protected override ElvoZo GetConfigFileEditorForm()
        {
            // The config file editor is given a fixed base value and size. These must match what
            // the device expects, and they are not read from the unit.
            return new ConfigFileEditorForm(this, 0x90000000, 0x20000);
        }

        /// <summary>
        /// Instantiates a 'LoggingForm' object to return.
        /// </summary>
        /// <returns>A LoggingForm to be used in the form.</returns>
        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        /// <summary>
        /// Instantiates a 'MonitorForm' object to return.
        /// </summary>
        /// <returns>A MonitorForm to be used in the form.</returns>
        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }
    }
}
