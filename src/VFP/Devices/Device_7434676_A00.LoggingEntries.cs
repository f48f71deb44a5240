/*
 * Defines which device readings the logger can collect and how each one is read. Every
 * LoggingVariable pairs a display name and a command label with two delegates: one fetches the raw
 * reply bytes and the other decodes a value at a byte offset in that reply. Neither delegate is
 * invoked while the list is built. The mode check chooses between a 55-entry list and a 22-entry
 * list. A nested LoggingCategory holds 16 statistics entries, all taken from command 248 with
 * arguments 60, 0, 1, 0 and read as uints four bytes apart. Offsets 0 to 12 hold the minimum,
 * maximum, average and standard deviation of forward power, and reflected power, delivered power
 * and frequency follow in that order up to offset 60.
 */
using System.Collections.Generic;

using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434676_A00
    {
        /// <summary>
        /// Rebuilds the whole set of loggable readings for this device. Which list is used depends
        /// on the application mode at the moment of the call, so it has to run again if that mode
        /// changes. The Statistics category is appended last, after the mode-specific list, and
        /// only when the device reports that feature.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the current list before either branch assigns a new one. Both branches then
            // replace LoggingEntries with a fresh list, so no entry from an earlier setup survives
            // a second call.
            LoggingEntries.Clear();
            // Only VFPMode.AE selects the 222 snapshot list, and every other mode falls through to
            // the else branch. The mode is read once here, but the fetch delegates are called
            // later. The entries therefore keep the layout of the mode seen at setup even if the
            // mode changes before they run. Warnings, Faults, Coldplate Temperature, the five
            // State entries from command 248 with 155, 0, and DC Bias are written out once in each
            // branch. A change to any of them has to be made in both lists, or the two modes will
            // log them differently.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In ALTEVEL mode almost every reading is cut from one command 222 snapshot. The
                // second argument is the command key shown for the entry, and each parser takes a
                // byte offset into that reply. Several entries therefore share one reply: power
                // values sit two bytes apart at 0, 2, 4 and 6, impedances four bytes apart at 8
                // and 12, and the frequency is a uint at 16. The fields are not read in offset
                // order. Regulation Mode is at 28 while the Process Status bytes follow at 20 to
                // 23, and Control Loop Status is a ushort at 26. Gaps such as 68 to 73, 76 to 79
                // and 86 to 107 are never read here. Any new entry has to use the offset and width
                // the snapshot actually has at that position, otherwise it reads bytes that belong
                // to a neighbouring field. The Corrected Power values come from command 182 with a
                // one-byte argument of 2, and their offsets count from the start of that reply,
                // not the snapshot. The Warnings, Faults, temperature, state and DC Bias entries
                // are the same in both modes.
                LoggingEntries = new List<LoggingEntry>
    {
        new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 0)),
        new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 2)),
        new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 4)),
        new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 6)),
        new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
        new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
        new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
        new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 28, typeof(byte))),
        new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 20, typeof(byte))),
        new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 21, typeof(byte))),
        new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 22, typeof(byte))),
        new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 23, typeof(byte))),
        new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 26, typeof(ushort))),
        new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 29, typeof(byte))),
        new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 30, typeof(byte))),
        new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 31, typeof(byte))),
        new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 32, typeof(ushort))),
        new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 34, typeof(ushort))),
        new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 36, typeof(ushort))),
        new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 38, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 40, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 42, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 44, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 46, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 48, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 50, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
        new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 54, typeof(ushort))),
        new LoggingVariable("Phase 1 Line Voltage", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 56, typeof(ushort))),
        new LoggingVariable("Phase 2 Line Voltage", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
        new LoggingVariable("Phase 3 Line Voltage", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
        new LoggingVariable("DC Voltage", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
        new LoggingVariable("DC Current", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_TenthsSnapshot(data, 64)),
        new LoggingVariable("Dissipated Power", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
        new LoggingVariable("RF Bias DAC Monitor Status", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
        new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
        new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
        new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
        new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 108, typeof(int))),
        new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 112, typeof(int))),
        new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 116, typeof(int))),
        new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 120, typeof(int))),
        new LoggingVariable("Corrected Power - Reflected Q", "182-2",
            () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }),
            data => LoggingParseVarData_Standard(data, 0, typeof(int))),
        new LoggingVariable("Corrected Power - Reflected I", "182-2",
            () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }),
            data => LoggingParseVarData_Standard(data, 4, typeof(int))),
        new LoggingVariable("Corrected Power - Forward Q", "182-2",
            () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }),
            data => LoggingParseVarData_Standard(data, 8, typeof(int))),
        new LoggingVariable("Corrected Power - Forward I", "182-2",
            () => LoggingGetVarData_CmdStandard(182, new byte[1] { 2 }),
            data => LoggingParseVarData_Standard(data, 12, typeof(int))),
        new LoggingVariable("Warnings", "223-2",
            () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }), LoggingParseVarData_CodeList),
        new LoggingVariable("Faults", "223-1",
            () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }), LoggingParseVarData_CodeList),
        new LoggingVariable("Coldplate Temperature(°C)", "228-0",
            () => LoggingGetVarData_CmdStandard(228, new byte[1]),
            data => LoggingParseVarData_Temperatures(data, 0)),
        new LoggingVariable("State 1 Voltage Real", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
        new LoggingVariable("State 1 Voltage Imag", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 6, typeof(ushort))),
        new LoggingVariable("State 1 Current Real", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 8, typeof(ushort))),
        new LoggingVariable("State 1 Current Imag", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 10, typeof(ushort))),
        new LoggingVariable("Phase", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 12, typeof(ushort))),
        new LoggingVariable("DC Bias", "224", () => LoggingGetVarData_CmdStandard(224, new byte[0]),
            data => LoggingParseVarData_Standard(data, 0, typeof(short))),
    };
            }
            else
            {
                // Outside ALTEVEL mode the snapshot comes from command 219, and its layout differs
                // from the one read by 222. Power is still at 0 to 6, but Regulation Mode and the
                // Process Status bytes are read at 8 to 12, and impedance is parsed as tenths at
                // the odd offsets 19 and 21. Frequency and Control Mode are not taken from this
                // snapshot. They use their own commands, 147 and 155, each parsed from offset 0.
                // Offsets must not be copied between the two branches, because the same field sits
                // at a different position in each reply. For example, Process Status 1 is byte 20
                // of the 222 reply but byte 9 of the 219 reply. The converter, ADC, line and
                // corrected-value fields have no entries in this branch.
                LoggingEntries = new List<LoggingEntry>
    {
        new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 0)),
        new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 2)),
        new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 4)),
        new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_PowerSnapshot(data, 6)),
        new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_TenthsSnapshot(data, 19)),
        new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_TenthsSnapshot(data, 21)),
        new LoggingVariable("Actual Frequency (KHz)", "147",
            () => LoggingGetVarData_CmdStandard(147, new byte[0]),
            data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
        new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 8, typeof(byte))),
        new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 9, typeof(byte))),
        new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 10, typeof(byte))),
        new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 11, typeof(byte))),
        new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot,
            data => LoggingParseVarData_Standard(data, 12, typeof(byte))),
        new LoggingVariable("Control Mode", "155",
            () => LoggingGetVarData_CmdStandard(155, new byte[1]),
            data => LoggingParseVarData_Standard(data, 0, typeof(byte))),
        new LoggingVariable("Warnings", "223-2",
            () => LoggingGetVarData_CmdStandard(223, new byte[1] { 2 }), LoggingParseVarData_CodeList),
        new LoggingVariable("Faults", "223-1",
            () => LoggingGetVarData_CmdStandard(223, new byte[1] { 1 }), LoggingParseVarData_CodeList),
        new LoggingVariable("Coldplate Temperature(°C)", "228-0",
            () => LoggingGetVarData_CmdStandard(228, new byte[1]),
            data => LoggingParseVarData_Temperatures(data, 0)),
        new LoggingVariable("State 1 Voltage Real", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
        new LoggingVariable("State 1 Voltage Imag", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 6, typeof(ushort))),
        new LoggingVariable("State 1 Current Real", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 8, typeof(ushort))),
        new LoggingVariable("State 1 Current Imag", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 10, typeof(ushort))),
        new LoggingVariable("Phase", "248-155",
            () => LoggingGetVarData_CmdStandard(248, new byte[2] { 155, 0 }),
            data => LoggingParseVarData_Standard(data, 12, typeof(ushort))),
        new LoggingVariable("DC Bias", "224", () => LoggingGetVarData_CmdStandard(224, new byte[0]),
            data => LoggingParseVarData_Standard(data, 0, typeof(short))),
    };
            }

            // Statistics are just different offsets of the same command
            if (Features.Statistics)
                LoggingEntries.Add(
                    new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>
            {
                new LoggingVariable("Min Sample Forward Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                new LoggingVariable("Max Sample Forward Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 4, typeof(uint))),
                new LoggingVariable("Avg Sample Forward Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 8, typeof(uint))),
                new LoggingVariable("Std Dev Sample Forward Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 12, typeof(uint))),
                new LoggingVariable("Min Sample Reflected Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                new LoggingVariable("Max Sample Reflected Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                new LoggingVariable("Avg Sample Reflected Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 24, typeof(uint))),
                new LoggingVariable("Std Dev Sample Reflected Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 28, typeof(uint))),
                new LoggingVariable("Min Sample Delivered Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 32, typeof(uint))),
                new LoggingVariable("Max Sample Delivered Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 36, typeof(uint))),
                new LoggingVariable("Avg Sample Delivered Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                new LoggingVariable("Std Dev Sample Delivered Power", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                new LoggingVariable("Min Sample Frequency", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                new LoggingVariable("Max Sample Frequency", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                new LoggingVariable("Avg Sample Frequency", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                new LoggingVariable("Std Dev Sample Frequency", "248-60",
                    () => LoggingGetVarData_CmdStandard(248, new byte[4] { 60, 0, 1, 0 }),
                    data => LoggingParseVarData_Standard(data, 60, typeof(uint))),
            }
                    }
                );
        }
    }
}
