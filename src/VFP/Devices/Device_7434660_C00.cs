/*
 * Adds a richer configuration and diagnostics layer for one device model on top of
 * Device_7434660_B00. The form builders create controls bound to this object, and each control
 * reads and writes settings through the Set/Get methods below. Every method builds an AEBusCmdData
 * from a command byte, a subcommand and, for most settings, a selector word. Writes use 0x76 (0x57
 * for fault latching) and reads use 0xF8; the int returned by Comm.Execute is passed back, with 0
 * treated as success. The Statistics flag that the tool-form and logging builders check is set
 * here in GetEnabledFeatures.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using AECommLibrary;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    /// <summary>
    /// The interfaces listed here are how the controls built by this class reach it: each control
    /// takes the device as `this` and calls the matching Set/Get pair, so a method used by a
    /// control must keep its name and signature.
    /// </summary>
    public class Device_7434660_C00 :
        Device_7434660_B00,
        IMaskedFaultsNVSetState,
        IAutoStabilityExtended,
        ISweepAutoFrequency,
        IReflectedPowerTimerSimple,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IStatisticsDisplay,
        IStatisticsSampleParams,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IFastIgnitionTuning
    {
        /// <summary>
        /// Maps the search-mode code sent to and read from the device onto its display name, 0
        /// through 4. Replacing the base list means a new code must be added here before it can be
        /// shown or chosen.
        /// </summary>
        public override Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" }
        };

        /// <summary>
        /// Passes the bus connection and its parameters straight to the base class; no extra state
        /// is set up here.
        /// </summary>
        public Device_7434660_C00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams) :
            base(_comm, _commParams)
        { }

        /// <summary>
        /// Runs the base feature detection first, then probes the device for statistics support
        /// with a sample-count read.
        /// </summary>
        protected override void GetEnabledFeatures()
        {
            base.GetEnabledFeatures();
            // Only the status code of the probe is used; the count read into this local is
            // discarded.
            ushort stat_sample_count = 0;

            // Only the return codes 12 and 99 leave statistics off. Any other code turns it on,
            // including 0 for a successful read and any other failure code.
            switch (GetStatisticsSampleCount(ref stat_sample_count))
            {
                case 12:
                case 99:
                    break;

                default:
                    Features.Statistics = true;
                    break;
            }
        }

        /// <summary>
        /// Extends the base tool list, appending the statistics form only when GetEnabledFeatures
        /// has turned the Statistics flag on.
        /// </summary>
        public override System.Collections.Generic.List<ElvoZo> GetStandardToolForms()
        {
            System.Collections.Generic.List<ElvoZo> list = base.GetStandardToolForms();

            if (Features.Statistics)
            {
                list.Add(GetStatisticsForm());
            }

            return list;
        }

        /// <summary>
        /// Builds the whole configuration form here rather than extending the base form, so a tab a
        /// base class adds is absent unless it is listed below. Arc Management, CEX, Pulsing and
        /// IMD depend on feature flags; every other tab is always added.
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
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

            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            form.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);

            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }

            form.AddTab("PIN", GetPINTabControl(), false);

            return form;
        }

        /// <summary>
        /// The Advanced sub-tab needs the Tuning feature. Fast Ignition is nested inside that
        /// check, so it appears only when both Tuning and FastIgnition are set.
        /// </summary>
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl control = new ConfigurationSubTabControl();
            control.AddTab("Basic", GetBasicFrequencySubTab(), false);

            if (Features.Tuning)
            {
                control.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);

                if (Features.FastIgnition)
                {
                    control.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), false);
                }
            }

            return control;
        }

        /// <summary>
        /// Replaces the base reflected-power tab with a control that uses the timeout and threshold
        /// methods under 0x42 below.
        /// </summary>
        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerSimpleControl(this);
        }

        /// <summary>
        /// Supplies the masked-faults control that latches fault states through SetFaultState.
        /// </summary>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new VFP.Forms.Technical.MaskedFaults.MaskedFaultsNVSetStateControl(this);
        }

        /// <summary>
        /// Supplies the extended auto-stability control, which uses the 0x2F setters and getters
        /// and the search-mode map above.
        /// </summary>
        protected override Control GetAutoStabilityTabControl()
        {
            return new AutoStabilityExtendedControl(this);
        }

        /// <summary>
        /// The cast assumes the base sub-tab is an AEFlowLayoutPanel; if the base ever returns
        /// another control, this cast throws InvalidCastException.
        /// </summary>
        protected override Control GetAdvancedFrequencySubTab()
        {
            AEFlowLayoutPanel control = (AEFlowLayoutPanel)base.GetAdvancedFrequencySubTab();
            // The flow break puts the sweep control after the base controls rather than beside the
            // last one.
            control.AddFlowBreakDummy();

            control.AddControl(new SweepParametersAutoFrequencyControl(this), WidthAdjust.HalfWidth);

            return control;
        }

        /// <summary>
        /// Pulsing has two fixed sub-tabs, configuration and status; the Pulsing flag check happens
        /// in GetConfigurationForm.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl control = new ConfigurationSubTabControl();
            control.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            control.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            return control;
        }

        /// <summary>
        /// Uses an auto-refresh panel so the measured values and fault flags can update while the
        /// tab is open. The four status controls are half width, and a flow break splits them into
        /// two groups of two.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase tabPanel = new ConfigurationAutoRefreshFlowLayoutBase();
            tabPanel.Flow = FlowDirection.TopDown;

            PulseWarningErrorThresholdControl errorThresholdControl = new PulseWarningErrorThresholdControl(this);
            tabPanel.AddControl(errorThresholdControl, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParamsControl = new MeasuredPulsingParametersControl(this);
            tabPanel.AddControl(measuredPulsingParamsControl, WidthAdjust.HalfWidth);

            tabPanel.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            tabPanel.AddControl(pulseWarningFaultStatusControl, WidthAdjust.HalfWidth);
            
            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            tabPanel.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return tabPanel;
        }

        /// <summary>
        /// Stacks the readback filter and low-scale controls top-down at their own widths, with no
        /// width adjustment.
        /// </summary>
        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout tabPanel = new ConfigurationPageFlowLayout();
            tabPanel.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl readbackFilterControl = new UserReadbackFilterConfigControl(this);
            tabPanel.AddControl(readbackFilterControl, WidthAdjust.None);

            UserCardLowScaleControl lowScaleControl = new UserCardLowScaleControl(this);
            tabPanel.AddControl(lowScaleControl, WidthAdjust.None);

            return tabPanel;
        }

        /// <summary>
        /// Both controls receive this device, so the display and the sample-parameter editor talk
        /// to the same connection.
        /// </summary>
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayControl(this), new StatisticsSampleParamsControl(this));
        }

        /// <summary>
        /// Adds model-specific logging variables after the base entries. Each variable pairs a read
        /// callback with a parser that slices the returned bytes.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            base.SetupLoggingEntries();

            // The PSYNC-IN entries are added only in AE mode. 248 and 65 are the decimal forms of
            // 0xF8 and 0x41, the read used by GetMeasuredPulsingParametersPSyncIn. Both entries
            // issue the same request: frequency is a 4-byte uint at offset 0 and duty cycle a
            // 2-byte value at offset 4.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                LoggingEntries.Add(new LoggingVariable("PSYNC-IN Frequency", "248-65", () => { return LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(uint)); }));
                LoggingEntries.Add(new LoggingVariable("PSYNC-IN Duty Cycle", "248-65", () => { return LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 4, typeof(UInt16)); }));
            }

            // 248-60 is 0xF8/0x3C, the read used by GetStatisticsData. The sixteen variables slice
            // one 64-byte reply in 4-byte steps: forward, reflected and delivered power, then
            // frequency, each as min, max, avg and std dev.
            if (Features.Statistics)
            {
                // Power fields at offsets 0 to 44 go through LoggingParseVarData_PowerStatistics
                // and may be scaled. Frequency fields at offsets 48 to 60 are shown as raw UInt32
                // values.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                    { LoggingEntries = new List<LoggingEntry>() {
                        new LoggingVariable("Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),
                        new LoggingVariable("Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),
                        new LoggingVariable("Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),
                        new LoggingVariable("Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),
                        new LoggingVariable("Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),
                        new LoggingVariable("Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),
                        new LoggingVariable("Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),
                        new LoggingVariable("Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),
                        new LoggingVariable("Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),
                        new LoggingVariable("Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),
                        new LoggingVariable("Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),
                        new LoggingVariable("Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),
                        new LoggingVariable("Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 48, typeof(UInt32)); }),
                        new LoggingVariable("Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(UInt32)); }),
                        new LoggingVariable("Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 56, typeof(UInt32)); }),
                        new LoggingVariable("Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, 60, 0, 1, 0); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 60, typeof(UInt32)); })
                    }});
            }
        }

        /// <summary>
        /// Reads a 4-byte unsigned value at startIndex and formats it as text. For HALO devices the
        /// raw value is divided by 10, so 1234 becomes 123.4; otherwise it is printed unchanged.
        /// Decimal keeps the division exact.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10.0M).ToString();
            }

            return value.ToString();
        }

    #region Masked Faults Set State

        /// <summary>
        /// Payload order is a zero word, then latchState, then code. The latch state is sent before
        /// the fault code, the reverse of the parameter order, so callers must not reorder the
        /// writes.
        /// </summary>
        public virtual int SetFaultState(UInt16 code, UInt16 latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort(0);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Auto Stability

        /// <summary>
        /// Auto-stability writes share subcommand 0x2F and use selectors 5 to 8. The matching reads
        /// use 0xF8 with subcommand 47 (0x2F) and the same selectors.
        /// </summary>
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x2F;
            cmd.WriteUShort(5);
            cmd.WriteUShort(rampRate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 6 addresses the step size; the value follows as one ushort.
        /// </summary>
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x2F;
            cmd.WriteUShort(6);
            cmd.WriteUShort(stepSize);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 7 addresses the first tuning threshold.
        /// </summary>
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x2F;
            cmd.WriteUShort(7);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 8 addresses the second tuning threshold. Selector 9, the oscillation monitor,
        /// is read-only and has no setter.
        /// </summary>
        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x2F;
            cmd.WriteUShort(8);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Reflected Power

        /// <summary>
        /// Reflected-power settings share subcommand 0x42: selector 1 is the timeout and selector 2
        /// the threshold, mirrored by the getters below.
        /// </summary>
        public virtual int SetReflectedFaultTimeout(UInt16 FaultTimeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x42;
            cmd.WriteUShort(1);
            cmd.WriteUShort(FaultTimeout);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 2 writes the fault threshold.
        /// </summary>
        public virtual int SetReflectedFaultThreshold(UInt16 FaultThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x42;
            cmd.WriteUShort(2);
            cmd.WriteUShort(FaultThreshold);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Auto Frequency

        /// <summary>
        /// This setting takes no selector word; the mode value is the whole payload, and the getter
        /// sends an empty payload.
        /// </summary>
        public virtual int SetSweepAutoFrequencyMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 67;    //'C';
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Pulsing

        /// <summary>
        /// Pulse warning thresholds share subcommand 0x45: selector 1 is frequency and selector 2
        /// duty cycle, the same pairing the getters use.
        /// </summary>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 2 writes the duty-cycle warning threshold.
        /// </summary>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region User Card

        /// <summary>
        /// Like the sweep mode, the low-scale value is sent without a selector word.
        /// </summary>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x48;    //'H';
            cmd.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Statistics

        /// <summary>
        /// Sample rate and sample count use separate subcommands, 0x4A and 0x4B, each with selector
        /// 1. GetEnabledFeatures probes the 0x4B read to decide whether statistics exist.
        /// </summary>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x4A;
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 1 under 0x4B writes the sample count read back by GetStatisticsSampleCount.
        /// </summary>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x4B;
            cmd.WriteUShort(1);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region Fast Ignition

        /// <summary>
        /// Fast-ignition settings share subcommand 0x4C with selectors 1 to 3. Unlike the other
        /// setters, the value is written as a 4-byte uint, and the getters read UInt32 back.
        /// </summary>
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 2 writes the maximum tuning count as four bytes.
        /// </summary>
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 3 writes the tuning step time as four bytes.
        /// </summary>
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(3);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

    #endregion

    #region RF Bias DAC

        /// <summary>
        /// The subcommand values 0x012C and 0x012D do not fit in one byte. No selector word is
        /// sent; the value alone is the payload, as in the matching getters.
        /// </summary>
        public virtual int SetRFBiasDACManualMode(ushort mode) //RF_BIAS_DAC_MANUAL_MODE
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x012C;
            cmd.WriteUShort(mode);
            // The status is held only to be returned; no check is made here.
            int rtn = Comm.Execute(cmd, true);
            return rtn;
        }

        /// <summary>
        /// Writes the DAC offset under subcommand 0x012D with the value as the only payload.
        /// </summary>
        public virtual int SetRFBiasDACOffset(ushort offset) //RF_BIAS_DAC_OFFSET
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x012D;
            cmd.WriteUShort(offset);
            int rtn = Comm.Execute(cmd, true);
            return rtn;
        }

    #endregion

    #region Read Only

        /// <summary>
        /// The ref getters return early on a nonzero status and leave the caller's variable as it
        /// was, so its old value survives a failed read. The out getters below zero theirs first.
        /// </summary>
        public virtual int GetAutoStabilityRampRate(ref ushort rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 47;    //'/';
            cmd.WriteUShort(5);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 6 reads the step size as a 2-byte value at offset 0.
        /// </summary>
        public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 47;    //'/';
            cmd.WriteUShort(6);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 7 reads the first tuning threshold.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 47;    //'/';
            cmd.WriteUShort(7);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 8 reads the second tuning threshold.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 47;    //'/';
            cmd.WriteUShort(8);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 9 reads the oscillation monitor, which has no write counterpart.
        /// </summary>
        public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 47;    //'/';
            cmd.WriteUShort(9);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// The caller must pass a non-null array, because its Length is read before any allocation.
        /// A smaller array is replaced: a 16-byte buffer with a 64-byte reply becomes a new 64-byte
        /// array.
        /// </summary>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3C;
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            // A larger array is reused, and bytes past the reply length keep their previous
            // contents; with a 128-byte buffer and a 64-byte reply, bytes 64 to 127 are stale.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }

            // Copies ReceivedDataLength bytes from ReceivedData into the buffer.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

            return rtn;
        }

        /// <summary>
        /// Selector 0 reads the PSYNC-IN measurement: a 4-byte frequency at offset 0 and a 2-byte
        /// duty cycle at offset 4, six bytes in all. Both outputs stay 0 on failure.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41;
            cmd.WriteUShort(0);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return rtn;
        }

        /// <summary>
        /// Same 0x41 read and reply layout as the PSYNC-IN version, but selector 1 selects the RF
        /// output measurement.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41;
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return rtn;
        }

        /// <summary>
        /// Reads the timeout under 0x42 selector 1; it is left at 0 if the command fails.
        /// </summary>
        public virtual int GetReflectedFaultTimeout(out UInt16 FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x42;
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            FaultTimeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Reads the threshold under 0x42 selector 2; it is left at 0 if the command fails.
        /// </summary>
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x42;
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Sends no selector word, matching SetSweepAutoFrequencyMode; the mode is a 2-byte value
        /// at offset 0.
        /// </summary>
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 67;    //'C';

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        /// <summary>
        /// Selector 1 under 0x45 returns the frequency warning threshold; it stays 0 on failure.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 2 under 0x45 returns the duty-cycle warning threshold.
        /// </summary>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Reads a 9-byte status block: frequency and duty-cycle errors as 2-byte values at offsets
        /// 0 and 2, then single-byte flags at 4 to 8. Every output is 0 if the command fails.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x46;
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            freqError = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault = cmd.ReceivedData[6];
            dutyFault = cmd.ReceivedData[7];
            hiPowerFault = cmd.ReceivedData[8];

            return rtn;
        }

        /// <summary>
        /// No selector is sent; the low-scale value is the first two bytes of the reply and stays 0
        /// on failure.
        /// </summary>
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x48;    //'H';

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        /// <summary>
        /// Reads the sample rate under 0x4A selector 1 as a 2-byte value.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4A;
            cmd.WriteUShort(1);

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        /// <summary>
        /// GetEnabledFeatures calls this as its statistics probe and uses only the returned status
        /// code.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4B;
            cmd.WriteUShort(1);

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        /// <summary>
        /// Fast-ignition reads return 4-byte values at offset 0, matching the WriteUInt payload of
        /// the setters.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(1);

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 2 returns the maximum tuning count.
        /// </summary>
        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(2);

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            count = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Selector 3 returns the tuning step time.
        /// </summary>
        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C;    //'L';
            cmd.WriteUShort(3);

            int rtn = Comm.Execute(cmd, true);

            if (rtn != 0)
            {
                return rtn;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Sends an empty payload under 0x012C and reads the mode as a 2-byte value; on failure the
        /// caller's value is left as it was.
        /// </summary>
        public virtual int GetRFBiasDACManualMode(ref ushort mode)   //RF_BIAS_DAC_MANUAL_MODE
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x012C;
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
            {
                return rtn;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        /// <summary>
        /// Same pattern as the manual-mode read, using subcommand 0x012D for the offset.
        /// </summary>
        public virtual int GetRFBiasDACOffset(ref ushort offset)  //RF_BIAS_DAC_OFFSET
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x012D;
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
            {
                return rtn;
            }
            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

    #endregion Read Only
    }
}
