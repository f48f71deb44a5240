/*
 * Builds the user-interface pieces this device exposes: a one-entry advanced command list, the AE
 * Bus log and command forms, and the Configuration form, whose tabs come from per-feature factory
 * methods. GetConfigurationForm calls each Get...TabControl method in a fixed sequence and skips
 * tabs whose Features flag is off. GetFrequencyTabControl in turn nests sub-tabs built by the four
 * Frequency sub-tab methods. Every factory constructs fresh controls on each call and hands them
 * this device, which declares the interfaces those controls match. The Frequency sub-tab methods
 * branch on Features.DualPulsing to choose a state-dependent layout or a plain page layout, adding
 * the same kinds of controls in each.
 */
using System;
using System.Collections.Generic;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using System.IO;
using System.Drawing;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00  :  AEDevice, IPowerOnOff, IControlMode,
        //input
        ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        //readout
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        //info
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        //main views
        IBasicViewDualPulsing,IBasicViewStandard,
        //config
        IWatchdog,IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig,
        IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient,
        ISyncTech,
        //additional GUIs
        ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        //technical
        IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection,
        IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM, IConfigFile,
        //additional
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
 

        /// <summary>
        /// Adds any AE-specific advanced commands.
        /// </summary>
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            // Returns a fresh list on each call with a single entry: the display label, the Reset
            // method bound as a Func<int> delegate, and the same Reset image for both image slots
            // of the tuple. The method-group conversion compiles only while Reset stays
            // parameterless and returns int.
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset)
            };
        }

        #region Forms

        /// <summary>
        /// Configures the AE Bus Data Log form
        /// </summary>
        /// <returns>AE Bus Data Log form</returns>
        public virtual ElvoZo GetAEBusLogForm()
        {
            // A new form object is created on every call and bound to this device.
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// Configures the AE Bus Commands form
        /// </summary>
        /// <returns>AE Bus Commands form</returns>
        protected override ElvoZo GetAEBusCmdForm()
        {
            // Follows the same pattern as the log form, so each call yields a new command form
            // bound to this device. Unlike the log form, this one is a protected override rather
            // than a public virtual method.
            return new AEBusCmdForm(this);
        }

        /// <summary>
        /// Configures the Configuration (Device Config) form
        /// </summary>
        /// <returns>Configuration form</returns>
        protected virtual ElvoZo GetConfigurationForm()
        {
            // Tabs are added in the order of the calls below, with the feature-gated ones placed
            // between the fixed ones, so moving a call changes where its tab is added. Fifteen
            // tabs are added unconditionally and six depend on Features flags, giving between 15
            // and 21 tabs. For example, with only Pulsing and IMD enabled the form gets 15 + 2 =
            // 17 tabs.
            var form = new Forms.Configuration.ConfigurationForm();
            // Each Get...TabControl call runs right here, so every control for a shown tab is
            // constructed while the form is being assembled.
            form.AddTab("Serial Port", GetSerialPortTabControl());
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            // Setpoint Ramping passes false as the third AddTab argument, as do Arc Management,
            // Pulsing, Frequency and PIN; the other tabs call AddTab with two arguments. That
            // choice is made per tab here, so keep it when adding or moving a tab.
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), false);
            form.AddTab("RTC", GetRTCTabControl());
            // When the ArcManagement flag is off, its factory is never called, so no control is
            // built for a tab that is not shown.
            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            // CEX follows the same gating pattern, but it is added with the two-argument AddTab
            // call.
            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl());
            }

            // Pulsing and Dual Pulsing are checked independently, so a device with both flags set
            // gets both tabs, with Pulsing added first.
            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }

            // Dual Pulsing is gated here and also changes the layout inside the Frequency
            // sub-tabs, because those methods read the same Features.DualPulsing flag.
            if (Features.DualPulsing)
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            }

            // The Frequency tab is always present, even without tuning support; in that case it
            // holds only its Basic sub-tab.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl());
            form.AddTab("User Card", GetUserCardTabControl());
            form.AddTab("Auto Stability", GetAutoStabilityTabControl());
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl());

            // IMD is the only gated tab between the fixed Reflected Power and PIN tabs.
            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl());
            }
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Config File", GetConfigFileTabControl());
            // SyncTech, when enabled, is added after Config File and before General.
            if (Features.SyncTech)
            {
                form.AddTab("SyncTech", GetSyncTechTabControl());
            }
            // General and Reflection Coefficient close the list unconditionally, so they are
            // always the last two tabs added, whatever flags are set.
            form.AddTab("General", GetGeneralTabControl());
            form.AddTab("Reflection Coefficient", GetReflectionCoefficientTabControl());
            return form;
        }

        /// <summary>
        /// Configures the Watchdog tab
        /// </summary>
        /// <returns>Watchdog tab</returns>
        protected override Control GetWatchDogTabControl()
        {
            // Each tab factory returns a new control built with this device; the class declares
            // IWatchdog, which matches this control.
            return new WatchdogControl(this);
        }

        /// <summary>
        /// Configures the Power Limits tab
        /// </summary>
        /// <returns>Power Limits tab</returns>
        protected override Control GetPowerLimitsTabControl()
        {
            // The Power Limits tab uses the correction-coefficient variant of the limits control,
            // in line with the class declaring IPowerLimitsCorrectionCoeff alongside IPowerLimits.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        /// <summary>
        /// Configures the Network tab
        /// </summary>
        /// <returns>Network tab</returns>
        protected override Control GetNetworkTabControl()
        {
            // A new network control is created on every call and given this device, which declares
            // INetwork.
            return new NetworkControl(this);
        }

        /// <summary>
        /// Configures the Frequency tab
        /// </summary>
        /// <returns>Frequency tab</returns>
        protected override Control GetFrequencyTabControl()
        {
            // Basic is always added. Advanced, Fast Ignition and Model Based all sit inside the
            // Tuning check, so the FastIgnition and TuningAlgorithm8 flags have no effect when
            // Tuning is off. Example: Tuning on, FastIgnition off and TuningAlgorithm8 on gives
            // Basic, Advanced and Model Based.
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            // Basic and Advanced pass false as the third AddTab argument, while Fast Ignition and
            // Model Based use the two-argument call.
            tabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                tabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                {
                    // Fast Ignition needs both the Tuning and FastIgnition flags.
                    tabControl.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl());
                }

                if (Features.TuningAlgorithm8)
                {
                    // Model Based needs both the Tuning and TuningAlgorithm8 flags.
                    tabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl());
                }
            }
            return tabControl;
        }

        /// <summary>
        /// Configures the Frequency -> Basic sub-tab
        /// </summary>
        /// <returns>Basic sub-tab</returns>
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // With dual pulsing, a state-dependent layout holds one frequency control per pulse
            // state; otherwise a plain page layout holds a single one.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationGroupFlow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The flow is left-to-right and each control is added at HalfWidth, so controls
                // follow one another across the layout in the order added: state 1 first, then
                // state 0.
                configurationGroupFlow.Flow = FlowDirection.LeftToRight;

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl state1Settings = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // State must be set on each instance, because both controls are the same type and
                // differ only in which pulse state they edit. Swapping these two assignments swaps
                // which state is added first.
                state1Settings.State = 1;  //first control is for state 1
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl state0Settings = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                state0Settings.State = 0;  //second control is for state 0

                configurationGroupFlow.AddControl(state1Settings, Forms.Common.WidthAdjust.HalfWidth);
                configurationGroupFlow.AddControl(state0Settings, Forms.Common.WidthAdjust.HalfWidth);

                // The tuning and gamma threshold controls are added once, not once per state,
                // after the two per-state controls and only when Tuning is on.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    configurationGroupFlow.AddControl(tuningParameters, Forms.Common.WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gammaThreshold = new GammaThresholdMultiLevelPulsingControl(this);
                    configurationGroupFlow.AddControl(gammaThreshold, Forms.Common.WidthAdjust.HalfWidth);
                }
                return configurationGroupFlow;
            }
            else
            {
                // Without dual pulsing, the same FrequencyBasicMemoryAndRampTime control type is
                // used, but its State property is never set.
                VFP.Forms.Configuration.ConfigurationPageFlowLayout configureFreqTab = new ConfigurationPageFlowLayout();

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memoryAndRampTime = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);

                configureFreqTab.AddControl(memoryAndRampTime, Forms.Common.WidthAdjust.HalfWidth);

                // The flow direction is switched to LeftToRight only in the tuning case, and only
                // after the first control has been added. With Tuning off, the layout keeps its
                // default direction and holds just the memory and ramp control.
                if (Features.Tuning)
                {
                    configureFreqTab.FlowDirection = FlowDirection.LeftToRight;
                    // The flow-break dummy is inserted between the memory and ramp control and the
                    // tuning group, separating the two in the flow; the dual-pulsing branch adds
                    // no such break.
                    configureFreqTab.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    // The tuning and gamma threshold controls are the same types as in the
                    // dual-pulsing branch, so both layouts edit the same settings.
                    configureFreqTab.AddControl(tuningParameters, Forms.Common.WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gammaThreshold = new GammaThresholdMultiLevelPulsingControl(this);
                    configureFreqTab.AddControl(gammaThreshold, Forms.Common.WidthAdjust.HalfWidth);
                }
                return configureFreqTab;
            }
        }

        /// <summary>
        /// Configures the Frequency -> Advanced sub-tab
        /// </summary>
        /// <returns>Advanced sub-tab</returns>
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Both branches add the same eight controls in the same order; they differ only in
            // container type and in setting Flow rather than FlowDirection to TopDown. A control
            // added to one branch should be added to the other, or the single and dual pulsing
            // pages will differ.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationGroupFlow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // TopDown flow stacks these half-width controls vertically in the order they are
                // added.
                configurationGroupFlow.Flow = FlowDirection.TopDown;

                IgnitionModeControl ignition = new IgnitionModeControl(this);
                configurationGroupFlow.AddControl(ignition, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(frequencyStep, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGain = new FrequencyStepGainControl(this);
                configurationGroupFlow.AddControl(frequencyStepGain, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                configurationGroupFlow.AddControl(frequencyTuningMode, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(frequencyTuningMaskTime, Forms.Common.WidthAdjust.HalfWidth);

                // The dummy splits the list into two groups: the five ignition and step-tuning
                // controls before it, and the sweep, skip and ignition tune-delay controls after
                // it.
                configurationGroupFlow.AddFlowBreakDummy();
                SweepParametersMultiLevelPulsingControl sweepParameters = new SweepParametersMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(sweepParameters, Forms.Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
                configurationGroupFlow.AddControl(frequencySkip, Forms.Common.WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayMode = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(configurableIgnitionTuneDelayMode, Forms.Common.WidthAdjust.HalfWidth);

                return configurationGroupFlow;
            }
            else
            {
                // The page layout exposes FlowDirection directly, whereas the dual-pulsing layout
                // above uses its Flow property.
                ConfigurationPageFlowLayout configurationGroupFlow = new ConfigurationPageFlowLayout();
                configurationGroupFlow.FlowDirection = FlowDirection.TopDown;

                IgnitionModeControl ignition = new IgnitionModeControl(this);
                configurationGroupFlow.AddControl(ignition, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(frequencyStep, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGain = new FrequencyStepGainControl(this);
                configurationGroupFlow.AddControl(frequencyStepGain, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                configurationGroupFlow.AddControl(frequencyTuningMode, Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(frequencyTuningMaskTime, Forms.Common.WidthAdjust.HalfWidth);

                // The break sits in the same place as in the dual-pulsing branch, after the
                // mask-time control.
                configurationGroupFlow.AddFlowBreakDummy();
                SweepParametersMultiLevelPulsingControl sweepParameters = new SweepParametersMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(sweepParameters, Forms.Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
                configurationGroupFlow.AddControl(frequencySkip, Forms.Common.WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayMode = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                configurationGroupFlow.AddControl(configurableIgnitionTuneDelayMode, Forms.Common.WidthAdjust.HalfWidth);

                return configurationGroupFlow;
            }
        }

        /// <summary>
        /// Configures the Frequency -> Fast Ignition sub-tab
        /// </summary>
        /// <returns>Fast Ignition sub-tab</returns>
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            // With dual pulsing, the state-dependent layout is centred; the plain branch instead
            // turns off docking and flows top-down. Both branches hold the same fast-ignition and
            // continuous-sweep controls, in the same order.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationGroupFlow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                configurationGroupFlow.Alignment = Forms.Common.PanelAlignment.Center;
                // The one fast-ignition control covers enable, mode, tuning step bounds, state
                // start delay and step time, and matches the longest of the FastIgnition
                // interfaces the class declares.
                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl fastIgnitionControl = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
                configurationGroupFlow.AddControl(fastIgnitionControl, Forms.Common.WidthAdjust.HalfWidth);
                ContinuousSweepControl continuousSweep = new ContinuousSweepControl(this);
                configurationGroupFlow.AddControl(continuousSweep, Forms.Common.WidthAdjust.HalfWidth);
                return configurationGroupFlow;
            }
            else
            {
                ConfigurationPageFlowLayout configurationGroupFlow = new ConfigurationPageFlowLayout();
                // DockStyle.None stops the layout from being docked to its parent, so it keeps its
                // own size and position instead of filling the tab.
                configurationGroupFlow.Dock = DockStyle.None;
                configurationGroupFlow.FlowDirection = FlowDirection.TopDown;
                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl fastIgnitionControl = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);
                configurationGroupFlow.AddControl(fastIgnitionControl, Forms.Common.WidthAdjust.HalfWidth);
                ContinuousSweepControl continuousSweep = new ContinuousSweepControl(this);
                configurationGroupFlow.AddControl(continuousSweep, Forms.Common.WidthAdjust.HalfWidth);
                return configurationGroupFlow;
            }
        }

        /// <summary>
        /// Configures the Frequency -> Model Based sub-tab
        /// </summary>
        /// <returns>Model Based sub-tab</returns>
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // The steady-state threshold control is always added. The AE-specific model-based
            // control is added only when the application runs in VFPMode.AE, and this holds in
            // both branches.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationGroupFlow = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                ModelBasedMultiLevelPulsingSteadyStateThresholdControl ModelBasedSSThreshold = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                // Unlike the other Frequency sub-tabs, these AddControl calls pass no WidthAdjust
                // value.
                configurationGroupFlow.AddControl(ModelBasedSSThreshold);

                // AppStatus.VFP_MODE is read only when the sub-tab is built, so a later mode
                // change does not add this control to, or remove it from, a sub-tab that already
                // exists.
                if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl ModelBasedAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    configurationGroupFlow.AddControl(ModelBasedAE);
                }
                return configurationGroupFlow;
            }
            else
            {
                ConfigurationPageFlowLayout configurationGroupFlow = new ConfigurationPageFlowLayout();
                // As in the plain Fast Ignition branch, docking is disabled and controls flow
                // top-down.
                configurationGroupFlow.Dock = DockStyle.None;
                configurationGroupFlow.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingSteadyStateThresholdControl ModelBasedSSThreshold = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                configurationGroupFlow.AddControl(ModelBasedSSThreshold);

                // The mode check is repeated here so the plain layout offers the same AE-only
                // control as the dual-pulsing one.
                if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl ModelBasedAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    configurationGroupFlow.AddControl(ModelBasedAE);
                }
                return configurationGroupFlow;
            }
        }

        /// <summary>
        /// Configures the Pulsing tab
        /// </summary>
        /// <returns>Pulsing tab</returns>
        protected override Control GetPulsingTabControl()
        {
            // The Pulsing tab always gets the same three sub-tabs in this order, each added with
            // false as the third argument. GetConfigurationForm calls this method only when
            // Features.Pulsing is set.
            ConfigurationSubTabControl pulsingTabControl = new ConfigurationSubTabControl();
            pulsingTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            pulsingTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            pulsingTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return pulsingTabControl;
        }
        #endregion
    }
}
