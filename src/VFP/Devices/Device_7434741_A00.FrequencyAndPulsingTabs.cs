/*
 * Builds the Frequency and Pulsing configuration tabs for this device from feature flags and the
 * dual pulsing flag. GetFrequencyTabControl and GetPulsingTabControl each create a
 * ConfigurationSubTabControl and fill it by calling the sub-tab builders that follow. Most of
 * those builders choose a ConfigurationDualPulseStateDependentFlowLayoutBase when
 * Features.DualPulsing is set and a plain ConfigurationPageFlowLayout otherwise, then add group
 * controls in a fixed order with AddControl and AddFlowBreakDummy. Each group control is
 * constructed with this device instance. Nothing is cached, so every call builds new control
 * instances.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using System.Resources;

using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Logging;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// Device part mask 7434741 HW Rev A00; Pulse Board
    /// </summary>
    internal partial class Device_7434741_A00 : AEDevice,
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
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IDeviceConfig,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IRecipeOperation,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IExtendedPINReadOnly,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGainZenteno,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLog,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Tabs appear in the order of the AddTab calls. Basic is always added, and every other
        // frequency tab depends on Features.Tuning, so with Tuning off the result holds only
        // Basic. The third AddTab argument is false for Basic and Advanced and true for the later
        // tabs, so a new tab should take the value used by its neighbours.
        protected override Control GetFrequencyTabControl()
        {
            var tabControl = new ConfigurationSubTabControl();

            tabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            // Example: with Tuning and TuningAlgorithm8 set and FastIgnition clear, the tabs are
            // Basic, Advanced, Model Based and Tuning Delay Event, in that order.
            if (Features.Tuning)
            {
                tabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                // Fast Ignition
                if (Features.FastIgnition)
                {
                    // Unlike the other tabs, this control is created inline rather than through
                    // its own builder method, so changing it means overriding
                    // GetFrequencyTabControl itself.
                    tabControl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
                }
                // Model Based
                if (Features.TuningAlgorithm8)
                {
                    // Tuning Delay Event, added after this, has no feature check of its own and
                    // appears whenever Tuning is set.
                    tabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
                // Tuning Delay Event
                tabControl.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), true);
            }

            return tabControl;
        }

        // The two branches differ in how many memory and ramp time groups they show: the dual
        // pulsing branch adds two, with State 1 and State 0, and the other branch adds one, with
        // State 1. The tuning parameter and gamma threshold groups follow in both branches, only
        // when Features.Tuning is set.
        protected override Control GetBasicFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                var pages = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                pages.Flow = System.Windows.Forms.FlowDirection.LeftToRight;

                // Frequency Basic Memory and Ramp Time
                var page0 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // Each control's State is set before it is added to the page, and page0, which has
                // State 1, is added ahead of page1, which has State 0.
                page0.State = 1;
                var page1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                page1.State = 0;
                // Both state groups are half width in a LeftToRight flow, so the State 1 group
                // comes before the State 0 group in the flow order.
                pages.AddControl(page0, VFP.Forms.Common.WidthAdjust.HalfWidth);
                pages.AddControl(page1, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // The tuning groups are appended after the two memory and ramp time groups and
                // take no State value, unlike those two.
                if (Features.Tuning)
                {
                    // Tuning Parameters Dual Level Pulsing Decoupled Min Max
                    var tuningParams = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    pages.AddControl(tuningParams, VFP.Forms.Common.WidthAdjust.HalfWidth);

                    // Gamma Threshold Mode
                    var gammaThresholdMode = new GammaThresholdModeMultiLevelPulsingControl(this);
                    pages.AddControl(gammaThresholdMode, VFP.Forms.Common.WidthAdjust.HalfWidth);
                }

                return pages;
            }

            // Reached only when DualPulsing is clear, because the dual branch returns above.
            var page = new ConfigurationPageFlowLayout();

            // Frequency Basic Memory and Ramp Time
            var frequencyBasicMemoryAndRampTime = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
            // This branch shows only the State 1 group, and no State 0 group is created.
            frequencyBasicMemoryAndRampTime.State = 1;
            page.AddControl(frequencyBasicMemoryAndRampTime, VFP.Forms.Common.WidthAdjust.HalfWidth);

            if (Features.Tuning)
            {
                // Tuning Parameters Dual Level Pulsing Decoupled Min Max
                page.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                // The flow direction is changed to LeftToRight only when tuning groups follow.
                // Otherwise the page keeps the default direction of ConfigurationPageFlowLayout.
                // The flow break separates the memory and ramp time group from the tuning groups.
                page.AddFlowBreakDummy();
                var tuningParams = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                page.AddControl(tuningParams, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Gamma Threshold Mode
                var gammaThresholdMode = new GammaThresholdModeMultiLevelPulsingControl(this);
                page.AddControl(gammaThresholdMode, VFP.Forms.Common.WidthAdjust.HalfWidth);
            }
            // Without Tuning this page holds just the single memory and ramp time group.
            return page;
        }

        // Both branches add the same nine groups in the same order, with a flow break after the
        // fifth. Only the container type differs, so a change to one list should be repeated in
        // the other to keep the dual and single pulsing layouts the same.
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                // The dual pulsing container sets its direction through Flow, while
                // ConfigurationPageFlowLayout in the else branch uses FlowDirection, and both are
                // set to TopDown.
                var pages = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };

                // Frequency Ignition Mode
                var ignitionMode = new IgnitionModeControl(this);
                pages.AddControl(ignitionMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step
                var freqStep = new FrequencyStepMultiLevelPulsingControl(this);
                pages.AddControl(freqStep, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step/Freq Gain equation
                var freqGain = new FrequencyStepGainControl(this);
                pages.AddControl(freqGain, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mode
                var freqTuningMode = new FrequencyTuningModeControl(this);
                pages.AddControl(freqTuningMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mask Time
                var freqTuningMTMLP = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                pages.AddControl(freqTuningMTMLP, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // The break splits the groups five before, from ignition mode to tuning mask time,
                // and four after, from sweep parameters to tuning max time.
                pages.AddFlowBreakDummy();

                // Sweep Parameters
                var sweepParams = new SweepParametersMultiLevelPulsingControl(this);
                pages.AddControl(sweepParams, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Skip
                var skip = new FrequencySkipControl(this);
                pages.AddControl(skip, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Configurable Ignition Tuning Delay Mode
                var configIgnitionDelay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                pages.AddControl(configIgnitionDelay, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Max Time
                var freqTuningMaxTimeMLP = new FrequencyTuningMaxTimeMLPControl(this);
                pages.AddControl(freqTuningMaxTimeMLP, VFP.Forms.Common.WidthAdjust.HalfWidth);

                return pages;
            }

            else
            {
                // The else branch is reached only when DualPulsing is clear, and it uses a plain
                // page with no pulse-state container.
                var page = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

                // Frequency Ignition Mode
                var ignitionMode = new IgnitionModeControl(this);
                page.AddControl(ignitionMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step
                var freqStep = new FrequencyStepMultiLevelPulsingControl(this);
                page.AddControl(freqStep, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step/Freq Gain equation
                var freqGain = new FrequencyStepGainControl(this);
                page.AddControl(freqGain, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mode
                var freqTuningMode = new FrequencyTuningModeControl(this);
                page.AddControl(freqTuningMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mask Time
                var freqTuningMTMLP = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                page.AddControl(freqTuningMTMLP, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // The break sits at the same position as in the dual branch, after the tuning mask
                // time group.
                page.AddFlowBreakDummy();

                // Sweep Parameters
                var sweepParams = new SweepParametersMultiLevelPulsingControl(this);
                page.AddControl(sweepParams, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Skip
                var skip = new FrequencySkipControl(this);
                page.AddControl(skip, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Configurable Ignition Tuning Delay Mode
                var configIgnitionDelay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                page.AddControl(configIgnitionDelay, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Max Time
                var freqTuningMaxTimeMLP = new FrequencyTuningMaxTimeMLPControl(this);
                page.AddControl(freqTuningMaxTimeMLP, VFP.Forms.Common.WidthAdjust.HalfWidth);
                return page;
            }
        }

        // The method is virtual, so a derived device can replace the Tuning Delay Event content.
        // With dual pulsing, one TuningDelayEventControl is placed in a centred state-dependent
        // container without width adjustment. Without it, the control itself is returned with no
        // page around it.
        protected virtual Control GetTuningDelayEventControl()
        {
            if (Features.DualPulsing)
            {
                var pages = new ConfigurationDualPulseStateDependentFlowLayoutBase()
                {
                    Alignment = VFP.Forms.Common.PanelAlignment.Center
                };

                pages.AddControl(
                    new TuningDelayEventControl(this) ,
                    VFP.Forms.Common.WidthAdjust.None);

                return pages;
            }
            else
            {
                return new TuningDelayEventControl(this);
            }
        }

        /// <summary>
        /// The GetFrequencyModelBasedSubTabControl method is called in GetFrequencyTabControl method. It shows
        /// the model based configuration groups in a new subtab.
        /// </summary>
        /// <returns>Control</returns>
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // The second-state model based group is always added. The AE group is added only when
            // AppStatus.VFP_MODE equals VFPMode.AE at the moment this method runs, so a later
            // change of mode has no effect on a tab that was already built.
            if (Features.DualPulsing)
            {
                var controls = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                // Model Based
                var algorithm = new ModelBasedMultiLevelPulsingSecondStateControl(this);
                // WidthAdjust.None is used for every model based group, unlike the HalfWidth
                // groups on the Basic and Advanced pages.
                controls.AddControl(algorithm, VFP.Forms.Common.WidthAdjust.None);

                // The extra model-based control is only shown when the application runs in ALTEVEL
                // mode. Other modes see only the second-state control.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    controls.AddControl(
                        new ModelBasedMultiLevelPulsingAEControl(this),
                        VFP.Forms.Common.WidthAdjust.None);
                }

                return controls;
            }
            else
            {
                // The single pulsing page sets Dock to None and flows TopDown, while the dual
                // branch above leaves its container's layout properties at their defaults.
                var page = new ConfigurationPageFlowLayout();
                page.Dock = DockStyle.None;
                page.FlowDirection = FlowDirection.TopDown;

                // Model Based
                var algorithm = new ModelBasedMultiLevelPulsingSecondStateControl(this);
                page.AddControl(algorithm, VFP.Forms.Common.WidthAdjust.None);

                // This is the same mode check as in the dual branch, so both layouts show the same
                // groups for a given mode.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    page.AddControl(
                        new ModelBasedMultiLevelPulsingAEControl(this),
                        VFP.Forms.Common.WidthAdjust.None);
                }

                return page;
            }
        }

        // All three pulsing sub-tabs are always added, with no feature or dual pulsing check, and
        // each passes false as the third AddTab argument.
        protected override Control GetPulsingTabControl()
        {
            var tabControl = new ConfigurationSubTabControl();

            tabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            tabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            tabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return tabControl;
        }

        // This page is the same whether or not DualPulsing is set. The sync delay and slave dual
        // pulsing groups are added in both cases, because no branch checks Features.DualPulsing
        // here.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var page = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            // Pulsing Mode
            var pulsingMode = new PulsingModeControl(this);
            // The groups go into a TopDown flow, with four before the break and three after it.
            page.AddControl(pulsingMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Pulsing Parameters
            var pulsingParameters = new PulsingParametersTenthsSimultaneousSendControl(this);
            page.AddControl(pulsingParameters, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Sync Delay
            var syncDelay = new SyncDelayDualPulsingControl(this);
            page.AddControl(syncDelay, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Pulsing Ramp
            var pulsingRamp = new PulsingRampControl(this);
            page.AddControl(pulsingRamp, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // The break separates mode, parameters, sync delay and ramp from slave, outputs and
            // measurement delays.
            page.AddFlowBreakDummy();

            // Slave
            var slave = new SlaveDualPulsingControl(this);
            page.AddControl(slave, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Pulsing Outputs
            var pulsingOutputs = new PulsingOutputControl(this);
            page.AddControl(pulsingOutputs, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Pulse Measurement Delays
            var pulseMeasDelays = new PulseMeasurementDelaysControl(this);
            page.AddControl(pulseMeasDelays, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return page;
        }

        // The status page uses ConfigurationAutoRefreshFlowLayoutBase rather than the plain page
        // used for configuration, and sets its direction through Flow instead of FlowDirection.
        protected override Control GetPulsingStatusSubTabControl()
        {
            var page = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };

            // Pulse Warning Error Threshold
            var pulseWarnErrThresh = new PulseWarningErrorThresholdControl(this);
            // The threshold group and the measured parameters group fill the part before the flow
            // break.
            page.AddControl(pulseWarnErrThresh, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Measured Pulsing Parameters Output Delays Format 2
            var measPulseParamsDelaysFormat2 = new MeasuredPulsingParametersOutputDelaysFormat2Control(this);
            page.AddControl(measPulseParamsDelaysFormat2, VFP.Forms.Common.WidthAdjust.HalfWidth);


            // The break places the fault status and capabilities groups after the threshold and
            // measured parameters groups.
            page.AddFlowBreakDummy();

            // Pulse Warning Fault Status
            var pulseWarnFaultStatus = new PulseWarningFaultStatusControl(this);
            page.AddControl(pulseWarnFaultStatus, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Pulsing Capabilities
            var pulseCaps = new PulsingCapabilitiesControl(this);
            // Capabilities is added last, and no DualPulsing check applies to this page.
            page.AddControl(pulseCaps, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return page;
        }
    }
}
