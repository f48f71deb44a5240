/*
 * Builds this device's configuration window as a tree of tabs. GetConfigurationForm adds one
 * top-level tab per area and calls a protected virtual factory for each, so a derived device can
 * override any single factory to swap one tab's contents. Static Features flags decide which
 * optional tabs and sub-tabs are built at all. Features.DualPulsing also picks which layout
 * container the frequency sub-tabs use. Every control is constructed with this device instance,
 * which implements the matching interface listed in its declaration (for example IWatchdog for the
 * watchdog tab).
 */
namespace VFP.Devices
{
    using System.IO;
    using System.Windows.Forms;
    using VFP.Lib;
    using VFP.Forms;
    using VFP.Forms.Common;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.AutoStability;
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
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.TuningLog;
    using VFP.Forms.AutoRun;

    internal partial class Device_7434693_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region AE Bus Command
        // Returns a new command form bound to this device on every call, typed as ElvoZo like
        // GetConfigurationForm, so callers get no shared instance.
        protected virtual ElvoZo GetAEBusCmdForm()
        {
            return new VFP.Forms.AEBusCmd.AEBusCmdForm(this);
        }
        #endregion

        #region ConfigurationForm
        // Each call builds a fresh ConfigurationForm with a new set of tab controls. Nothing is
        // cached between calls.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();

            // The call order fixes the order in which tabs are added. The third argument is passed
            // through to ConfigurationForm.AddTab, which decides what it means; keep each tab's
            // value as set here when reordering.
            form.AddTab("Serial Port", this.GetSerialPortTabControl(), true);
            form.AddTab("Network", this.GetNetworkTabControl(), true);
            form.AddTab("Watchdog", this.GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", this.GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", this.GetSetpointRampingTabControl(), false);
            form.AddTab("RTC", this.GetRTCTabControl(), true);
            // Optional tabs are added only when their Features flag is set, and their factory is
            // not even called otherwise, so no control is built for a disabled feature. Fifteen
            // tabs are unconditional and six are gated, giving 15 to 21 tabs in all.
            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", this.GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                form.AddTab("CEX", this.GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", this.GetPulsingTabControl(), false);
            }
            if (Features.DualPulsing)
            {
                // Features.DualPulsing does two jobs: it gates this tab and, in the frequency
                // sub-tab factories, picks the state-dependent layout container instead of the
                // plain page layout.
                form.AddTab("Dual Pulsing", this.GetDualPulsingTabControl(), true);
            }
            // Frequency is added for every device; its sub-tabs are gated inside
            // GetFrequencyTabControl, so with Tuning off it holds only the Basic page.
            form.AddTab("Frequency", this.GetFrequencyTabControl(), false);
            form.AddTab("Recipe", this.GetRecipeTabControl(), true);
            form.AddTab("User Card", this.GetUserCardTabControl(), true);
            form.AddTab("Auto Stability", this.GetAutoStabilityTabControl(), true);
            form.AddTab("Reflected Power", this.GetReflectedPowerTabControl(), true);
            if (Features.IMD)
            {
                form.AddTab("IMD", this.GetIMDTabControl(), true);
            }
            form.AddTab("PIN", this.GetPINTabControl(), false);
            form.AddTab("Config File", this.GetConfigFileTabControl(), true);
            if (Features.SyncTech)
            {
                form.AddTab("SyncTech", this.GetSyncTechTabControl(), true);
            }
            form.AddTab("General", this.GetGeneralTabControl(), true);
            form.AddTab("Reflection Coefficient", this.GetReflectionCoefficientTabControl(), true);

            return form;
        }

        #endregion

        #region Tab Controls

        #region WatchDog
        // Single-control tab bound to this device through its IWatchdog implementation.
        protected virtual Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }
        #endregion

        #region Power Limits Tab Control
        // The Power Limits tab uses the correction-coefficient control; this class implements both
        // IPowerLimitsCorrectionCoeff and IPowerLimits for it.
        protected virtual Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffControl(this);
        }
        #endregion

        #region Network
        // Single-control tab bound to this device through its INetwork implementation.
        protected virtual Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }
        #endregion

        #region Frequency/Tuning TabControl
        // Builds the nested frequency tab set. Basic is always present; the other sub-tabs depend
        // on Features flags, checked in nested order.
        protected virtual Control GetFrequencyTabControl()
        {
            var form = new ConfigurationSubTabControl();
            form.AddTab("Basic", this.GetFrequencyBasicSubTabControl(), false);
            
            // FastIgnition and TuningAlgorithm8 are only checked inside this block. For example,
            // FastIgnition true with Tuning false still yields no Fast Ignition sub-tab.
            if (Features.Tuning)
            {
                form.AddTab("Advanced", this.GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    form.AddTab("Fast Ignition", this.GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    form.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            return form;
        }

        // Both branches build the same memory-and-ramp-time control type, plus the
        // tuning-parameter and gamma-threshold pair when Tuning is on. Only the container and the
        // number of state instances differ.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var form = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                form.Flow = FlowDirection.LeftToRight;
                // Two instances of the same control are created and differ only in State: the one
                // named Single gets 1 and the one named Dual gets 0. Each is added at half width,
                // the State 1 instance first.
                var controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingSingle = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingSingle.State = 1;
                var controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingDual = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingDual.State = 0;
                form.AddControl(controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingSingle, WidthAdjust.HalfWidth);
                form.AddControl(controlFrequencyBasicMemoryAndRampTimeMultiLevelPulsingDual, WidthAdjust.HalfWidth);
                // With Tuning on, the page holds four half-width controls; with it off, only the
                // two state instances.
                if (Features.Tuning)
                {
                    var controlTuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    form.AddControl(controlTuningParameters, WidthAdjust.HalfWidth);
                    var controlGammaThreshold = new GammaThresholdMultiLevelPulsingControl(this);
                    form.AddControl(controlGammaThreshold, WidthAdjust.HalfWidth);
                }
                return form;
            }
			else
			{   
				// Without dual pulsing there is a single instance and its State property is never
				// set.
				var form = new ConfigurationPageFlowLayout();
                var control = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                form.AddControl(control, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
					// The flow direction is changed only when tuning controls follow, after the
					// first control is already added. Without Tuning the page keeps the
					// container's default direction.
					form.FlowDirection = FlowDirection.LeftToRight;
					// A flow break is inserted so the tuning pair starts on a new row, separate
					// from the memory-and-ramp control.
					form.AddFlowBreakDummy();
                    var controlTuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    form.AddControl(controlTuningParameters, WidthAdjust.HalfWidth);
                    var controlGammaThreshold = new GammaThresholdMultiLevelPulsingControl(this);
                    form.AddControl(controlGammaThreshold, WidthAdjust.HalfWidth);
                }
				return form;
			}
        }

        // Both branches add the same eight controls in the same order: five, a row break, then
        // three, all at half width and in top-down flow. Only the container type differs, so any
        // control added or removed here must be changed in both branches.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
			if (Features.DualPulsing)
			{
				// The state-dependent container sets its direction through Flow, while the page
				// layout in the else branch uses FlowDirection.
				VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase form = new
					VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase()
                    {
                        Flow = FlowDirection.TopDown
                    };
				var controlIgnitionMode = new IgnitionModeControl(this);
				form.AddControl(controlIgnitionMode, WidthAdjust.HalfWidth);
				var controlFrequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
				form.AddControl(controlFrequencyStep, WidthAdjust.HalfWidth);
				var controlFrequencyStepGain = new FrequencyStepGainControl(this);
				form.AddControl(controlFrequencyStepGain, WidthAdjust.HalfWidth);
				// The tuning-mode control used here is the VarToFixedRampOption variant, not a
				// plain FrequencyTuningMode control.
				var controlFrequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
				form.AddControl(controlFrequencyTuningMode, WidthAdjust.HalfWidth);
				var controlFrequencyTuningMask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				form.AddControl(controlFrequencyTuningMask, WidthAdjust.HalfWidth);
				//row break
				form.AddFlowBreakDummy();
				// Second column after the break: sweep parameters, frequency skip and ignition
				// tune-delay mode.
				var controlSweepParameters = new SweepParametersMultiLevelPulsingControl(this);
				form.AddControl(controlSweepParameters, WidthAdjust.HalfWidth);
				var controlFrequencySkip = new FrequencySkipControl(this);
				form.AddControl(controlFrequencySkip, WidthAdjust.HalfWidth);
				var controlIgnitionTuneDelayMode = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				form.AddControl(controlIgnitionTuneDelayMode, WidthAdjust.HalfWidth);

				return form;
			}
			else
			{
				// Non-dual-pulsing counterpart of the container above. The control list after it
				// must stay in step with that branch.
				VFP.Forms.Configuration.ConfigurationPageFlowLayout form = new
					VFP.Forms.Configuration.ConfigurationPageFlowLayout()
                    {
                        FlowDirection = FlowDirection.TopDown
                    };

				var controlIgnitionMode = new IgnitionModeControl(this);
				form.AddControl(controlIgnitionMode, WidthAdjust.HalfWidth);
				var controlFrequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
				form.AddControl(controlFrequencyStep, WidthAdjust.HalfWidth);
				var controlFrequencyStepGain = new FrequencyStepGainControl(this);
				form.AddControl(controlFrequencyStepGain, WidthAdjust.HalfWidth);
				var controlFrequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
				form.AddControl(controlFrequencyTuningMode, WidthAdjust.HalfWidth);
				var controlFrequencyTuningMask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				form.AddControl(controlFrequencyTuningMask, WidthAdjust.HalfWidth);
				//row break
				form.AddFlowBreakDummy();
				var controlSweepParameters = new SweepParametersMultiLevelPulsingControl(this);
				form.AddControl(controlSweepParameters, WidthAdjust.HalfWidth);
				var controlFrequencySkip = new FrequencySkipControl(this);
				form.AddControl(controlFrequencySkip, WidthAdjust.HalfWidth);
				var controlIgnitionTuneDelayMode = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				form.AddControl(controlIgnitionTuneDelayMode, WidthAdjust.HalfWidth);
				
				return form;
			}
        }

        // Both branches add the fast-ignition control first and the continuous-sweep control
        // second, both at half width. Only the container's placement settings differ.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase form = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The dual-pulsing container is centred, while the plain layout below instead
                // drops docking and flows top-down.
                form.Alignment = PanelAlignment.Center;
                form.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth); 
                form.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
                
                return form;
            }
			else
			{
				ConfigurationPageFlowLayout form = new ConfigurationPageFlowLayout();
				// Dock None keeps the page from filling its parent, so it takes the size of its
				// two controls.
				form.Dock = DockStyle.None;
				form.FlowDirection = FlowDirection.TopDown;
                form.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth);
                form.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
                
                return form;
            }
        }

        // The steady-state threshold control is always shown on this page. The extra model-based
        // control is added only when the application runs in ALTEVEL mode, so other modes see the
        // threshold alone.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Unlike the other frequency pages, controls here are added with WidthAdjust.None
            // rather than HalfWidth. The same order of threshold first and optional AE control
            // second holds in both branches.
            if (Features.DualPulsing)
            {
                VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase form = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                var control = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                form.AddControl(control, WidthAdjust.None);

                // Read from AppStatus on each build, so a mode change shows only when the form is
                // rebuilt.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    form.AddControl(new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }

                return form;
            }
			else
			{
				// Plain-layout branch: it is undocked and top-down like the fast-ignition page,
				// and holds the same controls as the dual-pulsing branch.
				VFP.Forms.Configuration.ConfigurationPageFlowLayout form = new VFP.Forms.Configuration.ConfigurationPageFlowLayout();
				form.Dock = DockStyle.None;
				form.FlowDirection = FlowDirection.TopDown;
                var control = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                form.AddControl(control, WidthAdjust.None);

                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    form.AddControl(new VFP.Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }

                return form;
			}
		}
        #endregion

        #region Pulsing TabControl
        // Reached only when Features.Pulsing is set, since GetConfigurationForm skips this factory
        // otherwise. It always adds three sub-tabs in a fixed order, each passed false as the
        // AddTab flag.
        protected virtual Control GetPulsingTabControl()
        {
            var form = new ConfigurationSubTabControl();
            // Each sub-tab comes from its own virtual factory, so a derived device can replace one
            // pulsing page without rebuilding the whole tab.
            form.AddTab("Pulsing Configuration", this.GetPulsingConfigurationSubTabControl(), false);
            form.AddTab("Pulsing Status", this.GetPulsingStatusSubTabControl(), false);
            form.AddTab("Pulse Shaping", this.GetPulseShapingSubTabControl(), false);
            return form;
        }
        #endregion

        #endregion
    }
}
