/*
 * Builds the configuration user interface for this device model, along with its advanced-command
 * list and its AE bus log and command windows. GetConfigurationForm assembles a tabbed form. Some
 * tabs are always present, while others appear only when the matching Features flag is set. The
 * Frequency and Pulsing tabs are nested sub-tab containers built by the helper methods further
 * down. Every control is constructed with `this`, so it reaches the device through the interfaces
 * this class implements. Each getter builds new objects on every call; nothing is cached or shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.General;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using System.Drawing;
using VFP.Properties;
using VFP.Forms.Technical;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    partial class Device_7434766_A00 :
            AEDevice,
            VFP.Forms.Main.Input.IPowerOnOff,
            VFP.Forms.Main.Input.IControlMode,
            VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
            VFP.Forms.Main.Input.ISetpoint,
            VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
            VFP.Forms.Main.Input.IRegulationMode,
            VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
            VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
            VFP.Forms.Main.Readout.IExternalReadbackBias,
            VFP.Forms.Main.Info.IUnitInfo,
            VFP.Forms.Main.Info.IGeneratorReadings,
            VFP.Forms.Main.Info.IFenneRo,
            VFP.Forms.Main.Info.IProcessStatus,
            VFP.Forms.Main.Info.IFaultsWarnings,
            VFP.Forms.Main.IBasicViewDualPulsing,
            VFP.Forms.Main.IBasicViewStandard,
            VFP.Forms.Configuration.Watchdog.IWatchdog,
            VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
            VFP.Forms.Configuration.Limits.IPowerLimits,
            VFP.Forms.Configuration.Network.INetwork,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasic,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
            VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
            VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IIgnitionMode,
            VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyStep,
            VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
            VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
            VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencySkip,
            VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IContinuousSweep,
            VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
            VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
            VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
            VFP.Forms.Configuration.Frequency.IFastIgnition,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
            VFP.Forms.Configuration.Pulsing.IPulsingMode,
            VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
            VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
            VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
            VFP.Forms.Configuration.Pulsing.IPulsingOutput,
            VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
            VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
            VFP.Forms.Configuration.Pulsing.IPulsingRamp,
            VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
            VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
            VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
            VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
            VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
            VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
            VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
            VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
            VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
            VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
            VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
            VFP.Forms.Configuration.Pulsing.IPulseModulation,
            VFP.Forms.Configuration.Pulsing.IPulseBoost,
            VFP.Forms.Configuration.PIN.IPINReadOnly,
            VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
            VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
            VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
            VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
            VFP.Forms.Configuration.SerialPort.ISerialPort,
            VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
            VFP.Forms.Configuration.AutoStability.IAutoStability,
            VFP.Forms.Configuration.Recipe.IRecipe,
            VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
            VFP.Forms.Configuration.IEditRecipeDualPulsing,
            VFP.Forms.Configuration.IEditRecipe,
            VFP.Forms.Configuration.IMD.IIMDControl,
            VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
            VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
            VFP.Forms.Configuration.ArcManagement.IArcStatus,
            VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
            VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
            VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
            VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
            VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
            VFP.Forms.Configuration.RTC.IRealTimeClock,
            VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
            VFP.Forms.Configuration.UserCard.IUserCardLowScale,
            VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
            VFP.Forms.Configuration.CEX.ICexControl,
            VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
            VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
            VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
            VFP.Forms.Configuration.General.IStateControlMethodOverride,
            VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
            VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
            VFP.Forms.Configuration.SyncTech.ISyncTech,
            VFP.Forms.Logging.ILogging,
            VFP.Forms.SmithChart.ISmithChart,
            VFP.Forms.Monitor.IMonitor,
            VFP.Forms.DataLogging.ICustomerInternalDataLogging,
            VFP.Forms.Statistics.IStatisticsDisplay,
            VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
            VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
            VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
            VFP.Forms.FastDAQ.IFastDAQ,
            VFP.Forms.Technical.PIN.IPINEdit,
            VFP.Forms.Technical.PIN.IExtendedPINEdit,
            VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
            VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
            VFP.Forms.Technical.ControlLoop.IDACSlider,
            VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
            VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
            VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
            VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
            VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
            VFP.Forms.Technical.Measurement.IMeasurementData,
            VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
            VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
            VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
            VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
            VFP.Forms.Technical.UserCard.IUserCardBase,
            VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
            VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
            VFP.Forms.Technical.UserCard.IForwardPowerDAC,
            VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
            VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
            VFP.Forms.Technical.UserCard.IOutputLatchData,
            VFP.Forms.Technical.UserCard.IInputLatchData,
            VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
            VFP.Forms.Technical.Thermistor.IRFControlThermistor,
            VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
            VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
            VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
            VFP.Forms.Technical.Fan.IFanOperation4,
            VFP.Forms.Technical.LEDPanel.ILEDPanel,
            VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
            VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
            VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
            VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
            VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
            VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
            VFP.Forms.EEPROM.IEEPROMDigitalSignature,
            VFP.Forms.EEPROM.IEEPROM,
            VFP.Forms.ConfigFileEditor.IConfigFile,
            VFP.Forms.TuningLog.ITuningLogDualPulsing,
            VFP.Forms.TuningLog.ITuningLog,
            VFP.Forms.SweepLog.ISweepLog,
            VFP.Forms.ResetStatistics.IResetStatistics,
            VFP.Forms.DataLogging.IInternalLoggingWithStatus,
            VFP.Forms.DataLogging.IInternalLogging,
            VFP.Forms.DataLogging.ILoggingEvent,
            VFP.Forms.DataLogging.ICommunicationLogging,
            VFP.Forms.DataLogging.IDataLogging,
            VFP.Forms.AutoRun.IAutoRunDualPulsing,
            VFP.Forms.AutoRun.IAutoRun,
            VFP.Forms.EasyButton.IEasyButtonConfigFile,
            VFP.Forms.EasyButton.IEasyButton
    {

        // Returns a freshly built list holding one advanced command. Each tuple carries a display
        // label, the callback to run, and two images; both images are the same Resources.Reset
        // picture.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            // `Reset` is passed as a method group converted to Func<int>, so it is only bound here
            // and not run. It runs only when whoever consumes the list invokes the delegate. Its
            // signature must stay parameterless and return int, or this conversion stops
            // compiling.
            return new List<Tuple<string, Func<int>, Image, Image>>() {
                        new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Resources.Reset, Resources.Reset)
                };
        }

        // Unlike the command-form getter below, this is declared virtual rather than override, so
        // it introduces the member at this level. Every call returns a new log window bound to
        // this device.
        public virtual ElvoZo GetAEBusLogForm()
        {
            // AEBusLogForm must be assignable to ElvoZo for this return to compile; the same holds
            // for AEBusCmdForm below.
            return new AEBusLogForm(this);
        }

        // Overrides the base hook to return a new command window bound to this device; no instance
        // is reused between calls.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Creates a new ConfigurationForm and fills it with tabs in a fixed order. The tab order
        // on screen follows the order of the AddTab calls here. Each tab's content control is
        // built eagerly, once per form, by calling its getter at the moment the tab is added. The
        // boolean argument differs from tab to tab and is passed through to AddTab unchanged.
        protected virtual ElvoZo GetConfigurationForm()
        {
            // A new form is created on every call, so two open configuration windows never share
            // tab controls.
            var configurationForm = new ConfigurationForm();

            // The first six tabs (Serial Port, Network, Watchdog, Power Limits, Setpoint Ramping,
            // RTC) are added unconditionally.
            configurationForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configurationForm.AddTab("Network", GetNetworkTabControl(), true);
            configurationForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configurationForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configurationForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), false);
            configurationForm.AddTab("RTC", GetRTCTabControl(), true);
            // Feature-gated tabs keep the getter call inside the if. When a flag is false, that
            // tab's control is never constructed at all, not merely hidden. For example, with
            // Features.ArcManagement false, GetArcManagementTabControl is never called.
            if (Features.ArcManagement)
                configurationForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX)
                configurationForm.AddTab("CEX", GetCexTabControl(), true);
            // The Pulsing tab and its three sub-tabs exist only when Features.Pulsing is set. Dual
            // Pulsing is checked independently on the next condition, so either one can appear
            // without the other.
            if (Features.Pulsing)
                configurationForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            if (Features.DualPulsing)
                configurationForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            // Frequency is always added, but its content still depends on Features.Tuning and
            // related flags inside GetFrequencyTabControl. With Tuning off it shows only the Basic
            // sub-tab.
            configurationForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configurationForm.AddTab("Recipe", GetRecipeTabControl(), true);
            configurationForm.AddTab("User Card", GetUserCardTabControl(), true);
            configurationForm.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            configurationForm.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            // IMD and, further down, SyncTech are the remaining gated tabs. In total six tabs
            // depend on Features flags, and the other fourteen are always shown.
            if (Features.IMD)
                configurationForm.AddTab("IMD", GetIMDTabControl(), true);
            configurationForm.AddTab("PIN", GetPINTabControl(), false);
            configurationForm.AddTab("Config File", GetConfigFileTabControl(), true);
            if (Features.SyncTech)
                configurationForm.AddTab("SyncTech", GetSyncTechTabControl(), true);
            configurationForm.AddTab("General", GetGeneralTabControl(), true);
            configurationForm.AddTab("Reflection Coefficient", GetReflectionCoefficientTabControl(), true);

            // The caller receives the fully populated form; no tabs are added after this point.
            return configurationForm;
        }

        // Supplies the Watchdog tab content as a new WatchdogControl bound to this device.
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // Overrides the base power-limits tab to use PowerLimitsCorrectionCoeffControl. This fits
        // the IPowerLimitsCorrectionCoeff interface this class implements.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        // Supplies the Network tab content, bound to this device.
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        // Builds the Frequency tab as a container of sub-tabs. Basic is always present. Advanced
        // needs Features.Tuning. Fast Ignition and Model Based each need Tuning and also their own
        // flag. For example, with Tuning false and FastIgnition true, only Basic appears, because
        // the FastIgnition check is nested inside the Tuning block.
        protected override Control GetFrequencyTabControl()
        {
            var configurationSubTabControl = new ConfigurationSubTabControl();
            configurationSubTabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            // When Tuning is false, none of the three nested sub-tab getters is called, so their
            // controls are never built.
            if (Features.Tuning)
            {
                configurationSubTabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                // FastIgnition and TuningAlgorithm8 are checked independently of each other.
                // Either, both or neither of these two sub-tabs can follow Advanced, always in
                // this order.
                if (Features.FastIgnition)
                    configurationSubTabControl.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                if (Features.TuningAlgorithm8)
                    configurationSubTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
            }
            return configurationSubTabControl;
        }

        // Builds the Basic frequency sub-tab. The container type and the number of
        // memory/ramp-time controls depend on Features.DualPulsing. Both branches append the same
        // two tuning controls when Features.Tuning is set.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // In dual-pulsing mode, two instances of the same memory/ramp-time control are
            // created. They differ only in their State value, so the user can edit the two pulse
            // states side by side in one left-to-right row.
            if (Features.DualPulsing)
            {
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.LeftToRight;
                var frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // The instance for state 1 is added to the flow first, so it sits before the state
                // 0 instance in the row.
                frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl.State = 1;
                var frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl0 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // Each instance must have its State set before it is added. Both are bound to the
                // same device, and without distinct State values they would show the same data.
                frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl0.State = 0;
                flow.AddControl(frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flow.AddControl(frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl0, WidthAdjust.HalfWidth);
                // With Tuning on, the dual-pulsing flow holds four half-width controls: the two
                // state controls, then the tuning-parameter and gamma-threshold controls.
                if (Features.Tuning)
                {
                    var tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);
                    var gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                }
                return flow;
            }
            else
            {
                // The non-dual branch creates a single memory/ramp-time control and never sets its
                // State, so whatever default that control has applies.
                var flow = new ConfigurationPageFlowLayout();
                var frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                flow.AddControl(frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                // The flow direction is switched only when Tuning is set. Without Tuning, the
                // layout keeps ConfigurationPageFlowLayout's default direction with its single
                // control.
                if (Features.Tuning)
                {
                    flow.FlowDirection = FlowDirection.LeftToRight;
                    // The break dummy is inserted before the two tuning controls, so they start on
                    // a new line of the flow instead of continuing beside the memory/ramp-time
                    // control.
                    flow.AddFlowBreakDummy();
                    var tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);
                    var gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                }
                return flow;
            }
        }

        // Builds the Advanced frequency sub-tab. Both branches add the same eight controls in the
        // same order and differ only in the container type. The dual-pulse layout sets its
        // direction through `Flow`, while the page layout uses `FlowDirection`.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Top-down flow stacks the controls in columns. The break dummy below ends the
                // first column after five controls: ignition mode, step, step gain, tuning mode
                // and mask time.
                flow.Flow = FlowDirection.TopDown;
                var ignitionModeControl = new IgnitionModeControl(this);
                flow.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
                var frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var frequencyStepGainControl = new FrequencyStepGainControl(this);
                flow.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
                var frequencyTuningModeVarToFixedRampOptionControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flow.AddControl(frequencyTuningModeVarToFixedRampOptionControl, WidthAdjust.HalfWidth);
                var frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flow.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                // The three controls after the break (sweep parameters, frequency skip,
                // configurable ignition delay) form the second group. Moving a control across this
                // call moves it between groups.
                flow.AddFlowBreakDummy();
                var sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
                flow.AddControl(sweepParametersMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var frequencySkipControl = new FrequencySkipControl(this);
                flow.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
                var configurableIgnitionTuneDelayModeMultiLevelPulsingControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                flow.AddControl(configurableIgnitionTuneDelayModeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                return flow;
            }
            else
            {
                var flow = new ConfigurationPageFlowLayout();
                // Same top-down order and five-then-three grouping as the dual-pulsing branch
                // above. An edit to one branch normally needs the matching edit here.
                flow.FlowDirection = FlowDirection.TopDown;
                var ignitionModeControl = new IgnitionModeControl(this);
                flow.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
                var frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var frequencyStepGainControl = new FrequencyStepGainControl(this);
                flow.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
                var frequencyTuningModeVarToFixedRampOptionControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flow.AddControl(frequencyTuningModeVarToFixedRampOptionControl, WidthAdjust.HalfWidth);
                var frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flow.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flow.AddFlowBreakDummy();
                var sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
                flow.AddControl(sweepParametersMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                var frequencySkipControl = new FrequencySkipControl(this);
                flow.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
                var configurableIgnitionTuneDelayModeMultiLevelPulsingControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                flow.AddControl(configurableIgnitionTuneDelayModeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                return flow;
            }
        }

        // Builds the Fast Ignition sub-tab from two half-width controls, the fast-ignition
        // settings and continuous sweep. Only the container and its layout properties differ
        // between the branches.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // The dual-pulse layout is centred through its Alignment property; its flow
                // direction is left at its default.
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase { Alignment = PanelAlignment.Center };
                flow.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth);
                flow.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
                return flow;
            }
            else
            {
                // The page layout is undocked and flows top-down, so the two controls stack
                // vertically at their own size rather than filling the tab.
                var flow = new ConfigurationPageFlowLayout
                {
                    Dock = DockStyle.None,
                    FlowDirection = FlowDirection.TopDown
                };
                flow.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth);
                flow.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
                return flow;
            }
        }

        // Builds the Model Based sub-tab. The steady-state threshold control is always added. A
        // second, AE-mode control is added only when the application-wide AppStatus.VFP_MODE
        // equals VFPMode.AE at the moment the tab is built.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                var modelBasedMultiLevelPulsingSteadyStateThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                // WidthAdjust.None is used here, unlike the HalfWidth used on the other frequency
                // sub-tabs.
                flow.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdControl, WidthAdjust.None);
                // The mode is read once, at construction. If AppStatus.VFP_MODE changes later, an
                // already-built form keeps or lacks the AE control as it was when built.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    flow.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return flow;
            }
            else
            {
                // Same content and AE-mode rule as the dual branch, in an undocked top-down page
                // layout.
                var flow = new ConfigurationPageFlowLayout();
                flow.Dock = DockStyle.None;
                flow.FlowDirection = FlowDirection.TopDown;
                var modelBasedMultiLevelPulsingSteadyStateThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                flow.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdControl, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    flow.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return flow;
            }
        }

        // Builds the Pulsing tab with three sub-tabs, always in this order: configuration, status,
        // pulse shaping. This method is reached only when Features.Pulsing is set, because
        // GetConfigurationForm calls it only inside that check.
        protected override Control GetPulsingTabControl()
        {
            var configurationSubTabControl = new ConfigurationSubTabControl();
            // All three sub-tabs pass false to AddTab, and none of them is gated by a further
            // feature flag.
            configurationSubTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            configurationSubTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            configurationSubTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return configurationSubTabControl;
        }
    }
}
