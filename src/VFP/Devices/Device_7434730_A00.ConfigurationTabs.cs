/*
 * Builds the Windows Forms controls that fill this device's configuration tabs. Each method
 * creates a fresh layout or sub-tab container, adds panels to it in a fixed order and returns it;
 * nothing is cached, so every call yields new control instances. Every panel is constructed with
 * the device instance itself. Several builders read Features flags (DualPulsing, Tuning,
 * FastIgnition, TuningAlgorithm8) to decide which panels or sub-tabs appear, so one device class
 * can produce different layouts. The Pulsing and Frequency tabs are assembled by calling the
 * sub-tab builders further down, and because those are overridable, a derived class can change one
 * sub-tab without rewriting the whole tab.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.ControlLoop;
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

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice,
                                  IPowerOnOff,
                                  IFrequencyReadoutSingleDualPulsing,
                                  IPowerReadoutDualPulsingDeliveredOnly,
                                  IOutputVoltageCurrentDualPulsingControl,
                                  IRegulationModeMultiLevelPulsing,
                                  IRegulationMode,
                                  IControlMode,
                                  ISetpoint,
                                  ISetpointDualLevelPulsing,
                                  IExternalReadbackBias,
                                  IUnitInfo,
                                  IGeneratorReadings,
                                  IFenneRo,
                                  IProcessStatus,
                                  IFaultsWarnings,
                                  IBasicViewDualPulsing,
                                  IBasicViewStandard,
                                  ISerialPort,
                                  INetwork,
                                  IWatchdog,
                                  IPowerLimitsCorrectionCoeffUserMemoryMode,
                                  IPowerLimitsCorrectionCoeff,
                                  IPowerLimits,
                                  IOutputAmplitudeScaleFactor,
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
                                  ICexControl,
                                  IIMDControl,
                                  IPulsingMode,
                                  IPulsingParametersSimultaneousSend,
                                  IPulsingParameters,
                                  ISyncDelayDualPulsing,
                                  ISlaveDualPulsing,
                                  IPulsingOutput,
                                  IPulsingRamp,
                                  IPulseMeasurementDelays,
                                  IPulsingCapabilities,
                                  IMeasuredPulsingParameters,
                                  IPulseWarningErrorThreshold,
                                  IPulseWarningFaultStatus,
                                  IPowerEdgeRampingDualPulsing,
                                  IFrequencyEdgeRampingDualPulsing,
                                  IFastIgnitionTuningStepBounds,
                                  IFastIgnitionTuning,
                                  IFastIgnition,
                                  IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
                                  IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                  IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                  IFrequencyBasicMultiLevelPulsing,
                                  IFrequencyBasic,
                                  ITuningParametersDualLevelPulsing,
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
                                  IModelBasedMultiLevelPulsingDetuneTenths,
                                  IModelBasedMultiLevelPulsing,
                                  IModelBasedMultiLevelPulsingAE,
                                  IUserReadbackFilterConfig,
                                  IUserCardLowScale,
                                  IUserCardConfiguration,
                                  IDualPulsingParamConsolidated,
                                  ISetpointChangeMaskTime,
                                  IUnlockedFaultLatchState,
                                  IDeviceConfig,
                                  ISyncTech,
                                  ISmithChart,
                                  ILogging,
                                  IMonitor,
                                  IStatisticsDisplay,
                                  IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                                  IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                  IFastDAQ,
                                  IPINEdit,
                                  ILoopOperation,
                                  IDACSlider,
                                  IMotherboardOnboardADC,
                                  IMainBoostADC,
                                  IBuckADC,
                                  IRFControlADC,
                                  IMeasurementData,
                                  IMeasurementCorrectionFactors,
                                  IUserCardBase,
                                  IInputLatchData,
                                  IOutputLatchData,
                                  IUserCardSetpointInput,
                                  IUserCardDCBiasInput,
                                  IForwardPowerDAC,
                                  IReflectedPowerDAC,
                                  IDeliveredPowerDAC,
                                  IColdplateWaterThermistor,
                                  IBoostThermistor,
                                  IBuckThermistor,
                                  IRFControlThermistor,
                                  IRegisterEditorDualPulsing,
                                  IDCSectionFPGA,
                                  IMaskedFaultsNVSetState,
                                  IMaskedFaultsNV,
                                  IPerformanceMonitorStatistics,
                                  IFanOperation4,
                                  IFanSpeed4SingleCommand,
                                  IFanAirFlow,
                                  ILEDPanel,
                                  IACLine3Phase,
                                  IDCVoltageCurrent,
                                  IPhaseOffsetCalibration,
                                  IOutputPhaseCalibrationValue,
                                  IDCFaultLog,
                                  IEEPROMDigitalSignature,
                                  IEEPROM,
                                  ITuningLogDualPulsing,
                                  ITuningLog,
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
                                  IAutoRun
    {
        // Returns a single watchdog panel with no surrounding layout. A new instance is created on
        // each call, bound to this device.
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // The class declares three power-limit interfaces, and the panel returned here is the one
        // named for the user-memory-mode variant. It is returned bare, without a flow layout
        // around it.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }

        // Declared virtual here rather than as an override, so this class introduces the member
        // and a derived class can replace the whole setpoint ramping page. The page holds two or
        // three half-width panels depending on DualPulsing.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            // Left-to-right flow is set before any panel is added, so the half-width panels sit
            // side by side instead of stacking.
            flowLayout.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl setpointRampingMLPControl = new SetPointRampingMultiLevelPulsingControl(this);
            // The first ramping panel is always present and is given State 1. Without dual pulsing
            // it is the only ramping panel on the page.
            setpointRampingMLPControl.State = 1;
            flowLayout.AddControl(setpointRampingMLPControl, WidthAdjust.HalfWidth);

            // Only with dual pulsing is a second panel of the same type added, this one with State
            // 0. For example, DualPulsing true gives ramping State 1, ramping State 0, then the
            // memory configuration panel; false gives ramping State 1 followed by the memory
            // configuration panel.
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setpointRampingMLLowerPulseState = new SetPointRampingMultiLevelPulsingControl(this);
                // State is assigned before AddControl, matching the first panel, so the panel
                // already carries its value when it joins the layout.
                setpointRampingMLLowerPulseState.State = 0;
                flowLayout.AddControl(setpointRampingMLLowerPulseState, WidthAdjust.HalfWidth);
            }

            // Added last in both cases, so it always follows the ramping panel or panels
            // regardless of the DualPulsing flag.
            RampingMemoryConfigurationModeControl ramingMemoryConfigurationModeControl = new RampingMemoryConfigurationModeControl(this);
            flowLayout.AddControl(ramingMemoryConfigurationModeControl, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Returns the real-time clock panel directly, built for this device on each call.
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Arc management pairs a configuration panel and a status panel side by side. The layout
        // is centred, unlike the other pages here, which set no alignment.
        protected override Control GetArcManagementTabControl()
        {
            // Direction and alignment are set in the initializer, so both are in place before the
            // first AddControl call.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };
            ArcConfigurationControl arcConfigurationControl = new ArcConfigurationControl(this);
            flowLayout.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);

            // Added second, so the status panel appears after the configuration panel in the
            // left-to-right flow.
            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            flowLayout.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Returns the CEX panel directly with no layout around it.
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // The Pulsing tab is a container of three sub-tabs whose content comes from the
        // overridable sub-tab builders below. Each builder runs once per call to this method.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            // Tabs are added in this order, which is also the order the caller sees:
            // configuration, status, then pulse shaping.
            tabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            tabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());
            tabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl());
            return tabControl;
        }

        // Top-down page of seven half-width panels, split by a flow-break dummy into a group of
        // four followed by a group of three.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // TopDown is set in the initializer, so panels stack vertically within each group.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };
            
            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            flowLayout.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            // This is the simultaneous-send variant of the pulsing parameters panel, matching the
            // IPulsingParametersSimultaneousSend interface the class declares ahead of
            // IPulsingParameters.
            PulsingParametersSimultaneousSendControl pulsingParameters = new PulsingParametersSimultaneousSendControl(this);
            flowLayout.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            flowLayout.AddControl(syncDelayDualPulsingControl, WidthAdjust.HalfWidth);

            PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
            flowLayout.AddControl(pulsingRampControl, WidthAdjust.HalfWidth);

            // The break dummy sits after the ramp panel. Moving an AddControl call across it moves
            // that panel into the other group.
            flowLayout.AddFlowBreakDummy();

            // The local name mentions ramp scaling mode, but the object created is a
            // SlaveDualPulsingControl, and the type decides what is shown.
            SlaveDualPulsingControl slaveRampScalingModeControl = new SlaveDualPulsingControl(this);
            flowLayout.AddControl(slaveRampScalingModeControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            flowLayout.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            // Added last, so the measurement delays panel ends the second group.
            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            flowLayout.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);
            
            return flowLayout;
        }

        // The status page uses a different layout type from the configuration page and sets its
        // direction through Flow rather than FlowDirection. The page holds four half-width panels
        // in two groups of two.
        protected override Control GetPulsingStatusSubTabControl()
        {
            // Flow is set in the initializer so the direction applies before any panel is added.
            ConfigurationAutoRefreshFlowLayoutBase flowLayout = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            // These panels are created inline with no local variable, since nothing else on the
            // page refers to them after they are added.
            flowLayout.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            flowLayout.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);

            // Splits the page so the threshold and measured-parameter panels form one group, and
            // the fault-status and capabilities panels form the other.
            flowLayout.AddFlowBreakDummy();

            flowLayout.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            flowLayout.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Pulse shaping places the power edge ramping panel and the frequency edge ramping panel
        // side by side, both half width.
        protected override Control GetPulseShapingSubTabControl()
        {
            // LeftToRight is set before either panel is added, so they share one row in insertion
            // order.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };
            
            PowerEdgeRampingDualPulsingControl powerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(powerEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(frequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Builds the Frequency tab. Basic is always present, and the other sub-tabs depend on the
        // feature flags, checked in nested order.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            // The Basic sub-tab is added unconditionally and is always first, whatever the flags.
            tabControl.AddTab("Basic", GetFrequencyBasicSubTabControl());

            // Advanced, Fast Ignition and Model Based are all inside this check, so with Tuning
            // false the tab has only Basic, even if FastIgnition or TuningAlgorithm8 is true.
            if (Features.Tuning)
            {
                tabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl());
                // Checked only after Advanced has been added, so when present, Fast Ignition
                // always follows Advanced.
                if (Features.FastIgnition)
                {
                    // The Fast Ignition sub-tab is a single step-bounds panel with no layout
                    // around it. It, like the Model Based tab, is added with true as a third
                    // argument, which the Basic and Advanced tabs do not pass.
                    tabControl.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this), true);
                }
                // Checked independently of FastIgnition. For example, Tuning and TuningAlgorithm8
                // true with FastIgnition false gives Basic, Advanced, Model Based.
                if (Features.TuningAlgorithm8)
                {
                    tabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }

            return tabControl;
        }

        // Declared virtual here, so a derived class can replace the Basic frequency page. The
        // dual-pulsing and single-state branches build different containers, and they set State
        // differently.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // With dual pulsing, the page uses the dual-pulse-state-dependent layout and shows two
            // copies of the frequency panel, one per State value.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Direction is set through Flow on this layout type, the same property the pulsing
                // status page uses.
                flowLayout.Flow = FlowDirection.LeftToRight;

                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl frequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                // The first copy gets State 1 and is added first, so it appears before the State 0
                // copy.
                frequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl.State = 1;

                // The local name speaks of memory and ramping, but the type is the same
                // high-precision panel as the first copy; only State differs.
                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl frequencyBasicMemoryAndRampingMultiLevelPulsingControlLowerPulseState = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                frequencyBasicMemoryAndRampingMultiLevelPulsingControlLowerPulseState.State = 0;

                // Both copies are added only after their State values are set, in State 1 then
                // State 0 order.
                flowLayout.AddControl(frequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flowLayout.AddControl(frequencyBasicMemoryAndRampingMultiLevelPulsingControlLowerPulseState, WidthAdjust.HalfWidth);

                // With Tuning, the tuning-parameter and gamma-threshold panels follow the two
                // frequency panels. For example, DualPulsing true with Tuning false gives two
                // panels, and with Tuning true gives four.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    flowLayout.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                    flowLayout.AddControl(gamaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                }
                return flowLayout;
            }
            else
            {
                // The single-state branch uses the plain page layout. Its direction keeps the
                // layout's default unless Tuning is true.
                ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();

                // No State is assigned on this path, so this panel keeps whatever State its own
                // constructor leaves.
                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl frequencyBasicPanel = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyBasicPanel, WidthAdjust.HalfWidth);

                // Only with Tuning does this branch add a direction change, a flow break and two
                // more panels. With Tuning false the page holds just the frequency panel.
                if (Features.Tuning)
                {
                    // The direction is changed after the frequency panel was already added, and
                    // before the break and the two tuning panels.
                    flowLayout.FlowDirection = FlowDirection.LeftToRight;
                    // Puts the tuning and gamma panels after a break, apart from the frequency
                    // panel. For example, Tuning true gives frequency panel, break, tuning
                    // parameters, gamma threshold.
                    flowLayout.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    flowLayout.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamaThreholdMultiLevelPulsing = new GammaThresholdMultiLevelPulsingControl(this);
                    flowLayout.AddControl(gamaThreholdMultiLevelPulsing, WidthAdjust.HalfWidth);
                }

                return flowLayout;
            }
        }

        // Declared virtual here so a derived class can replace the Advanced frequency page. Both
        // branches add the same eight panels in the same order, with a break after the fifth.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // The branches differ only in container type and in how the top-down direction is set.
            // A panel added or reordered in one branch must be mirrored in the other to keep the
            // pages matching.
            if (Features.DualPulsing)
            {
                // The dual-pulse-state-dependent layout takes its direction through Flow, set here
                // in the initializer.
                ConfigurationDualPulseStateDependentFlowLayoutBase flowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase { Flow = FlowDirection.TopDown };

                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                flowLayout.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // The step gain panel sits between the multi-level frequency step panel and the
                // tuning mode panel; order here is order on the page.
                FrequencyStepGainControl freqencyStepGainControl = new FrequencyStepGainControl(this);
                flowLayout.AddControl(freqencyStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                flowLayout.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // Ends the first group of five panels (ignition mode through tuning mask time);
                // the sweep, skip and ignition delay panels form the second group.
                flowLayout.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParameterFreqStepMultiLevelPulsingDirectionControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                flowLayout.AddControl(sweepParameterFreqStepMultiLevelPulsingDirectionControl, WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                flowLayout.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

                // Added last in this branch, so the configurable ignition tune delay panel ends
                // the page.
                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayModeControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                flowLayout.AddControl(configurableIgnitionTuneDelayModeControl, WidthAdjust.HalfWidth);

                return flowLayout;
            }
            else
            {
                // The single-state branch uses the plain page layout, with its direction set
                // through FlowDirection rather than Flow.
                ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                flowLayout.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqencyStepGainControl = new FrequencyStepGainControl(this);
                flowLayout.AddControl(freqencyStepGainControl, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                flowLayout.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // Same break position as the dual-pulsing branch: after the tuning mask time
                // panel, before the sweep parameters panel.
                flowLayout.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParameterFreqStepDirectionControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                flowLayout.AddControl(sweepParameterFreqStepDirectionControl, WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                flowLayout.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayModeControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                // The last panel matches the dual-pulsing branch, so both variants of the page end
                // with the same panel.
                flowLayout.AddControl(configurableIgnitionTuneDelayModeControl, WidthAdjust.HalfWidth);

                return flowLayout;
            }
        }
    }
}
