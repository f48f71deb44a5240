/*
 * Builds the pulsing status tab and the logging table for this device, and reads measured pulse
 * values from it over AEBus command 248, subcommand 65. GetPulsingStatusSubTabControl places six
 * status controls in an auto-refreshing flow panel, and each control is given this device.
 * SetupLoggingEntries rebuilds LoggingEntries from scratch. It picks one of three base lists by
 * application mode and feature flags, then appends Pulsing and Statistics categories when those
 * features are set. Each logging variable pairs a fetch delegate with a parser that reads a typed
 * value at a fixed byte offset of the reply. The four Get methods send the same command with
 * different selector words, decode the reply with BitConverter and return the bus result code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// The class adds a pulsing UI, a logging table and measured-pulse reads on top of
    /// Device_7434693_A00, and it declares the two measured-pulsing interfaces. Comm, Features and
    /// LoggingEntries are used here but not declared in this class. Every read below goes through
    /// the inherited Comm connection, and the logging setup writes into the inherited
    /// LoggingEntries.
    /// </summary>
    internal class Device_7434693_C00 : Device_7434693_A00, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters
    {
        /// <summary>
        /// The bus connection and communication parameters go straight to the base constructor.
        /// This class declares no fields of its own, so all state it later reads or writes lives in
        /// the base.
        /// </summary>
        public Device_7434693_C00(AECommLibrary.AEBusComm comm, Communication.CommunicationParams param)
            : base(comm, param)
        {
        }

        /// <summary>
        /// A new panel and six new controls are built on every call and nothing is cached, so each
        /// caller gets its own set of controls, all bound to this device. The panel flows top-down.
        /// Three controls are added before the flow-break entry and three after it, all at half
        /// width.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            // ConfigurationAutoRefreshFlowLayoutBase control automatically updates all Controls in it
            // from the subscribed Interface on every device refresh.
            // A derived control can also be used, such as ConfigurationAutoRefreshGroupBoxFlowLayoutBase
            var configUI = new ConfigurationAutoRefreshFlowLayoutBase()
            {
                Flow = System.Windows.Forms.FlowDirection.TopDown
            };

            // Each control is constructed with this device, so whatever it shows is read through
            // this instance. Adding it to configUI places it in the panel whose refresh behaviour
            // the comment above describes.
            var PulseWarningErrorThresholdPSyncBurstControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
            // Insertion order is display order in the top-down flow: warning/error thresholds
            // first, then expected parameters, then measured parameters. Reordering these calls
            // reorders the panel.
            configUI.AddControl(PulseWarningErrorThresholdPSyncBurstControl, Forms.Common.WidthAdjust.HalfWidth);

            // The expected-parameters control is built and added exactly like its neighbours. Only
            // the control type differs.
            var PSyncExpectedParametersControl = new PSyncExpectedParametersControl(this);
            configUI.AddControl(PSyncExpectedParametersControl, Forms.Common.WidthAdjust.HalfWidth);

            // This control's type name matches the
            // IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2 interface that this class
            // declares. The PSync, RF output, burst and delay reads at the end of the class are
            // the members that implement that group of readings here.
            var ctrlMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2 = new MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(this);
            configUI.AddControl(ctrlMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, Forms.Common.WidthAdjust.HalfWidth);

            // The dummy entry sits between the third and fourth controls. The fault-status and
            // capability controls that follow therefore come after it in the flow. Moving or
            // removing this call changes where the second group starts.
            configUI.AddFlowBreakDummy();

            // The general warning/fault status control is added first in the second group,
            // followed directly by the PSync burst variant. Both receive this device like the
            // others.
            var PulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            configUI.AddControl(PulseWarningFaultStatusControl, Forms.Common.WidthAdjust.HalfWidth);

            // The burst variant of the fault status sits next to the general one, so the two
            // status views stay adjacent in the flow order.
            var PulseWarningFaultStatusPsyncBurstControl = new PulseWarningFaultStatusPsyncBurstControl(this);
            configUI.AddControl(PulseWarningFaultStatusPsyncBurstControl, Forms.Common.WidthAdjust.HalfWidth);

            // Capabilities are the last control. Anything added after this line lands at the end
            // of the second group, before the panel is returned.
            var PulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            configUI.AddControl(PulsingCapabilitiesControl, Forms.Common.WidthAdjust.HalfWidth);

            // The panel is returned with only its flow direction set and the six controls added.
            // Docking and sizing are left to whoever hosts it.
            return configUI;
        }

        /// <summary>
        /// Rebuilds the whole logging tree on each call. In the VFPMode.AE list, most entries share
        /// LoggingGetVarData_Snapshot and differ only in the offset and type given to the parser.
        /// Offsets follow the field widths: power fields step by 2 (0, 2, 4, 6), impedance fields
        /// by 4 (8, 12), then a UInt32 frequency at 16 and a byte at 20. The state 0 block repeats
        /// that pattern from 24, so State 0 Setpoint sits at 24 + 6 = 30. Entries after offset 140
        /// issue their own commands and parse from small fixed offsets.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties whichever list is current. Each of the three branches then assigns a new
            // list object, and the Pulsing and Statistics categories are appended to that new
            // list, so nothing from a previous call survives. Command-based entries are labelled
            // after their request: "248-6 S1" sends command 248 with bytes {6, 0, 1, 0}, and
            // "182-2" sends 182 with {2}. Several entries with the same label each carry their own
            // fetch delegate and read different offsets of the same reply.
            LoggingEntries.Clear();

            // VFPMode.AE is tested before Features.DualPulsing, so in that mode the long list is
            // used even when DualPulsing is also set. The other two branches share a snapshot
            // layout that differs from the AE one: Forward Power at offset 2 instead of 0, process
            // status bytes at 50–53 and control mode at 54. Only the DualPulsing list also reads a
            // state 0 block at 26–48. Only the AE list adds tuning, line-voltage and extra
            // temperature entries. Offsets therefore cannot be copied between branches.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Add only those commands that are not part of Pulsing or Statistics to put them into the Basic Category.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(byte))),

                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(byte))),

                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),

                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(UInt16))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),

                    new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102, typeof(UInt16))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),

                    new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(UInt16))),
                    new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 110, typeof(UInt16))),

                    new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 114, typeof(UInt16))),
                    new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(UInt16))),

                    new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 118, typeof(UInt16))),
                    new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 120, typeof(UInt16))),

                    new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 122, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 124, typeof(UInt16))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 126, typeof(UInt16))),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 128, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 136, typeof(Int32))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 140, typeof(Int32))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

                    new LoggingVariable("Tuning Min Frequency", "144", () => LoggingGetVarData_CmdStandard(144, new byte[0]),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Tuning Max Frequency", "145", () => LoggingGetVarData_CmdStandard(145, new byte[0]),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                    new LoggingVariable("Tuning Step Up Gain", "248-3", () => LoggingGetVarData_CmdStandard(248, new byte[] { 3, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Step Down Gain", "248-4", () => LoggingGetVarData_CmdStandard(248, new byte[] { 4, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Tuning Gain Delay", "248-23", () => LoggingGetVarData_CmdStandard(248, new byte[] { 23, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Tune Start Frequency", "146 S1", () => LoggingGetVarData_CmdStandard(146, new byte[] { 1 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 Retuning Threshold", "158 S1", () => LoggingGetVarData_CmdStandard(158, new byte[] { 1 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 6, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 7, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 1 Tune Mask Time", "248-94 S1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 94, 0, 3, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () => LoggingGetVarData_CmdStandard(146, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 Retuning Threshold", "158 S0", () => LoggingGetVarData_CmdStandard(158, new byte[] { 2 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 6, 0, 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 7, 0, 2, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 94, 0, 1, 0 }),
                        data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        data => LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        data => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }),
                        data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {
                // DPG Platform Logging Entries
                LoggingEntries = new List<LoggingEntry>
                {
                    // State 1 Pulsing
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    // State 0 Pulsing
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(UInt32))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        data => LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        data => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // Honeybadger Platform Logging Entries
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        data => LoggingParseVarData_CodeList(data)),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        data => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        data => LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // This category is appended after the mode branches, so it appears in ALTEVEL,
            // DualPulsing and other modes alike whenever the device reports the Pulsing feature.
            if (Features.Pulsing)
            {
                // Pulsing Parameters... PSyncMode etc.
                LoggingEntries.Add(
                    new LoggingCategory("Pulsing")
                    {
                        LoggingEntries = new List<LoggingEntry>
                        {
                            new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, new byte[] { 1, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, new byte[] { 2, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, new byte[] { 3, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, new byte[] { 4, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, new byte[] { 6, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, new byte[] { 7, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, new byte[] { 8, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, new byte[] { 9, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, new byte[] { 10, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                            new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, new byte[] { 11, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)),
                            new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, new byte[] { 12, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, new byte[] { 13, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, new byte[] { 18, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                            new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, new byte[] { 19, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),

                            new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)),
                            new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)),

                            new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)),
                            new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)),

                            new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)),
                            new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 2, 0 }),
                                data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)),

                            new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 1, 0 }),
                                data => LoggingParseVarData_Standard(data, 0, typeof(Single))),
                            new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 1, 0 }),
                                data => LoggingParseVarData_Standard(data, 4, typeof(Single))),
                        }
                    }
                );
            }

            // Appended after the Pulsing category when both flags are set. Every entry sends
            // command 248 with bytes {60, 0} and reads one 4-byte slot. State 1 uses offsets 0–60
            // and state 0 uses 64–124. Forward, reflected and delivered power each take four slots
            // (min, max, avg, std dev), and frequency takes four UInt32 slots. Example: State 0
            // Avg Reflected is 64 + 16 + 8 = 88. Pulsing frequency and duty cycle follow at
            // 128–156, parsed unscaled, unlike the 0.1-scaled duty cycles in the Pulsing category.
            if (Features.Statistics)
            {
                // Statistics
                LoggingEntries.Add(
                    new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>
                        {
                            new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 0)),
                            new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 4)),
                            new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 8)),
                            new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 12)),

                            new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 16)),
                            new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 20)),
                            new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 24)),
                            new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 28)),

                            new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 32)),
                            new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 36)),
                            new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 40)),
                            new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 44)),

                            new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                            new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                            new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                            new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),

                            new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 64)),
                            new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 68)),
                            new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 72)),
                            new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 76)),

                            new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 80)),
                            new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 84)),
                            new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 88)),
                            new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 92)),

                            new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 96)),
                            new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 100)),
                            new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 104)),
                            new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_PowerStatistics(data, 108)),

                            new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),
                            new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),
                            new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),
                            new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                            new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                            new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                            new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),
                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }),
                                data => LoggingParseVarData_Standard(data, 156, typeof(UInt32))),
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Reads the measured frequency and duty cycle of the PSync input and returns the bus
        /// result code. Only a zero result fills the out values, and any other code leaves both at
        /// 0. The request is command 248, subcommand 65, then the words 0 and 2. The Pulsing
        /// logging entries labelled 248-65-0 read the same two offsets but scale them by 0.1. A raw
        /// frequency of 12345 therefore logs as 1234.5, while this method returns the raw 12345.
        /// </summary>
        public override int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            // Both outputs are assigned before anything else, so they hold 0 on the early-return
            // path. C# also requires every out parameter to be set before any return.
            frequency = 0;
            dutyCycle = 0;
            // A fresh command object is built per call, so no request bytes carry over from an
            // earlier read. Command number 248 is shared by all four Get methods and by many
            // logging entries.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(248);
            // Subcommand 65 is common to all four Get methods. Only the first word written after
            // it differs between them: 0, 1, 2 or 3.
            cmdData.SubCommand = 65;
            // Selector word 0 picks the PSync input reading here. RFOutput writes 1, PSyncInBurst
            // 2 and StateRFOutputDelays 3, in the same position.
            cmdData.WriteUShort(0);
            // The second word is 2 in the three frequency/duty-cycle reads and 1 in the delay
            // read, whose reply is decoded as two floats instead. The two WriteUShort calls must
            // stay in this order.
            cmdData.WriteUShort(2);
            // A zero return is treated as success. cmdData.ReceivedData is only touched after that
            // check, so a failed exchange never reaches the decoding lines.
            int result = Comm.Execute(cmdData, true);
            // Any nonzero code is passed back unchanged, and the caller sees frequency and
            // dutyCycle as 0.
            if (result != 0)
            {
                return result;
            }
            // The reply is expected to hold a UInt32 frequency in bytes 0–3 and a UInt16 duty
            // cycle in bytes 4–5, both decoded in the platform's byte order. A reply shorter than
            // 6 bytes makes BitConverter throw instead of producing an error code.
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            // The duty cycle is returned raw. The logging path multiplies the same field by 0.1,
            // so a 500 here corresponds to 50.0 in the log.
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // result is 0 at this point, so returning it reports success alongside the filled
            // outputs.
            return result;
        }

        /// <summary>
        /// Same request and decoding as GetMeasuredPulsingParametersPSyncIn except for the first
        /// selector word, which is 1. The logging entries labelled 248-65-1 read offsets 0 and 4 of
        /// the matching request and show them scaled by 0.1.
        /// </summary>
        public override int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle) /*Read Only*/
        {
            // Zeroed first so that a failed exchange returns 0 for both readings.
            frequency = 0;
            dutyCycle = 0;
            // New command object per call, command 248 as in the other reads.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(248);
            cmdData.SubCommand = 65;
            // Selector 1 picks the RF output reading. The second word stays 2, as in the PSync
            // read, and the reply is decoded with the same offsets.
            cmdData.WriteUShort(1);
            // Same second word as the other frequency/duty-cycle reads.
            cmdData.WriteUShort(2);
            // On a nonzero result both outputs stay 0 and the code is returned as is.
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // Same layout as the PSync read: frequency in 4 bytes at offset 0, duty cycle in 2
            // bytes at offset 4. The reply needs at least 6 bytes.
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return result;
        }

        /// <summary>
        /// Third frequency/duty-cycle read, with selector 2 and logging label 248-65-2. The three
        /// bodies differ only in that word, so any change to the request or to the reply layout has
        /// to be repeated in all three.
        /// </summary>
        public override int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency, out UInt16 dutyCycle) /*Read Only*/
        {
            // Zeroed first, as in the other reads, so failure reports 0.
            frequency = 0;
            dutyCycle = 0;
            // Built fresh with command 248 and subcommand 65, like the other three Get methods.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(248);
            cmdData.SubCommand = 65;
            // Selector 2 picks the PSync burst reading.
            cmdData.WriteUShort(2);
            // Second word 2, as in the other two frequency/duty-cycle reads.
            cmdData.WriteUShort(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }
            // Decoded exactly like the other two: raw UInt32 frequency at 0, raw UInt16 duty cycle
            // at 4, no scaling.
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return result;
        }

        /// <summary>
        /// Reads two measured delays as 32-bit floats, state 1 first. Unlike the other three reads
        /// it is declared virtual, not override, so this class introduces it and subclasses may
        /// replace it. The logging entries labelled 248-65-3 read the same offsets, 0 and 4, as
        /// Single values without scaling.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
        {
            // Both delays start at 0, so a failed read reports 0.0 for each.
            state1Delay = 0;
            state0Delay = 0;
            // Same command and subcommand as the frequency reads; only the two words that follow
            // differ.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(248);
            cmdData.SubCommand = 65;
            // Selector 3 picks the delay reading.
            cmdData.WriteUShort(3);
            // Second word 1 here, versus 2 in the other three reads. The reply is then decoded as
            // two 4-byte floats rather than a UInt32 and a UInt16.
            cmdData.WriteUShort(1);
            // Same success convention: only a zero result leads to decoding.
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                // The nonzero code goes back to the caller with both delays still 0.
                return result;
            }
            // State 1 is in bytes 0–3 and is the first out parameter. Keep the out order and
            // offsets in step if either changes. The float is returned as decoded, with no
            // scaling.
            state1Delay = BitConverter.ToSingle(cmdData.ReceivedData, 0);
            // State 0 is in bytes 4–7. A reply shorter than 8 bytes makes BitConverter throw here.
            state0Delay = BitConverter.ToSingle(cmdData.ReceivedData, 4);
            // result is 0 here, so this reports success with both delays filled.
            return result;
        }
    }

}
