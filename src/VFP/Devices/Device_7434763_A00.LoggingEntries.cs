/*
 * Builds the list of values the logger reads from this device, picking a layout from the
 * application mode and the device's feature flags. SetupLoggingEntries replaces LoggingEntries
 * with one of three base lists. These are a "222"-labelled snapshot list when VFP_MODE is AE, a
 * two-state "219" list when Features.DualPulsing is set, or a single-state "219" list otherwise.
 * It then appends a Pulsing category and a Statistics category when those flags are set. Each
 * LoggingVariable pairs a display name and a label with a delegate that fetches raw data and a
 * lambda that decodes one field from it at a fixed position.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice
    {
        /// <summary>
        /// Rebuilds the entries from scratch on every call, reading the mode and feature flags each
        /// time, so the result always reflects the flags at the moment of the call. Branch order
        /// matters: the AE mode test is checked before Features.DualPulsing, so a device in AE mode
        /// gets the 222 layout even when DualPulsing is set. The Pulsing and Statistics categories
        /// are added after whichever base branch ran, so they can appear in any of the three
        /// layouts, Pulsing first when both flags are set.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Clear empties the list object the property holds right now, and the branches below
            // then point the property at a brand-new list. Any other code still holding the old
            // reference sees an empty list rather than stale entries. The later Add calls for the
            // Pulsing and Statistics categories go to the new list assigned by the branch, not to
            // the cleared one.
            LoggingEntries.Clear();
            // AE layout: the snapshot fields start at position 0, and each decoder's second
            // argument advances by the width of the previous field. For example, powers sit at 0,
            // 2, 4 and 6, the impedances at 8 and 12, the UInt32 frequency at 16 and the byte
            // regulation mode at 20. The State 0 group repeats that block shifted by 24, so
            // Forward Power 0 becomes 24, R 8 becomes 32 and frequency 16 becomes 40. The offsets
            // are not packed: 20 is followed by 24, 49 by 52, 52 by 55 and 110 by 114. Copy
            // offsets from this list rather than recomputing them from field sizes.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // After the snapshot fields come per-command reads. Several variables share one
                // call and decode different positions, such as CmdStandard(182, 2) read as four
                // Int32 values at 0, 4, 8 and 12. The label string is written by hand and not
                // derived from the arguments: "207-9" goes with (207, 9, 0, 0, 0) and "146 S0"
                // with (146, 2, 0), so it must be edited together with the call. The state
                // selector differs by command. 146 and 158 use 1 for State 1 and 2 for State 0,
                // 248-6 and 248-7 use 1 and 2 in the fourth argument, and 248-94 uses 3 and 1. The
                // last snapshot field is an Int32 at 140, ending at 144.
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
                new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
                new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
                new LoggingVariable("Corrected Power - Forward Q", "182-2", () =>LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
                new LoggingVariable("Corrected Power - Forward I", "182-2", () =>LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof(Int32))),
                new LoggingVariable("Phase 1 Line Voltage", "207-9", () =>LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("Phase 2 Line Voltage", "207-9", () =>LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
                new LoggingVariable("Phase 3 Line Voltage", "207-9", () =>LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), data => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),
                new LoggingVariable("Tuning Min Frequency", "144", () =>LoggingGetVarData_CmdStandard(144), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("Tuning Max Frequency", "145", () =>LoggingGetVarData_CmdStandard(145), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("Tuning Step Up Gain", "248-3", () =>LoggingGetVarData_CmdStandard(248, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("Tuning Step Down Gain", "248-4", () =>LoggingGetVarData_CmdStandard(248, 4, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("Tuning Gain Delay", "248-23", () =>LoggingGetVarData_CmdStandard(248, 23, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                new LoggingVariable("State 1 Tune Start Frequency", "146", () =>LoggingGetVarData_CmdStandard(146, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("State 1 Retuning Threshold", "158", () =>LoggingGetVarData_CmdStandard(158, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("State 1 High Gamma Threshold", "248-6", () =>LoggingGetVarData_CmdStandard(248, 6, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("State 1 Low Gamma Threshold", "248-7", () =>LoggingGetVarData_CmdStandard(248, 7, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("State 1 Tune Mask Time", "248-94", () =>LoggingGetVarData_CmdStandard(248, 94, 0, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () =>LoggingGetVarData_CmdStandard(146, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("State 0 Retuning Threshold", "158 S0", () =>LoggingGetVarData_CmdStandard(158, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () =>LoggingGetVarData_CmdStandard(248, 6, 0, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () =>LoggingGetVarData_CmdStandard(248, 7, 0, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () =>LoggingGetVarData_CmdStandard(248, 94, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),

                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), data => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing layout, labelled "219": the State 1 block occupies 2 through 24 and
                // nothing is decoded at 0. The State 0 block repeats the same spacing shifted by
                // 24. For example, Forward Power 2 becomes 26, Real Impedance 12 becomes 36,
                // frequency 20 becomes 44 and regulation mode 24 becomes 48. The four process
                // status bytes follow at 50 to 53, and Control Mode is a byte at 54, so the
                // highest decoded field ends at 55. The list closes with the same warnings, faults
                // and coldplate temperature entries as the other two branches, using the same
                // command calls.
                LoggingEntries = new List<LoggingEntry>
                {
                new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(UInt32))),
                new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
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
                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }
            else
            {
                // Single-state layout: it reuses the State 1 offsets of the dual-pulsing list
                // under names without a state prefix, 2 through 24. It then jumps straight to the
                // process status bytes at 50 to 53 and Control Mode at 54, leaving 26 to 48
                // undecoded. Because both "219" lists read the same positions for these fields, a
                // change to one of these offsets has to be made in both lists. This branch holds
                // sixteen entries: eight snapshot values, four status bytes, control mode,
                // warnings, faults and coldplate temperature.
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
                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0))
                };
            }

            // Added after the base list in every mode whenever Features.Pulsing is set, as a
            // single LoggingCategory entry rather than flat variables. Every 172 read passes (172,
            // n, 0) with n matching the "172-n" label, and decodes at position 0. The declared
            // type varies per field: UInt16 for mode and enable flags, UInt32 for delays, on-times
            // and the fault timeout. Slave Duty Cycle goes through
            // LoggingParseVarData_StandardMultiplier with 0.1m instead of the plain Standard
            // decoder, so it must keep that decoder if its type or offset changes.
            if (Features.Pulsing)
            {
                // The object initializer gives the category its own LoggingEntries list, so these
                // variables nest under "Pulsing" instead of sitting beside the base entries. In
                // the 248-65 reads, the fourth argument 0, 1, 2 or 3 matches the label suffix.
                // Each pair of variables shares one call, reading a UInt32 frequency at 0 and a
                // UInt16 duty cycle at 4, both with the 0.1m multiplier. The delay pair passes 1
                // instead of 2 in the sixth argument and reads two floats at 0 and 4 with the
                // plain Standard decoder.
                LoggingEntries.Add(new LoggingCategory("Pulsing")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                    new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, 2, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, 3, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, 4, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, 6, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, 7, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, 8, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, 9, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, 10, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
                    new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, 11, 0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                    new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, 12, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, 13, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, 18, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, 19, 0), data => LoggingParseVarData_Standard(data, 0, typeof(UInt32))),
                    new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                    new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),
                    new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 0, 1, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                    new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 0, 1, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),
                    new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 0, 2, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1m)),
                    new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 0, 2, 0, 2, 0), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1m)),
                    new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 0, 3, 0, 1, 0), data => LoggingParseVarData_Standard(data, 0, typeof(float))),
                    new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 0, 3, 0, 1, 0), data => LoggingParseVarData_Standard(data, 4, typeof(float)))
                    }
                });
            }

            // Added after the base list, and after the Pulsing category when that flag is also
            // set, whenever Features.Statistics is set. All forty variables issue the same
            // CmdStandard(248, 60, 0) call and each decodes one four-byte-wide slot from its
            // response. The slots sit at positions 0 through 156 in steps of 4. The full response
            // has to span 160 positions for the last duty-cycle entry to decode.
            if (Features.Statistics)
            {
                // Layout of the 248-60 response as decoded here: each quantity has four
                // consecutive slots in the order Min, Max, Avg and Std Dev. State 1 covers
                // forward, reflected and delivered power and frequency at 0 to 60. State 0 repeats
                // the same pattern shifted by 64, so State 1 Avg Delivered at 40 becomes State 0
                // at 104. Pulsing frequency follows at 128 to 140 and duty cycle at 144 to 156.
                // Power slots use LoggingParseVarData_PowerStatistics, while frequency and pulsing
                // slots use the Standard decoder as UInt32.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                    new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 0)),
                    new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 4)),
                    new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 8)),
                    new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 12)),

                    new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 16)),
                    new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 20)),
                    new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 24)),
                    new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 28)),

                    new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 32)),
                    new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 36)),
                    new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 40)),
                    new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 44)),

                    new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
                    new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
                    new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
                    new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 60, typeof(UInt32))),


                    new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 64)),
                    new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 68)),
                    new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 72)),
                    new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 76)),

                    new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 80)),
                    new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 84)),
                    new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 88)),
                    new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 92)),

                    new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 96)),
                    new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 100)),
                    new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 104)),
                    new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_PowerStatistics(data, 108)),

                    new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 112, typeof(UInt32))),
                    new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 116, typeof(UInt32))),
                    new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 120, typeof(UInt32))),
                    new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 124, typeof(UInt32))),

                    new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 128, typeof(UInt32))),
                    new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 132, typeof(UInt32))),
                    new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 136, typeof(UInt32))),
                    new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 140, typeof(UInt32))),

                    new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 144, typeof(UInt32))),
                    new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 148, typeof(UInt32))),
                    new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 152, typeof(UInt32))),
                    new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, 60, 0), data => LoggingParseVarData_Standard(data, 156, typeof(UInt32))),
                    }
                });
            }
        }
        
    }
}
