/*
 * Builds the WinForms pages for this device's frequency and pulsing configuration tabs. Each
 * method creates new child controls and passes the device itself to their constructors. The device
 * implements the interfaces those controls are named after. Each method then arranges the controls
 * in a flow layout, mostly at half width. The frequency builders branch on Features.DualPulsing.
 * When it is set they use a dual-pulse state-dependent layout, and otherwise a plain configuration
 * page layout holding much the same controls. Features.Tuning, Features.PulseModulation,
 * Features.PulseBoost and AppStatus.VFP_MODE decide which optional controls are added.
 * GetPulsingTabControl calls the three pulsing sub-tab builders to fill its tabs.
 */
namespace VFP.Devices
{
    using Lib;
    using Forms.AutoRun;
    using Forms.Common;
    using Forms.Configuration;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.ConfigFile;
    using Forms.Configuration.CEX;
    using Forms.Configuration.DualPulsing;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.General;
    using Forms.Configuration.IMD;
    using Forms.Configuration.Limits;
    using Forms.Configuration.Network;
    using Forms.Configuration.PIN;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.RTC;
    using Forms.Configuration.ReflectedPower;
    using Forms.Configuration.ReflectionCoefficient;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.SyncTech;
    using Forms.Configuration.UserCard;
    using Forms.Configuration.Watchdog;
    using Forms.ConfigFileEditor;
    using Forms.DataLogging;
    using Forms.EasyButton;
    using Forms.EEPROM;
    using Forms.FastDAQ;
    using Forms.Logging;
    using Forms.Main;
    using Forms.Main.Info;
    using Forms.Main.Input;
    using Forms.Main.Readout;
    using Forms.Monitor;
    using Forms.ResetStatistics;
    using Forms.SmithChart;
    using Forms.Statistics;
    using Forms.SweepLog;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.CEX;
    using Forms.Technical.DCFaultLog;
    using Forms.Technical.DCSection;
    using Forms.Technical.DMA;
    using Forms.Technical.Fan;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.Measurement;
    using Forms.Technical.MaskedFaults;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.PIN;
    using Forms.Technical.Pulsing;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Thermistor;
    using Forms.Technical.UserCard;
    using Forms.TuningLog;
    using System.Windows.Forms;

    /// <summary>
    /// The Device_7434725_A00
    /// </summary>
    internal partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Builds the basic frequency page. Every call constructs a new layout and new controls, so
        // the result is never shared with an earlier call.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // With dual pulsing, the memory and ramp time settings appear twice, once per pulse
            // state, with each copy told its state through the State property.
            if (Features.DualPulsing)
            {
                var _flowLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                _flowLayout.Flow = FlowDirection.LeftToRight;
                var _frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // In a left-to-right flow the first control added lands first. The State 1 copy
                // therefore appears before the State 0 copy, and swapping the two AddControl calls
                // swaps them on screen.
                _frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl.State = 1;
                var _frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl2 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                _frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl2.State = 0;
                _flowLayout.AddControl(_frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                _flowLayout.AddControl(_frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl2, WidthAdjust.HalfWidth);
                // The tuning parameter and gamma threshold controls are added only when
                // Features.Tuning is set, and they always follow the two frequency controls.
                if (Features.Tuning)
                {
                    var _tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    _flowLayout.AddControl(_tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);
                    var _gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                    _flowLayout.AddControl(_gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                }
                return _flowLayout;
            }
            // Without dual pulsing, a single non-multi-level
            // FrequencyBasicMemoryAndRampTimeControl replaces the two per-state copies.
            var flowLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            var frequencyBasicMemoryAndRampTimeControl = new FrequencyBasicMemoryAndRampTimeControl(this);
            flowLayout.AddControl(frequencyBasicMemoryAndRampTimeControl, WidthAdjust.HalfWidth);
            if (Features.Tuning)
            {
                // The flow direction is set only when tuning is enabled. Without Features.Tuning
                // this layout keeps whatever FlowDirection ConfigurationPageFlowLayout starts
                // with.
                flowLayout.FlowDirection = FlowDirection.LeftToRight;
                // The break dummy sits between the frequency control and the tuning pair, so the
                // two groups are separated in the flow.
                flowLayout.AddFlowBreakDummy();
                // Both branches use the same dual-level tuning and multi-level gamma threshold
                // control types, so tuning settings look the same whether or not dual pulsing is
                // on.
                var tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                flowLayout.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);
                var gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                flowLayout.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
            }
            return flowLayout;
        }
        // Builds the advanced frequency page. Both branches add the same eight control types in
        // the same order, with a break dummy after the fifth. Only the container type and the
        // property that sets its direction (Flow or FlowDirection) differ, so an edit to one list
        // usually needs the same edit in the other.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var _flowLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The flow runs top-down, so the half-width controls stack vertically in the order
                // they are added below.
                _flowLayout.Flow = FlowDirection.TopDown;
                var _ignitionModeControl = new IgnitionModeControl(this);
                _flowLayout.AddControl(_ignitionModeControl, WidthAdjust.HalfWidth);
                var _frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                _flowLayout.AddControl(_frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var _frequencyStepGainControl = new FrequencyStepGainControl(this);
                _flowLayout.AddControl(_frequencyStepGainControl, WidthAdjust.HalfWidth);
                var _frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                _flowLayout.AddControl(_frequencyTuningModeControl, WidthAdjust.HalfWidth);
                var _frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                _flowLayout.AddControl(_frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                // Splits the eight controls into a group of five (ignition, step, step gain,
                // tuning mode, mask time) and a group of three (sweep, skip, configurable
                // ignition).
                _flowLayout.AddFlowBreakDummy();
                var _sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
                _flowLayout.AddControl(_sweepParametersMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var _frequencySkipControl = new FrequencySkipControl(this);
                _flowLayout.AddControl(_frequencySkipControl, WidthAdjust.HalfWidth);
                var _configurableIgnitionMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                _flowLayout.AddControl(_configurableIgnitionMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                return _flowLayout;
            }
            // Non-dual-pulsing path. It uses the same multi-level control types as the dual path,
            // only inside a ConfigurationPageFlowLayout.
            var flowLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = FlowDirection.TopDown;
            var ignitionModeControl = new IgnitionModeControl(this);
            flowLayout.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
            var frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
            flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
            var frequencyStepGainControl = new FrequencyStepGainControl(this);
            flowLayout.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
            var frequencyTuningModeControl = new FrequencyTuningModeControl(this);
            flowLayout.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);
            var frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            flowLayout.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
            flowLayout.AddFlowBreakDummy();
            var sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
            flowLayout.AddControl(sweepParametersMultiLevelPulsingControl, WidthAdjust.HalfWidth);
            var frequencySkipControl = new FrequencySkipControl(this);
            flowLayout.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
            var configurableIgnitionMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
            flowLayout.AddControl(configurableIgnitionMultiLevelPulsingControl, WidthAdjust.HalfWidth);
            return flowLayout;
        }
        // Builds the fast ignition page from one combined control. Only the dual-pulsing branch
        // wraps it in a layout.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var _flowLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The single control is centered in the state-dependent layout and keeps its own
                // width because it is added with WidthAdjust.None.
                _flowLayout.Alignment = PanelAlignment.Center;
                _flowLayout.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.None);
                return _flowLayout;
            }
            else
            {
                // Without dual pulsing the control is returned bare, with no layout wrapper, so
                // the caller hosts it directly.
                return new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
            }
        }
        // Builds the model-based tuning page. The ALTEVEL model-based control is added only when
        // the application runs in VFP_MODE ALTEVEL, in either branch.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Both branches add ModelBasedMultiLevelPulsingControl first. When AppStatus.VFP_MODE
            // equals VFPMode.AE they also add ModelBasedMultiLevelPulsingAEControl after it, so
            // the page holds one or two controls.
            if (Features.DualPulsing)
            {
                var _flowLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                var _modelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingControl(this);
                _flowLayout.AddControl(_modelBasedMultiLevelPulsingControl, WidthAdjust.None);
                // The ALTEVEL control follows the standard model-based control, so it appears
                // after it in the flow.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    _flowLayout.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return _flowLayout;
            }
            else
            {
                var flowLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
                // DockStyle.None leaves the layout undocked, so it does not stretch to fill its
                // parent as a docked panel would.
                flowLayout.Dock = DockStyle.None;
                // Top-down flow stacks the optional second model-based control beneath the first.
                flowLayout.FlowDirection = FlowDirection.TopDown;
                var modelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingControl(this);
                flowLayout.AddControl(modelBasedMultiLevelPulsingControl, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    flowLayout.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return flowLayout;
            }
        }
        // Assembles the pulsing tab from three sub-tabs in a fixed order: configuration, status
        // and shaping. The sub-tab builders are overridable, so a derived device can replace any
        // page's content.
        protected override Control GetPulsingTabControl()
        {
            var _pulsingSubTab = new Forms.Configuration.ConfigurationSubTabControl();
            // Each sub-tab builder is called here as the tab is created, so all three pages and
            // their controls are constructed whenever the pulsing tab is built.
            _pulsingSubTab.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            _pulsingSubTab.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            _pulsingSubTab.AddTab("Pulse Shaping", GetPulsingShapingSubTabControl(), false);
            return _pulsingSubTab;
        }
        // Builds the pulsing configuration page. It is not branched on Features.DualPulsing, so
        // the sync delay and slave dual-pulsing controls are added in every case.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var flowLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = FlowDirection.TopDown;
            var pulsingModeControl = new PulsingModeControl(this);
            flowLayout.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);
            var pulsingParametersTenthsSimultaneousSendControl = new PulsingParametersTenthsSimultaneousSendControl(this);
            flowLayout.AddControl(pulsingParametersTenthsSimultaneousSendControl, WidthAdjust.HalfWidth);
            // The break dummy separates the two mode and parameter controls from the four sync,
            // slave, output and measurement-delay controls that follow.
            flowLayout.AddFlowBreakDummy();
            var syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            flowLayout.AddControl(syncDelayDualPulsingControl, WidthAdjust.HalfWidth);
            var slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            flowLayout.AddControl(slaveDualPulsingControl, WidthAdjust.HalfWidth);
            var pulsingOutputControl = new PulsingOutputControl(this);
            flowLayout.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);
            var pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            flowLayout.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);
            return flowLayout;
        }
        // Builds the pulsing status page from threshold, measured-parameter, warning/fault status
        // and capability controls, in that top-down order.
        protected override Control GetPulsingStatusSubTabControl()
        {
            // This page uses ConfigurationAutoRefreshFlowLayoutBase, unlike the other pages in
            // this class, and its direction is set through Flow rather than FlowDirection.
            var flowLayout = new Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase();
            flowLayout.Flow = FlowDirection.TopDown;
            var pulseWarningErrorThresholdControl = new PulseWarningErrorThresholdControl(this);
            flowLayout.AddControl(pulseWarningErrorThresholdControl, WidthAdjust.HalfWidth);
            var measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            flowLayout.AddControl(measuredPulsingParametersControl, WidthAdjust.HalfWidth);
            var pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            flowLayout.AddControl(pulseWarningFaultStatusControl, WidthAdjust.HalfWidth);
            var pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            flowLayout.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);
            return flowLayout;
        }
        // Builds the pulse shaping page. The power and frequency edge ramping controls are always
        // present, and pulse modulation and pulse boost are optional. With both features enabled
        // the page holds four half-width controls, and with neither it holds two.
        protected virtual Control GetPulsingShapingSubTabControl()
        {
            var flowLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            // In the left-to-right flow the optional controls come after the two edge ramping
            // controls, with modulation before boost when both are added.
            flowLayout.FlowDirection = FlowDirection.LeftToRight;
            var powerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(powerEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);
            var frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(frequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);
            if (Features.PulseModulation)
            {
                var pulseModulationControl = new PulseModulationControl(this);
                flowLayout.AddControl(pulseModulationControl, WidthAdjust.HalfWidth);
            }
            if (Features.PulseBoost)
            {
                var pulseBoostControl = new PulseBoostControl(this);
                flowLayout.AddControl(pulseBoostControl, WidthAdjust.HalfWidth);
            }
            return flowLayout;
        }
        // The IMD tab is a single IMDControl returned without any layout wrapper.
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }
        // The dual-pulsing tab is one consolidated control. This method does not check
        // Features.DualPulsing itself.
        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }
    }
}
