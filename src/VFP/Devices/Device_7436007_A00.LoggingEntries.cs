/*
 * Builds the set of values this device can show in the logging table, as a list of entries that
 * each pair a display name and a label with a fetch delegate and a parse delegate. The fetch
 * delegate either reads the shared snapshot through LoggingGetVarData_Snapshot or sends a numbered
 * command with argument bytes through LoggingGetVarData_CmdStandard. The parse delegate takes the
 * returned data and reads one value at a fixed byte offset, with a given width or type.
 * Lib.AppStatus.VFP_MODE picks which of two entry lists is built. The Features.Statistics flag
 * then decides whether a nested Statistics category is appended to whichever list was built.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices
{
    ////////////////////////////////////////////////////////////////////////////////
    //Logging Entries                                                             //
    ////////////////////////////////////////////////////////////////////////////////
    
    // This section registers the entries that are shown in the logging table
    // registered here are all variables that can be shown in the logging table for this device mode version
    internal partial class Device_7436007_A00
    {
        /// <summary>
        /// Overrides the base setup and rebuilds LoggingEntries from scratch on every call, so
        /// calling it again yields a fresh list, not duplicate entries. The work runs in three
        /// steps. It clears the current list, assigns one of two new lists by mode, and then
        /// optionally appends the Statistics category. Entry order in each list literal is the
        /// order in which the entries are declared. In both lists, Regulation Mode comes before the
        /// Process Status bytes even though its offset is higher. That means list order does not
        /// follow byte order.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // This empties the list object LoggingEntries refers to before either branch replaces
            // the reference with a new list. Any other holder of the old list object therefore
            // sees it empty rather than stale. The Statistics step below adds to the new list,
            // never to the cleared one. Removing this line would not change the entries this
            // method produces. It would only change what code still holding the old list sees.
            LoggingEntries.Clear();

            // Both branches must fill in the same entries in the same snapshot fields, but the
            // byte layouts differ, so offsets cannot be copied from one list to the other. In the
            // ALTEVEL list, Regulation Mode is read at byte 28 and Control Mode at byte 29. In the
            // other list they are at bytes 24 and 25. The ALTEVEL layout also places a UInt16
            // Control Loop Status at bytes 26-27, which the shorter layout does not have. The
            // snapshot getter is the same method in both branches, and only the label differs
            // ("222" against "219"). If an entry is moved between branches, check every offset
            // against the layout that branch's label names.
            if (Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Many entries here share one fetch source and differ only in offset, width or
                // parser. In the "222" group, each offset plus its type width must stay inside
                // that layout. For example, frequency is a uint at 16, so it covers bytes 16-19
                // and the process status bytes start at 20. The Corrected Voltage Int32 values
                // step by 4, at 108, 112, 116 and 120. For entries fed by a command, the label is
                // the command number and the first argument byte, and the offset is counted from
                // the start of that command's own response. For example, "207-9" sends 207 with
                // {9, 0, 0, 0}, and the three line voltages are read as UInt16 at 0, 2 and 4. All
                // temperature entries parse at offset 0 and differ only in the selector byte sent
                // with 228.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),

                    new LoggingVariable("Reflected Power", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),

                    new LoggingVariable("Delivered Power", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),

                    new LoggingVariable("Setpoint", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    
                    new LoggingVariable("Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),

                    new LoggingVariable("Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),

                    new LoggingVariable("Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),

                    new LoggingVariable("Regulation Mode", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 28, typeof(byte)); }),

                    new LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),

                    new LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 21, typeof(byte)); }),

                    new LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 22, typeof(byte)); }),

                    new LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 23, typeof(byte)); }),

                    new LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 26, typeof(UInt16)); }),

                    new LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 29, typeof(byte)); }),

                    new LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 30, typeof(byte)); }),

                    new LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 31, typeof(byte)); }),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 32, typeof(UInt16)); }),

                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 34, typeof(UInt16)); }),

                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 36, typeof(UInt16)); }),

                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 38, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 40, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 42, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 44, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 46, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 48, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 50, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 52, typeof(UInt16)); }),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 54, typeof(UInt16)); }),


                    new LoggingVariable("DC Section ADC2: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 56, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 58, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 60, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 62, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 4", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 64, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 5", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 66, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 6", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 68, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC2: CH 7", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 70, typeof(UInt16)); }),

                    new LoggingVariable("DC Rail DAC Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 72, typeof(UInt16)); }),

                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 74, typeof(UInt16)); }),

                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 76, typeof(UInt16)); }),

                    
                    new LoggingVariable("User Card ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 80, typeof(UInt16)); }),

                    new LoggingVariable("User Card ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 82, typeof(UInt16)); }),

                    new LoggingVariable("User Card ADC: CH 2/3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 84, typeof(UInt16)); }),


                    new LoggingVariable("DC Section ADC1: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 88, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC1: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 90, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC1: CH 2", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 92, typeof(UInt16)); }),

                    new LoggingVariable("DC Section ADC1: CH 3", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 94, typeof(UInt16)); }),


                    new LoggingVariable("RFC ADC: CH 0", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 104, typeof(UInt16)); }),

                    new LoggingVariable("RFC ADC: CH 1", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 106, typeof(UInt16)); }),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 108, typeof(Int32)); }),

                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 112, typeof(Int32)); }),

                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 116, typeof(Int32)); }),

                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 120, typeof(Int32)); }),


                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => { return LoggingGetVarData_CmdStandard(182, new byte[] {2}); },
                        (data) => { return LoggingParseVarData_Standard(data, 0, typeof(Int32)); }),

                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => { return LoggingGetVarData_CmdStandard(182, new byte[] {2}); },
                        (data) => { return LoggingParseVarData_Standard(data, 4, typeof(Int32)); }),

                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => { return LoggingGetVarData_CmdStandard(182, new byte[] {2}); },
                        (data) => { return LoggingParseVarData_Standard(data, 8, typeof(Int32)); }),

                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => { return LoggingGetVarData_CmdStandard(182, new byte[] {2}); },
                        (data) => { return LoggingParseVarData_Standard(data, 12, typeof(Int32)); }),


                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => { return LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}); },
                        (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),

                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => { return LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}); },
                        (data) => { return LoggingParseVarData_Standard(data, 2, typeof(UInt16)); }),

                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => { return LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}); },
                        (data) => { return LoggingParseVarData_Standard(data, 4, typeof(UInt16)); }),


                    new LoggingVariable("Warnings", "223-2",
                        () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); },
                        LoggingParseVarData_CodeList),

                    new LoggingVariable("Faults", "223-1",
                        () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); },
                        LoggingParseVarData_CodeList),

                     new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 1 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 2 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 3 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 4 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 17 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 18 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 19 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),

                     new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20",
                         () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 20 }); },
                         (data) => { return LoggingParseVarData_Temperatures(data, 0); }),


                    new LoggingVariable("PSYNC-IN Frequency", "248-65",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] {65, 0, 0, 0}); },
                        (data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt32)); }),

                    new LoggingVariable("PSYNC-IN Duty Cycle", "248-65",
                        () => { return LoggingGetVarData_CmdStandard(248, new byte[] {65, 0, 0, 0}); },
                        (data) => { return LoggingParseVarData_Standard(data, 4, typeof(UInt16)); }),
                };
            }

            else
            {
                // This non-ALTEVEL list is a shorter layout under label "219". It has no Control
                // Loop Status, no user card, ADC, DAC or corrected-value fields, no line voltages,
                // and only the coldplate temperature. Regulation Mode is at byte 24 and Control
                // Mode at byte 25, right after the process status bytes at 20-23. Power, impedance
                // and frequency keep the same offsets as the ALTEVEL list: power at 0, 2, 4 and 6,
                // impedance at 8 and 12, frequency at 16. The Warnings, Faults and Coldplate
                // Temperature entries use the same commands and parsers as in the ALTEVEL list.
                // Their table values are therefore read the same way in both modes.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),

                    new LoggingVariable("Reflected Power", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),

                    new LoggingVariable("Delivered Power", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),

                    new LoggingVariable("Setpoint", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),

                    new LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),

                    new LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),

                    new LoggingVariable("Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),

                    new LoggingVariable("Regulation Mode", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),

                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),

                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 21, typeof(byte)); }),

                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 22, typeof(byte)); }),

                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 23, typeof(byte)); }),

                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot,
                        (data) => { return LoggingParseVarData_Standard(data, 25, typeof(byte)); }),
                    
                    new LoggingVariable("Warnings", "223-2",
                        () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); },
                        LoggingParseVarData_CodeList),

                    new LoggingVariable("Faults", "223-1",
                        () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); },
                        LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); },
                        (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                };
            }


            // This runs after the mode branch, so the Statistics category is appended as the last
            // top-level entry in both the AE and non-AE lists. When the flag is off, no statistics
            // entry exists at all.
            if (Features.Statistics)
            {
                // Adds one category entry holding its own nested list, which the object
                // initializer sets on the category itself. Every child fetches command 248 with
                // {60, 0}, matching label "248-60", and reads a 4-byte field. The fields come in
                // groups of four (Min, Max, Avg, Std Dev) for forward, reflected and delivered
                // power, and then frequency. Each offset is 16 times the group index plus 4 times
                // the statistic index. For example, Avg Reflected is 16*1 + 4*2 = 24, and Std Dev
                // Frequency is 16*3 + 4*3 = 60. The three power groups use the power-statistics
                // parser, while the frequency group is read as a plain uint.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("Min Sample Forward Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),

                        new LoggingVariable("Max Sample Forward Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),

                        new LoggingVariable("Avg Sample Forward Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),

                        new LoggingVariable("Std Dev Sample Forward Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),


                        new LoggingVariable("Min Sample Reflected Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),

                        new LoggingVariable("Max Sample Reflected Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),

                        new LoggingVariable("Avg Sample Reflected Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),

                        new LoggingVariable("Std Dev Sample Reflected Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),


                        new LoggingVariable("Min Sample Delivered Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),

                        new LoggingVariable("Max Sample Delivered Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),

                        new LoggingVariable("Avg Sample Delivered Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),

                        new LoggingVariable("Std Dev Sample Delivered Power", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),


                        new LoggingVariable("Min Sample Frequency", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_Standard(data, 48, typeof(uint)); }),

                        new LoggingVariable("Max Sample Frequency", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_Standard(data, 52, typeof(uint)); }),

                        new LoggingVariable("Avg Sample Frequency", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_Standard(data, 56, typeof(uint)); }),

                        new LoggingVariable("Std Dev Sample Frequency", "248-60",
                            () => { return LoggingGetVarData_CmdStandard(248, new byte[] {60, 0}); },
                            (data) => { return LoggingParseVarData_Standard(data, 60, typeof(uint)); })
                    }
                });
            }
        }
    }
}
