/*
 * Builds the configuration sub-tabs, pop-up forms and Technical window pages for this device,
 * choosing layout containers from the Features flags and from AppStatus.VFP_MODE. Each factory
 * method constructs new control or form instances and passes the device itself, so every control
 * works through the interfaces this partial class implements. All methods are virtual or
 * overrides, so a derived device can replace any single page without touching the others.
 * GetTechnicalForm assembles the Technical window by calling the per-tab factory methods in a
 * fixed order and adds the LED Panel and CEX tabs only when those features are present. No fields
 * are kept here, so every call returns fresh controls that share nothing with earlier calls.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Lib;
namespace VFP.Devices
{
    partial class Device_7434738_A00 : AEDevice, IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation,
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
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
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
        ICurrentRegModeIgnition,
        ILowRealImpedance,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        IPulseMeasurementDelays,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IPulseModulation,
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
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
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
        IOutputAmplitudeScaleFactor,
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
        /// <summary>
        /// Gets the Tab for the Frequnecy Advanced Sub-Tab.
        /// </summary>
        /// <returns>The frequency advanced sub panel.</returns>
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Both branches add the same eight controls in the same order and at the same width,
            // and only the container type differs, so a control added, removed or moved in one
            // branch must be changed the same way in the other to keep pulsing and non-pulsing
            // devices alike.
            if (Features.Pulsing)
            {
                // The constructor flag is the negation of Features.DualPulsing, so a pulsing
                // device without dual pulsing passes true and a dual-pulsing device passes false;
                // that flag is the only difference between the two pulsing variants of this page.
                ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing);
                // This panel type sets its direction through Flow rather than FlowDirection;
                // TopDown makes the controls follow each other vertically in the order added.
                panel.Flow = FlowDirection.TopDown;

                // add controls to panel
                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                // Every control on this sub-tab, in both branches, is added with
                // WidthAdjust.HalfWidth, unlike the model-based sub-tab where all controls use
                // WidthAdjust.None.
                panel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
    
                // The multi-level pulsing frequency step control is used here, and again in the
                // non-pulsing branch; it receives the device, which implements
                // IFrequencyStepMultiLevelPulsing.
                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                // Step gain follows the step control so the two step-related controls stay next to
                // each other in the top-down order.
                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                panel.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
    
                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                panel.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);
    
                // The mask time control is the fifth and last control before the group break
                // below.
                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                // Inserts a break so the five ignition, step and tuning controls above form one
                // group and the sweep, skip and ignition tune delay controls below start a new
                // one.
                panel.AddFlowBreakDummy();
    
                // First control after the break; its position relies on the break above, so
                // inserting a control before this line changes which group it falls in.
                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParametersFreqStepDirectionMultiLevelPulsingControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                panel.AddControl(sweepParametersFreqStepDirectionMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                panel.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
    
                // Last control of the pulsing branch; the non-pulsing branch ends with the same
                // control.
                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayModeMultiLevelPulsingControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                panel.AddControl(configurableIgnitionTuneDelayModeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // The panel is returned as Control, so callers see only the base type whichever
                // container was built.
                return panel;
            }
            else // no pulsing
            {
                // Layout panel
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
                // The non-pulsing container uses the standard FlowDirection property instead of
                // Flow, with the same top-down order as the pulsing branch.
                panel.FlowDirection = FlowDirection.TopDown;

                // add controls to panel
                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                panel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
    
                // Even without pulsing, the multi-level pulsing control classes are used, each
                // built on the same device reference as in the pulsing branch.
                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                panel.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
    
                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                panel.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);
    
                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                // Same group break as in the pulsing branch; it must stay after the fifth control
                // in both branches for the two layouts to match.
                panel.AddFlowBreakDummy();
    
                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParametersFreqStepDirectionMultiLevelPulsingControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                panel.AddControl(sweepParametersFreqStepDirectionMultiLevelPulsingControl, WidthAdjust.HalfWidth);
    
                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                panel.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
    
                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayModeMultiLevelPulsingControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                panel.AddControl(configurableIgnitionTuneDelayModeMultiLevelPulsingControl, WidthAdjust.HalfWidth);

                // Returns the plain flow layout panel for devices without pulsing.
                return panel;
            }
        }

        /// <summary>
        /// Gets the Tab for the Frequnecy Model-Based Sub-Tab.
        /// </summary>
        /// <returns>The frequency model-based sub panel.</returns>
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // This sub-tab branches on Features.DualPulsing, not Features.Pulsing as the advanced
            // sub-tab does, so a pulsing device without dual pulsing gets the state-dependent
            // panel on the advanced sub-tab but the plain layout here.
            if (Features.DualPulsing)
            {
                // if using DualPulsing then add controls with ConfigurationDualPulseStateDependentFlowLayoutBase and
                // don't set flow to any particular direction
                ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                // add controls to panel
                ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
                // WidthAdjust.None is used for every model-based control, so each keeps its own
                // width rather than the half width used on the advanced sub-tab.
                panel.AddControl(modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl, WidthAdjust.None);
             
                ModelBasedPhaseAngleThresholdControl modelBasedPhaseAngleThresholdControl = new ModelBasedPhaseAngleThresholdControl(this);
                // The phase angle threshold control always follows the detune and ignition phase
                // angle control, in both branches.
                panel.AddControl(modelBasedPhaseAngleThresholdControl, WidthAdjust.None);

                // Add version with Ignition Ramping AE
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // Only built when AppStatus.VFP_MODE is VFPMode.AE, so in any other mode this
                    // sub-tab holds two controls instead of three.
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    panel.AddControl(modelBasedMultiLevelPulsingAEControl, WidthAdjust.None);
                }

                // The dual-pulsing panel is returned with no Flow or Dock setting, leaving both at
                // whatever the panel type defaults to.
                return panel;
            }
            else // no DualPulsing: pure old open/closed model based
            {
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
                // Dock is set to None so this panel is not docked to its parent's edges; the
                // dual-pulsing branch leaves Dock unchanged.
                panel.Dock = DockStyle.None;
                // Top-down flow stacks the two or three model-based controls in the order they are
                // added.
                panel.FlowDirection = FlowDirection.TopDown;

                // add controls to panel
                ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
                panel.AddControl(modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl, WidthAdjust.None);
             
                ModelBasedPhaseAngleThresholdControl modelBasedPhaseAngleThresholdControl = new ModelBasedPhaseAngleThresholdControl(this);
                panel.AddControl(modelBasedPhaseAngleThresholdControl, WidthAdjust.None);

                // Add version with Ignition Ramping AE
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // Same AE-only addition as in the dual-pulsing branch; the mode check has to
                    // match in both branches so AE mode shows the control whichever layout is
                    // used.
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    panel.AddControl(modelBasedMultiLevelPulsingAEControl, WidthAdjust.None);
                }

                // Returns the plain layout used when dual pulsing is off.
                return panel;
            }
        }

        /// <summary>
        /// Gets the Tab for the Recipe Sub-Tab.
        /// </summary>
        /// <returns>The recipe sub panel.</returns>
        protected virtual Control GetRecipeTabControl()
        {
            // GetEditRecipeForm is called through virtual dispatch, so the recipe control receives
            // whichever edit form the most-derived device supplies, and each call here builds a
            // new form for it.
            return new RecipeControl(this, this.GetEditRecipeForm());
        }

        /// <summary>
        /// Gets the Form for the Edit Recipe Popup.
        /// </summary>
        /// <returns>The Edit Recipe form.</returns>
        protected override ElvoZo GetEditRecipeForm()
        {
            // Returns the dual-pulsing edit recipe form, built on this device, for every call and
            // every feature combination.
            return new EditRecipeDualPulsingForm(this);
        }

        /// <summary>
        /// Gets the Tab for the <b>Additional Config</b> Tab in the Upper Right.
        /// </summary>
        /// <returns>The Additional Config tab control.</returns>
        protected virtual Control GetDualPulsingTabControl()
        {
            // Layout panel
            return new DualPulsingParamConsolidatedControl(this);
        }

        /// <summary>
        /// Gets the Tab for the PIN Sub-Tab.
        /// </summary>
        /// <returns>The PIN sub panel.</returns>
        protected override Control GetPINTabControl()
        {
            // Configuration shows the read-only PIN control, while the Technical window's PIN tab
            // uses PINControl, built by GetPINTechnicalControl.
            PINReadOnlyControl pinTab = new PINReadOnlyControl(this);
            return pinTab;
        }

        /// <summary>
        /// Gets the Tab for the <b>User Card</b> Sub-Tab.
        /// </summary>
        /// <returns>The <b>User Card</b> sub panel.</returns>
        protected override Control GetUserCardTabControl()
        {
            // Layout panels
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            // Top-down flow gives the order readback filter, low scale, then user card
            // configuration.
            panel.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);

            // All three user card controls are added with WidthAdjust.None, so each keeps its own
            // width.
            panel.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);

            panel.AddControl(userCardLowScaleControl, WidthAdjust.None);

            // The configuration control is added last, so it ends up at the bottom of the top-down
            // stack.
            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);

            panel.AddControl(userCardConfigurationControl, WidthAdjust.None);

            // The user card panel is built anew on every call.
            return panel;
        }

        /// <summary>
        /// Gets the Tab for the General Sub-Tab.
        /// </summary>
        /// <returns>The General sub panel.</returns>
        protected override Control GetGeneralTabControl()
        {
            // Add Setpoint Change Mask Time Control.
            SetpointChangeMaskTimeControl setpointChangeMaskTimeControl = new SetpointChangeMaskTimeControl(this);

            // The General sub-tab is this single control, returned directly with no layout panel
            // around it.
            return setpointChangeMaskTimeControl;
        }

        /// <summary>
        /// Gets the Tab for the Config File Sub-Tab.
        /// </summary>
        /// <returns>The Config File sub panel.</returns>
        protected override Control GetConfigFileTabControl()
        {
            // The Config File sub-tab is a single DeviceConfigControl built on this device, with
            // no wrapping panel.
            DeviceConfigControl deviceConfigSubTab = new DeviceConfigControl(this);

            return deviceConfigSubTab;
        }

        /// <summary>
        /// Gets the Tab for the Synchronizing Tech Sub-Tab.
        /// </summary>
        /// <returns>The Synchronizing Tech sub panel.</returns>
        protected override Control GetSyncTechTabControl()
        {
            // The Synchronizing Tech sub-tab is likewise one control returned directly.
            SyncTechControl syncTab = new SyncTechControl(this);

            return syncTab;
        }

        /// <summary>
        /// Gets the Tab for the Current Regulation Mode Tab.
        /// </summary>
        /// <returns>The Current Regulation Mode sub panel.</returns>
        protected virtual Control GetCurrentRegModeTabControl()
        {
            // The single ignition control is wrapped in the dual-pulse state-dependent panel
            // without any Features check, so this tab uses that container on every device.
            ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase();

            // add controls
            panel.AddControl(new CurrentRegModeIgnitionControl(this), WidthAdjust.None);

            // Returns the wrapper panel rather than the ignition control itself.
            return panel;
        }

        /// <summary>
        /// Gets the Bottom Left Tab for the Low Real Impedance Optimization Mode Setup.
        /// </summary>
        /// <returns>The Bottom Left Tab for Low Real Impedance Optimization Mode Setup.</returns>
        protected virtual Control GetLowRealImpedanceTabControl()
        {
            // Same single-control wrapping as the current regulation tab, using the parameterless
            // panel constructor.
            ConfigurationDualPulseStateDependentFlowLayoutBase panel = new ConfigurationDualPulseStateDependentFlowLayoutBase();

            // add controls
            panel.AddControl(new LowRealImpedanceControl(this), WidthAdjust.None);

            return panel;
        }
        
        /// <summary>
        /// Gets the Tab for the IMD Sub-Tab.
        /// </summary>
        /// <returns>The IMD sub panel.</returns>
        protected override Control GetIMDTabControl()
        {
            // The IMD sub-tab is one IMDControl returned without a layout panel.
            IMDControl imdSubTab = new IMDControl(this);

            return imdSubTab;
        }

        /// <summary>
        /// Gets the Form for the Smith Chart Pop-Up.
        /// </summary>
        /// <returns>The Smith Chart form.</returns>
        protected override ElvoZo GetSmithChartForm()
        {
            // The form is built with the device and the fixed arguments 1 and 0 on every call.
            return new SmithChartForm(this, 1, 0);
        }

        /// <summary>
        /// Gets the Form for the Logging Pop-Up.
        /// </summary>
        /// <returns>The Logging form.</returns>
        protected override ElvoZo GetLoggingForm()
        {
            // Each call constructs a new logging form; a caller that wants to reuse one pop-up has
            // to keep the returned instance.
            return new LoggingForm(this);
        }

        /// <summary>
        /// Gets the Form for the Monitor Pop-Up.
        /// </summary>
        /// <returns>The Monitor form.</returns>
        protected override ElvoZo GetMonitorForm()
        {
            // As with the other pop-ups, a new monitor form is created per call.
            return new MonitorForm(this);
        }

        /// <summary>
        /// Gets the Form for the Statistics Pop-Up.
        /// </summary>
        /// <returns>The Statistics form.</returns>
        protected override ElvoZo GetStatisticsForm()
        {
            // Regular Project-X version
            return new StatisticsForm(new StatisticsDisplayProjectXControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        /// <summary>
        /// Gets the Form for the Fast DAQ Pop-Up.
        /// </summary>
        /// <returns>The Fast DAQ form.</returns>
        protected override ElvoZo GetFastDAQForm()
        {
            // The Fast DAQ form is built on this device and returned without further setup.
            FastDAQForm form = new FastDAQForm(this);

            return form;
        }

        /// <summary>
        /// Gets the Form for the Technical Pop-Up.
        /// </summary>
        /// <returns>The Technical form.</returns>
        protected override ElvoZo GetTechnicalForm()
        {
            // Tabs appear in the order AddTab is called; the third argument is true for Control
            // Loop, Masked Faults, Performance Monitor, LED Panel and DC Fault Log and false for
            // every other tab.
            TechnicalForm form = new TechnicalForm();
            
            // Each tab's content comes from a virtual factory method, so a derived device can
            // replace one tab without rewriting this list.
            form.AddTab("PIN" , GetPINTechnicalControl()            , false);
            form.AddTab("Control Loop" , GetControlLoopTechnicalControl()       , true);
            form.AddTab("SPI Bus ADC Data" , GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement" , GetMeasurementTechnicalControl()      , false);
            form.AddTab("User Card" , GetUserCardTechnicalControl()       , false);
            form.AddTab("Thermistor" , GetThermistorTechnicalControl()      , false);
            form.AddTab("DMA" , GetDMATechnicalControl()            , false);
            // Masked Faults is the first tab after Control Loop to pass true as the third
            // argument.
            form.AddTab("Masked Faults" , GetMaskedFaultsTechnicalControl()   , true);
            form.AddTab("Performance Monitor" , GetPerformanceMonitorTechnicalControl() , true);
            form.AddTab("Fan" , GetFanTechnicalControl()            , false);


            // LED Panel goes between Fan and DC Section only when Features.LED is set; with both
            // LED and CEX present the window has fourteen tabs, and with neither it has twelve.
            if (Features.LED)
            {
                form.AddTab("LED Panel" , GetLEDPanelTechnicalControl() , true);
            }
            
            // DC Section is always added, whether or not the LED tab precedes it.
            form.AddTab("DC Section" , GetDCSectionTechnicalControl()     , false);

            // The CEX tab sits between DC Section and DC Fault Log and is added only when
            // Features.CEX is set.
            if (Features.CEX)
            {
                form.AddTab("CEX" , GetCEXTechnicalControl()           , false);
            }

            // DC Fault Log is always the last tab, whatever features are present.
            form.AddTab("DC Fault Log" , GetDCFaultLogTechnicalControl()     , true);
            
            // Returns the assembled form; no tab is selected or shown here.
            return form;
        }

        #region Technical Sub-Tabs

        /// <summary>
        /// Gets the Tab for the PIN Technical Subtab on the Technical Window.
        /// </summary>
        /// <returns>The PIN tab control.</returns>
        protected override Control GetPINTechnicalControl()
        {
            // The PIN technical tab is a PINControl built on this device.
            PINControl syncTab = new PINControl(this);

            return syncTab;
        }

        /// <summary>
        /// Gets the Tab for the Control Loop Technical Subtab on the Technical Window.
        /// </summary>
        /// <returns>The Control Loop tab control.</returns>
        protected override Control GetControlLoopTechnicalControl()
        {
            // Layout Panel
            LoopOperationControl panel = new LoopOperationControl(this);

            // add controls
            DACSliderBaseControl control1 = new DACSliderBaseControl(this);
            // First slider: DACDevice 1, Channel 1, named for power control DAC state 1.
            control1.DACDevice = 1;
            control1.Channel = 1;
            control1.DACName = "Power Control DAC State 1";

            // Sliders are configured before being added, and the loop operation control shows them
            // in the order added.
            panel.AddControl(control1);

            DACSliderBaseControl control2 = new DACSliderBaseControl(this);
            // The second slider shares DACDevice 1 with the first and is named for state 0.
            control2.DACDevice = 1;
            control2.DACName    = "Power Control DAC State 0";

            panel.AddControl(control2);

            DACSliderBaseControl control3 = new DACSliderBaseControl(this);
            // The third slider uses DACDevice 4, Channel 0, for the DC rail DAC.
            control3.DACDevice = 4;
            control3.Channel   = 0;
            control3.DACName    = "DC Rail DAC";

            panel.AddControl(control3);

            // The LoopOperationControl is both the tab content and the container for the three
            // sliders, in the order state 1, state 0, DC rail.
            return panel;
        }

        /// <summary>
        /// Gets the Tab for the SPI Bus ADC Data Technical Subtab on the Technical Window.
        /// </summary>
        /// <returns>The SPI Bus ADC Data tab control.</returns>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // Layout panel
            AutoRefreshFlowLayoutBase panel = new AutoRefreshFlowLayoutBase();

            // add controls
            MotherboardOnboardADCControl control0 = new MotherboardOnboardADCControl(this);
            // The auto-refresh panel hosts the four ADC readouts in the order motherboard, buck,
            // RF control, main boost, each added with WidthAdjust.None.
            panel.AddControl(control0, WidthAdjust.None);

            BuckADCControl control1 = new BuckADCControl(this);
            panel.AddControl(control1, WidthAdjust.None);

            RFControlADCControl control2 = new RFControlADCControl(this);
            panel.AddControl(control2, WidthAdjust.None);

            MainBoostADCControl control3 = new MainBoostADCControl(this);
            panel.AddControl(control3, WidthAdjust.None);
            
            // The ADC panel is returned as the SPI Bus ADC Data tab content.
            return panel;
        }

        /// <summary>
        /// Gets the Tab for the Measurement Technical Subtab on the Technical Window.
        /// </summary>
        /// <returns>The Measurement tab control.</returns>
        protected override Control GetMeasurementTechnicalControl()
        {
            // Layout panel
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout();
            // Centers the measurement controls within the technical page.
            panel.Alignment = PanelAlignment.Center;

            // add controls
            MeasurementDataControl control0 = new MeasurementDataControl(this);
            // Measurement data is added first, so it comes before the correction factors.
            panel.AddControl(control0, WidthAdjust.None);
            
            MeasurementCorrectionFactorsControl control1 = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(control1, WidthAdjust.None);

            // Returns the centered measurement page with both controls added.
            return panel;
        }
        #endregion // Technical
    }
}
