/*
 * Builds the WinForms panels and tool windows that this device shows for its frequency sub-tabs,
 * its configuration tabs and its separate tool windows (Smith chart, logging, monitor, statistics,
 * FastDAQ, technical). Every factory passes `this` to the controls it creates, and those controls
 * work with the device through the many interfaces the class declares. The frequency factories
 * choose between a dual-pulse, state-dependent layout and a legacy page layout based on
 * `Features.DualPulsing`. Some factories also add or swap controls based on `AppStatus.VFP_MODE`,
 * `Features.LED` or `Features.CEX`. The methods are virtual or overrides, so a derived device can
 * replace a single tab on its own, and each call builds new control instances without storing them
 * in a field.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice,
    // Main
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
    // Configuration
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IExtendedPINReadOnly,
        IArcConfiguration, IArcConfigurationCustom, IArcStatus,
        ICexControl,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, 
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, 
        IGammaThresholdMultiLevelPulsing, 
        IIgnitionMode, 
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, 
        IFrequencyStepGain, 
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, 
        IFrequencyTuningMaskTimeMultiLevelPulsing, 
        ISweepParametersGammaAvgMask, 
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, 
        IContinuousSweep, 
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
        ITuningDelayEvent, 
        IPSyncInMultiplier,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
    // SmithChart
        ISmithChart,
    // Logging
        ILogging,
    // Monitor
        IMonitor,
    // Statistics
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
    // FastDAQ
        IFastDAQDebug, IFastDAQ,
    // Technical
        IPINEdit, IExtendedPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
    //EEPROM
        IEEPROMDigitalSignature, IEEPROM,
    //TuningLog
        ITuningLogDualPulsing, ITuningLog,
    //SweepLog
        ISweepLog,
    // ResetStatistics
        IResetStatistics,
    // DataLogging
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
    // ConfigFileEditor
        IConfigFile,
    // EasyButton
        IEasyButtonConfigFile, IEasyButton,
    // AutoRun
        IAutoRunDualPulsing, IAutoRun
    {
        // Frequency
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // The flag picks only the container type. Both branches add the same seven controls,
            // in the same order and at half width. A control added to or removed from one branch
            // must also be changed in the other, or the two modes will show different settings.
            if (Features.DualPulsing) {
                // The dual-pulse container sets its direction through `Flow`, while the legacy
                // container below uses `FlowDirection`. The two layout classes expose the
                // direction under different property names.
                var flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

                var ignitionModeControl = new IgnitionModeControl(this);
                flowLayout.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

                var frequencyStepControl = new FrequencyStepMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyStepControl, WidthAdjust.HalfWidth);

                var frequencyStepGainControl = new FrequencyStepGainControl(this);
                flowLayout.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);

                var frequencyTuningModeControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flowLayout.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);

                var frequencyTuningMaskControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyTuningMaskControl, WidthAdjust.HalfWidth);

                // The break sits between the tuning-mask control and the sweep-parameters control.
                // It splits the five tuning controls from the last two, so moving this call
                // changes which controls are grouped together.
                flowLayout.AddFlowBreakDummy();

                var sweepParametersControl = new SweepParametersGammaAvgMaskControl(this);
                flowLayout.AddControl(sweepParametersControl, WidthAdjust.HalfWidth);

                var configureableIgnitionControl = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                flowLayout.AddControl(configureableIgnitionControl, WidthAdjust.HalfWidth);

                return flowLayout;
            }

            // This is reached only when dual pulsing is off, because the branch above returns
            // early.
            var flowLayoutLegacy = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var ignitionModeControlLegacy = new IgnitionModeControl(this);
            flowLayoutLegacy.AddControl(ignitionModeControlLegacy, WidthAdjust.HalfWidth);

            var frequencyStepControlLegacy = new FrequencyStepMultiLevelPulsingControl(this);
            flowLayoutLegacy.AddControl(frequencyStepControlLegacy, WidthAdjust.HalfWidth);

            var frequencyStepGainControlLegacy = new FrequencyStepGainControl(this);
            flowLayoutLegacy.AddControl(frequencyStepGainControlLegacy, WidthAdjust.HalfWidth);

            var frequencyTuningModeControlLegacy = new FrequencyTuningModeVarToFixedRampOptionControl(this);
            flowLayoutLegacy.AddControl(frequencyTuningModeControlLegacy, WidthAdjust.HalfWidth);

            var frequencyTuningMaskControlLegacy = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            flowLayoutLegacy.AddControl(frequencyTuningMaskControlLegacy, WidthAdjust.HalfWidth);

            // This matches the break in the dual-pulse branch, so both layouts split the controls
            // at the same point.
            flowLayoutLegacy.AddFlowBreakDummy();

            var sweepParametersControlLegacy = new SweepParametersGammaAvgMaskControl(this);
            flowLayoutLegacy.AddControl(sweepParametersControlLegacy, WidthAdjust.HalfWidth);

            var configureableIgnitionControlLegacy = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
            flowLayoutLegacy.AddControl(configureableIgnitionControlLegacy, WidthAdjust.HalfWidth);

            return flowLayoutLegacy;
        }
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            // In the dual-pulse branch the layout is centred and no flow direction is set. The
            // legacy branch instead sets top-down flow and undocks the panel.
            if (Features.DualPulsing) {
                var flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };

                var fastIgnitionControl = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
                flowLayout.AddControl(fastIgnitionControl, WidthAdjust.HalfWidth);

                var continuousSweepControl = new ContinuousSweepControl(this);
                flowLayout.AddControl(continuousSweepControl, WidthAdjust.HalfWidth);

                return flowLayout;
            }

            // `DockStyle.None` keeps the panel at its own size inside the tab instead of
            // stretching it to fill the parent.
            var flowLayoutLegacy = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.None };

            var fastIgnitionControlLegacy = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
            flowLayoutLegacy.AddControl(fastIgnitionControlLegacy, WidthAdjust.HalfWidth);

            var continuousSweepControlLegacy = new ContinuousSweepControl(this);
            flowLayoutLegacy.AddControl(continuousSweepControlLegacy, WidthAdjust.HalfWidth);

            return flowLayoutLegacy;
        }
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing) {
                // This container uses its default settings. Unlike the other frequency sub-tabs,
                // it sets no alignment or direction.
                var flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                var controlSteadyStateThreshold = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                flowLayout.AddControl(controlSteadyStateThreshold);

                // In AE mode a second model-based control is added after the steady-state
                // threshold control. In any other mode, only the threshold control is shown.
                if (AppStatus.VFP_MODE == VFPMode.AE) {
                    var controlAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    flowLayout.AddControl(controlAE);
                }

                return flowLayout;
            }

            // Here the properties are set one by one, where the other legacy layouts use object
            // initialisers. The result is the same undocked, top-down panel.
            var flowLayoutLegacy = new ConfigurationPageFlowLayout();
            flowLayoutLegacy.Dock = DockStyle.None;
            flowLayoutLegacy.FlowDirection = FlowDirection.TopDown;
            var controlSteadyStateThresholdLegacy = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
            flowLayoutLegacy.AddControl(controlSteadyStateThresholdLegacy);

            // This applies the same AE-mode rule as the dual-pulse branch, so both layouts show
            // the extra control under the same condition.
            if (AppStatus.VFP_MODE == VFPMode.AE) {
                var controlAELegacy = new ModelBasedMultiLevelPulsingAEControl(this);
                flowLayoutLegacy.AddControl(controlAELegacy);
            }

            return flowLayoutLegacy;
        }
        protected virtual Control GetTuningDelayEventControl()
        {
            // The same tuning-delay control is used in both branches; only the container around it
            // differs.
            if(Features.DualPulsing) {
                var flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };

                var controlDelay = new TuningDelayEventControl(this);
                flowLayout.AddControl(controlDelay);

                return flowLayout;
            }

            // The legacy panel is centred like the dual-pulse one and is also undocked, so it
            // keeps its own size.
            var flowLayoutLegacy = new ConfigurationPageFlowLayout() { Dock = DockStyle.None, Alignment = PanelAlignment.Center };
            var controlLegacy = new TuningDelayEventControl(this);
            flowLayoutLegacy.AddControl(controlLegacy);

            return flowLayoutLegacy;
        }

        // Configuration
        protected virtual Control GetRecipeTabControl()
        {
            // The recipe tab gets its edit form from `GetEditRecipeForm`, so overriding that
            // method changes the editor this tab opens without touching this method.
            return new RecipeControl(this, GetEditRecipeForm());
        }
        protected override ElvoZo GetEditRecipeForm()
        {
            // The dual-pulsing recipe editor is returned here without checking
            // `Features.DualPulsing`, unlike the frequency sub-tabs.
            return new EditRecipeDualPulsingForm(this);
        }
        protected virtual Control GetDualPulsingTabControl()
        {
            // The dual-pulsing tab is a single consolidated control bound to this device.
            return new DualPulsingParamConsolidatedControl(this);
        }
        // This tab holds the read-only PIN views and the Technical window holds the editable ones.
        protected override Control GetPINTabControl()
        {
            // The order of the `AddTab` calls sets the sub-tab order: Primary PIN first, then
            // Extended PIN.
            var subtab = new ConfigurationSubTabControl();

            var subtabPINReadOnly = new PINReadOnlyControl(this);
            subtab.AddTab("Primary PIN", subtabPINReadOnly);

            var subtabExtendedPINReadOnly = new ExtendedPINReadOnlyControl(this);
            subtab.AddTab("Extended PIN", subtabExtendedPINReadOnly);

            return subtab;
        }
        protected override Control GetUserCardTabControl()
        {
            // Readback filter settings and low-scale settings are stacked top-down on one page.
            var flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var userFilt = new UserReadbackFilterConfigControl(this);
            flowLayout.AddControl(userFilt);

            var lowScale = new UserCardLowScaleControl(this);
            flowLayout.AddControl(lowScale);

            return flowLayout;
        }
        protected override Control GetGeneralTabControl()
        {
            // The General tab holds only the setpoint-change mask time control.
            return new SetpointChangeMaskTimeControl(this);
        }
        protected override Control GetConfigFileTabControl()
        {
            // The config-file tab is a device-config control bound to this device.
            return new DeviceConfigControl(this);
        }
        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        // IMD Tab:
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // SmithChart Tab:
        protected override ElvoZo GetSmithChartForm()
        {
            // The two numeric arguments are fixed here, so every Smith chart window for this
            // device starts with the same values.
            return new SmithChartForm(this, 50.0, 0.0);
        }

        // Logging
        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        // Monitor
        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // Statistics
        protected override ElvoZo GetStatisticsForm()
        {
            // The display control and the parameters control are both bound to this device. The
            // statistics window combines the dual-pulsing display with the
            // acquisition-percent-mode parameters that include a time window.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        // FastDAQ
        protected override ElvoZo GetFastDAQForm()
        {
            // AE mode gets the debug variant of the FastDAQ window; every other mode gets the
            // standard one.
            if (AppStatus.VFP_MODE == VFPMode.AE) {
                return new FastDAQDebugForm(this);
            }
            else {
                return new FastDAQForm(this);
            }
        }

        // Technical
        protected override ElvoZo GetTechnicalForm()
        {
            var form = new TechnicalForm(); ;

            // Every tab getter is called while the window is being built, so all tab controls are
            // created up front. The tab order follows the order of these calls. The `false` third
            // argument is passed for the PIN, SPI Bus ADC Data, Measurement, User Card, Thermistor
            // and DMA tabs and left out for the others.
            form.AddTab("PIN", this.GetPINTechnicalControl(), false);
            form.AddTab("Control Loop", this.GetControlLoopTechnicalControl());
            form.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
            form.AddTab("DMA", this.GetDMATechnicalControl(), false);
            form.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl());
            form.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl());
            form.AddTab("Fan", this.GetFanTechnicalControl());

            // The LED Panel tab appears only when the LED feature is present. When shown, it sits
            // between Fan and DC Section.
            if (Features.LED) {
                form.AddTab("LED Panel", this.GetLEDPanelTechnicalControl());
            }

            form.AddTab("DC Section", this.GetDCSectionTechnicalControl());

            // The CEX tab appears only when the CEX feature is present. When shown, it sits
            // between DC Section and DC Fault Log.
            if (Features.CEX) {
                form.AddTab("CEX", this.GetCEXTechnicalControl());
            }

            form.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl());

            return form;
        }
        // These are the editable PIN views, unlike the read-only ones on the configuration PIN
        // tab.
        protected override Control GetPINTechnicalControl()
        {
            // The editable PIN controls use the same two sub-tab titles and order as the read-only
            // configuration tab.
            var subtab = new TechnicalSubTabControl();

            var subtabPIN = new PINControl(this);
            subtab.AddTab("Primary PIN", subtabPIN);

            var subtabExtendedPIN = new ExtendedPINControl(this);
            subtab.AddTab("Extended PIN", subtabExtendedPIN);

            return subtab;
        }
        protected override Control GetControlLoopTechnicalControl()
        {
            // The loop-operation control is itself the container, and the DAC sliders are added
            // into it below it.
            var flowLayout = new LoopOperationControl(this);

            // Both sliders drive DAC 1. They are told apart by their channel and their display
            // name.
            var PCDAC1State1 = new DACSliderBaseControl(this);
            PCDAC1State1.DACDevice = 1; // DAC 1
            PCDAC1State1.Channel = 1; // State 1
            PCDAC1State1.DACName = "Power Control DAC State 1";
            flowLayout.AddControl(PCDAC1State1);

            // Only `DACDevice` is assigned here, not `Channel`, so this slider uses the control's
            // own initial channel value. The State 1 slider is added first, so it appears above
            // this one.
            var PCDAC1State0 = new DACSliderBaseControl(this);
            PCDAC1State0.DACDevice = 1; // DAC 1
            PCDAC1State0.DACName = "Power Control DAC State 0";
            flowLayout.AddControl(PCDAC1State0);

            return flowLayout;
        }
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The four ADC views sit in an auto-refreshing layout. They are shown in the order
            // added: motherboard, buck, RF control, then main boost.
            var flowLayout = new AutoRefreshFlowLayoutBase();

            var Board_ADC = new MotherboardOnboardADCControl(this);
            flowLayout.AddControl(Board_ADC);

            var Buck_ADC = new BuckADCControl(this);
            flowLayout.AddControl(Buck_ADC);

            var RF_Control_ADC = new RFControlADCControl(this);
            flowLayout.AddControl(RF_Control_ADC);

            var Main_Boost_ADC = new MainBoostADCControl(this);
            flowLayout.AddControl(Main_Boost_ADC);

            return flowLayout;
        }

    }
}
