/*
 * Builds the device's table of loggable values. Each LoggingVariable pairs a display name and a
 * request key with two functions: one fetches a reply from the device, and the other pulls one
 * value out of that reply at a fixed byte offset with a given parser. SetupLoggingEntries picks
 * one of three lists based on the application mode and the dual-pulsing feature flag. When the
 * statistics feature is enabled, it then appends a nested "Statistics" category. Many entries
 * share the same fetch and key and differ only in the offset they read. Within the lists, every
 * entry with a given key sends identical command and argument bytes.
 */
using System.Collections.Generic;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434738_A00
    {
        /// <summary>
        /// Rebuilds LoggingEntries from the current AppStatus.VFP_MODE and Features flags, so it
        /// must run again after either changes for the list to follow them. When it returns,
        /// LoggingEntries holds one of the three flat lists of LoggingVariable entries. If
        /// Features.Statistics is set, that list is followed by one LoggingCategory holding the
        /// statistics entries. Entry order here is independent of byte offsets within a reply. For
        /// example, "Output Voltage" at offset 120 comes before "Output Phase" at 22, and "Buck
        /// ADC: CH 3" at 88 comes after "CH 6" at 87.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Every branch below assigns a brand-new list to LoggingEntries. This Clear therefore
            // empties the list object that was there before the call, not the one that ends up in
            // use. Anything still holding a reference to the old list sees it become empty.
            LoggingEntries.Clear();

            // The branches are checked in order, so ALTEVEL mode takes precedence. In ALTEVEL
            // mode, the "222" layout is used whether or not dual pulsing is enabled. Only outside
            // ALTEVEL mode does Features.DualPulsing choose between the two "219" layouts.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The VFP_MODE.AE list reads most values from the "222" snapshot reply. Power
                // fields sit two bytes apart at 0 to 6, and impedance fields four bytes apart at 8
                // and 12. After them come a uint frequency at 16, a byte mode at 20 and phase at
                // 22. The State 0 copies of power, impedance, frequency and mode sit exactly 24
                // bytes later. For example, reactive impedance moves from 12 to 36 and frequency
                // from 16 to 40. Voltage and current floats are at 120/124 and 128/132, and phase
                // is at 22 and 50. The remaining entries send commands 182, 207, 174, 223 and 228
                // with their own argument bytes.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),
                    new LoggingVariable("Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 120, typeof(float)); }),
                    new LoggingVariable("Output Current", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 124, typeof(float)); }),
                    new LoggingVariable("Output Phase", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PhaseSnapshot(data, 22); }),
                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 24); }),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 32); }),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 36); }),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 40, typeof(uint)); }),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(byte)); }),
                    new LoggingVariable("State 0 Output Voltage", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 128, typeof(float)); }),
                    new LoggingVariable("State 0 Output Current", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 132, typeof(float)); }),
                    new LoggingVariable("State 0 Output Phase", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PhaseSnapshot(data, 50); }),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 46, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 47, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 49, typeof(byte)); }),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(ushort)); }),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 55, typeof(byte)); }),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(byte)); }),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 57, typeof(byte)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 58, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 62, typeof(ushort)); }),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 66, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 70, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 74, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 78, typeof(ushort)); }),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 80, typeof(ushort)); }),
                    new LoggingVariable("Buck ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 82, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 83, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 84, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 85, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 86, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 87, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 88, typeof(byte)); }),
                    new LoggingVariable("Buck ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 89, typeof(byte)); }),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 104, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 108, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 112, typeof(int)); }),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 116, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_Standard(data, 8, typeof(int)); }),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => { return LoggingGetVarData_CmdStandard(182, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_Standard(data, 12, typeof(int)); }),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 2, typeof(ushort)); }),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 4, typeof(ushort)); }),
                    new LoggingVariable("DC Voltage", "207-66", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 66, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("DC Current", "207-67", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 67, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("DC Voltage", "207-68", () => { return LoggingGetVarData_CmdStandard(207, new byte[] { 68, 0x00, 0x00, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Drive DAC", "174-3", () => { return LoggingGetVarData_CmdStandard(174, new byte[] { 3, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("DC Rail DAC", "174-4", () => { return LoggingGetVarData_CmdStandard(174, new byte[] { 4, 0 }); }, (data) => { return LoggingParseVarData_Standard(data, 0, typeof(ushort)); }),
                    new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-3", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 1 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); }),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-4", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
                };
            } 
            else if (Features.DualPulsing)
            {
                // The dual-pulsing list reads the "219" snapshot, whose State 1 block starts at
                // offset 2 (power at 2, 4, 6 and 8, frequency uint at 20, mode byte at 24). The
                // State 0 block is the same shape 24 bytes later, so delivered power moves from 6
                // to 30 and frequency from 20 to 44. Voltage and current floats are 8 bytes apart
                // between states (64/68 versus 72/76), and phase is at 80 versus 82. Impedance is
                // not read from the snapshot. Instead, command 225 is sent with argument 1 for
                // State 1 and 2 for State 0, and both replies are parsed at 0 and 4.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
                    new LoggingVariable("State 1 Real Impedance (R)", "225-1", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { 1 }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 0); }),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "225-1", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { 1 }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 4); }),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
                    new LoggingVariable("State 1 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(float)); }),
                    new LoggingVariable("State 1 Output Current", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(float)); }),
                    new LoggingVariable("State 1 Output Phase", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PhaseSnapshot(data, 80); }),
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 26); }),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 28); }),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 30); }),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 32); }),
                    new LoggingVariable("State 0 Real Impedance (R)", "225-2", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 0); }),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "225-2", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { 2 }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 4); }),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 44, typeof(uint)); }),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(byte)); }),
                    new LoggingVariable("State 0 Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(float)); }),
                    new LoggingVariable("State 0 Output Current", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(float)); }),
                    new LoggingVariable("State 0 Output Phase", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PhaseSnapshot(data, 82); }),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),
                    new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
                };
            }
            else
            {
                // The single-state list uses the same LoggingGetVarData_Snapshot reply and the
                // same offsets that the dual-pulsing list labels "State 1", without a state
                // prefix. For example, delivered power is at 6, frequency at 20 and phase at 80. A
                // change to a shared "219" offset therefore normally belongs in both lists.
                // Impedance comes from command 225 with an empty argument array, under its own key
                // "225", which keeps it apart from the per-state "225-1" and "225-2" requests.
                LoggingEntries = new List<LoggingEntry>() {
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PowerSnapshot(data, 8); }),
                    new LoggingVariable("Real Impedance (R)", "225", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 0); }),
                    new LoggingVariable("Reactive Impedance (X)", "225", () => { return LoggingGetVarData_CmdStandard(225, new byte[] { }); }, (data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 4); }),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 20, typeof(uint)); }),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
                    new LoggingVariable("Output Voltage", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(float)); }),
                    new LoggingVariable("Output Current", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(float)); }),
                    new LoggingVariable("Output Phase", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_PhaseSnapshot(data, 80); }),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 50, typeof(byte)); }),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 51, typeof(byte)); }),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(byte)); }),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 53, typeof(byte)); }),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => { return LoggingParseVarData_Standard(data, 54, typeof(byte)); }),
                    new LoggingVariable("Warnings", "223-2", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 2 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => { return LoggingGetVarData_CmdStandard(223, new byte[] { 1 }); }, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => { return LoggingGetVarData_CmdStandard(228, new byte[] { 0 }); }, (data) => { return LoggingParseVarData_Temperatures(data, 0); })
                };
            }
            // This check is independent of the mode branches above. The statistics category is
            // added to whichever list was chosen, including the VFP_MODE.AE list whose snapshot
            // layout differs from "219".
            if (Features.Statistics)
            {
                // Every statistics entry sends command 248 with the same four argument bytes. The
                // first byte is 0x3c, which is 60 and matches the "-60" in the key. The reply
                // holds two 80-byte state blocks, State 1 at 0 and State 0 at 80. Each block has
                // five 16-byte groups (forward, reflected and delivered power, frequency, gamma
                // squared) laid out as min, max, avg and std dev at +0, +4, +8 and +12. For
                // example, State 0 Std Dev Reflected Power is at 80 + 16 + 12 = 108. Pulsing
                // frequency follows at 160 and duty cycle at 176, so the last uint read ends at
                // byte 191.
                var StatsLogEntries = new List<LoggingEntry>() {
                    new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 0); }),
                    new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 4); }),
                    new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 8); }),
                    new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 12); }),
                    new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 16); }),
                    new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 20); }),
                    new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 24); }),
                    new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 28); }),
                    new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 32); }),
                    new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 36); }),
                    new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 40); }),
                    new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 44); }),
                    new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 48, typeof(uint)); }),
                    new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 52, typeof(uint)); }),
                    new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 56, typeof(uint)); }),
                    new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 60, typeof(uint)); }),
                    new LoggingVariable("State 1 Min Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 64, typeof(float)); }),
                    new LoggingVariable("State 1 Max Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 68, typeof(float)); }),
                    new LoggingVariable("State 1 Avg Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 72, typeof(float)); }),
                    new LoggingVariable("State 1 Std Dev Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 76, typeof(float)); }),
                    new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 80); }),
                    new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 84); }),
                    new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 88); }),
                    new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 92); }),
                    new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 96); }),
                    new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 100); }),
                    new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 104); }),
                    new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 108); }),
                    new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 112); }),
                    new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 116); }),
                    new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 120); }),
                    new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_PowerStatistics(data, 124); }),
                    new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 128, typeof(uint)); }),
                    new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 132, typeof(uint)); }),
                    new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 136, typeof(uint)); }),
                    new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 140, typeof(uint)); }),
                    new LoggingVariable("State 0 Min Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 144, typeof(float)); }),
                    new LoggingVariable("State 0 Max Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 148, typeof(float)); }),
                    new LoggingVariable("State 0 Avg Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 152, typeof(float)); }),
                    new LoggingVariable("State 0 Std Dev Sample Gamma Squared", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 156, typeof(float)); }),
                    new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 160, typeof(uint)); }),
                    new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 164, typeof(uint)); }),
                    new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 168, typeof(uint)); }),
                    new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 172, typeof(uint)); }),
                    new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 176, typeof(uint)); }),
                    new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 180, typeof(uint)); }),
                    new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 184, typeof(uint)); }),
                    new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => { return LoggingGetVarData_CmdStandard(248, new byte[] { 0x3c, 0x00, 0x02, 0x00 }); }, (data) => { return LoggingParseVarData_Standard(data, 188, typeof(uint)); })
                };
                // The statistics entries are wrapped in one LoggingCategory and appended after
                // whichever branch list was chosen. They therefore always come last, as a single
                // nested group, and they are added in ALTEVEL mode as well. This Add must stay
                // after the branch assignment, because each branch replaces LoggingEntries and
                // would drop a category added earlier.
                LoggingEntries.Add(new LoggingCategory("Statistics") { LoggingEntries = StatsLogEntries });
            }
        }
    }
}
