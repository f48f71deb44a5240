/*
 * Builds the Windows Forms content for this device's configuration tabs: frequency (basic,
 * advanced, fast ignition, model-based), pulsing, IMD, dual pulsing, setpoint ramping and PIN.
 * Each builder creates a new layout container, adds panels constructed with the device itself as
 * their argument, and gives most of them half width through WidthAdjust. Which container is used
 * and which panels are added depends on the Features flags DualPulsing, Tuning, PulseModulation
 * and PulseBoost, and on the application mode. Every call returns a freshly built control tree,
 * and the builders are virtual or override members, so a derived device can replace any one tab
 * without touching the others.
 */
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Devices
{
    internal partial class Device_7434711_A00 :
        AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFaultsWarnings,
        IFenneRo,
        IProcessStatus,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPulseMeasurementDelays,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IWatchdog,
        IIMDControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IReflectedPowerTimer,
        IRealTimeClock,
        IDualPulsingParamConsolidated,
        IPINReadOnly,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        ISyncTech,
        IReflectionCoefficient,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCRailVoltage,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IUserCardADC,
        IBuckADC,
        IBuckADC25,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IMeasurementDelayTimeDualPulsing,
        IDCFaultLog,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IResetStatistics,
        ISmithChart,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLogDualPulsing,
        ITuningLog,
        IDeviceConfig,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Dual pulsing yields a state-dependent flow holding two copies of the multi-level
        // memory-and-ramp-time panel, followed by the tuning pair when Tuning is on. Otherwise a
        // page layout holds the single-level panel, and the tuning pair goes on a new row when
        // Tuning is on.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The flow is left-to-right, so the two half-width frequency panels sit side by
                // side, with the State 1 copy first because it is added first.
                flow.Flow = FlowDirection.LeftToRight;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl control1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // Both copies are the same panel type and differ only in State. The value is set
                // before the panel is added to the flow.
                control1.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl control2 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                control2.State = 0;

                flow.AddControl(control1, WidthAdjust.HalfWidth);
                flow.AddControl(control2, WidthAdjust.HalfWidth);

                // With Tuning off, the dual-pulsing flow ends with just the two frequency panels.
                // With Tuning on, the tuning-parameters and gamma-threshold panels follow in that
                // order.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl control3 = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(control3, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl control4 = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(control4, WidthAdjust.HalfWidth);
                }

                return flow;
            }

            // This path runs only when DualPulsing is false, because the dual branch has already
            // returned.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            
            FrequencyBasicMemoryAndRampTimeControl control = new FrequencyBasicMemoryAndRampTimeControl(this);
            layout.AddControl(control, WidthAdjust.HalfWidth);

            if (Features.Tuning){
                // The layout's direction is set to left-to-right only when tuning panels follow.
                // Without Tuning, the layout keeps whatever default direction
                // ConfigurationPageFlowLayout has.
                layout.FlowDirection = FlowDirection.LeftToRight;
                // A flow-break placeholder goes between the frequency panel and the tuning pair,
                // so the two tuning panels are laid out after it rather than beside the first
                // panel.
                layout.AddFlowBreakDummy();

                // The non-dual path uses the same dual-level and multi-level tuning panel types as
                // the dual path.
                TuningParametersDualLevelPulsingControl control3 = new TuningParametersDualLevelPulsingControl(this);
                layout.AddControl(control3, WidthAdjust.HalfWidth);

                GammaThresholdMultiLevelPulsingControl control4 = new GammaThresholdMultiLevelPulsingControl(this);
                layout.AddControl(control4, WidthAdjust.HalfWidth);
            }
                
            return layout;
        }

        // Both branches add the same eight panels in the same order, top-down, with a flow-break
        // placeholder after the fifth. Only the container differs, so a panel added to one branch
        // must also be added to the other if it is to appear in both modes.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // The object initializer sets Flow before any panel is added. The FlowLayoutBase
                // containers take their direction from Flow, while ConfigurationPageFlowLayout
                // uses FlowDirection.
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };
                IgnitionModeControl control1 = new IgnitionModeControl(this);
                flow.AddControl(control1, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl control2 = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(control2, WidthAdjust.HalfWidth);

                FrequencyStepGainControl control3 = new FrequencyStepGainControl(this);
                flow.AddControl(control3, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl control4 = new FrequencyTuningModeControl(this);
                flow.AddControl(control4, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl control5 = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flow.AddControl(control5, WidthAdjust.HalfWidth);

                // The placeholder splits the panels into two groups: ignition mode, step, step
                // gain, tuning mode and mask time, then sweep, skip and configurable ignition.
                flow.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl control6 = new SweepParametersMultiLevelPulsingControl(this);
                flow.AddControl(control6, WidthAdjust.HalfWidth);

                FrequencySkipControl control7 = new FrequencySkipControl(this);
                flow.AddControl(control7, WidthAdjust.HalfWidth);

                ConfigurableIgnitionMultiLevelPulsingControl control8 = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                flow.AddControl(control8, WidthAdjust.HalfWidth);

                return flow;
            }

            // These panels mirror the dual-pulsing branch one for one; the m suffix only keeps the
            // local names distinct from those in the branch above.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            IgnitionModeControl control1m = new IgnitionModeControl(this);
            layout.AddControl(control1m, WidthAdjust.HalfWidth);

            FrequencyStepMultiLevelPulsingControl control2m = new FrequencyStepMultiLevelPulsingControl(this);
            layout.AddControl(control2m, WidthAdjust.HalfWidth);

            FrequencyStepGainControl control3m = new FrequencyStepGainControl(this);
            layout.AddControl(control3m, WidthAdjust.HalfWidth);

            FrequencyTuningModeControl control4m = new FrequencyTuningModeControl(this);
            layout.AddControl(control4m, WidthAdjust.HalfWidth);

            FrequencyTuningMaskTimeMultiLevelPulsingControl control5m = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            layout.AddControl(control5m, WidthAdjust.HalfWidth);

            // Same split point as the dual-pulsing branch: the break follows the mask-time panel.
            layout.AddFlowBreakDummy();

            SweepParametersMultiLevelPulsingControl control6m = new SweepParametersMultiLevelPulsingControl(this);
            layout.AddControl(control6m, WidthAdjust.HalfWidth);

            FrequencySkipControl control7m = new FrequencySkipControl(this);
            layout.AddControl(control7m, WidthAdjust.HalfWidth);

            ConfigurableIgnitionMultiLevelPulsingControl control8m = new ConfigurableIgnitionMultiLevelPulsingControl(this);
            layout.AddControl(control8m, WidthAdjust.HalfWidth);

            return layout;
        }

        // Both modes show the one step-bounds panel. Dual pulsing wraps it in a centered
        // state-dependent flow at its natural width, while the single-level case returns the panel
        // directly with no container.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };
                flow.AddControl(new FastIgnitionTuningStepBoundsMultiLevelPulsingControl(this), WidthAdjust.None);
                return flow;
            } 
            // The returned control here is the panel itself, so any layout around it comes from
            // the caller's tab.
            return new FastIgnitionTuningStepBoundsMultiLevelPulsingControl(this);
        }

        // Builds the model-based tuning sub-tab from the model-based panel, plus an extra panel
        // that appears only when the application runs in ALTEVEL mode.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // WidthAdjust.None leaves this panel at its own size instead of half width, which
                // the other tabs mostly use.
                ModelBasedMultiLevelPulsingControl control = new ModelBasedMultiLevelPulsingControl(this);
                flow.AddControl(control, WidthAdjust.None);
                // The ALTEVEL-specific panel is shown only when the application mode is ALTEVEL.
                // In every other mode the tab holds just the base model-based panel.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    flow.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                // The flow holds one panel, or two when the mode check above matched.
                return flow;
            }

            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            // DockStyle.None stops the layout from filling its parent, so it keeps its own size
            // and position.
            layout.Dock = DockStyle.None;
            // Top-down flow stacks the optional second panel under the base panel rather than
            // beside it.
            layout.FlowDirection = FlowDirection.TopDown;

            ModelBasedMultiLevelPulsingControl control2 = new ModelBasedMultiLevelPulsingControl(this);
            layout.AddControl(control2, WidthAdjust.None);

            // Same ALTEVEL-only rule as the dual-pulsing branch above.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                layout.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
            }

            // The layout holds one panel, or two when the mode check matched.
            return layout;
        }

        // The pulsing tab has three sub-tabs in fixed order: configuration, status, then shaping.
        // Each sub-tab builder is called once here, so every call to this method builds a new set
        // of panels. The third AddTab argument is false for all three.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            // Because these builders are virtual or override members, a derived device that
            // overrides one changes only that sub-tab's content.
            tabControl.AddTab("Pulsing Configuration", this.GetPulsingConfigurationSubTabControl(), false);
            tabControl.AddTab("Pulsing Status", this.GetPulsingStatusSubTabControl(), false);
            tabControl.AddTab("Pulse Shaping", GetPulsingShapingSubTabControl(), false);
            return tabControl;
        }

        // Six half-width panels are stacked top-down with no feature checks, so the dual-pulsing
        // sync-delay and slave panels appear even when Features.DualPulsing is false.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            layout.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersTenthsSimultaneousSendControl pulsingParameters = new PulsingParametersTenthsSimultaneousSendControl(this);
            layout.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
            layout.AddControl(syncDelay, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl slaveControl = new SlaveDualPulsingControl(this);
            layout.AddControl(slaveControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            layout.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            layout.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);

            return layout;
        }

        protected override Control GetPulsingStatusSubTabControl()
        {

            // The status panels go in a ConfigurationAutoRefreshFlowLayoutBase rather than the
            // page layout the configuration sub-tab uses. Like the other FlowLayoutBase
            // containers, its direction is set through Flow.
            ConfigurationAutoRefreshFlowLayoutBase layout = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            // Order on screen is thresholds, measured parameters, warning and fault status, then
            // capabilities, following the order of the AddControl calls.
            PulseWarningErrorThresholdControl pulseWarningErrorThresholdControl = new PulseWarningErrorThresholdControl(this);
            layout.AddControl(pulseWarningErrorThresholdControl, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            layout.AddControl(measuredPulsingParametersControl, WidthAdjust.HalfWidth);

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            layout.AddControl(pulseWarningFaultStatusControl, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            layout.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return layout;

        }

        // The two edge-ramping panels are always added. The modulation and boost panels are each
        // gated by their own feature flag, so the tab holds two to four panels; for example,
        // PulseModulation on and PulseBoost off gives power ramping, frequency ramping and
        // modulation.
        protected virtual Control GetPulsingShapingSubTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl powerEdgeRampingControl = new PowerEdgeRampingDualPulsingControl(this);
            layout.AddControl(powerEdgeRampingControl, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            layout.AddControl(frequencyEdgeRampingControl, WidthAdjust.HalfWidth);

            // The check runs when the tab is built, so a change to the flag afterwards does not
            // alter an already built layout.
            if (Features.PulseModulation)
            {
                PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                layout.AddControl(pulseModulationControl, WidthAdjust.HalfWidth);
            }

            if (Features.PulseBoost)
            {
                PulseBoostControl pulseBoostControl = new PulseBoostControl(this);
                layout.AddControl(pulseBoostControl, WidthAdjust.HalfWidth);
            }

            return layout;
        }

        // The IMD tab is the single panel returned directly, with no surrounding layout.
        protected override Control GetIMDTabControl()
        {
            IMDControl control = new IMDControl(this);
            return control;
        }

        // Dual-pulsing parameters are shown by one consolidated panel returned without a
        // container; nothing here checks Features.DualPulsing.
        protected virtual Control GetDualPulsingTabControl()
        {
            DualPulsingParamConsolidatedControl control = new DualPulsingParamConsolidatedControl(this);
            return control;
        }

        // The State 1 ramping panel is always first, a State 0 copy follows only with dual
        // pulsing, and the ramping memory-mode panel comes last. For example, with DualPulsing
        // false the row holds the State 1 panel then the memory-mode panel.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl control = new SetPointRampingMultiLevelPulsingControl(this);
            // State is set before the panel is added, as in the frequency tab's paired panels.
            control.State = 1;
            layout.AddControl(control, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl control2 = new SetPointRampingMultiLevelPulsingControl(this);
                control2.State = 0;
                layout.AddControl(control2, WidthAdjust.HalfWidth);
            }

            // The memory-mode panel is added after the optional second ramping panel, so it always
            // ends the row whatever the dual-pulsing setting.
            RampingMemoryModeControl control1 = new RampingMemoryModeControl(this);
            layout.AddControl(control1, WidthAdjust.HalfWidth);

            return layout;
        }

        // The PIN tab returns the read-only panel directly. The class also lists IPINEdit, but
        // this builder adds no editing panel.
        protected override Control GetPINTabControl()
        {
            PINReadOnlyControl control = new PINReadOnlyControl(this);
            return control;
        }
    }
}
