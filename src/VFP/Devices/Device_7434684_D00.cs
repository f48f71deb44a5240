/*
 * Lays out this device's pulsing, pulse-shaping, statistics and fast-acquisition screens, picks
 * the values its logger reads, and sends the bus commands behind them. Each screen builder fills a
 * flow layout with controls that receive this device instance, then returns the layout to its
 * caller. SetupLoggingEntries rebuilds LoggingEntries from nothing. It uses one of three fixed
 * lists, chosen first by application mode and then by the dual pulsing feature, and adds a
 * Statistics category when that feature is set. The command methods write a payload into an
 * AEBusCmdData, run it through Comm.Execute, and decode reply fields at fixed byte offsets only
 * when the result is 0.
 */
using System.Collections.Generic;

using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.FastDAQ;
using VFP.Communication;
using VFP.Lib;

using AECommLibrary;
using Common = VFP.Forms.Common;


namespace VFP.Devices
{
    /// <summary>
    /// Extends Device_7434684_C00 by overriding its sub-tab builders, the statistics and FastDAQ
    /// forms, the logging setup and the statistics reads, and adds command methods of its own.
    /// Every added command method is virtual, so a subclass can change one command's payload or
    /// reply parsing without touching the screens or logging lists built here.
    /// </summary>
    class Device_7434684_D00 : Device_7434684_C00, IPulsingParametersTenthsSimultaneousSend, IPulsingRamp, IPowerEdgeRampingDualPulsingOffState, IMeasuredPulsingParametersOutputDelays, IMeasuredPulsingParameters, IFastDAQThresholdTriggers, IFastDAQ
    {
        /// <summary>
        /// Overrides the base class trigger map with this model's set. Keys 0-6 are plain triggers,
        /// and threshold triggers continue at 7 and 8 in FastDAQThresholdTriggers, so the two key
        /// ranges must not overlap.
        /// </summary>
        public override Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>() {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" },
            { 6, "Power-Save On" }
        };
        /// <summary>
        /// Kept as a second map beside FastDAQTriggers rather than merged into it. The setter is
        /// protected, so only this class or a subclass can replace the map, though the dictionary
        /// itself stays mutable through the public getter.
        /// </summary>
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string> {
            { 7, "Forward Power" },
            { 8, "Reflected Power" }
        };



        /// <summary>
        /// Passes the bus connection and its parameters straight to the base constructor and adds
        /// no construction state. The trigger maps are set by property initializers, and C# runs
        /// those before the base constructor, so a virtual call from the base constructor already
        /// sees this class's maps.
        /// </summary>
        public Device_7434684_D00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Builds the pulsing configuration sub-tab. Controls appear in the order of these calls,
        /// each at half width. The AddFlowBreakDummy call sits between the ramp control and the
        /// slave control, so it separates the first four controls from the last three. Moving a
        /// call across it moves that control to the other group.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // TopDown is the WinForms flow direction that places each next control below the
            // previous one. It is set in the initializer, so it is in place before the first
            // AddControl call.
            ConfigurationPageFlowLayout subTabSection = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            // Every control built in this method is handed this device instance as its only
            // constructor argument.
            PulsingModeControl pulseMode = new PulsingModeControl(this);
            subTabSection.AddControl(pulseMode, Common.WidthAdjust.HalfWidth);

            // The control type matches the IPulsingParametersTenthsSimultaneousSend interface on
            // this class. SetPulseFrequencyDutyCycleTenthsCombo is the method here that sends
            // frequency and duty cycle in one command.
            PulsingParametersTenthsSimultaneousSendControl pulseParameters;
            pulseParameters = new PulsingParametersTenthsSimultaneousSendControl(this);
            subTabSection.AddControl(pulseParameters, Common.WidthAdjust.HalfWidth);

            // The dual pulsing controls on this tab are added whatever the value of
            // Features.DualPulsing, unlike the logging list, which branches on that feature.
            SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
            subTabSection.AddControl(syncDelay, Common.WidthAdjust.HalfWidth);

            // This class implements IPulsingRamp and carries SetPulsingRampTime and
            // GetPulsingRampTime, which both use subcommand 126, under command 118 and command 248
            // respectively.
            PulsingRampControl pulseRamp = new PulsingRampControl(this);
            subTabSection.AddControl(pulseRamp, Common.WidthAdjust.HalfWidth);

            // Placed after the fourth control, so the ramp control ends the first group and the
            // slave control starts the next one.
            subTabSection.AddFlowBreakDummy();

            SlaveDualPulsingControl slaveSetting = new SlaveDualPulsingControl(this);
            subTabSection.AddControl(slaveSetting, Common.WidthAdjust.HalfWidth);

            PulsingOutputControl pulseOutput = new PulsingOutputControl(this);
            subTabSection.AddControl(pulseOutput, Common.WidthAdjust.HalfWidth);

            // The class implements IMeasuredPulsingParametersOutputDelays and provides
            // GetMeasuredPulsingParametersStateRFOutputDelays, which reads one delay for state 1
            // and one for state 0.
            PulseMeasurementDelaysControl pulseDelays = new PulseMeasurementDelaysControl(this);
            subTabSection.AddControl(pulseDelays, Common.WidthAdjust.HalfWidth);

            return subTabSection;
        }

        /// <summary>
        /// Builds the pulsing status sub-tab on ConfigurationAutoRefreshFlowLayoutBase instead of
        /// ConfigurationPageFlowLayout, so this tab uses the auto-refresh layout and the
        /// configuration tab does not. Its direction is set through a property named Flow rather
        /// than FlowDirection, but it is still top-down like the configuration tab.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase subTabSection = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };

            PulseWarningErrorThresholdControl pulseWarning = new PulseWarningErrorThresholdControl(this);
            subTabSection.AddControl(pulseWarning, Common.WidthAdjust.HalfWidth);

            // The class implements IMeasuredPulsingParameters and has two subcommand 65 reads, one
            // for PSync input and one for RF output frequency and duty cycle.
            MeasuredPulsingParametersControl measuredPulsing = new MeasuredPulsingParametersControl(this);
            subTabSection.AddControl(measuredPulsing, Common.WidthAdjust.HalfWidth);

            // Splits the warning threshold and measured parameter controls from the fault status
            // and capabilities controls that follow.
            subTabSection.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFault = new PulseWarningFaultStatusControl(this);
            subTabSection.AddControl(pulseWarningFault, Common.WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulseCapabilities = new PulsingCapabilitiesControl(this);
            subTabSection.AddControl(pulseCapabilities, Common.WidthAdjust.HalfWidth);

            return subTabSection;
        }

        /// <summary>
        /// Builds the pulse-shaping sub-tab from two half-width controls: power edge ramping, then
        /// frequency edge ramping.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            // LeftToRight places each next control to the right of the previous one. This is the
            // only layout in this class that is not top-down.
            ConfigurationPageFlowLayout subTabSection = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };


            // The control type matches IPowerEdgeRampingDualPulsingOffState. SetPowerEdgeRampTime
            // and GetPowerEdgeRampTime carry three times, for state 1, state 0 and the off state,
            // in that order.
            PowerEdgeRampingDualPulsingOffStateControl powerEdgeRamping = new PowerEdgeRampingDualPulsingOffStateControl(this);
            subTabSection.AddControl(powerEdgeRamping, Common.WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRamping = new FrequencyEdgeRampingDualPulsingControl(this);
            subTabSection.AddControl(frequencyEdgeRamping, Common.WidthAdjust.HalfWidth);

            return subTabSection;
        }

        /// <summary>
        /// Builds the statistics form from two controls that both receive this device: a gamma
        /// squared dual pulsing display and an acquisition-percent parameters control.
        /// </summary>
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(
                new StatisticsDisplayGammaSquaredDualPulsingControl(this),
                new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        /// <summary>
        /// Replaces the base FastDAQ form with the threshold-trigger form. It is built with this
        /// instance, so it can reach the public FastDAQThresholdTriggers map and the threshold
        /// trigger source commands below.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQThresholdTriggersForm(this);
        }

        /// <summary>
        /// Rebuilds the logger's variable list. The first two branches exclude each other: AE mode
        /// wins even when dual pulsing is also set, and the third branch covers every other case.
        /// Statistics is checked after them and appended to whichever list was chosen. Each
        /// LoggingVariable takes a display name, a source label, a fetch delegate, and a parser
        /// that reads one field at the given byte offset of the fetched bytes. Entries that share a
        /// fetch read different offsets of the same reply.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the current list object before each branch below assigns a new list to
            // LoggingEntries. Any reference to the previous list held elsewhere therefore also
            // ends up empty.
            LoggingEntries.Clear();

            #region Logging Setup - No Telemetry
            // VFPMode.AE is tested before Features.DualPulsing, so in that mode this long list is
            // used and the dual pulsing test is skipped. After the snapshot fields, its entries
            // use LoggingGetVarData_CmdStandard with a command number and data bytes. The second
            // LoggingVariable argument mirrors these, as "228-17" does for command 228 with byte
            // 17. Entries with the same command and bytes, such as the four 182 entries at offsets
            // 0, 4, 8 and 12, parse one reply at different offsets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Snapshot offsets in this list start at 0. State 1 has 2-byte powers at 0-6,
                // 4-byte impedances at 8 and 12, a uint frequency at 16 and a mode byte at 20.
                // State 0 repeats that shape from 24 to 44. Next come status bytes from 46, 2-byte
                // values mostly from 52 to 126, and four ints from 128 to 140. Bytes 21-23, 45,
                // 50-51, 54 and 112-113 are read by no entry, so a new field must be placed by the
                // reply layout, not by the next free offset.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("State 1 Forward Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
                    new LoggingVariable("State 1 Reflected Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("State 1 Delivered Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("State 1 Setpoint", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("State 1 Real Impedance (R)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),
                    new LoggingVariable("State 1 Regulation Mode", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),
                    new LoggingVariable("State 0 Forward Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 24); }),
                    new LoggingVariable("State 0 Reflected Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                    new LoggingVariable("State 0 Delivered Power", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
                    new LoggingVariable("State 0 Setpoint", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
                    new LoggingVariable("State 0 Real Impedance (R)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 32); }),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 40, typeof(uint)); }),
                    new LoggingVariable("State 0 Regulation Mode", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 44, typeof(byte)); }),
                    new LoggingVariable("Process Status 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 46, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 47, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 49, typeof(byte)); }),
                    new LoggingVariable("Control Loop Status", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(ushort)); }),
                    new LoggingVariable("Control Mode", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 55, typeof(byte)); }),
                    new LoggingVariable("User Card Input Latch", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 56, typeof(byte)); }),
                    new LoggingVariable("User Card Output Latch", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 57, typeof(byte)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 58, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 60, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 62, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 64, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 66, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 68, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 70, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 72, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 74, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 76, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 78, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 80, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC1: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 82, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC1: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 84, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC1: CH 2", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 86, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC1: CH 3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 88, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 90, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 92, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 2", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 94, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 96, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 4", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 98, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 5", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 100, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 6", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 102, typeof(ushort)); }),
                    new LoggingVariable("DC Section ADC2: CH 7", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 104, typeof(ushort)); }),
                    new LoggingVariable("User Card ADC: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 106, typeof(ushort)); }),
                    new LoggingVariable("User Card ADC: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 108, typeof(ushort)); }),
                    new LoggingVariable("User Card ADC: CH 2/3", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 110, typeof(ushort)); }),
                    new LoggingVariable("RFC ADC: CH 0", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 114, typeof(ushort)); }),
                    new LoggingVariable("RFC ADC: CH 1", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 116, typeof(ushort)); }),
                    new LoggingVariable("State 1 Internal Setpoint", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 118, typeof(ushort)); }),
                    new LoggingVariable("State 0 Internal Setpoint", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 120, typeof(ushort)); }),
                    new LoggingVariable("DC Rail DAC Monitor Status", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 122, typeof(ushort)); }),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 124, typeof(ushort)); }),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 126, typeof(ushort)); }),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 128, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 132, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 136, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 140, typeof(int)); }),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                    () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                    () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 4, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                    () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 8, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                    () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 12, typeof(int)); }),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                    () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                    () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 2, typeof(ushort)); }),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                    () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 4, typeof(ushort)); }),

                    new LoggingVariable("Warnings", "223-2",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                    new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 1 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 2 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-3",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 3 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-4",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 4 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 17 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 18 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-19",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 19 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-20",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 20 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                };
            }
            #endregion
            #region Logging Setup - DG Dual Pulsing Supported Only
            else if (Features.DualPulsing)
            {
                // Here the snapshot, labelled "219" instead of "222", is parsed from offset 2.
                // State 1 has powers at 2-8, impedances at 12 and 16, frequency at 20 and a mode
                // byte at 24. State 0 repeats from 26, with impedances at 36 and 40, frequency at
                // 44 and mode at 48. Process status sits at 50-53 and control mode at 54, not at
                // the 46-49 and 55 of the AE list, so offsets cannot be copied between the two
                // lists.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("State 1 Forward Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("State 1 Reflected Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("State 1 Delivered Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("State 1 Setpoint", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
                    new LoggingVariable("State 1 Real Impedance (R)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
                    new LoggingVariable("State 1 Regulation Mode", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
                    new LoggingVariable("State 0 Forward Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                    new LoggingVariable("State 0 Reflected Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
                    new LoggingVariable("State 0 Delivered Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
                    new LoggingVariable("State 0 Setpoint", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 32); }),
                    new LoggingVariable("State 0 Real Impedance (R)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 40); }),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 44, typeof(uint)); }),
                    new LoggingVariable("State 0 Regulation Mode", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
                    new LoggingVariable("Process Status 1", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
                    new LoggingVariable("Control Mode", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),

                    new LoggingVariable("Warnings", "223-2",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                };
            }
            #endregion
            #region Scenario No Telemetry and No Dual Pulsing.  AKA:  G Standard Only
            else
            {
                // Uses the same "219" offsets as the dual pulsing list's State 1 fields, but drops
                // the State prefix and the whole State 0 block at 26-48, moving straight to
                // process status at 50. Warnings, faults and coldplate temperature end all three
                // lists with the same 223 and 228 fetches.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Forward Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("Reflected Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("Delivered Power", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("Setpoint", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
                    new LoggingVariable("Real Impedance (R)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                    new LoggingVariable("Reactive Impedance (X)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 16); }),
                    new LoggingVariable("Actual Frequency (KHz)", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
                    new LoggingVariable("Regulation Mode", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
                    new LoggingVariable("Process Status 1", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
                    new LoggingVariable("Control Mode", "219",
                    LoggingGetVarData_Snapshot, (byte[] data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),

                    new LoggingVariable("Warnings", "223-2",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1",
                    () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                    () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                };
            }
            #endregion

            #region Scenario Statistics Supported
            // Evaluated independently of the branch above, so the Statistics category is appended
            // last to whichever list was built. That includes the single-state list, whose
            // statistics entries still follow the two-state layout with its State 1 and State 0
            // fields.
            if (Features.Statistics)
            {
                // All 48 entries in this category fetch command 248 with bytes 60, 0, 2, 0 and
                // each read one 4-byte field. Each state takes 80 bytes: forward, reflected and
                // delivered power as 16-byte groups of min, max, avg and std dev, then frequency
                // at +48 and gamma squared floats at +64. State 1 starts at 0 and State 0 at 80,
                // so State 0 max reflected power is at 80 + 16 + 4 = 100. Pulsing frequency
                // follows at 160 and duty cycle at 176, and the last field ends at 192.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),

                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),

                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),

                        new LoggingVariable("State 1 Min Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 48, typeof(uint)); }),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(uint)); }),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 56, typeof(uint)); }),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 60, typeof(uint)); }),

                        new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 64, typeof(float)); }),
                        new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 68, typeof(float)); }),
                        new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 72, typeof(float)); }),
                        new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 76, typeof(float)); }),

                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 80); }),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 84); }),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 88); }),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 92); }),

                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 96); }),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 100); }),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 104); }),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 108); }),

                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 112); }),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 116); }),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 120); }),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_PowerStatistics(data, 124); }),

                        new LoggingVariable("State 0 Min Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 128, typeof(uint)); }),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 132, typeof(uint)); }),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 136, typeof(uint)); }),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 140, typeof(uint)); }),

                        new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 144, typeof(float)); }),
                        new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 148, typeof(float)); }),
                        new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 152, typeof(float)); }),
                        new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 156, typeof(float)); }),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 160, typeof(uint)); }),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 164, typeof(uint)); }),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 168, typeof(uint)); }),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 172, typeof(uint)); }),

                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 176, typeof(uint)); }),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 180, typeof(uint)); }),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 184, typeof(uint)); }),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0, 2, 0 }); }, (byte[] data) => { return LoggingParseVarData_Standard(data, 188, typeof(uint)); }),
                    }
                });
            }
            #endregion
        }

        /// <summary>
        /// Reads the raw statistics block and returns one string per 4-byte field in offset order,
        /// the same order as the Statistics logging category. A failed read yields a one-item list
        /// holding FAILED READ rather than an empty list, so callers have to look for that marker
        /// rather than rely on the count.
        /// </summary>
        public override List<string> GetLoggingStatisticsValues()
        {
            List<string> rtn = new List<string>();

            // Starts empty, so after a successful GetStatisticsData its length equals the reply
            // length. A 192-byte reply gives 48 fields in the loop below.
            byte[] data = new byte[0];
            // Any nonzero code counts as failure. In that case data is left untouched, because
            // GetStatisticsData returns before its copy.
            if (GetStatisticsData(ref data) != 0)
            {
                rtn.Add("FAILED READ");
                return rtn;
            }

            // Steps four bytes at a time, so i is also the field's offset in the Statistics
            // logging category. For example, i = 100 is State 0 max reflected power.
            for (int i = 0; i < data.Length; i += 4)
            {
                // With the HALO feature, the power blocks (offsets 0-44 and 80-124) are shown in
                // tenths, so a raw value of 1234 is written as 123.4. This check runs first, but
                // its ranges do not overlap the float fields below.
                if (Features.HALO && ((i <= 44 || (i >= 80) && (i < 128))))
                {
                    // Dividing by a decimal keeps the tenth exact, so raw 7 gives 0.7 and raw -15
                    // gives -1.5. ToString without a culture argument uses the current culture, so
                    // the decimal mark can be a comma.
                    rtn.Add((System.BitConverter.ToInt32(data, i) / 10m).ToString());
                    continue;
                }

                // These offsets hold the Gamma Squared min/max/avg/std dev for state 1 (64-76) and
                // state 0 (144-156), matching the float entries in the Statistics logging
                // category. They are read as floats with or without HALO.
                if ((i >= 64 && i <= 76) || (i >= 144 && i <= 156))
                {
                    // BitConverter.ToSingle reinterprets the same four bytes as a float, so these
                    // offsets must stay ahead of the integer path below.
                    rtn.Add(System.BitConverter.ToSingle(data, i).ToString());
                    continue;
                }

                // Every other offset is read as a signed 32-bit integer without scaling. That
                // covers frequencies at 48-60 and 128-140, pulsing frequency and duty cycle at
                // 160-188, and the power fields when HALO is off.
                rtn.Add(System.BitConverter.ToInt32(data, i).ToString());
            }
            return rtn;
        }


        /// <summary>
        /// Sends command 93 with a leading byte 1 before the 4-byte frequency.
        /// GetPulseFrequencyTenths reads the value back with command 193 and the same leading byte.
        /// </summary>
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(93);
            cmd.WriteByte(1);
            cmd.WriteUInt(frequency);

            // Returns the Comm.Execute code unchanged. Throughout this class, 0 is treated as
            // success and any other value as failure.
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Follows the frequency setter's pattern with command 96 and a 2-byte duty cycle, read
        /// back by GetPulseDutyCycleTenths through command 196.
        /// </summary>
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(96);
            cmd.WriteByte(1);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends command 118, subcommand 55, with a leading ushort 2, then source, then threshold.
        /// GetFastDAQThresholdTriggerSource sends command 248 with the same subcommand and leading
        /// 2, and reads the pair back in this order.
        /// </summary>
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118) { SubCommand = 55 };
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Writes the three ramp times with no leading selector, in the order state 1, state 0, off
        /// state. GetPowerEdgeRampTime expects the reply in that same order at offsets 0, 2 and 4.
        /// </summary>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118) { SubCommand = 58 };
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(offStateTime);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// A single 2-byte time is the whole payload. The reading counterpart sends subcommand 126
        /// under command 248 with no payload at all.
        /// </summary>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118) { SubCommand = 126 };
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Puts frequency and duty cycle in one command instead of two separate ones. The payload
        /// is 6 bytes: a 4-byte frequency, then a 2-byte duty cycle.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(118) { SubCommand = 127 };
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Shares subcommand 127 with SetPulseFrequencyDutyCycleCombo and differs only by the
        /// leading ushort 2. That prefix makes the payload 8 bytes instead of 6, with frequency and
        /// duty following in the same order.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(118) { SubCommand = 127 };
            cmd.WriteUShort(2);
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Out parameters must be assigned on every path, so frequency is zeroed first and a failed
        /// command returns with 0 in it. On success the first four reply bytes hold the frequency.
        /// </summary>
        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData(193);
            cmd.WriteByte(1);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            // BitConverter.ToUInt32 reads the four bytes in this machine's byte order.
            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Mirrors GetPulseFrequencyTenths: command 196 with a leading byte 1, duty cycle from
        /// reply bytes 0-1, and 0 left in dutyCycle on failure.
        /// </summary>
        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(196);
            cmd.WriteByte(1);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }

        /// <summary>
        /// Uses ref parameters, so after a failed command source and threshold keep whatever the
        /// caller passed in. The out-based getters here reset their values to 0 instead. Source
        /// comes from reply bytes 0-1 and threshold from bytes 2-3.
        /// </summary>
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 55 };
            cmd.WriteUShort(2);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            source = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return rtn;
        }

        /// <summary>
        /// Requests with a single byte 1, while SetPowerEdgeRampTime sends no selector. The three
        /// times come back as consecutive ushorts, and all three are zeroed first, so a failure
        /// returns zeros.
        /// </summary>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0; state0Time = 0; offStateTime = 0;
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 58 };
            cmd.WriteByte(1);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            state1Time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return rtn;
        }

        /// <summary>
        /// Overrides the base statistics read with command 248, subcommand 60 and a leading ushort
        /// 2. GetLoggingStatisticsValues relies on this reply having the 4-byte field layout listed
        /// in the Statistics logging category.
        /// </summary>
        public override int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 60 };
            cmd.WriteUShort(2);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            // The buffer is reallocated only when it is too small. A caller's larger buffer is
            // kept at its own length, and the copy below takes only the reply's bytes.
            if (data.Length < cmd.ReceivedDataLength) data = new byte[cmd.ReceivedDataLength];
            // Copies exactly ReceivedDataLength bytes. With an empty reply, no buffer is
            // allocated, nothing is copied, and the method still returns 0.
            System.Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

            return rtn;
        }

        /// <summary>
        /// Subcommand 65 takes two ushorts here, 0 then 1, while the RF output reader sends 1 then
        /// 1, so only the first value differs. The reply holds a 4-byte frequency at 0 and a 2-byte
        /// duty cycle at 4.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncInTenthsDutyCycle(ref uint frequency, ref ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 65 };
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return rtn;
        }


        /// <summary>
        /// Identical to the PSync reader except for the first ushort, which is 1 instead of 0.
        /// Because these are ref parameters, a failed read leaves the caller's frequency and duty
        /// cycle untouched.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersRFOutputTenthsDutyCycle(ref uint frequency, ref ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 65 };
            cmd.WriteUShort(1);
            cmd.WriteUShort(1);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return rtn;
        }

        /// <summary>
        /// Sends subcommand 65 with a single ushort 3 and no second value, unlike the two frequency
        /// and duty readers. The reply carries the state 1 delay at offset 0 and the state 0 delay
        /// at offset 2.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 65 };
            cmd.WriteUShort(3);

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            state1Delay = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return rtn;
        }

        /// <summary>
        /// Sends no payload after subcommand 126. On failure, time keeps the caller's value because
        /// it is a ref parameter; on success it comes from reply bytes 0-1.
        /// </summary>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248) { SubCommand = 126 };

            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0) return rtn;

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rtn;
        }
    }
}
