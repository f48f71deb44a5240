/*
 * Builds the list of values the logger reads from this device, choosing one of two lists depending
 * on AppStatus.VFP_MODE. Each entry pairs a title and a tag string with a getter that fetches raw
 * response data and a parser that decodes one field from that data at a fixed byte offset. Many
 * entries share one getter and tag and differ only in the offset they pass, so one response layout
 * serves dozens of fields. SetupLoggingEntries overrides a base method and replaces the whole list
 * on every call, so calling it again after the mode changes leaves no entries from the previous
 * mode.
 */
using System.Collections.Generic;
using VFP.Communication;
using VFP.Devices;
using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434673_B00
    {
        /// <summary>
        /// Rebuilds the whole logging list for this device, so it can be called again after the
        /// mode changes. The list chosen depends on AppStatus.VFP_MODE: in ALTEVEL mode every
        /// snapshot field, converter channel, line voltage and temperature is logged, and otherwise
        /// only the core snapshot fields plus warnings, faults and the coldplate temperature are
        /// logged.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Both branches below assign a brand-new list, so this clears the previous list object
            // itself. Any code still holding a reference to that old list sees it empty instead of
            // keeping stale entries from the other mode.
            LoggingEntries.Clear();

            //List<LoggingEntry> LoggingEntries => Defines the set of data variables to log
            //LoggingVariable(title, cmdCode, logMethod, parseMethod) => Defines a data variable with its data callback and parse callback

            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Offsets follow field widths in the tagged snapshot. The power fields step by 2
                // (0, 2, 4, 6), the impedances by 4 (8, 12), and the uint frequency takes 16–19.
                // The ushort channels step by 2 from 32 to 106, and the four int voltages take
                // 108–123. The list order is not the byte order: Regulation Mode at 28 comes
                // before Process Status at 20, so the offset alone decides what is parsed.
                // Command-based entries restart at offset 0 in their own response. For example,
                // 182-2 yields four ints at 0, 4, 8 and 12, and each 228 temperature comes from
                // its own subcommand at offset 0.
                LoggingEntries = new List<LoggingEntry>()
                {
                new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 28, typeof(byte))),
                new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),
                new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),
                new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),
                new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 26, typeof(ushort))),
                new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 29, typeof(byte))),
                new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 30, typeof(byte))),
                new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 31, typeof(byte))),
                new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 32, typeof(ushort))),
                new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 34, typeof(ushort))),
                new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 36, typeof(ushort))),
                new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 38, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 42, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 8", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 9", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 10", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                new LoggingVariable("DC Section ADC2: CH 11", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
                new LoggingVariable("User Card ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
                new LoggingVariable("User Card ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 8", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(ushort))),
                new LoggingVariable("DC Section ADC1: CH 9", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 106, typeof(ushort))),
                new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),
                new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(int))),
                new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),
                new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, 1), (data) => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, 2), (data) => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("Ambient Thermistor Temperature(°C)", "228-3", () => LoggingGetVarData_CmdStandard(228, 3), (data) => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("RF Coupler Thermistor Temperature", "228-4", () => LoggingGetVarData_CmdStandard(228, 4), (data) => LoggingParseVarData_Temperatures(data, 0)),
                new LoggingVariable("DC 24V Heat Sink Thermistor Temperature", "228-5", () => LoggingGetVarData_CmdStandard(228, 5), (data) => LoggingParseVarData_Temperatures(data, 0))
                };

            }
            else
            {
                // This list is tagged "219" instead of "222", and its layout matches the ALTEVEL
                // list only up to offset 23. Regulation Mode moves to 24 and Control Mode moves to
                // 25, so offsets must not be copied between the two lists. The frequency at offset
                // 16 is a 4-byte uint, which ends at byte 19 and leaves bytes 20 to 23 for the
                // four Process Status bytes.
                LoggingEntries = new List<LoggingEntry>()
                {
                new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),
                new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),
                new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),
                new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 25, typeof(byte))),
                new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),
                new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, 0), (data) => LoggingParseVarData_Temperatures(data, 0))
                };

            }
        }
    }
}
