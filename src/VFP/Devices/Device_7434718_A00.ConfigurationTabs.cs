/*
 * Builds the Windows Forms controls for this device's configuration tabs: setpoint ramping,
 * real-time clock, arc management, CEX, pulsing, frequency and recipe. Each Get…TabControl method
 * creates a layout container, fills it with panels that are each constructed with this device
 * instance, and returns it. The pulsing and frequency methods build sub-tab controls by calling
 * further Get…SubTabControl methods. Feature flags on Features (DualPulsing, Tuning, FastIgnition,
 * TuningAlgorithm8) and AppStatus.VFP_MODE decide which panels and tabs appear. Under dual
 * pulsing, several pages switch to a state-dependent layout. No method touches shared fields, and
 * every call builds a new tree of controls.
 */
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices {
    using VFP.Forms.AutoRun;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.TuningLog;
    internal partial class Device_7434718_A00 : AEDevice, IPowerOnOff,
                 IFrequencyReadoutSingleDualPulsing,
                 IPowerReadoutSingleDualPulsing,
                 IRegulationModeMultiLevelPulsing,
                 IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
                 IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
                 IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,
                 IBasicViewStandard,
                 ISerialPort, INetwork, IWatchdog,
                 IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff,
                 IPowerLimits,
                 ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
                 IRealTimeClock,
                 IRecipe, IEditRecipeDualPulsing, IEditRecipe,
                 IPINReadOnly,
                 IArcConfiguration, IArcStatus,
                 ICexControl,
                 IIMDControl,
                 IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
                 ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
                 IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
                 IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                 IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
                 IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                 IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
                 IFrequencyBasic, ITuningParametersDualLevelPulsing,
                 IGammaThresholdMultiLevelPulsing,
                 IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
                 IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
                 IFrequencyTuningMaskTimeMultiLevelPulsing,
                 ISweepParametersFreqStepDirectionMultiLevelPulsing,
                 IFrequencySkip,
                 IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                 IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
                 IDualPulsingParamConsolidated,
                 ISetpointChangeMaskTime, IUnlockedFaultLatchState,
                 IDeviceConfig,
                 ISyncTech,
                 ISmithChart,
                 ILogging,
                 IMonitor,
                 IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                 IFastDAQ,
                 IPINEdit,
                 ILoopOperation, IDACSlider,
                 IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
                 IMeasurementData, IMeasurementCorrectionFactors,
                 IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
                 IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                 IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
                 IRegisterEditor, IDCSectionFPGA,
                 IMaskedFaultsNVSetState, IMaskedFaultsNV,
                 IPerformanceMonitorStatistics,
                 IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                 ILEDPanel,
                 IACLine3Phase, IDCVoltageCurrent,
                 IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                 IDCFaultLog,
                 IEEPROMDigitalSignature, IEEPROM,
                 ITuningLogDualPulsing, ITuningLog,
                 ISweepLog,
                 IResetStatistics,
                 IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                 IConfigFile,
                 IEasyButtonConfigFile, IEasyButton,
                 IAutoRunDualPulsing, IAutoRun {

        // The ramping panels are added in a fixed order: the State 1 panel always comes first, the
        // State 0 panel follows only under dual pulsing, and the memory configuration panel comes
        // last. Without dual pulsing the page holds two panels: the State 1 ramping panel and the
        // memory configuration panel. This method is declared virtual rather than override, so a
        // subclass can replace the whole page.
        protected virtual Control GetSetpointRampingTabControl() {
            ConfigurationPageFlowLayout SetpointRampingTab = new ConfigurationPageFlowLayout();
            SetpointRampingTab.FlowDirection = FlowDirection.LeftToRight;

            {
                SetPointRampingMultiLevelPulsingControl panel =
                    new SetPointRampingMultiLevelPulsingControl(this);
                {
                    // The same control class serves both pulse states. The State value, set before
                    // the panel is added, is the only thing that tells the two panels apart.
                    panel.State = 1;
                }

                SetpointRampingTab.AddControl(panel, WidthAdjust.HalfWidth);
            }

            {
                // Without dual pulsing, no State 0 panel is created at all, rather than being
                // created and hidden.
                if (Features.DualPulsing) {
                    SetPointRampingMultiLevelPulsingControl panel =
                        new SetPointRampingMultiLevelPulsingControl(this);
                    {
                        panel.State = 0;
                    }

                    SetpointRampingTab.AddControl(panel, WidthAdjust.HalfWidth);
                }
            }


            {
                RampingMemoryConfigurationModeControl panel =
                    new RampingMemoryConfigurationModeControl(this);

                SetpointRampingTab.AddControl(panel, WidthAdjust.HalfWidth);
            }

            return SetpointRampingTab;
        }

        // The RTC tab is a single control returned directly, with no layout container around it.
        protected override Control GetRTCTabControl() {
            return new VFP.Forms.Configuration.RTC.RTCControl(this);
        }

        // The layout flows left to right and is centred, so the configuration panel added first
        // sits to the left of the status panel.
        protected override Control GetArcManagementTabControl() {
            var arcMgtTab = new VFP.Forms.Configuration.ConfigurationPageFlowLayout {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };
            {
                var configPanel = new ArcConfigurationControl(this);
                var statusPanel = new ArcStatusControl(this);
                // Both panels take half width and are added configuration first. Swapping these
                // two calls swaps their on-screen order.
                arcMgtTab.AddControl(configPanel, WidthAdjust.HalfWidth);
                arcMgtTab.AddControl(statusPanel, WidthAdjust.HalfWidth);
            }
            return arcMgtTab;
        }


        // The CEX tab, like the RTC tab, is one panel returned without a container.
        protected override Control GetCexTabControl() {
            VFP.Forms.Configuration.CEX.CexControl panel =
                new VFP.Forms.Configuration.CEX.CexControl(this);
            return panel;
        }

        // The three sub-tabs appear in the order they are added. Each one is built by its own
        // overridable method, so a subclass can change one sub-tab without rebuilding the others.
        // All three pass false as the last AddTab argument, unlike the Fast Ignition and Model
        // Based frequency tabs, which pass true.
        protected override Control GetPulsingTabControl() {
            VFP.Forms.Configuration.ConfigurationSubTabControl panel =
                new VFP.Forms.Configuration.ConfigurationSubTabControl();

            panel.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            panel.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            panel.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return panel;
        }

        // The seven panels are added top-down. The flow break dummy splits them into two groups:
        // mode, simultaneous send and ramp first, then sync delay, slave, output and measurement
        // delays. None of them depends on a feature flag.
        protected override Control GetPulsingConfigurationSubTabControl() {
            ConfigurationPageFlowLayout container =
                new ConfigurationPageFlowLayout {
                    FlowDirection = FlowDirection.TopDown
                };


            container.AddControl(new PulsingModeControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new PulsingParametersSimultaneousSendControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new PulsingRampControl(this), WidthAdjust.HalfWidth);
            // Moving this break changes which panels are grouped together. Everything added after
            // it starts the second group.
            container.AddFlowBreakDummy();
            container.AddControl(new SyncDelayDualPulsingControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new SlaveDualPulsingControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new PulsingOutputControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new PulseMeasurementDelaysControl(this), WidthAdjust.HalfWidth);

            return container;
        }

        // The status page uses a different container type, ConfigurationAutoRefreshFlowLayoutBase.
        // Its direction is set through Flow, not FlowDirection, because it is not the
        // ConfigurationPageFlowLayout used by the neighbouring pages.
        protected override Control GetPulsingStatusSubTabControl() {
            ConfigurationAutoRefreshFlowLayoutBase container =
                new ConfigurationAutoRefreshFlowLayoutBase();
            container.Flow = FlowDirection.TopDown;

            container.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            // The break puts threshold settings and measured values in one group, and fault status
            // and capabilities in the other.
            container.AddFlowBreakDummy();
            container.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

            return container;
        }

        // Power edge ramping is added before frequency edge ramping in a left-to-right flow, so
        // the power panel sits on the left. No feature flag is checked on this page.
        protected override Control GetPulseShapingSubTabControl() {
            ConfigurationPageFlowLayout container =
                new ConfigurationPageFlowLayout {
                    FlowDirection = FlowDirection.LeftToRight
                };


            container.AddControl(new PowerEdgeRampingDualPulsingControl(this), WidthAdjust.HalfWidth);
            container.AddControl(new FrequencyEdgeRampingDualPulsingControl(this), WidthAdjust.HalfWidth);

            return container;
        }

        // Only Basic is unconditional. Advanced, Fast Ignition and Model Based all sit inside the
        // Tuning check, so FastIgnition or TuningAlgorithm8 alone add nothing. For example, Tuning
        // true, FastIgnition false and TuningAlgorithm8 true give the tabs Basic, Advanced and
        // Model Based, in that order.
        protected override Control GetFrequencyTabControl() {
            VFP.Forms.Configuration.ConfigurationSubTabControl frequencyTabControl =
                new VFP.Forms.Configuration.ConfigurationSubTabControl();

            {
                frequencyTabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

                if (Features.Tuning) {
                    frequencyTabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);


                    if (Features.FastIgnition) {
                        // The Fast Ignition tab is this single panel passed straight to AddTab,
                        // with no container around it.
                        FastIgnitionTuningStepBoundsControl panel = new FastIgnitionTuningStepBoundsControl(this);

                        frequencyTabControl.AddTab("Fast Ignition", panel, true);
                    }


                    // Model Based is checked after Fast Ignition, so when both flags are set it
                    // appears as the last tab.
                    if (Features.TuningAlgorithm8) {
                        frequencyTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                    }
                }
            }

            return frequencyTabControl;
        }

        // There are two separate paths. Under dual pulsing, a state-dependent container holds a
        // State 1 and a State 0 basic panel, plus the tuning-parameter and gamma-threshold panels
        // when Tuning is set: four panels in all. Otherwise, a page layout holds one basic panel
        // and, with Tuning, a flow break and the same two tuning panels. So single-level without
        // Tuning yields one panel, and with Tuning three.
        protected virtual Control GetFrequencyBasicSubTabControl() {
            if (Features.DualPulsing) {
                var state_dependent_container = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                state_dependent_container.Flow = FlowDirection.LeftToRight;

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl basicSetpointControl =
                    new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // The State 1 panel is created and added before the State 0 panel. This ordering
                // matches the setpoint ramping page.
                basicSetpointControl.State = 1;

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl basicSetpointControlState0 =
                    new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                basicSetpointControlState0.State = 0;

                state_dependent_container.AddControl(basicSetpointControl, WidthAdjust.HalfWidth);
                state_dependent_container.AddControl(basicSetpointControlState0, WidthAdjust.HalfWidth);

                // The tuning panels on this path carry no State value and are not duplicated per
                // state.
                if (Features.Tuning) {
                    TuningParametersDualLevelPulsingControl tuningParamControl =
                        new TuningParametersDualLevelPulsingControl(this);

                    state_dependent_container.AddControl(tuningParamControl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gammaThresholdControl =
                        new GammaThresholdMultiLevelPulsingControl(this);

                    state_dependent_container.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
                }

                // This early return is what makes the code below run only without dual pulsing;
                // there is no else branch.
                return state_dependent_container;
            }
            ConfigurationPageFlowLayout container =
                new ConfigurationPageFlowLayout();

            // No State is assigned on this path, so the panel keeps whatever State the control
            // starts with.
            FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl basicSetpointControlVersion1 =
                new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);

            container.AddControl(basicSetpointControlVersion1, WidthAdjust.HalfWidth);

            if (Features.Tuning) {
                // Only the single-level path inserts a break before the tuning panels. The
                // dual-pulsing path adds them straight after the basic panels.
                container.AddFlowBreakDummy();

                TuningParametersDualLevelPulsingControl tuningParamControl =
                    new TuningParametersDualLevelPulsingControl(this);

                container.AddControl(tuningParamControl, WidthAdjust.HalfWidth);

                GammaThresholdMultiLevelPulsingControl gammaThresholdControl =
                    new GammaThresholdMultiLevelPulsingControl(this);

                container.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
            }

            return container;
        }

        // Both branches add the same eight panels in the same order: ignition mode, frequency
        // step, step gain, tuning mode and mask time, then a flow break, then sweep parameters,
        // frequency skip and the ignition tune-delay panel. Only the container type differs. No
        // panel is given a State. Any change to this list must be made in both branches to keep
        // the two layouts matching.
        protected virtual Control GetFrequencyAdvancedSubTabControl() {
            if (Features.DualPulsing) {
                var state_dependent_container =
                    new ConfigurationDualPulseStateDependentFlowLayoutBase {
                        Flow = FlowDirection.TopDown
                    };

                IgnitionModeControl ignModeControl = new IgnitionModeControl(this);
                state_dependent_container.AddControl(ignModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqStepControl =
                    new FrequencyStepMultiLevelPulsingControl(this);
                state_dependent_container.AddControl(freqStepControl, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqStepGainControl = new FrequencyStepGainControl(this);
                state_dependent_container.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl freqTuningModControl =
                    new FrequencyTuningModeControl(this);
                state_dependent_container.AddControl(freqTuningModControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl freqTuningMaskControl =
                    new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                state_dependent_container.AddControl(freqTuningMaskControl, WidthAdjust.HalfWidth);

                // The break comes after five panels; the remaining three form the second group.
                state_dependent_container.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParamControl =
                    new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                state_dependent_container.AddControl(sweepParamControl, WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                state_dependent_container.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configIgnTuneDelayControl =
                    new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);

                state_dependent_container.AddControl(configIgnTuneDelayControl, WidthAdjust.HalfWidth);

                // The dual-pulsing branch returns here, and the else branch builds an identical
                // list in a plain page layout.
                return state_dependent_container;
            } else {
                ConfigurationPageFlowLayout container =
                    new ConfigurationPageFlowLayout {
                        FlowDirection = FlowDirection.TopDown
                    };

                IgnitionModeControl ignModeControl = new IgnitionModeControl(this);
                container.AddControl(ignModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqStepControl =
                    new FrequencyStepMultiLevelPulsingControl(this);
                container.AddControl(freqStepControl, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqStepGainControl = new FrequencyStepGainControl(this);
                container.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl freqTuningModControl = new FrequencyTuningModeControl(this);
                container.AddControl(freqTuningModControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl freqTuningMaskControl =
                    new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                container.AddControl(freqTuningMaskControl, WidthAdjust.HalfWidth);

                // This break is at the same position as in the dual-pulsing branch, so both
                // layouts group the panels the same way.
                container.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParamControl =
                    new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                container.AddControl(sweepParamControl, WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                container.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configIgnTuneDelayControl =
                    new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);

                container.AddControl(configIgnTuneDelayControl, WidthAdjust.HalfWidth);

                return container;
            }
        }

        // The extra ALTEVEL panel is added only when the application runs in ALTEVEL mode, on both
        // the dual-pulsing and single-level paths. The single-level container turns docking off,
        // so its size follows its contents rather than filling the tab.
        protected virtual Control GetFrequencyModelBasedSubTabControl() {
            // Here the panels use WidthAdjust.None rather than the HalfWidth used elsewhere in
            // this class. The VFPMode.AE panel, when present, always comes after the base
            // model-based panel.
            if (Features.DualPulsing) {
                // Unlike the single-level container below, this container gets no flow direction
                // and keeps its default docking.
                var state_dependent_container = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                var panel = new ModelBasedMultiLevelPulsingControl(this);
                state_dependent_container.AddControl(panel, WidthAdjust.None);

                if (AppStatus.VFP_MODE == VFPMode.AE) {
                    state_dependent_container.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }

                return state_dependent_container;
            }
            ConfigurationPageFlowLayout container = new ConfigurationPageFlowLayout();
            container.Dock = DockStyle.None;
            container.FlowDirection = FlowDirection.TopDown;
            var modelBasedControl = new ModelBasedMultiLevelPulsingControl(this);
            container.AddControl(modelBasedControl, WidthAdjust.None);

            if (AppStatus.VFP_MODE == VFPMode.AE) {
                container.AddControl(
                    new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
            }

            return container;
        }

        // The edit form comes from GetEditRecipeForm through virtual dispatch. A subclass that
        // overrides only GetEditRecipeForm therefore changes the form handed to RecipeControl,
        // without overriding this method. A new form is built each time the tab is built.
        protected virtual Control GetRecipeTabControl() {
            return new RecipeControl(this, this.GetEditRecipeForm());
        }

        // The form type is fixed here, with no feature check: the recipe tab always receives the
        // dual-pulsing edit form, created with this device.
        protected override VFP.Forms.ElvoZo GetEditRecipeForm() {
            return new VFP.Forms.Configuration.EditRecipeDualPulsingForm(this);
        }
    }
}
