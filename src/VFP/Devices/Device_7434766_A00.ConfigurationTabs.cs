/*
 * Builds the configuration tabs and auxiliary forms for this device by overriding factory methods
 * that return Windows Forms controls or ElvoZo forms. Each method creates UI controls and passes
 * the device itself to them; the device implements the long interface list on the class
 * declaration. The controls are then arranged in flow-layout panels or a sub-tab control. Some
 * layouts depend on Features flags, one character of PIN, or the application mode, read at the
 * moment the method runs. Every call creates new control objects, so repeated calls never share
 * instances.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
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
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        IRegulationModeMultiLevelPulsing,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,

        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,

        IBasicViewStandard,
        IBasicViewDualPulsing,

        IWatchdog,
        IPowerLimits,
        IPowerLimitsCorrectionCoeff,
        INetwork,

        IFrequencyStep,
        IFrequencyBasic,
        IFrequencyBasicAndMemoryMode,
        IFrequencyBasicMemoryAndRampTime,

        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,

        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyStepMultiLevelPulsing,

        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,

        IFastIgnition,
        IFastIgnitionTuning,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,

        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsingAE,

        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,

        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,

        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,

        IPINReadOnly,
        IExtendedPINReadOnly,

        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,

        ISerialPort,

        IAutoStabilityExtendedMinusDAC,
        IAutoStability,

        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,

        IIMDControl,

        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,

        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,

        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,

        IDualPulsingParamConsolidatedState0MaxOnTime,

        IReflectionCoefficient,

        ISyncTech,

        ILogging,

        ISmithChart,

        IMonitor,

        ICustomerInternalDataLogging,

        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,

        IPINEdit,
        IExtendedPINEdit,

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

        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,

        IColdplateWaterThermistor,
        IRFControlThermistor,
        IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,

        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        IMeasurementDelayTimeDualPulsing,

        IEEPROMDigitalSignature,
        IEEPROM,

        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        ILoggingEvent,
        ICommunicationLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        IDataLogging,

        IAutoRunDualPulsing,
        IAutoRun,

        IEasyButtonConfigFile,
        IEasyButton
    {
        #region Specialized Tabs

        // Builds the pulsing configuration page as a top-down flow of half-width controls. The
        // first four controls come before a flow break and the rest after it. The last control is
        // picked from the PIN, so the page always holds eight controls.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // A ConfigurationPageFlowLayout is used here, while the pulsing status page uses an
            // auto-refresh panel type instead.
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            panel.AddControl(pulsingModeControl, Forms.Common.WidthAdjust.HalfWidth);

            PulsingParametersTenthsSimultaneousSendControl pulsingParametersTenthsSimultaneousSendControl = new PulsingParametersTenthsSimultaneousSendControl(this);
            panel.AddControl(pulsingParametersTenthsSimultaneousSendControl, Forms.Common.WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            panel.AddControl(syncDelayDualPulsingControl, Forms.Common.WidthAdjust.HalfWidth);

            PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
            panel.AddControl(pulsingRampControl, Forms.Common.WidthAdjust.HalfWidth);

            // Splits the controls into two flow groups: mode, parameters, sync delay and ramp
            // before the break; slave, output, measurement delays and the sync output delay after
            // it. Moving a control across this call changes which group it appears in.
            panel.AddFlowBreakDummy();

            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            panel.AddControl(slaveDualPulsingControl, Forms.Common.WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            panel.AddControl(pulsingOutputControl, Forms.Common.WidthAdjust.HalfWidth);

            PulseMeasurementDelaysFreqModeControl pulseMeasurementDelaysFreqModeControl = new PulseMeasurementDelaysFreqModeControl(this);
            panel.AddControl(pulseMeasurementDelaysFreqModeControl, Forms.Common.WidthAdjust.HalfWidth);

            // The test is an exact, case-sensitive character match. Any value other than 'M' at
            // that position, not only 'N', falls to the Delay1 control.
            if (PIN[8] == 'M') //8 - PWR COEFF (M for MIMS, N for nonMIMS)
            {
                // Both branches name their local pulseSyncOutputDelayControl, but the types differ
                // (Delay3 versus Delay1). They match the separate IPulseSyncOutputDelay3 and
                // IPulseSyncOutputDelay1 interfaces this device implements.
                PulseSyncOutputDelay3Control pulseSyncOutputDelayControl = new PulseSyncOutputDelay3Control(this);
                panel.AddControl(pulseSyncOutputDelayControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                PulseSyncOutputDelay1Control pulseSyncOutputDelayControl = new PulseSyncOutputDelay1Control(this);
                panel.AddControl(pulseSyncOutputDelayControl, Forms.Common.WidthAdjust.HalfWidth);
            }

            return panel;
        }

        // Builds the pulsing status page. Unlike the configuration pages, it uses
        // ConfigurationAutoRefreshFlowLayoutBase, with the direction set through its Flow property
        // in an object initializer. It always holds six half-width controls: three threshold and
        // measurement controls before the flow break, and three fault, status and capability
        // controls after it.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase panel = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            PulseWarningErrorThresholdPSyncBurstControl pulseWarningErrorThresholdPSyncBurstControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
            panel.AddControl(pulseWarningErrorThresholdPSyncBurstControl, Forms.Common.WidthAdjust.HalfWidth);

            PSyncExpectedParametersControl pSyncExpectedParametersControl = new PSyncExpectedParametersControl(this);
            panel.AddControl(pSyncExpectedParametersControl, Forms.Common.WidthAdjust.HalfWidth);

            MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control measuredPulsingParametersPsyncBurstOutputDelaysFormat2Control = new MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(this);
            panel.AddControl(measuredPulsingParametersPsyncBurstOutputDelaysFormat2Control, Forms.Common.WidthAdjust.HalfWidth);

            // Separates the expected and measured pulse parameters above from the warning, fault
            // and capability readouts below.
            panel.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            panel.AddControl(pulseWarningFaultStatusControl, Forms.Common.WidthAdjust.HalfWidth);

            PulseWarningFaultStatusPsyncBurstControl pulseWarningFaultStatusPsyncBurstControl = new PulseWarningFaultStatusPsyncBurstControl(this);
            panel.AddControl(pulseWarningFaultStatusPsyncBurstControl, Forms.Common.WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            panel.AddControl(pulsingCapabilitiesControl, Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        // Builds the pulse-shaping page in a left-to-right flow. The power and frequency
        // edge-ramping controls are always present. The modulation and boost controls are each
        // added on their own feature flag, so the page has two to four controls, with modulation
        // placed before boost whenever both appear.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl powerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
            panel.AddControl(powerEdgeRampingDualPulsingControl, Forms.Common.WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            panel.AddControl(frequencyEdgeRampingDualPulsingControl, Forms.Common.WidthAdjust.HalfWidth);

            if (Features.PulseModulation)
            {
                PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                panel.AddControl(pulseModulationControl, Forms.Common.WidthAdjust.HalfWidth);
            }

            if (Features.PulseBoost)
            {
                PulseBoostControl pulseBoostControl = new PulseBoostControl(this);
                panel.AddControl(pulseBoostControl, Forms.Common.WidthAdjust.HalfWidth);
            }

            return panel;
        }

        // Returns a sub-tab container instead of a flow panel, with read-only primary and extended
        // PIN views as its two tabs. The third AddTab argument is false for both tabs.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl subTab = new ConfigurationSubTabControl();

            // The fully qualified names pin these to the Configuration.PIN namespace. The file
            // also imports Technical.PIN, which backs the editable PIN interfaces.
            Forms.Configuration.PIN.PINReadOnlyControl pinTab = new Forms.Configuration.PIN.PINReadOnlyControl(this);
            subTab.AddTab("Primary PIN", pinTab, false);

            Forms.Configuration.PIN.ExtendedPINReadOnlyControl pinTabExtended = new Forms.Configuration.PIN.ExtendedPINReadOnlyControl(this);
            subTab.AddTab("Extended PIN", pinTabExtended, false);

            return subTab;
        }

        // Builds the setpoint ramping page, centered and flowing left to right. It is declared
        // virtual rather than override, so a derived device class can replace it.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;
            panel.Alignment = Forms.Common.PanelAlignment.Center;

            // The first ramping control is bound to State 1 and is always present. The State
            // property is set before the control is added to the panel.
            SetPointRampingMultiLevelPulsingControl control = new SetPointRampingMultiLevelPulsingControl(this);
            control.State = 1;
            panel.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);

            // A second instance of the same control type, bound to State 0, is added only for
            // dual-pulsing units. With DualPulsing on, the order is State 1, then State 0, then
            // the memory configuration control. Without it, only State 1 and the memory
            // configuration control appear.
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl control2 = new SetPointRampingMultiLevelPulsingControl(this);
                control2.State = 0;
                panel.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);
            }

            RampingMemoryConfigurationModeControl control3 = new RampingMemoryConfigurationModeControl(this);
            panel.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        // Picks the serial port tab from the MicroUSB feature. The comparison is to true, so any
        // other value gives the standard SerialPortControl.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB == true)
                return new SerialPortUSBControl(this);
            else
                return new SerialPortControl(this);
        }

        // The edit form comes from GetEditRecipeForm through a virtual call. Overriding that
        // method in a derived class changes the form handed to RecipeControl without touching this
        // method.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // Recipes on this device are edited with the dual-pulsing final-output form, matching the
        // IEditRecipeDualPulsingFinalOutput interface in the class's list.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Builds the arc management page from one configuration control and one status control.
        // The two are always chosen as a matched pair, so the page always has exactly two
        // controls.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;
            panel.Alignment = Forms.Common.PanelAlignment.Center;

            // With custom arc management, the extended before-fault configuration is paired with
            // cumulative before-fault status. Otherwise the reflected-power-threshold
            // configuration is paired with the basic ArcStatusControl. Mixing a configuration
            // control from one branch with a status control from the other is never done here.
            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomExtendedBeforeFaultControl arcControl = new ArcConfigurationCustomExtendedBeforeFaultControl(this);
                panel.AddControl(arcControl, Forms.Common.WidthAdjust.HalfWidth);

                ArcStatusCumulativeBeforeFaultControl arcControl2 = new ArcStatusCumulativeBeforeFaultControl(this);
                panel.AddControl(arcControl2, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationReflectedPowerThresholdControl arcControl = new ArcConfigurationReflectedPowerThresholdControl(this);
                panel.AddControl(arcControl, Forms.Common.WidthAdjust.HalfWidth);

                ArcStatusControl arcControl2 = new ArcStatusControl(this);
                panel.AddControl(arcControl2, Forms.Common.WidthAdjust.HalfWidth);
            }

            return panel;
        }

        // The user card tab shows only the readback filter configuration, although the device also
        // implements other user card interfaces such as IUserCardLowScale.
        protected override Control GetUserCardTabControl()
        {
            return new UserReadbackFilterConfigControl(this);
        }

        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // Virtual like the ramping and recipe tab builders, so a derived device can supply a
        // different dual-pulsing tab. Here it returns the consolidated parameter control for State
        // 0 maximum on-time.
        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
        }

        // The config file tab is backed by DeviceConfigControl, which binds to the IDeviceConfig
        // side of this device.
        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        // Builds the general page top-down. Setpoint configuration is always first and the state
        // control method override is always last. The unlocked fault latch control appears between
        // them only when its feature flag is set, giving two or three controls.
        protected override Control GetGeneralTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.TopDown;

            panel.AddControl(new SetpointConfigDualPulsingControl(this), Forms.Common.WidthAdjust.HalfWidth);

            if (Features.UnlockedFaultSettings)
            {
                panel.AddControl(new UnlockedFaultLatchStateControl(this), Forms.Common.WidthAdjust.HalfWidth);
            }

            panel.AddControl(new StateControlMethodOverrideControl(this), Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        protected override Control GetReflectionCoefficientTabControl()
        {
            return new ReflectionCoefficientControl(this);
        }

        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        // The auto-stability tab uses the extended minus-DAC variant, matching
        // IAutoStabilityExtendedMinusDAC listed ahead of IAutoStability on the class.
        protected override Control GetAutoStabilityTabControl()
        {
            return new AutoStabilityExtendedMinusDACControl(this);
        }

        #endregion Specialized Tabs

        #region Specialized Forms

        // Each form factory below returns a new ElvoZo instance bound to this device. The base
        // class decides when these factories are called.
        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        // The two numeric arguments are passed to SmithChartForm unchanged, along with the device.
        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50, 0);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return new CustomerInternalDataLoggingForm(this);
        }

        // Builds the statistics form from two separately constructed controls, a dual-pulsing
        // display and acquisition-percent-mode parameters. Each control is bound to this device on
        // its own.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        // Builds the fast DAQ form according to the application mode. The threshold-triggers debug
        // form is returned only when AppStatus.VFP_MODE equals VFPMode.AE. Every other mode falls
        // through to the standard threshold-triggers form.
        protected override ElvoZo GetFastDAQForm()
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                return new FastDAQThresholdTriggersDebugForm(this);
            }

            return new FastDAQThresholdTriggersForm(this);
        }

        #endregion Specialized Forms
    }
}
