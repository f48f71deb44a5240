/*
 * Builds the configuration window for this device as one form of tabs, each holding a control or a
 * layout of controls. Every control is constructed with the device itself, so it reads and writes
 * settings through this instance. GetConfigurationForm fixes the tab order and uses Features flags
 * and characters of PIN to decide which optional tabs appear. The per-tab builders then pick
 * between control variants on further flags, and Pulsing and Frequency nest a sub-tab control
 * built from their own sub-builders. Nothing is cached: each call creates new controls, so every
 * form gets its own set.
 */
using System.Windows.Forms;
using System.Timers;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus,
        ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IPulsingParametersTenths, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning,
        IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStepGain, IFrequencyStep, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent,
        IPSyncInMultiplier,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig, ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug, IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        // Tabs are added in a fixed sequence, so the order of these calls is the order of the
        // tabs. For example, with ArcManagement and Pulsing set, CEX, IMD and SyncTech clear, and
        // PIN[14] not '2', the form gets Serial Port, Network, Watchdog, Power Limits, Setpoint
        // Ramping, RTC, Arc Management, Pulsing, Frequency, Recipe, User Card, PIN, General and
        // Config File. The method is virtual, so a derived device can assemble a different form.
        protected virtual ElvoZo GetConfigurationForm()
        {
            // A ConfigurationForm is built and returned as ElvoZo, so ConfigurationForm must be
            // usable where ElvoZo is expected.
            ConfigurationForm cf = new ConfigurationForm();

            // Each builder runs as its tab is added. The third argument is false for Arc
            // Management, Pulsing, Frequency and PIN and true for every other tab here. What it
            // changes is decided inside AddTab.
            cf.AddTab("Serial Port", GetSerialPortTabControl(), true);
            cf.AddTab("Network", GetNetworkTabControl(), true);
            cf.AddTab("Watchdog", GetWatchDogTabControl(), true);
            cf.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            cf.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            cf.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                cf.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                cf.AddTab("CEX", GetCexTabControl(), true);
            }

            if (Features.Pulsing)
                cf.AddTab("Pulsing", GetPulsingTabControl(), false);

            // Unlike the flag checks around it, the Dual Pulsing tab depends on the character at
            // index 14 of PIN being '2'. It does not depend on Features.DualPulsing, which the
            // Setpoint Ramping and Frequency builders test instead. The tab and the dual-state
            // controls on those pages therefore follow separate conditions.
            if (PIN[14] == '2')
                cf.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);

            // Frequency is always added, though its content shrinks to a single Basic sub-tab when
            // Features.Tuning is clear.
            cf.AddTab("Frequency", GetFrequencyTabControl(), false);

            cf.AddTab("Recipe", GetRecipeTabControl(), true);
            cf.AddTab("User Card", GetUserCardTabControl(), true);

            if (Features.IMD)
            {
                cf.AddTab("IMD", GetIMDTabControl(), true);
            }
            cf.AddTab("PIN", GetPINTabControl(), false);

            cf.AddTab("General", GetGeneralTabControl(), true);

            cf.AddTab("Config File", GetConfigFileTabControl(), true);

            if (Features.SyncTech)
            {
                cf.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }

            return cf;
        }

        // Features.MicroUSB chooses the serial-port control. The USB variant is used when it is
        // set and the standard control otherwise, so the tab always holds exactly one of the two.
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

        // Power Limits always uses the variant with correction coefficients and user memory mode.
        // No feature flag is checked here.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }

        // Lays out setpoint ramping controls left to right at half width. The state 1 control is
        // always added first. With Features.DualPulsing, a second instance for state 0 follows,
        // and the ramping memory configuration control comes last. That gives three controls with
        // dual pulsing and two without. The method is virtual, so a derived device can supply a
        // different page.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout pl = new ConfigurationPageFlowLayout();
            pl.FlowDirection = FlowDirection.LeftToRight;
            SetPointRampingMultiLevelPulsingControl sprc1 = new SetPointRampingMultiLevelPulsingControl(this);
            // State tells this instance which pulse state it edits. Adding it before the state 0
            // instance places state 1 to its left.
            sprc1.State = 1;
            pl.AddControl(sprc1, WidthAdjust.HalfWidth);
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl sprc0 = new SetPointRampingMultiLevelPulsingControl(this);
                sprc0.State = 0;
                pl.AddControl(sprc0, WidthAdjust.HalfWidth);
            }
            // The ramping memory control is added in both cases and has no State, since it is not
            // tied to one pulse state.
            RampingMemoryConfigurationModeControl rmcmc = new RampingMemoryConfigurationModeControl(this);
            pl.AddControl(rmcmc, WidthAdjust.HalfWidth);
            return pl;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Custom arc management replaces both standard controls with a single custom configuration
        // control. Otherwise the configuration and status controls sit side by side in a centred
        // layout. This builder is only reached from the form when Features.ArcManagement is set.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout pl = new ConfigurationPageFlowLayout();
            pl.FlowDirection = FlowDirection.LeftToRight;
            pl.Alignment = PanelAlignment.Center;
            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomControl accc = new ArcConfigurationCustomControl(this);
                pl.AddControl(accc, WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationControl acc = new ArcConfigurationControl(this);
                pl.AddControl(acc, WidthAdjust.HalfWidth);
                ArcStatusControl asc = new ArcStatusControl(this);
                pl.AddControl(asc, WidthAdjust.HalfWidth);
            }
            return pl;
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // The configuration, status and pulse shaping sub-tabs are always present. A PSYNC-IN
        // multiplier sub-tab follows only with Features.PSyncInMultiplier. That control is created
        // inline rather than through its own builder method, so a derived class can change it only
        // by overriding this whole method.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl tc = new ConfigurationSubTabControl();

            tc.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);

            tc.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);

            tc.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            if (Features.PSyncInMultiplier)
            {
                tc.AddTab("PSYNC-IN Multiplier", new PSyncInMultiplierControl(this), true);
            }

            return tc;
        }

        // Stacks the pulsing configuration controls top down at half width in a fixed order. Only
        // the last control varies.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout pl = new ConfigurationPageFlowLayout();
            pl.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pwc = new PulsingModeControl(this);
            pl.AddControl(pwc, WidthAdjust.HalfWidth);

            PulsingParametersTenthsSimultaneousSendControl ptsssc = new PulsingParametersTenthsSimultaneousSendControl(this);
            pl.AddControl(ptsssc, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl sdc = new SyncDelayDualPulsingControl(this);
            pl.AddControl(sdc, WidthAdjust.HalfWidth);

            PulsingRampControl prc = new PulsingRampControl(this);
            pl.AddControl(prc, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl sdpc = new SlaveDualPulsingControl(this);
            pl.AddControl(sdpc, WidthAdjust.HalfWidth);

            PulsingOutputControl poc = new PulsingOutputControl(this);
            pl.AddControl(poc, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysFreqModeControl pmdc = new PulseMeasurementDelaysFreqModeControl(this);
            pl.AddControl(pmdc, WidthAdjust.HalfWidth);

            // The character at index 8 of PIN picks the sync-output delay control. 'M' selects the
            // three-delay variant; any other character selects the single-delay one. Exactly one
            // is added.
            if (PIN[8] == 'M')
            {
                PulseSyncOutputDelay3Control psod3c = new PulseSyncOutputDelay3Control(this);
                pl.AddControl(psod3c, WidthAdjust.HalfWidth);
            }
            else
            {
                PulseSyncOutputDelay1Control psod1c = new PulseSyncOutputDelay1Control(this);
                pl.AddControl(psod1c, WidthAdjust.HalfWidth);
            }

            return pl;
        }

        // Status controls go in an auto-refresh layout, unlike the other pages here, which use
        // ConfigurationPageFlowLayout. This layout takes its direction through Flow rather than
        // FlowDirection.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase al = new ConfigurationAutoRefreshFlowLayoutBase();
            al.Flow = FlowDirection.TopDown;

            PulseWarningErrorThresholdControl pwetc = new PulseWarningErrorThresholdControl(this);
            al.AddControl(pwetc, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersPsyncBurstOutputDelaysControl mppstc = new MeasuredPulsingParametersPsyncBurstOutputDelaysControl(this);
            al.AddControl(mppstc, WidthAdjust.HalfWidth);

            // The flow-break placeholder separates the threshold and measured-parameter pair from
            // the fault status and capabilities pair that follows.
            al.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pfetc = new PulseWarningFaultStatusControl(this);
            al.AddControl(pfetc, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pcc = new PulsingCapabilitiesControl(this);
            al.AddControl(pcc, WidthAdjust.HalfWidth);

            return al;
        }

        // Shows the power and frequency edge-ramping controls side by side. No flags are checked,
        // so the page is the same on every device of this class.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout pl = new ConfigurationPageFlowLayout();
            pl.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingOffStateControl pdc = new PowerEdgeRampingDualPulsingOffStateControl(this);
            pl.AddControl(pdc, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl febc = new FrequencyEdgeRampingDualPulsingControl(this);
            pl.AddControl(febc, WidthAdjust.HalfWidth);

            return pl;
        }

        // Basic is always present, and every other frequency sub-tab needs Features.Tuning. Within
        // that, Fast Ignition and Model Based depend on their own flags, and Tuning Delay Event
        // always comes last. For example, Tuning and TuningAlgorithm8 set with FastIgnition clear
        // yields Basic, Advanced, Model Based and Tuning Delay Event. With Tuning clear, the tab
        // holds only Basic.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl tc = new ConfigurationSubTabControl();

            tc.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            if (Features.Tuning)
            {
                tc.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                {
                    tc.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    tc.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }

                tc.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), false);
            }

            return tc;
        }

        // Features.DualPulsing chooses between two layouts. With it, a pulse-state-dependent
        // layout holds one basic frequency control per state; without it, a plain page layout
        // holds a single one. In both branches, the tuning parameter and gamma threshold controls
        // are appended only when Features.Tuning is set. The method is virtual, so a derived
        // device can override it.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase fl = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                fl.Flow = FlowDirection.LeftToRight;

                // Both state controls are created and given their State before either is added.
                // State 1 is added first, matching the left-to-right order on the Setpoint Ramping
                // page. With tuning, this page ends up with four half-width controls.
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl fbs1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                fbs1.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl fbs0 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                fbs0.State = 0;
                fl.AddControl(fbs1, WidthAdjust.HalfWidth);
                fl.AddControl(fbs0, WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tpc = new TuningParametersDualLevelPulsingControl(this);
                    fl.AddControl(tpc, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gtc = new GammaThresholdMultiLevelPulsingControl(this);
                    fl.AddControl(gtc, WidthAdjust.HalfWidth);
                }

                return fl;
            }
            else
            {
                // No FlowDirection is set here and the single basic control gets no State. Both
                // keep whatever defaults the layout and control define.
                ConfigurationPageFlowLayout fl = new ConfigurationPageFlowLayout();

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl fbc = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                fl.AddControl(fbc, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // The flow-break placeholder comes before the tuning controls so they start
                    // after the lone basic control. The dual-pulsing branch adds no break.
                    fl.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tpc = new TuningParametersDualLevelPulsingControl(this);
                    fl.AddControl(tpc, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gtc = new GammaThresholdMultiLevelPulsingControl(this);
                    fl.AddControl(gtc, WidthAdjust.HalfWidth);
                }

                return fl;
            }
        }
    }
}
