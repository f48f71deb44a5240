/*
 * Builds this device's configuration window as a tree of Windows Forms controls: a
 * ConfigurationForm of top-level tabs, some of which hold sub-tabs, with each page laid out from
 * smaller controls. GetConfigurationForm calls one factory method per tab, and the pulsing and
 * frequency factories call further factories for their sub-tabs. Which tabs and controls appear is
 * decided while the tree is built, from Features flags and from single characters of PIN. Each
 * factory constructs new control instances on every call, and each control is given this device as
 * its constructor argument.
 */
using System.IO;
using System.Timers;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.EasyButton;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Logging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice, 
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, 
        IPowerReadoutSingleDualPulsing, 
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
        ISetPointRampingMultiLevelPulsing, 
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode, 
        IRealTimeClock, 
        IRecipe, 
        IEditRecipeDualPulsing, 
        IEditRecipe, 
        IPINReadOnly, 
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatus,
        IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, 
        IPulseWarningFaultStatus, 
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing, 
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
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPSyncInMultiplier,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, 
        IIMDControl, 
        IDeviceConfig, 
        ISyncTech, 
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQThresholdTriggersDebug, 
        IFastDAQThresholdTriggers,
        IFastDAQ, 
        IPINEdit, 
        IExtendedPINEdit, 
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
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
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
        // Tabs appear in the order of these AddTab calls. Six tabs are always added first. Then
        // Arc Management, CEX, Pulsing and Dual Pulsing are added only when their conditions hold.
        // Frequency, Recipe and User Card come next, then the optional IMD tab, then PIN, General
        // and Config File, with the optional SyncTech tab last. Moving a call changes the tab
        // order. The third AddTab argument is passed through unchanged, and its meaning belongs to
        // ConfigurationForm. The method is virtual, so a derived device can supply a different
        // set.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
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
            // This test reads the PIN character at index 14 (the fifteenth) and needs it to be
            // '2'. The setpoint ramping and frequency pages test Features.DualPulsing instead, so
            // the two conditions are evaluated separately.
            if (PIN[14] == '2') //dual pulsing
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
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

        // A unit with the MicroUSB feature gets the USB variant of the serial port page; every
        // other unit gets the standard one.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }
            return new SerialPortControl(this);
        }

        // The network, watchdog, RTC and CEX pages are each a single control, built with no
        // feature check.
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // Power limits always use the control with correction coefficients and user memory mode,
        // matching the IPowerLimitsCorrectionCoeffUserMemoryMode interface this class declares.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }

        // Lays out half-width ramping controls left to right. The first ramping control is given
        // State 1. With dual pulsing, a second copy given State 0 follows it. The ramping memory
        // configuration control is always added last. So the page holds two controls without dual
        // pulsing and three with it. The method is virtual, so a derived device can rearrange this
        // page alone.
        protected virtual Control GetSetpointRampingTabControl()
        {
            var ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.LeftToRight;
            var rampCont = new SetPointRampingMultiLevelPulsingControl(this);
            rampCont.State = 1;
            ret.AddControl(rampCont, WidthAdjust.HalfWidth);
            if (Features.DualPulsing)
            {
                var cont2 = new SetPointRampingMultiLevelPulsingControl(this);
                cont2.State = 0;
                ret.AddControl(cont2, WidthAdjust.HalfWidth);
            }
            var cont = new RampingMemoryConfigurationModeControl(this);
            ret.AddControl(cont, WidthAdjust.HalfWidth);
            return ret;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // CustomArcManagement picks one of two pairs. It gives either the extended custom
        // configuration with the cumulative-only status, or the standard configuration with the
        // standard status. Either way the page holds exactly two half-width controls, flowing left
        // to right and centred.
        protected override Control GetArcManagementTabControl()
        {
            var ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.LeftToRight;
            ret.Alignment = PanelAlignment.Center;
            if (Features.CustomArcManagement)
            {
                var cont = new ArcConfigurationCustomExtendedControl(this);
                ret.AddControl(cont, WidthAdjust.HalfWidth);
                var cont3 = new ArcStatusCumulativeOnlyControl(this);
                ret.AddControl(cont3, WidthAdjust.HalfWidth);
            }
            else
            {
                var cont = new ArcConfigurationControl(this);
                ret.AddControl(cont, WidthAdjust.HalfWidth);
                var cont2 = new ArcStatusControl(this);
                ret.AddControl(cont2, WidthAdjust.HalfWidth);
            }
            return ret;
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // Returns a sub-tab control rather than a single page. It always has three sub-tabs, in
        // the order configuration, status, shaping, plus the PSYNC-IN Multiplier tab when that
        // feature is present. The multiplier control is constructed inline instead of through a
        // factory method. Overriding one of the sub-tab factories therefore cannot replace it;
        // only overriding this method can.
        protected override Control GetPulsingTabControl()
        {
            var ret = new ConfigurationSubTabControl();
            ret.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            ret.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            ret.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            if (Features.PSyncInMultiplier)
            {
                ret.AddTab("PSYNC-IN Multiplier", new PSyncInMultiplierControl(this), true);
            }
            return ret;
        }

        // Stacks the controls top to bottom. Mode, parameters, sync delay, ramp, slave, output and
        // measurement delays are always present, in that order. They are followed by exactly one
        // sync output delay control chosen from the PIN.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.TopDown;
            var modeCont = new PulsingModeControl(this);
            ret.AddControl(modeCont, WidthAdjust.HalfWidth);
            var paramCont = new PulsingParametersTenthsSimultaneousSendControl(this);
            ret.AddControl(paramCont, WidthAdjust.HalfWidth);
            var delayCont = new SyncDelayDualPulsingControl(this);
            ret.AddControl(delayCont, WidthAdjust.HalfWidth);
            var rampCont = new PulsingRampControl(this);
            ret.AddControl(rampCont, WidthAdjust.HalfWidth);
            var slaveCont = new SlaveDualPulsingControl(this);
            ret.AddControl(slaveCont, WidthAdjust.HalfWidth);
            var outCont = new PulsingOutputControl(this);
            ret.AddControl(outCont, WidthAdjust.HalfWidth);
            ret.AddControl(new PulseMeasurementDelaysFreqModeControl(this), WidthAdjust.HalfWidth);
            // A PIN character at index 8 (the ninth) equal to 'M' selects the three-delay sync
            // output control. Any other character, including lowercase 'm', selects the
            // single-delay one, because the char comparison is case-sensitive.
            if (PIN[8] == 'M')
            {
                var outDelay3Cont = new PulseSyncOutputDelay3Control(this);
                ret.AddControl(outDelay3Cont, WidthAdjust.HalfWidth);
            }
            else
            {
                var outDelay1Cont = new PulseSyncOutputDelay1Control(this);
                ret.AddControl(outDelay1Cont, WidthAdjust.HalfWidth);
            }
            return ret;
        }

        // This page uses the auto-refresh layout base rather than ConfigurationPageFlowLayout, so
        // its direction is set through Flow, not FlowDirection. The flow break call sits between
        // two pairs: the warning threshold and measured parameters are added before it, and the
        // fault status and capabilities after it.
        protected override Control GetPulsingStatusSubTabControl()
        {
            var ret = new ConfigurationAutoRefreshFlowLayoutBase
            {
                Flow = FlowDirection.TopDown
            };
            ret.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            ret.AddControl(new MeasuredPulsingParametersPsyncBurstOutputDelaysControl(this), WidthAdjust.HalfWidth);
            ret.AddFlowBreakDummy();
            ret.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            ret.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);
            return ret;
        }

        // Two half-width controls side by side, with power edge ramping first and frequency edge
        // ramping second.
        protected override Control GetPulseShapingSubTabControl()
        {
            var ret = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.LeftToRight,
            };
            var c1 = new PowerEdgeRampingDualPulsingOffStateControl(this);
            ret.AddControl(c1, WidthAdjust.HalfWidth);
            var c2 = new FrequencyEdgeRampingDualPulsingControl(this);
            ret.AddControl(c2, WidthAdjust.HalfWidth);
            return ret;
        }

        // Basic is always present. Advanced requires Tuning, and Fast Ignition and Model Based are
        // nested inside the same check, so each needs Tuning as well as its own flag. For example,
        // a unit with FastIgnition and TuningAlgorithm8 set but Tuning clear gets only the Basic
        // sub-tab.
        protected override Control GetFrequencyTabControl()
        {
            var ret = new ConfigurationSubTabControl();
            ret.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                ret.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    ret.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    ret.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            return ret;
        }

        // Chooses between two layouts on Features.DualPulsing. With it, a dual-pulse
        // state-dependent layout holds two copies of the basic frequency control, the State 1 copy
        // added before the State 0 copy. Without it, a plain page holds one copy whose State is
        // never assigned here. Tuning then adds the tuning parameter and gamma threshold controls
        // after them in both branches. The page ends up with 1, 2, 3 or 4 controls. For example,
        // no dual pulsing with Tuning gives 1 + 2 = 3, and dual pulsing with Tuning gives 2 + 2 =
        // 4.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var ret = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ret.Flow = FlowDirection.LeftToRight;
                // Both copies are the same type; only the State assigned before AddControl tells
                // them apart.
                var paramsControlOn = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                paramsControlOn.State = 1;
                var paramsControlOff = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                paramsControlOff.State = 0;
                ret.AddControl(paramsControlOn, WidthAdjust.HalfWidth);
                ret.AddControl(paramsControlOff, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    var c2 = new TuningParametersDualLevelPulsingControl(this);
                    ret.AddControl(c2, WidthAdjust.HalfWidth);
                    var c3 = new GammaThresholdMultiLevelPulsingControl(this);
                    ret.AddControl(c3, WidthAdjust.HalfWidth);
                }
                return ret;
            }
            else
            {
                var ret = new ConfigurationPageFlowLayout();
                var cont = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                ret.AddControl(cont, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // Only this branch inserts a flow break, and only when the tuning controls
                    // follow. With Tuning off, the page ends after the single basic control.
                    ret.AddFlowBreakDummy();
                    var c2 = new TuningParametersDualLevelPulsingControl(this);
                    ret.AddControl(c2, WidthAdjust.HalfWidth);
                    var c3 = new GammaThresholdMultiLevelPulsingControl(this);
                    ret.AddControl(c3, WidthAdjust.HalfWidth);
                }
                return ret;
            }
        }
    }
}
