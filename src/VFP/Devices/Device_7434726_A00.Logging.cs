/*
 * Builds the device's table of logged values as a list of LoggingEntry objects. Each
 * LoggingVariable pairs a display name and a source key with a getter that fetches raw response
 * bytes, and with a parser lambda that reads one value from a fixed byte offset. Many variables
 * share the same getter and differ only in offset and type, so one response layout feeds many
 * columns. AppStatus.VFP_MODE and Features.DualPulsing choose one of three tables, and
 * Features.Statistics then appends a nested LoggingCategory. Offsets are tied to those response
 * layouts, so moving or resizing one field means rechecking every offset after it.
 */
using System.Collections.Generic;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Logging;
using VFP.Lib;

/// <summary>
/// Device specific overloads for logging
/// </summary>
namespace VFP.Devices
{
    internal partial class Device_7434726_A00
    {
        #region Setup Logging Entries

        /// <summary>
        /// Replaces the whole table on each call instead of merging with the old one. Two kinds of
        /// getter appear: LoggingGetVarData_Snapshot, passed directly, and lambdas that call
        /// LoggingGetVarData_CmdStandard with a command number and argument bytes. For the command
        /// entries the key string is the command and its first argument byte joined by a dash, as
        /// "207-9" for command 207 with {9, 0, 0, 0}. The tables hold 60 variables in AE mode, 24
        /// with dual pulsing and 16 otherwise. The Statistics category is added last, so when
        /// present it is the final top-level entry. Warnings and Faults pass the whole response to
        /// LoggingParseVarData_CodeList rather than an offset.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the list object held until now. Each branch below then assigns a newly built
            // list to LoggingEntries, so once this method returns the emptied object is no longer
            // the one in use. Code that kept a reference to it sees an empty list rather than the
            // old entries.
            LoggingEntries.Clear();

            // AE Logging
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In AE mode the first 46 variables read the snapshot under key "222", and the
                // remaining 14 use separate commands. Within the snapshot, State 0 repeats State
                // 1's layout shifted by 24 bytes: forward power at 0 becomes 24, real impedance at
                // 8 becomes 32, frequency at 16 becomes 40, and the regulation mode byte at 20
                // becomes 44. Power values sit 2 bytes apart and impedances 4 bytes apart, hence R
                // at 8 and X at 12. The highest read is an int at 116, so the snapshot must span
                // at least 120 bytes. Command 182 yields four ints at 0, 4, 8 and 12, and command
                // 207 yields three ushorts at 0, 2 and 4.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),

                    new LoggingVariable("State 1 Reflected Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("State 1 Delivered Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("State 1 Setpoint", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("State 1 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),

                    new LoggingVariable("State 1 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    new LoggingVariable("State 1 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),

                    new LoggingVariable("State 1 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),

                    new LoggingVariable("State 0 Reflected Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),

                    new LoggingVariable("State 0 Delivered Power", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),

                    new LoggingVariable("State 0 Setpoint", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),

                    new LoggingVariable("State 0 Real Impedance (R)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),

                    new LoggingVariable("State 0 Reactive Impedance (X)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),

                    new LoggingVariable("State 0 Regulation Mode", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),

                    new LoggingVariable("Process Status 1", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),

                    new LoggingVariable("Process Status 2", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),

                    new LoggingVariable("Process Status 3", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable("Process Status 4", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),

                    new LoggingVariable("Control Loop Status", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),

                    new LoggingVariable("Control Mode", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),

                    new LoggingVariable("User Card Input Latch", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),

                    new LoggingVariable("User Card Output Latch", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),

                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),

                    new LoggingVariable("State 1 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(ushort))),

                    new LoggingVariable("State 0 Internal Setpoint", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort))),

                    new LoggingVariable("State 1 Setpoint Modifier", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(uint))),

                    new LoggingVariable("State 0 Setpoint Modifier", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(uint))),

                    new LoggingVariable("State 1 Reg. Parameter Avg.", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort))),

                    new LoggingVariable("State 0 Reg. Parameter Avg.", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 102, typeof(ushort))),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),

                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),

                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),

                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),

                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                        () => LoggingGetVarData_CmdStandard(182, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),

                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                        () => LoggingGetVarData_CmdStandard(207, new byte[]{ 9, 0, 0, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),

                    new LoggingVariable("Drive DAC", "174-3",
                        () => LoggingGetVarData_CmdStandard(174, new byte[]{ 3, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("DC Rail DAC", "174-4",
                        () => LoggingGetVarData_CmdStandard(174, new byte[]{ 4, 0 }),
                        (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 1 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1",
                        () => LoggingGetVarData_CmdStandard(228, new byte[]{1}),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),

                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2",
                        () => LoggingGetVarData_CmdStandard(228, new byte[]{2}),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {

            // Outside AE mode both tables read the "219" snapshot, where State 1 forward power
            // sits at offset 2 rather than the 0 used under "222". Only the dual-pulsing table
            // logs a State 0 block. Neither non-AE table has the control loop, user card, ADC,
            // setpoint modifier, corrected value, line voltage, DAC or water thermistor entries
            // that the AE table logs.
            if (Features.DualPulsing)
            {
                // The dual-pulsing table holds 21 snapshot variables plus Warnings, Faults and the
                // coldplate temperature. State 0 again mirrors State 1 shifted by 24 bytes, so
                // State 1 real impedance at 12 becomes State 0 at 36, and the regulation mode byte
                // at 24 becomes 48. The process status bytes follow at 50–53 and control mode at
                // 54. Reaching that last field needs a snapshot of at least 55 bytes.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("State 1 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("State 1 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("State 1 Setpoint", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),

                    new LoggingVariable("State 1 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    new LoggingVariable("State 1 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),

                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),

                    new LoggingVariable("State 1 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),

                    new LoggingVariable("State 0 Reflected Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),

                    new LoggingVariable("State 0 Delivered Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),

                    new LoggingVariable("State 0 Setpoint", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),

                    new LoggingVariable("State 0 Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),

                    new LoggingVariable("State 0 Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),

                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),

                    new LoggingVariable("State 0 Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),

                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),

                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),

                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 1 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // The single-state table reuses the dual-pulsing table's State 1 offsets, 2
                // through 24, and its 50–54 for status and control mode. Both tables therefore
                // read one "219" layout, and this one simply skips the State 0 block at 26–48.
                // Each offset here has a twin in the dual-pulsing table. The coldplate entry
                // passes new byte[1], a single zero argument byte. In the AE table the two water
                // thermistor entries differ from it only in that argument byte, and all three
                // parse offset 0.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),

                    new LoggingVariable("Reflected Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),

                    new LoggingVariable("Delivered Power", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("Setpoint", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),

                    new LoggingVariable("Real Impedance (R)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

                    new LoggingVariable("Reactive Impedance (X)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),

                    new LoggingVariable("Actual Frequency (KHz)", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),

                    new LoggingVariable("Regulation Mode", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),

                    new LoggingVariable("Process Status 2", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),

                    new LoggingVariable("Process Status 3", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),

                    new LoggingVariable("Process Status 4", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),

                    new LoggingVariable("Control Mode", "219",
                        LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 2 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Faults", "223-1",
                        () => LoggingGetVarData_CmdStandard(223, new byte[]{ 1 }),
                        (data) => LoggingParseVarData_CodeList(data)),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0",
                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                        (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            }

            // Statistics in AE is on the same logging bit
            if (Features.Statistics)
                {
                    // This is added in every mode when Features.Statistics is set, as one
                    // LoggingCategory whose own LoggingEntries hold 40 variables. All of them read
                    // command 248 with arguments {60, 0}, as fields spaced 4 bytes apart. Each
                    // state has 16 fields: forward, reflected and delivered power, then frequency,
                    // each given as min, max, avg and std dev. State 1 occupies 0–63 and State 0
                    // occupies 64–127, so State 0 Avg Sample Reflected Power sits at 64 + 24 = 88.
                    // Pulsing frequency follows at 128–143 and duty cycle at 144–159, so the
                    // response must span at least 160 bytes. Power fields go through
                    // LoggingParseVarData_PowerStatistics, and the others are read as uint.
                    LoggingEntries.Add(new LoggingCategory("Statistics")
                    {
                        LoggingEntries = new List<LoggingEntry>
                        {
                            new LoggingVariable("State 1 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 0)),

                            new LoggingVariable("State 1 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 4)),

                            new LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 8)),

                            new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 12)),

                            new LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 16)),

                            new LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 20)),

                            new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 24)),

                            new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 28)),

                            new LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 32)),

                            new LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 36)),

                            new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 40)),

                            new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 44)),

                            new LoggingVariable("State 1 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),

                            new LoggingVariable("State 1 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),

                            new LoggingVariable("State 1 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),

                            new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),

                            new LoggingVariable("State 0 Min Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 64)),

                            new LoggingVariable("State 0 Max Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 68)),

                            new LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 72)),

                            new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 76)),

                            new LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 80)),

                            new LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 84)),

                            new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 88)),

                            new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 92)),

                            new LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 96)),

                            new LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 100)),

                            new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 104)),

                            new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_PowerStatistics(data, 108)),

                            new LoggingVariable("State 0 Min Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),

                            new LoggingVariable("State 0 Max Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),

                            new LoggingVariable("State 0 Avg Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),

                            new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),

                            new LoggingVariable("Pulsing Frequency Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),

                            new LoggingVariable("Pulsing Frequency Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),

                            new LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),

                            new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),

                            new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),

                            new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),

                            new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),

                            new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
                                () => LoggingGetVarData_CmdStandard(248, new byte[]{ 60, 0 }),
                                (data) => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                        }
                    });
                }
        }
        #endregion
    }
}
