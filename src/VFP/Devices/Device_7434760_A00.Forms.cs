/*
 * Builds this device's user interface: its configuration tab pages and sub-tabs, and the
 * stand-alone forms it offers for recipes, Smith chart, logging, monitoring, statistics, fast data
 * capture and technical views. Each method creates new controls on every call and passes the
 * device itself (this) to them. A control's constructor receives the device through the interfaces
 * the class declares. Which containers and controls are used depends on the Features flags
 * (DualPulsing, LED, CEX, Pulsing) and on whether AppStatus.VFP_MODE equals VFPMode.AE. Most
 * builders override base-class methods, so changing a layout here affects only this device type
 * and its subclasses.
 */
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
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
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.AutoRun;


namespace VFP.Devices
{
    partial class Device_7434760_A00 : AEDevice, IPowerOnOff,	IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, 
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, 
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, 
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IExtendedPINReadOnly, 
        IArcConfiguration, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatus, IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IPSyncInMultiplier,
        IDualPulsingParamConsolidated, 
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig, 
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData,IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, 
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        #region IFrequencyTuningMode


        // Builds the advanced frequency sub-tab. Both branches add the same seven controls in the
        // same order, all at half width. Only the container differs, so a control added to or
        // removed from one branch should be mirrored in the other.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // The dual pulsing container is a state-dependent flow layout that sets its direction
            // through Flow. The other branch uses a plain configuration page that sets
            // FlowDirection directly.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // TopDown stacks the half-width controls vertically until the flow break below.
                panel.Flow = FlowDirection.TopDown;

                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                // Ignition mode is always the first control on the page in either branch.
                panel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                panel.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningModeVarToFixedRampOptionControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                panel.AddControl(frequencyTuningModeVarToFixedRampOptionControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl FrequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(FrequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // Splits the page: the five controls above come before the break and the two sweep
                // and ignition controls below come after it. Moving this call regroups the page.
                panel.AddFlowBreakDummy();

                // Sweep gamma averaging and configurable ignition always follow the break, in this
                // order.
                SweepParametersGammaAvgMaskControl sweepParametersGammaAvgMaskControl = new SweepParametersGammaAvgMaskControl(this);
                panel.AddControl(sweepParametersGammaAvgMaskControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionMultiLevelPulsingControl configurableIgnitionMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                panel.AddControl(configurableIgnitionMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                return panel;
            }
            else
            {
                // Non-dual-pulsing layout with the same content as the branch above.
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
                panel.FlowDirection = FlowDirection.TopDown;

                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                panel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                panel.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningModeVarToFixedRampOptionControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                panel.AddControl(frequencyTuningModeVarToFixedRampOptionControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl FrequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(FrequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // Same break position as the dual pulsing branch: five controls before it, two
                // after.
                panel.AddFlowBreakDummy();

                SweepParametersGammaAvgMaskControl sweepParametersGammaAvgMaskControl = new SweepParametersGammaAvgMaskControl(this);
                panel.AddControl(sweepParametersGammaAvgMaskControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionMultiLevelPulsingControl configurableIgnitionMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                panel.AddControl(configurableIgnitionMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                return panel;
            }
        }


        #endregion

        #region IFastIgnition

        // Builds the fast ignition sub-tab from two half-width controls. The combined fast
        // ignition control comes first and the continuous sweep control second, in both branches.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // In dual pulsing, the panel is centred through its Alignment property and no flow
                // direction is set.
                var panel = new ConfigurationDualPulseStateDependentFlowLayoutBase { Alignment = PanelAlignment.Center };

                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
                panel.AddControl(FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl, WidthAdjust.HalfWidth); 
                
                ContinuousSweepControl continuousSweepControl = new ContinuousSweepControl(this);
                panel.AddControl(continuousSweepControl, WidthAdjust.HalfWidth);

                return panel;
            }
            else
            {
                // Dock None keeps the panel at its own size instead of filling its parent. TopDown
                // stacks the two controls vertically.
                var panel = new ConfigurationPageFlowLayout { Dock = DockStyle.None, FlowDirection = FlowDirection.TopDown };

                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
                panel.AddControl(FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl, WidthAdjust.HalfWidth);

                ContinuousSweepControl continuousSweepControl = new ContinuousSweepControl(this);
                panel.AddControl(continuousSweepControl, WidthAdjust.HalfWidth);

                return panel;
            }
        }

        #endregion

        #region IFrequencyModelBasedTuning

        // Builds the model-based tuning page. The steady state threshold control is always shown;
        // the ALTEVEL control is added only when the application runs in ALTEVEL mode, in both
        // branches.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Unlike the other frequency pages, both model-based controls are added with
            // WidthAdjust.None, so they keep their own width.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                ModelBasedMultiLevelPulsingSteadyStateThresholdControl modelBasedMultiLevelPulsingSteadyStateThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                panel.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdControl, WidthAdjust.None);

                // The ALTEVEL-only control comes after the threshold control, so in ALTEVEL mode
                // it always appears second.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingControlAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    panel.AddControl(modelBasedMultiLevelPulsingControlAE, WidthAdjust.None);
                }

                return panel;
            }
            else
            {
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
                // Same undocked, top-down setup as the fast ignition page.
                panel.Dock = DockStyle.None;
                panel.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingSteadyStateThresholdControl modelBasedMultiLevelPulsingSteadyStateThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                panel.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdControl, WidthAdjust.None);

                // Same ALTEVEL mode check as the dual pulsing branch; keep the two in step.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingControlAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    panel.AddControl(modelBasedMultiLevelPulsingControlAE, WidthAdjust.None);
                }

                return panel;
            }
        }

        #endregion

        #region IRecipe

        // The recipe tab receives its edit form from GetEditRecipeForm. A subclass that overrides
        // that method therefore changes the editor this tab opens without touching this method.
        protected virtual Control GetRecipeTabControl()
        {
            var panel = new RecipeControl(this, GetEditRecipeForm());
            return panel;
        }

        // Always returns the dual pulsing recipe editor, whatever the value of
        // Features.DualPulsing.
        protected override ElvoZo GetEditRecipeForm()
        {
            var form = new EditRecipeDualPulsingForm(this);
            return form;
        }

        #endregion

        #region IDualPulsingParamConsolidated

        // Dual pulsing parameters are shown through one consolidated control that fills the whole
        // tab.
        protected virtual Control GetDualPulsingTabControl()
        {
            var panel = new DualPulsingParamConsolidatedControl(this);

            return panel;
        }

        #endregion

        #region Configuration PIN

        // Configuration PIN page: two sub-tabs built from read-only PIN controls, primary first
        // and extended second. Their editable counterparts are built in GetPINTechnicalControl.
        protected override Control GetPINTabControl()
        {
            var subTab = new ConfigurationSubTabControl();

            PINReadOnlyControl pinReadOnlyControl = new PINReadOnlyControl(this);
            // The tab title strings are shown to the user. The Technical PIN sub-tabs use the same
            // two titles.
            subTab.AddTab("Primary PIN", pinReadOnlyControl, false);

            ExtendedPINReadOnlyControl extendedPinReadOnlyControl = new ExtendedPINReadOnlyControl(this);
            subTab.AddTab("Extended PIN", extendedPinReadOnlyControl, false);

            return subTab;
        }

        #endregion

        #region User Card

        // User card page: the readback filter settings sit above the low-scale setting, both at
        // their own width.
        protected override Control GetUserCardTabControl()
        {
            var panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            panel.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            panel.AddControl(userCardLowScaleControl, WidthAdjust.None);

            return panel;
        }

        #endregion

        #region General

        // The General tab holds only the setpoint change mask time control.
        protected override Control GetGeneralTabControl()
        {
            var panel = new SetpointChangeMaskTimeControl(this);

            return panel;
        }

        #endregion

        #region Config File

        // The config file tab is the device configuration control, bound to this device.
        protected override Control GetConfigFileTabControl()
        {
            var panel = new DeviceConfigControl(this);

            return panel;
        }

        #endregion

        #region Sync Technology

        // The sync technology tab is a single control bound to this device.
        protected override Control GetSyncTechTabControl()
        {
            var panel = new SyncTechControl(this);

            return panel;
        }

        #endregion

        #region IMD

        // The IMD tab is a single control bound to this device.
        protected override Control GetIMDTabControl()
        {
            var panel = new IMDControl(this);

            return panel;
        }

        #endregion

        #region ISmithChart

        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form receives the fixed arguments 50 and 0 on every call, in
            // addition to the device.
            var form = new SmithChartForm(this, 50, 0);
            return form;
        }

        #endregion

        #region ILogging

        // Each call creates a new logging form bound to this device.
        protected override ElvoZo GetLoggingForm()
        {
            var form = new LoggingForm(this);
            return form;

        }

        #endregion

        #region IMonitor

        // Each call creates a new monitor form bound to this device.
        protected override ElvoZo GetMonitorForm()
        {
            var form = new MonitorForm(this);
            return form;

        }

        #endregion

        #region IStatisticsDisplay

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is assembled from a display control and a parameters control.
            // Both are the dual pulsing variants, and the parameters one is the
            // acquisition-time-window version, whatever the value of Features.DualPulsing.
            var form = new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionTimeWindowControl(this));
            
            return form;
        }

        #endregion

        #region IFastDAQ

        // In ALTEVEL mode the debug variant of the fast capture form is returned; every other mode
        // gets the standard threshold trigger form.
        protected override ElvoZo GetFastDAQForm()
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var form = new FastDAQThresholdTriggersDebugForm(this);
                return form;
            }
            else
            {
                var form = new FastDAQThresholdTriggersForm(this);
                return form;
            }
        }

        #endregion

        #region Technical

        // Builds the technical form. Tabs appear in the order AddTab is called, so conditional
        // tabs slot into fixed positions and DC Fault Log is always last. Twelve tabs are
        // unconditional, so with all three flags set the form has 15. For example, with LED off,
        // CEX on and Pulsing off, there are 13 tabs: CEX is the 12th and DC Fault Log the 13th.
        protected override ElvoZo GetTechnicalForm()
        {
            var form = new TechnicalForm();


            // Every child control is built here, as the form is assembled, by calling the matching
            // Get…TechnicalControl method. An override of any of them changes the content of that
            // tab.
            form.AddTab("PIN", GetPINTechnicalControl(), false);
            // The third AddTab argument is true for Control Loop, Masked Faults, Performance
            // Monitor, LED Panel, Pulsing and DC Fault Log, and false for the rest.
            form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            form.AddTab("DMA", GetDMATechnicalControl(), false);
            form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            form.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            form.AddTab("Fan", GetFanTechnicalControl(), false);

            // The LED Panel tab sits directly after Fan, and only when Features.LED is set.
            if (Features.LED)
                form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);

            form.AddTab("DC Section", GetDCSectionTechnicalControl(), false);

            // When Features.CEX is set, the CEX tab follows DC Section.
            if(Features.CEX)
                form.AddTab("CEX", GetCEXTechnicalControl(), false);

            // When Features.Pulsing is set, Pulsing follows CEX, or follows DC Section if CEX is
            // absent.
            if (Features.Pulsing)
                form.AddTab("Pulsing", GetPulsingTechnicalControl(), true);

            form.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);

            return form;
        }

        #endregion

        #region Technical PIN

        // Technical PIN page: the editable PIN controls under the same two titles as the read-only
        // configuration PIN page, primary first.
        protected override Control GetPINTechnicalControl()
        {
            var subTab = new TechnicalSubTabControl();

            PINControl pinControl = new PINControl(this);
            subTab.AddTab("Primary PIN", pinControl, false);

            ExtendedPINControl extendedPINControl = new ExtendedPINControl(this);
            subTab.AddTab("Extended PIN", extendedPINControl, false);

            return subTab;
        }

        #endregion

        #region Control Loop

        // Control loop page: a loop operation control hosting two DAC sliders. The state 1 slider
        // is added before the state 0 slider, so it appears first.
        protected override Control GetControlLoopTechnicalControl()
        {
            var panel = new LoopOperationControl(this);

            var p1 = new DACSliderBaseControl(this);
            // Both sliders address DAC device 1. DACName is the label text shown for each slider.
            p1.DACDevice = 1;
            // Channel is set explicitly only on this first slider.
            p1.Channel = 1;
            p1.DACName = "Power Control DAC State 1";
            // The sliders are attached through the loop operation control's own AddControl, so
            // they live inside that control rather than in a separate page layout.
            panel.AddControl(p1);

            var p2 = new DACSliderBaseControl(this);
            p2.DACDevice = 1;
            p2.DACName = "Power Control DAC State 0";
            panel.AddControl(p2);

            return panel;
        }

        #endregion

        #region SPI Bus Data

        protected override Control GetSPIBusDataTechnicalControl()
        {

            // The SPI bus page uses an auto-refresh flow layout as its container for the ADC
            // readout controls.
            AutoRefreshFlowLayoutBase panel = new AutoRefreshFlowLayoutBase();

            // The four ADC controls are added in the order motherboard onboard, buck, RF control
            // and main boost, each at its own width. This order sets the on-screen order.
            MotherboardOnboardADCControl motherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
            panel.AddControl(motherboardOnboardADCControl, WidthAdjust.None);

            BuckADCControl buckADCControl = new BuckADCControl(this);
            panel.AddControl(buckADCControl, WidthAdjust.None);

            RFControlADCControl rfControlADCControl = new RFControlADCControl(this);
            panel.AddControl(rfControlADCControl, WidthAdjust.None);

            MainBoostADCControl mainBoostADCControl = new MainBoostADCControl(this);
            panel.AddControl(mainBoostADCControl, WidthAdjust.None);

            return panel;
        }


        #endregion

        #region Measurement

        protected override Control GetMeasurementTechnicalControl()
        {
            // Measurement page: a centred technical layout with live measurement data above the
            // measurement correction factors.
            var panel = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            panel.AddControl(measurementDataControl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

            return panel;
        }


        #endregion
    }
}
