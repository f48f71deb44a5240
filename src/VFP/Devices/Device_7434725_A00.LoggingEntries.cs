/*
 * Builds the device's table of loggable values, which the logging code can read and decode. One of
 * three base lists is chosen: AE mode, dual pulsing, or the standard set. Pulsing and Statistics
 * sub-categories are then appended when those features are present. Each LoggingVariable pairs a
 * display name, a key string, a getter delegate that fetches raw bytes and a parser lambda. The
 * parser reads one typed field at a byte offset from those bytes. Many entries share one getter
 * and key and differ only in their offset, so a single reply feeds several columns.
 */
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Lib;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace VFP.Devices
{
    /// <summary>
    /// Device interface for:<br/>
    /// PN 7434725 REV A<br/>
    /// MAIN CONTROLLER VFP
    /// </summary>
    partial class Device_7434725_A00
    {
        /// <summary>
        /// Rebuilds LoggingEntries from scratch on every call. The result reflects
        /// AppStatus.VFP_MODE, Features.DualPulsing, Features.Pulsing and Features.Statistics as
        /// they read at the moment it runs. Top-level order is always the chosen base list first,
        /// then the Pulsing category, then the Statistics category. Anything that changes those
        /// flags afterwards needs this method run again for the entries to match.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Clear empties the list instance currently held, so any other holder of that instance
            // sees it empty. Every branch below then assigns a brand-new list, so the later Add
            // calls extend the new list, not the cleared one.
            LoggingEntries.Clear();

            #region Logging Entries

            // AE mode is tested before Features.DualPulsing, so AE mode takes precedence: a device
            // in AE mode gets the AE list even when dual pulsing is also enabled. The DP list is
            // used only when AE mode is off.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                #region AE - Var
                // AE list. Its snapshot entries use key "222", and each parser reads a fixed
                // offset in the snapshot bytes. Power fields are 2 bytes apart (0, 2, 4, 6),
                // impedances are 4 apart (8, 12), frequency is a uint at 16 and regulation mode a
                // byte at 20. The State 0 block repeats that layout 24 bytes later (24 through
                // 44). Buck ADC labels are tied to their offsets rather than to channel order: CH
                // 3 sits at 88 after CH 6 at 87, so keep a label with its offset when editing. The
                // command entries after the snapshot encode the command number and first argument
                // byte in the key. For example, 228 with new byte[1] sends a single zero byte,
                // matching "228-0".
                LoggingEntries = new List<LoggingEntry>
			    {
				    new LoggingVariable("State 1 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
				    new LoggingVariable("State 1 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
				    new LoggingVariable("State 1 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
				    new LoggingVariable("State 1 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
				    new LoggingVariable("State 1 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
				    new LoggingVariable("State 1 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
				    new LoggingVariable("State 1 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
				    new LoggingVariable("State 1 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),
				    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
				    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
				    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
				    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
				    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
				    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
				    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(uint))),
				    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(byte))),
				    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
				    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
				    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
				    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(byte))),
				    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
				    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
				    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
				    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),
				    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
				    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
				    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
				    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
				    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),
				    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 83, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 85, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 87, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(byte))),
				    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 89, typeof(byte))),
				    new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
				    new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
				    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(int))),
				    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(int))),
				    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 112, typeof(int))),
				    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(int))),
				    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
				    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
				    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
				    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), data => LoggingParseVarData_Standard(data, 12, typeof(int))),
				    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 2, typeof(ushort))),
				    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 4, typeof(ushort))),
				    new LoggingVariable("DC Voltage", "207-66", () => LoggingGetVarData_CmdStandard(207, new byte[] { 66, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("DC Current", "207-67", () => LoggingGetVarData_CmdStandard(207, new byte[] { 67, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("DC Voltage", "207-68", () => LoggingGetVarData_CmdStandard(207, new byte[] { 68, 0, 0, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("Drive DAC", "174-3", () => LoggingGetVarData_CmdStandard(174, new byte[] { 3, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("DC Rail DAC", "174-4", () => LoggingGetVarData_CmdStandard(174, new byte[] { 4, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
				    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0)),
				    new LoggingVariable("DC Coldplate Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 }), data => LoggingParseVarData_Temperatures(data, 0)),
				    new LoggingVariable("RF Coldplate Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 }), data => LoggingParseVarData_Temperatures(data, 0)),
				    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 }), data => LoggingParseVarData_Temperatures(data, 0)),
				    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 }), data => LoggingParseVarData_Temperatures(data, 0))
			    };
                #endregion
            }
            else if (Features.DualPulsing)
            {
                #region DP
                // Dual-pulsing list, keyed "219". Here State 1 starts at offset 2, with powers at
                // 2 through 8, impedances at 12 and 16, frequency at 20 and regulation mode at 24.
                // State 0 follows 24 bytes later (26 through 48), then Process Status 1 through 4
                // at 50 through 53 and Control Mode at 54. It uses the same snapshot getter as the
                // AE list but a different key and different offsets, so the byte layout depends on
                // which branch runs. It carries only the warning, fault and coldplate command
                // entries, not the AE-only ADC, DAC and line-voltage reads.
                LoggingEntries = new List<LoggingEntry>
			    {
				    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
				    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
				    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
				    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
				    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
				    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
				    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
				    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
				    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
				    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
				    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
				    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
				    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
				    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
				    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
				    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
				    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
				    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
				    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
				    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
				    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
				    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0))
			    };
                #endregion
            }
            else
            {
                #region Standard
                // Standard list. It reads the same "219" snapshot as the DP list at the DP State 1
                // offsets (2 through 24), under names without a state prefix. It skips the State 0
                // block at 26 through 48 and reads the same Process Status and Control Mode bytes
                // at 50 through 54. An offset change in the DP layout therefore needs the matching
                // change here.
                LoggingEntries = new List<LoggingEntry>
			    {
				    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
				    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
				    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
				    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
				    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
				    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
				    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
				    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
				    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
				    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
				    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
				    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
				    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
				    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 }), data => LoggingParseVarData_CodeList(data)),
				    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[1]), data => LoggingParseVarData_Temperatures(data, 0))
			    };
                #endregion
            }

		    // Added after whichever base list was chosen, so in AE mode these entries follow the
		    // AE entries. The LoggingCategory carries its own nested list and counts as one entry
		    // at the top level. Command 172 entries send {sub, 0}, and the key suffix is that sub
		    // value. The 248 entries send six bytes where the third byte (0 to 3) is the key
		    // suffix and the fifth is 2 or 1. Each 248 pair shares identical arguments. The first
		    // three pairs read a uint at 0 and a ushort at 4, each scaled by 0.1 through
		    // LoggingParseVarData_StandardMultiplier. The measured-delay pair reads two floats at
		    // 0 and 4.
		    if (Features.Pulsing)
			    LoggingEntries.Add(new LoggingCategory("Pulsing")
			    {
				    LoggingEntries = new List<LoggingEntry>
				    {
					    new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(172, new byte[] { 1, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(172, new byte[] { 2, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(172, new byte[] { 3, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(172, new byte[] { 4, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(172, new byte[] { 6, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(172, new byte[] { 7, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(172, new byte[] { 8, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(172, new byte[] { 9, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(172, new byte[] { 10, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
					    new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(172, new byte[] { 11, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), new decimal(0.1))),
					    new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(172, new byte[] { 12, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(172, new byte[] { 13, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(172, new byte[] { 18, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(172, new byte[] { 19, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
					    new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), new decimal(0.1))),
					    new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 0, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), new decimal(0.1))),
					    new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), new decimal(0.1))),
					    new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 1, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), new decimal(0.1))),
					    new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), new decimal(0.1))),
					    new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 2, 0, 2, 0 }), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), new decimal(0.1))),
					    new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 1, 0 }), data => LoggingParseVarData_Standard(data, 0, typeof(float))),
					    new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0, 3, 0, 1, 0 }), data => LoggingParseVarData_Standard(data, 4, typeof(float))),
				    }
			    });

            // Every statistics entry shares command 248 with arguments {60, 0}, so one reply holds
            // all 40 values as consecutive 4-byte fields ending at offset 159. Offsets 0 through
            // 60 form the State 1 block. Min, max, average and standard deviation for forward,
            // reflected and delivered power occupy 0 through 44 via
            // LoggingParseVarData_PowerStatistics. Frequency occupies 48 through 60 as uint. The
            // State 0 block repeats that pattern 64 bytes later; for example, State 0 Avg
            // Delivered Power is at 64 + 40 = 104. Pulsing frequency follows at 128 through 140
            // and duty cycle at 144 through 156.
            if (Features.Statistics)
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>()
                    {
					    new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 0)),
					    new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 4)),
					    new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 8)),
					    new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 12)),
					    new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 16)),
					    new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 20)),
					    new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 24)),
					    new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 28)),
					    new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 32)),
					    new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 36)),
					    new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 40)),
					    new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 44)),
					    new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
					    new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
					    new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
					    new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 60, typeof(uint))),
					    new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 64)),
					    new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 68)),
					    new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 72)),
					    new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 76)),
					    new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 80)),
					    new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 84)),
					    new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 88)),
					    new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 92)),
					    new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 96)),
					    new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 100)),
					    new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 104)),
					    new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_PowerStatistics(data, 108)),
					    new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 112, typeof(uint))),
					    new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 116, typeof(uint))),
					    new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 120, typeof(uint))),
					    new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 124, typeof(uint))),
					    new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
					    new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
					    new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
					    new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 140, typeof(uint))),
					    new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 144, typeof(uint))),
					    new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 148, typeof(uint))),
					    new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 152, typeof(uint))),
					    new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0 }), data => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                    }
                });

		    #endregion
	    }
    }
}
