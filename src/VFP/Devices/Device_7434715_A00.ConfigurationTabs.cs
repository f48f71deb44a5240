/*
 * Builds the configuration window for this device. GetConfigurationForm creates a
 * ConfigurationForm and fills it with top-level tabs, and each tab's content comes from one of the
 * Get...TabControl methods that follow. The Features flags and single characters of PIN decide, at
 * build time, which tabs and controls appear, so one device class yields different pages for
 * different unit options. Larger tabs are made from flow layouts or from
 * ConfigurationSubTabControl containers holding further sub-tabs, and every control is constructed
 * with the device itself as its argument. Each method creates new control instances on every call,
 * so no control is shared between two forms built from the same device.
 */
using System.IO;
using System.Windows.Forms;
using VFP;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.TuningLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice,
        // Main.Input
        IPowerOnOff,
        // Main.Readout
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        // Main.Input
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        // Main.Readout
        IExternalReadbackBias,
        // Main.Info
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        // Main
        IBasicViewDualPulsing,
        IBasicViewStandard,
        // Configuration.SerialPort
        ISerialPort,
        // Configuration.Network
        INetwork,
        // Configuration.Watchdog
        IWatchdog,
        // Configuration.Limits
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        // Configuration.SetpointRamping
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        // Configuration.RTC
        IRealTimeClock,
        // Configuration.Recipe
        IRecipe,
        // Configuration
        IEditRecipeDualPulsing,
        IEditRecipe,
        // Configuration.PIN
        IPINReadOnly,
        IExtendedPINReadOnly,
        // Configuration.ArcManagement
        IArcConfiguration,
        IArcConfigurationCustom,
        IArcStatus,
        // Configuration.CEX
        ICexControl,
        // Configuration.Pulsing
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        // Configuration.Frequency
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        // Configuration.UserCard
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        // Configuration.DualPulsing
        IDualPulsingParamConsolidatedState0MaxOnTime,
        // Configuration.General
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        // Configuration.IMD
        IIMDControl,
        // Configuration.ConfigFile
        IDeviceConfig,
        // Configuration.SyncTech
        ISyncTech,
        // SmithChart
        ISmithChart,
        // Logging
        ILogging,
        // Monitor
        IMonitor,
        // Statistics
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        // FastDAQ
        IFastDAQ,
        // Technical.PIN
        IPINEdit,
        IExtendedPINEdit,
        // Technical.ControlLoop
        ILoopOperation,
        IDACSlider,
        // Technical.SPIBusADCData
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        // Technical.Measurement
        IMeasurementData,
        IMeasurementCorrectionFactors,
        // Technical.UserCard
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        // Technical.Thermistor
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        // Technical.DMA
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        // Technical.MaskedFaults
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        // Technical.PerformanceMonitor
        IPerformanceMonitorStatistics,
        // Technical.Fan
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        // Technical.LEDPanel
        ILEDPanel,
        // Technical.DCSection
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        // Technical.CEX
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        // Technical.DCFaultLog
        IDCFaultLog,
        // Technical.Pulsing
        IMeasurementDelayTimeDualPulsing,
        // EEPROM
        IEEPROMDigitalSignature,
        IEEPROM,
        // TuningLog
        ITuningLogDualPulsing,
        ITuningLog,
        // SweepLog
        ISweepLog,
        // ResetStatistics
        IResetStatistics,
        // DataLogging
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        // ConfigFileEditor
        IConfigFile,
        // EasyButton
        IEasyButtonConfigFile,
        IEasyButton,
        // AutoRun
        IAutoRunDualPulsing,
        IAutoRun
    {
        // Adds the top-level tabs in a fixed sequence. Each Get...TabControl call runs while its
        // own AddTab statement executes, so a tab whose condition is false never has its control
        // built. Six tabs are added unconditionally before the first feature check. The form is
        // built as a ConfigurationForm and returned as ElvoZo, and because the method is virtual a
        // derived device can replace it wholesale.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();
            // The third AddTab argument is true for most tabs here and false only for Arc
            // Management, Pulsing, Frequency and PIN. The sub-tab methods below pass it in the
            // same style.
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
            // Each optional tab is gated by one Features flag. For example, a unit with
            // Features.CEX set and ArcManagement, Pulsing, IMD and SyncTech clear gets the six
            // fixed tabs, then CEX, Frequency, Recipe, User Card, PIN, General and Config File,
            // which makes thirteen tabs. Dual Pulsing is added on top of those only if the PIN
            // test below holds.
            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // The Dual Pulsing tab depends on the character at index 14 of PIN being '2', not on
            // Features.DualPulsing, which the other methods in this file use to choose dual-state
            // controls. This check needs PIN to have a character at index 14.
            if (PIN[14] == '2')
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            // Frequency, Recipe, User Card, PIN, General and Config File are always present.
            // Frequency is itself a container of sub-tabs built by GetFrequencyTabControl.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("General", GetGeneralTabControl(), true);
            form.AddTab("Config File", GetConfigFileTabControl(), true);
            if (Features.SyncTech)
            {
                form.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }
            return form;
        }

        // Picks the serial port page by Features.MicroUSB: when set it returns
        // SerialPortUSBControl, and when clear it returns SerialPortControl. In both cases a
        // single control is returned directly rather than a layout.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }
            else
            {
                return new SerialPortControl(this);
            }
        }

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // Power limits always use the correction-coefficient, user-memory-mode control, with no
        // feature check.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }

        // Lays out half-width setpoint-ramping controls left to right. The State 1 control is
        // always added first. A second instance for State 0 follows only when Features.DualPulsing
        // is set, and the ramping-memory configuration control always comes last. A unit without
        // dual pulsing therefore gets two controls, and one with it gets three, in the order State
        // 1, State 0, memory configuration. The method is virtual, so a derived device can supply
        // another page.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            SetPointRampingMultiLevelPulsingControl setpointRampMuliLevelPulsingControl0 = new SetPointRampingMultiLevelPulsingControl(this);
            // State is assigned before the control is added to the layout. Both ramping instances
            // are built from the same device and differ only in the State value assigned here.
            setpointRampMuliLevelPulsingControl0.State = 1;
            layout.AddControl(setpointRampMuliLevelPulsingControl0, Forms.Common.WidthAdjust.HalfWidth);
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setpointRampMuliLevelPulsingControl1 = new SetPointRampingMultiLevelPulsingControl(this);
                setpointRampMuliLevelPulsingControl1.State = 0;
                layout.AddControl(setpointRampMuliLevelPulsingControl1, Forms.Common.WidthAdjust.HalfWidth);
            }
            RampingMemoryConfigurationModeControl rampMemConfigMode = new RampingMemoryConfigurationModeControl(this);
            layout.AddControl(rampMemConfigMode, Forms.Common.WidthAdjust.HalfWidth);
            return layout;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }
        // Builds a centred, left-to-right page. With Features.CustomArcManagement set, the page
        // holds only the custom arc configuration control. Otherwise it holds the standard
        // configuration control followed by the arc status control, so the status control appears
        // only in the non-custom case. GetConfigurationForm calls this only when
        // Features.ArcManagement is set.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.Alignment = Forms.Common.PanelAlignment.Center;

            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomControl arcConfigCustom = new ArcConfigurationCustomControl(this);
                layout.AddControl(arcConfigCustom, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationControl arcConfig = new ArcConfigurationControl(this);
                layout.AddControl(arcConfig, Forms.Common.WidthAdjust.HalfWidth);
                ArcStatusControl arcStatus = new ArcStatusControl(this);
                layout.AddControl(arcStatus, Forms.Common.WidthAdjust.HalfWidth);
            }

            return layout;
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }
        // Groups the pulsing pages into three sub-tabs, always in the order configuration, status,
        // pulse shaping, with no feature checks at this level. GetConfigurationForm adds the whole
        // tab only when Features.Pulsing is set.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl ctrl = new ConfigurationSubTabControl();
            ctrl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            ctrl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            ctrl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return ctrl;
        }

        // Builds a top-down page of eight half-width controls. Seven are always present, and one
        // sync-output-delay control has a type that depends on PIN.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.TopDown;
            PulsingModeControl pulsingMode = new PulsingModeControl(this);
            layout.AddControl(pulsingMode, Forms.Common.WidthAdjust.HalfWidth);
            PulsingParametersTenthsSimultaneousSendControl pulsingParam = new PulsingParametersTenthsSimultaneousSendControl(this);
            layout.AddControl(pulsingParam, Forms.Common.WidthAdjust.HalfWidth);
            SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
            layout.AddControl(syncDelay, Forms.Common.WidthAdjust.HalfWidth);
            PulsingRampControl pulsingRamp = new PulsingRampControl(this);
            layout.AddControl(pulsingRamp, Forms.Common.WidthAdjust.HalfWidth);
            // AddFlowBreakDummy is called after the ramp control. The mode, parameters, sync delay
            // and ramp controls therefore sit before it, and the slave, output, measurement-delay
            // and sync-output-delay controls after it.
            layout.AddFlowBreakDummy();
            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            layout.AddControl(slaveDualPulsingControl, Forms.Common.WidthAdjust.HalfWidth);
            PulsingOutputControl pulseOutput = new PulsingOutputControl(this);
            layout.AddControl(pulseOutput, Forms.Common.WidthAdjust.HalfWidth);
            PulseMeasurementDelaysControl pulseMeasurementDelays = new PulseMeasurementDelaysControl(this);
            layout.AddControl(pulseMeasurementDelays, Forms.Common.WidthAdjust.HalfWidth);
            // The character at index 8 of PIN selects the sync output delay control: 'M' gives
            // PulseSyncOutputDelay3Control, and any other character gives
            // PulseSyncOutputDelay1Control. Both branches store it in a local with the same name,
            // and the check needs PIN to have a character at index 8.
            if (PIN[8] == 'M')
            {
                PulseSyncOutputDelay3Control pulseSyncOutputDelay = new PulseSyncOutputDelay3Control(this);
                layout.AddControl(pulseSyncOutputDelay, Forms.Common.WidthAdjust.HalfWidth);

            }
            else
            {
                PulseSyncOutputDelay1Control pulseSyncOutputDelay = new PulseSyncOutputDelay1Control(this);
                layout.AddControl(pulseSyncOutputDelay, Forms.Common.WidthAdjust.HalfWidth);
            }
            return layout;
        }

        // Unlike the other pages, the status page uses ConfigurationAutoRefreshFlowLayoutBase,
        // whose direction is set through Flow rather than FlowDirection. It holds the threshold
        // and measured-parameters controls, then AddFlowBreakDummy, then the warning-fault status
        // and capabilities controls, all without conditions.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase layout = new ConfigurationAutoRefreshFlowLayoutBase();
            layout.Flow = FlowDirection.TopDown;
            PulseWarningErrorThresholdControl pulseWarningErrorThreshold = new PulseWarningErrorThresholdControl(this);
            layout.AddControl(pulseWarningErrorThreshold, Forms.Common.WidthAdjust.HalfWidth);
            MeasuredPulsingParametersPsyncBurstOutputDelaysControl measuredPulseParam = new MeasuredPulsingParametersPsyncBurstOutputDelaysControl(this);
            layout.AddControl(measuredPulseParam, Forms.Common.WidthAdjust.HalfWidth);
            layout.AddFlowBreakDummy();
            PulseWarningFaultStatusControl pulseWarningFaultStatus = new PulseWarningFaultStatusControl(this);
            layout.AddControl(pulseWarningFaultStatus, Forms.Common.WidthAdjust.HalfWidth);
            PulsingCapabilitiesControl pulsingCapabilities = new PulsingCapabilitiesControl(this);
            layout.AddControl(pulsingCapabilities, Forms.Common.WidthAdjust.HalfWidth);
            return layout;
        }

        // Pulse shaping always shows the power edge ramping control followed by the frequency edge
        // ramping control, left to right, both at half width.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            PowerEdgeRampingDualPulsingOffStateControl powerEdgeRampingDualPulsing = new PowerEdgeRampingDualPulsingOffStateControl(this);
            layout.AddControl(powerEdgeRampingDualPulsing, Forms.Common.WidthAdjust.HalfWidth);
            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsing = new FrequencyEdgeRampingDualPulsingControl(this);
            layout.AddControl(frequencyEdgeRampingDualPulsing, Forms.Common.WidthAdjust.HalfWidth);
            return layout;
        }
        // Basic is always the first sub-tab. Advanced, Fast Ignition and Model Based are all
        // nested under Features.Tuning, so FastIgnition and TuningAlgorithm8 have no effect while
        // Tuning is clear. For example, Tuning set, FastIgnition clear and TuningAlgorithm8 set
        // gives Basic, Advanced and Model Based.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl ctrl = new ConfigurationSubTabControl();
            ctrl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                ctrl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    ctrl.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    ctrl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }

            return ctrl;
        }

        // Chooses between two layouts on Features.DualPulsing. With it set, a
        // ConfigurationDualPulseStateDependentFlowLayoutBase holds two frequency controls for
        // State 1 and State 0. When Features.Tuning is also set, the tuning-parameter and
        // gamma-threshold controls follow with no break. Without dual pulsing, a
        // ConfigurationPageFlowLayout holds a single frequency control, and any tuning controls
        // follow an AddFlowBreakDummy. The method is virtual, so a derived device can replace it.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase layout = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                layout.Flow = FlowDirection.LeftToRight;
                // The State 1 control is created first and then the State 0 control, and both are
                // added in that order. Like the ramping controls, the two instances differ only in
                // their State value.
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl freq1BasicMemRampControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                freq1BasicMemRampControl.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl freq2BasicMemRampControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                freq2BasicMemRampControl.State = 0;
                layout.AddControl(freq1BasicMemRampControl, Forms.Common.WidthAdjust.HalfWidth);
                layout.AddControl(freq2BasicMemRampControl, Forms.Common.WidthAdjust.HalfWidth);
                // Features.Tuning is checked again inside this branch. A dual-pulsing unit without
                // tuning therefore gets only the two frequency controls.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParamControl = new TuningParametersDualLevelPulsingControl(this);
                    layout.AddControl(tuningParamControl, Forms.Common.WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
                    layout.AddControl(gammaThresholdControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                return layout;
            }
            else
            {
                // This branch sets neither FlowDirection nor State. Both stay at the values the
                // layout and the control start with.
                ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl freq1BasicMemRampControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                layout.AddControl(freq1BasicMemRampControl, Forms.Common.WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // Only this branch places AddFlowBreakDummy before the tuning controls. With
                    // Features.Tuning clear, the page holds just the one frequency control and no
                    // break.
                    layout.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tuningParamControl = new TuningParametersDualLevelPulsingControl(this);
                    layout.AddControl(tuningParamControl, Forms.Common.WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
                    layout.AddControl(gammaThresholdControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                return layout;
            }
        }
    }
}
