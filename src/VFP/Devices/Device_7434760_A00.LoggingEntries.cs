/*
 * Builds the set of values that can be logged for this device: a flat list of named variables,
 * plus optional grouped categories. Each variable pairs a label with two delegates. One delegate
 * fetches raw bytes from the device, either from the shared snapshot reader or from a numbered
 * command with arguments. The other decodes the value from a fixed byte offset in that reply. The
 * base list depends on the application mode and the dual-pulsing feature. Pulsing and statistics
 * categories are then appended after it, in that order, when their features are present.
 */
using System.Collections.Generic;
using VFP.Devices;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Lib;
using VFP.Forms.AutoRun;
using VFP.Forms.Monitor;
using System.Net.NetworkInformation;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice
    {
        #region Logging

        /// <summary>
        /// Rebuilds LoggingEntries from scratch on each call. Exactly one of three base lists is
        /// chosen: the AE-mode list, the dual-pulsing list, or the plain list. The Pulsing and
        /// Statistics categories are then added to whichever list was chosen. Entries that share a
        /// label, such as every "222", "219" or "248-60" entry, use the same getter and differ only
        /// in the offset and type their parser reads. Adding a field to an existing reply therefore
        /// means adding a variable with a new offset, not a new getter.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the current list object before the reference is replaced below. Code still
            // holding the old list therefore sees it empty rather than stale. Every branch that
            // follows then assigns a new list, so nothing from an earlier call survives.
            LoggingEntries.Clear();

            // The AE-mode check comes first and wins over the dual-pulsing feature, so in AE mode
            // Features.DualPulsing has no effect on the base list. The Pulsing and Statistics
            // feature checks further down still apply in every mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // AE-mode list; its snapshot entries are labelled "222" and start at offset 0.
                // Power fields step by 2 bytes (0, 2, 4, 6) and impedance by 4 (8, 12), then the
                // frequency is a uint at 16. Some bytes are never read, for example 45, 50–51, 54
                // and 102–103. The Buck ADC names are not in offset order (CH 3 is read at 88), so
                // keep each name with its offset when editing. For the State 1 and State 0 tuning
                // commands, the argument that picks the state differs by command, so copy the
                // exact arguments for each. Coldplate passes a one-byte array, whose byte is 0,
                // matching "228-0".
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 44, typeof(byte))),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 57, typeof(byte))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 83, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 85, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 86, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 87, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(byte))),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 89, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 91, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 93, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 95, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 96, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 97, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 8", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 98, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 9", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 99, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 10", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 100, typeof(byte))),
                    new LoggingVariable("RF Control ADC: CH 11", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 101, typeof(byte))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(int))),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () =>  LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () =>  LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () =>  LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () =>  LoggingGetVarData_CmdStandard(182, 2), (data) => LoggingParseVarData_Standard(data, 12, typeof(int))),

                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, 9, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
                    new LoggingVariable("Tuning Min Frequency", "144", () => LoggingGetVarData_CmdStandard(144), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("Tuning Max Frequency", "145", () => LoggingGetVarData_CmdStandard(145), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("Tuning Step Up Gain", "248-3", () => LoggingGetVarData_CmdStandard(248, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Tuning Step Down Gain", "248-4", () => LoggingGetVarData_CmdStandard(248, 4, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Tuning Gain Delay", "248-23", () => LoggingGetVarData_CmdStandard(248, 23, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 1 Tune Start Frequency", "146 S1", () => LoggingGetVarData_CmdStandard(146, 1), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("State 1 Retuning Threshold", "158 S1", () => LoggingGetVarData_CmdStandard(158, 1), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1", () => LoggingGetVarData_CmdStandard(248, 6, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1", () => LoggingGetVarData_CmdStandard(248, 7, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 1 Tune Mask Time", "248-94 S1", () => LoggingGetVarData_CmdStandard(248, 94, 0, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () => LoggingGetVarData_CmdStandard(146, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("State 0 Retuning Threshold", "158 S0", () => LoggingGetVarData_CmdStandard(158, 2), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () => LoggingGetVarData_CmdStandard(248, 6, 0, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () => LoggingGetVarData_CmdStandard(248, 7, 0, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () => LoggingGetVarData_CmdStandard(248, 94, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () =>  LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () =>  LoggingGetVarData_CmdStandard(228, 1), (data) => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () =>  LoggingGetVarData_CmdStandard(228, 2), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing)
            {
                // Dual-pulsing list, whose snapshot entries are labelled "219". This layout starts
                // at offset 2, not 0. The State 1 block uses powers at 2–8, impedance at 12 and
                // 16, frequency at 20 and regulation mode at 24. The State 0 block repeats the
                // same spacing 24 bytes later: 26–32, 36, 40, 44 and 48. Process status, control
                // mode, warnings, faults and coldplate temperature match the plain list, so
                // changes to those entries belong in both lists.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () =>  LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // Plain list used when neither AE mode nor dual pulsing applies. It reads the same
                // "219" snapshot offsets as the State 1 block of the dual-pulsing list, but drops
                // the State prefix from the names. It skips the State 0 block at 26–48 and resumes
                // at the process status bytes 50–54. Any change to the "219" reply layout must
                // therefore be mirrored in both lists.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (byte[] data) => LoggingParseVarData_Standard(data, 54, typeof(byte))),

                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, 1), LoggingParseVarData_CodeList),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () =>  LoggingGetVarData_CmdStandard(228, new byte[1]), (data) => LoggingParseVarData_Temperatures(data, 0)),
                };
            }



            // Appended after the base list, so this category always follows the mode-specific
            // entries. The "172-n" entries each pass the sub-index n and a trailing 0, and read a
            // single value at offset 0. The "248-65" entries pass a channel 0–2 followed by 1, 0,
            // then read a uint frequency at 0 and a scaled ushort duty cycle at 4. Channel 3
            // instead passes 0, 0 and yields two ushort delays at offsets 0 and 2.
            if (Features.Pulsing)
            {
                // A LoggingCategory groups its own nested LoggingEntries, so these variables sit
                // one level below the top-level list rather than alongside the base entries.
                LoggingEntries.Add(new LoggingCategory("Pulsing")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, 2, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, 3, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, 4, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, 6, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, 7, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, 8, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, 9, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, 10, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, 11, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), 0.1m)),
                        new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, 12, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, 13, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, 18, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, 19, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),

                        new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, 65, 0, 0, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 0, 1, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, 65, 0, 1, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 0, 2, 0, 1, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, 65, 0, 2, 0, 1, 0), (data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 0, 3, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, 65, 0, 3, 0, 0, 0), (data) => LoggingParseVarData_Standard(data, 2, typeof(ushort))),

                    }
                });
            }

            // Checked independently of the pulsing feature. When both features are present,
            // Statistics is added after Pulsing; when only this one is present, it follows the
            // base list directly.
            if (Features.Statistics)
            {
                // Every statistic comes from the "248-60" reply with argument 0, read as 4-byte
                // fields grouped as min, max, average and standard deviation. State 1 occupies
                // offsets 0–63 and State 0 the same layout at 64–127. Powers are decoded with the
                // power-statistics parser and frequencies as uint. Pulsing frequency then sits at
                // 128–143 and pulsing duty cycle at 144–159, so the highest field read ends at
                // byte 160. New fields must keep this four-per-group spacing.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 60, typeof(uint))),

                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (data) => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 124, typeof(uint))),

                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 140, typeof(uint))),

                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () =>  LoggingGetVarData_CmdStandard(248, 60, 0), (byte[] data) => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                    }
                });
            }
        }

        #endregion



    }
}
