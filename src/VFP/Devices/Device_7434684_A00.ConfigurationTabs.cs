/*
 * Builds the Windows Forms controls that make up this device's configuration tabs, pulsing
 * sub-tabs, arc and recipe pages and its technical form. Each method creates a layout container,
 * adds feature controls in a fixed order and returns it. Every feature control is constructed over
 * this device instance, which declares a matching interface for each control, such as
 * IIgnitionMode for IgnitionModeControl. Features.DualPulsing, Features.LED, Features.CEX and
 * AppStatus.VFP_MODE decide which container is used or which controls and tabs appear. Every call
 * builds new control instances, so a caller gets a fresh page each time.
 */
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Lib;

using System.Windows.Forms;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using CommonVFP = VFP.Forms.Common;

namespace VFP.Devices
{
    partial class Device_7434684_A00 :
        AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ISerialPort,
        INetwork,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended, IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        ILogging,
        IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLogWithPSync, ISweepLog,
        ITuningLogDualPulsing, ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {
        #region IConfigurationTabs component loader methods...

        // This section contains the GetXxxxxTabControl methods designed to load subtab form controls
        // into each device's subtab tab object. There is one for each tab such as Frequency, Pulsing,
        // etc.
        //
        // The methods are defined as virtual so that they can be overridden and replaced with
        // another tab control.

        #region Frequency and subtabs...

        //@override
        protected override Control GetAdvancedFrequencySubTab()
        {
            // Features.DualPulsing picks the container:
            // ConfigurationDualPulseStateDependentFlowLayoutBase when it is set, otherwise
            // ConfigurationPageFlowLayout. Both branches add the same seven controls, in the same
            // order and all at HalfWidth. A control added or removed in one branch must be changed
            // in the other too, or the page will differ between dual-pulsing and single devices.
            if (Features.DualPulsing)
            {
                // This layout takes its direction through the Flow property, not FlowDirection as
                // ConfigurationPageFlowLayout does. TopDown stacks the controls vertically.
                ConfigurationDualPulseStateDependentFlowLayoutBase columnLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

                // Each control is constructed with this device, and the class declares the
                // interface that matches it (here IIgnitionMode).
                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                columnLayout.AddControl(ignitionModeControl, CommonVFP.WidthAdjust.HalfWidth);

                // The multi-level pulsing step control is used in both branches, including the
                // non-dual-pulsing one.
                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                columnLayout.AddControl(frequencyStepMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                columnLayout.AddControl(frequencyStepGainControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                columnLayout.AddControl(frequencyTuningModeControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                columnLayout.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                // The break dummy separates the first five controls (ignition, step, step gain,
                // tuning mode, mask time) from the sweep and skip controls that follow it.
                columnLayout.AddFlowBreakDummy();

                // Sweep parameters and frequency skip form the second group, placed after the
                // break.
                SweepParametersMultiLevelPulsingControl sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
                columnLayout.AddControl(sweepParametersMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                columnLayout.AddControl(frequencySkipControl, CommonVFP.WidthAdjust.HalfWidth);

                // The returned object is the state-dependent layout itself, typed as Control for
                // the caller.
                return columnLayout;
            }
            else
            {
                // The non-dual-pulsing branch uses the generic configuration page layout, with its
                // direction set through FlowDirection.
                ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                flowLayout.AddControl(ignitionModeControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                flowLayout.AddControl(frequencyStepGainControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                flowLayout.AddControl(frequencyTuningModeControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flowLayout.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                // The break sits at the same position as in the dual-pulsing branch, so both pages
                // group the controls the same way: five, then two.
                flowLayout.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl sweepParametersMultiLevelPulsingControl = new SweepParametersMultiLevelPulsingControl(this);
                flowLayout.AddControl(sweepParametersMultiLevelPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
                flowLayout.AddControl(frequencySkipControl, CommonVFP.WidthAdjust.HalfWidth);

                // Same seven controls as the other branch, differing only in the container type.
                return flowLayout;
            }
        }

        //@override
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Again Features.DualPulsing chooses the container. The dual-pulsing container gets no
            // Flow value here, so it keeps its own default direction, unlike the other branch,
            // which sets TopDown.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase columnLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                ModelBasedMultiLevelPulsingControl modelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingControl(this);
                // Model-based controls use WidthAdjust.None rather than the HalfWidth used on most
                // other pages in this file.
                columnLayout.AddControl(modelBasedMultiLevelPulsingControl, CommonVFP.WidthAdjust.None);

                // The AE-specific model-based control is added only when AppStatus.VFP_MODE is
                // VFPMode.AE. In any other mode the page holds just the generic control. When it
                // is added, it always follows the generic one.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    columnLayout.AddControl(modelBasedMultiLevelPulsingAEControl, CommonVFP.WidthAdjust.None);
                }

                return columnLayout;
            }
            else
            {
                // The single-pulsing path configures the layout through separate assignments
                // rather than an object initializer.
                ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
                // This is the only layout in this file whose Dock is set explicitly; it is set to
                // None here.
                flowLayout.Dock = DockStyle.None;
                flowLayout.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingControl modelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingControl(this);
                flowLayout.AddControl(modelBasedMultiLevelPulsingControl, CommonVFP.WidthAdjust.None);

                // Same AE-mode rule as the dual-pulsing branch, so both containers end up with one
                // or two controls on the same condition.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    flowLayout.AddControl(modelBasedMultiLevelPulsingAEControl, CommonVFP.WidthAdjust.None);
                }

                return flowLayout;
            }
        }

        #endregion

        #region Pulsing and subtabs...

        //@override
        protected override Control GetPulsingTabControl()
        {
            // Builds a three-tab sub-tab control in the order Configuration, Status, Shaping. Each
            // tab's content is built right here by calling its Get method, so an override of any
            // of those methods changes what this tab shows. All three pass false as the third
            // AddTab argument.
            ConfigurationSubTabControl configurationSubTabControl = new ConfigurationSubTabControl();

            // The tab title strings are fixed literals. The content comes from the overridable
            // GetPulsingConfigurationSubTabControl.
            configurationSubTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            configurationSubTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            configurationSubTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return configurationSubTabControl;
        }

        //@override
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Two break dummies split the page into three groups: mode and parameters, then sync
            // delay, then slave and output. The sync-delay and slave dual-pulsing controls are
            // added here with no Features.DualPulsing check.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            flowLayout.AddControl(pulsingModeControl, CommonVFP.WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            flowLayout.AddControl(pulsingParametersControl, CommonVFP.WidthAdjust.HalfWidth);

            // The first break leaves PulsingModeControl and PulsingParametersControl as the first
            // group.
            flowLayout.AddFlowBreakDummy();
            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            flowLayout.AddControl(syncDelayDualPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

            // The second break starts the last group, holding the slave and output controls.
            flowLayout.AddFlowBreakDummy();
            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            flowLayout.AddControl(slaveDualPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            flowLayout.AddControl(pulsingOutputControl, CommonVFP.WidthAdjust.HalfWidth);

            return flowLayout;
        }

        //@override
        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status page uses ConfigurationAutoRefreshFlowLayoutBase instead of the plain
            // configuration page layout. Like the other *LayoutBase container, its direction is
            // set through the Flow property.
            ConfigurationAutoRefreshFlowLayoutBase autoRefreshFlowLayoutBase = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            PulseWarningErrorThresholdControl pulseWarningErrorThresholdControl = new PulseWarningErrorThresholdControl(this);
            autoRefreshFlowLayoutBase.AddControl(pulseWarningErrorThresholdControl, CommonVFP.WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            autoRefreshFlowLayoutBase.AddControl(measuredPulsingParametersControl, CommonVFP.WidthAdjust.HalfWidth);

            // The break divides the page into threshold and measured parameters first, then fault
            // status and capabilities.
            autoRefreshFlowLayoutBase.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            autoRefreshFlowLayoutBase.AddControl(pulseWarningFaultStatusControl, CommonVFP.WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            autoRefreshFlowLayoutBase.AddControl(pulsingCapabilitiesControl, CommonVFP.WidthAdjust.HalfWidth);

            return autoRefreshFlowLayoutBase;
        }

        //@override
        protected override Control GetPulseShapingSubTabControl()
        {
            // LeftToRight places the power edge-ramping control and the frequency edge-ramping
            // control in that order along the row, each at HalfWidth.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            PowerEdgeRampingDualPulsingControl powerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(powerEdgeRampingDualPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(frequencyEdgeRampingDualPulsingControl, CommonVFP.WidthAdjust.HalfWidth);

            return flowLayout;
        }

        #endregion

        #region PIN tab...

        //@override
        protected override Control GetPINTabControl()
        {
            // The configuration PIN tab uses PINReadOnlyControl. The technical form's PIN tab uses
            // PINControl instead (see GetPINTechnicalControl).
            return new PINReadOnlyControl(this);
        }

        #endregion

        #region IMD tab...

        //@override
        protected override Control GetIMDTabControl()
        {
            // The IMD tab is a single control with no layout wrapper.
            return new IMDControl(this);
        }

        #endregion

        #region Setpoint Ramping tab...

        //@override
        protected virtual Control GetSetpointRampingTabControl()
        {
            // Lays out the ramping controls left to right, centered. With Features.DualPulsing off
            // there are two controls (Output 1, memory mode); with it on there are three (Output
            // 1, Output 2, memory mode).
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = FlowDirection.LeftToRight;
            flowLayout.Alignment = CommonVFP.PanelAlignment.Center;

            // Created first but added last, so the memory mode control always follows the one or
            // two setpoint ramping controls.
            RampingMemoryModeControl rampingMemoryModeControl = new RampingMemoryModeControl(this);

            // For Output 1
            SetPointRampingMultiLevelPulsingControl setPointRampingMultiLevelPulsingControl1Net = new SetPointRampingMultiLevelPulsingControl(this) { State = 1 }; // Output 1
            // The Output 1 ramping control is added unconditionally.
            flowLayout.AddControl(setPointRampingMultiLevelPulsingControl1Net, CommonVFP.WidthAdjust.HalfWidth);

            // For Output 2
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setPointRampingMultiLevelPulsingControl2Net = new SetPointRampingMultiLevelPulsingControl(this) { State = 0 }; // Output 2
                flowLayout.AddControl(setPointRampingMultiLevelPulsingControl2Net, CommonVFP.WidthAdjust.HalfWidth);
            }

            // Added after the optional Output 2 control, so its position does not depend on
            // Features.DualPulsing.
            flowLayout.AddControl(rampingMemoryModeControl, CommonVFP.WidthAdjust.HalfWidth);

            return flowLayout;
        }

        #endregion

        #region Serial port tab...

        //@override
        protected override Control GetSerialPortTabControl()
        {
            // The serial port tab is one control built over this device, returned directly.
            return new SerialPortControl(this);
        }

        #endregion

        #region Recipe tab...

        //@override
        protected virtual Control GetRecipeTabControl()
        {
            // The recipe tab gets its edit form from GetEditRecipeForm, so overriding that method
            // changes the form RecipeControl receives without touching this one. Each call creates
            // a new form instance as well as a new control.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        #endregion

        #region CEX tab...

        //@override
        protected override Control GetCexTabControl()
        {
            // The CEX configuration tab is added without a Features.CEX check here, unlike the CEX
            // tab of the technical form.
            return new CexControl(this);
        }

        #endregion

        #region User card tab...

        //@override
        protected override Control GetUserCardTabControl()
        {
            // Three user card controls stacked top to bottom with WidthAdjust.None: readback
            // filter, low scale, then configuration.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            // The variable name says readback config, but the control built is
            // UserReadbackFilterConfigControl.
            UserReadbackFilterConfigControl userCardReadbackConfigControl = new UserReadbackFilterConfigControl(this);
            flowLayout.AddControl(userCardReadbackConfigControl, CommonVFP.WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            flowLayout.AddControl(userCardLowScaleControl, CommonVFP.WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            flowLayout.AddControl(userCardConfigurationControl, CommonVFP.WidthAdjust.None);

            return flowLayout;
        }

        #endregion

        #region RTC tab...

        //@override
        protected override Control GetRTCTabControl()
        {
            // The real-time clock tab is a single RTCControl over this device.
            return new RTCControl(this);
        }

        #endregion

        #endregion

        #region Other component loader methods...

        // This section contains the GetXxx GetForm, GetXxxxTechnicalControl, GetXxxControl, and GetXxxStatusTechnicalFrame methods
        // designed to load various form controls such as Pop-up forms (for Recipe tab), Technical sub-tab controls, or main
        // tab controls.
        //
        // These are used similar to the GetXxxxTabControl methods in the above section for Configuration Tabs

        protected override ElvoZo GetEditRecipeForm()
        {
            // Returns a new EditRecipeDualPulsingFinalOutputForm on every call.
            // GetRecipeTabControl passes this form into RecipeControl.
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        // Places the reflected-power threshold configuration and the arc status side by side,
        // centered, each at HalfWidth.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = CommonVFP.PanelAlignment.Center
            };

            ArcConfigurationReflectedPowerThresholdControl arcConfigurationReflectedPowerThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            flowLayout.AddControl(arcConfigurationReflectedPowerThresholdControl, CommonVFP.WidthAdjust.HalfWidth);

            ArcStatusControl arcStatus = new ArcStatusControl(this);
            flowLayout.AddControl(arcStatus, CommonVFP.WidthAdjust.HalfWidth);

            return flowLayout;
        }

        //@override
        protected override Control GetControlLoopGainTabControl()
        {
            // The control loop gain tab is a single control, returned directly.
            return new ControlLoopGainControl(this);
        }

        //@override
        protected override Control GetReflectedPowerTimerTabControl()
        {
            // The reflected power timer tab is built the same way as the other single-control
            // tabs.
            return new ReflectedPowerTimerControl(this);
        }

        //@override
        protected virtual Control GetDualLevelPulsingTabControl()
        {
            // The dual-level pulsing tab is the consolidated control alone, with no
            // Features.DualPulsing check in this method.
            return new DualPulsingParamConsolidatedControl(this);
        }

        #region Technical form and technical subtab methods...

        //@override
        protected override ElvoZo GetTechnicalForm()
        {
            // Builds the technical form's tabs in the order they are added. Each tab's control is
            // built at this point by its Get method. The third argument is true for Control Loop,
            // DMA, Masked Faults, Performance Monitor, LED Panel and DC Section, and false for the
            // rest.
            TechnicalForm technicalForm = new TechnicalForm();

            // The PIN tab content comes from the overridable GetPINTechnicalControl, not from the
            // configuration PIN tab method.
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            // Performance Monitor content comes from
            // GetPerformanceMonitorStatisticsTechnicalControl, which returns the extended
            // statistics control.
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);
            // LED Panel appears only when Features.LED is set. It sits between Fan and DC Section;
            // without it, DC Section follows Fan directly.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            // DC Section is added regardless of features, so it is last unless the CEX tab
            // follows.
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            // When Features.CEX is set, CEX becomes the final tab, after DC Section.
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            // The form is returned with all tabs already populated. A new TechnicalForm is created
            // on every call.
            return technicalForm;
        }

        //@override
        protected override Control GetPINTechnicalControl()
        {
            // PINControl, unlike the read-only control on the configuration PIN tab. The class
            // declares both IPINReadOnly and IPINEdit.
            return new PINControl(this);
        }

        //@override
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            // Returns the extended statistics variant. The device declares
            // IPerformanceMonitorStatistics for it.
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }
        #endregion

        #endregion
    }
}
