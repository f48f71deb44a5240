/*
 * Builds the list of values this device can log, choosing between two fixed layouts by the
 * application's current mode. Each entry pairs a display name and a command key with two
 * delegates. The first fetches raw reply bytes from the device. The second reads one field from
 * those bytes at a fixed byte offset. Many entries share one fetch delegate and key and differ
 * only in the offset they parse. So the offsets in each list must match the byte layout of the
 * reply that the command returns.
 */
using System.Collections.Generic;
using VFP.Forms.Logging;
using VFP.Lib;

namespace VFP.Devices {
  /// <summary>
  /// Device 7432011 B00
  /// </summary>
  partial class Device_7432011_B00 {

    /// <summary>
    /// Replaces whatever entries were set up before with a new list: 74 entries in AE mode and 16
    /// otherwise. Both lists start with readings parsed from the snapshot reply (key "222" in AE
    /// mode, "219" otherwise). In AE mode the snapshot reply must be at least 128 bytes long for
    /// its last field, the int at 124..127. The other mode reads snapshot bytes only up to offset
    /// 25. Both lists add warnings, faults and the coldplate temperature from commands 223 and 228.
    /// Only the AE list adds corrected power (182), line voltages (207) and four more thermistors.
    /// </summary>
    protected override void SetupLoggingEntries() {
      // Empties the current list object in place before the field is pointed at a brand-new list
      // below. Any other code still holding a reference to the old list therefore sees it empty
      // rather than keeping stale entries. Both branches assign a new list, so the field itself
      // never keeps the cleared instance.
      this.LoggingEntries.Clear();
      // The mode is read each time this runs, so running it again after the mode changes rebuilds
      // the entries for the new layout. Offsets that share a name differ between branches. For
      // example, "Regulation Mode" is at byte 28 here but at 24 in the other branch. Move an entry
      // between branches only together with its offset.
      if (AppStatus.VFP_MODE == VFPMode.AE) {
        this.LoggingEntries =
          new List<LoggingEntry>
          {
            new LoggingVariable("Forward Power", "222",
              LoggingGetVarData_Snapshot,
              data =>LoggingParseVarData_PowerSnapshot(data, 0)
            ),
            new LoggingVariable("Reflected Power", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 2)
            ),
            new LoggingVariable("Delivered Power", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 4)
            ),
            new LoggingVariable("Setpoint", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 6)
            ),
            new LoggingVariable("Real Impedance (R)", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_ImpedanceSnapshot(data, 8)
            ),
            new LoggingVariable("Reactive Impedance (X)", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_ImpedanceSnapshot(data, 12)
            ),
            new LoggingVariable("Actual Frequency (KHz)", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 16, typeof(uint))
            ),
            new LoggingVariable("Regulation Mode", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 28, typeof(byte))
            ),
            new LoggingVariable("Process Status 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 20, typeof(byte))
            ),
            new LoggingVariable("Process Status 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 21, typeof(byte))
            ),
            new LoggingVariable("Process Status 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 22, typeof(byte))
            ),
            new LoggingVariable("Process Status 4", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 23, typeof(byte))
            ),
            new LoggingVariable("Control Loop Status", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 26, typeof(ushort))
            ),
            new LoggingVariable("Control Mode", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 29, typeof(byte))
            ),

            new LoggingVariable("User Card Input Latch", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 30, typeof(byte))
            ),
            new LoggingVariable("User Card Output Latch", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 31, typeof(byte))
            ),
            new LoggingVariable("User Card DAC 1 State: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 32, typeof(ushort))
            ),
            new LoggingVariable("User Card DAC 1 State: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 34, typeof(ushort))
            ),
            new LoggingVariable("User Card DAC 1 State: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 36, typeof(ushort))
            ),
            new LoggingVariable("User Card DAC 1 State: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 38, typeof(ushort))
            ),

            new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 40, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 42, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 44, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 46, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 48, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 50, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 52, typeof(ushort))
            ),
            new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 54, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 56, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 58, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 60, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 62, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 4", "222",
            LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 64, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 5", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 66, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 6", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 68, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC2: CH 7", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 70, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 72, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 74, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 76, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 78, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 4", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 80, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 5", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 82, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 6", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 84, typeof(ushort))
            ),
            new LoggingVariable("User Card ADC: CH 7", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 86, typeof(ushort))
            ),
            new LoggingVariable("ERV Board ADC: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 88, typeof(ushort))
            ),
            new LoggingVariable("ERV Board ADC: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 90, typeof(ushort))
            ),
            new LoggingVariable("ERV Board ADC: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 92, typeof(ushort))
            ),
            new LoggingVariable("ERV Board ADC: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 94, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC1: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 96, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC1: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 98, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC1: CH 2", "222",
            LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 100, typeof(ushort))
            ),
            new LoggingVariable("DC Section ADC1: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 102, typeof(ushort))
            ),
            new LoggingVariable("Measurement ADC: CH 0", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 104, typeof(ushort))
            ),
            new LoggingVariable("Measurement ADC: CH 1", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 106, typeof(ushort))
            ),
            new LoggingVariable("Measurement ADC: CH 2", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 108, typeof(ushort))
            ),
            new LoggingVariable("Measurement ADC: CH 3", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 110, typeof(ushort))
            ),
            new LoggingVariable("Corrected Voltage - Reflected Q", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 112, typeof(int))
            ),
            new LoggingVariable("Corrected Voltage - Reflected I", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 116, typeof(int))
            ),
            new LoggingVariable("Corrected Voltage - Forward Q", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 120, typeof(int))
            ),
            new LoggingVariable("Corrected Voltage - Forward I", "222",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 124, typeof(int))
            ),
            new LoggingVariable("Corrected Power - Reflected Q", "182-2",
              ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
              data=>LoggingParseVarData_Standard(data, 0, typeof(int))
            ),
            new LoggingVariable("Corrected Power - Reflected I", "182-2",
              ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
              data=>LoggingParseVarData_Standard(data, 4, typeof(int))
            ),
            new LoggingVariable("Corrected Power - Forward Q", "182-2",
              ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
              data=>LoggingParseVarData_Standard(data, 8, typeof(int))
            ),
            new LoggingVariable("Corrected Power - Forward I", "182-2",
              ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
              data=>LoggingParseVarData_Standard(data, 12, typeof(int))
            ),

            new LoggingVariable("Phase 1 Line Voltage", "207-9",
              ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
              data=>LoggingParseVarData_Standard(data, 0, typeof(ushort))
            ),
            new LoggingVariable("Phase 2 Line Voltage", "207-9",
              ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
              data=>LoggingParseVarData_Standard(data, 2, typeof(ushort))
            ),
            new LoggingVariable("Phase 3 Line Voltage", "207-9",
              ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
              data=>LoggingParseVarData_Standard(data, 4, typeof(ushort))
            ),

            new LoggingVariable("Warnings", "223-2",
              ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
              LoggingParseVarData_CodeList
            ),
            new LoggingVariable("Faults", "223-1",
              ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
              LoggingParseVarData_CodeList
            ),
            new LoggingVariable("Coldplate Temperature(°C)", "228-0",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[1]),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
            new LoggingVariable("DC Coldplate Thermistor Temperature(°C)", "228-1",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 1 }),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
            new LoggingVariable("RF Coldplate Thermistor Temperature(°C)", "228-2",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 2 }),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
            new LoggingVariable("Ambient Thermistor Temperature(°C)", "228-3",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 3 }),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
            new LoggingVariable("Heated Thermistor Temperature(°C)", "228-4",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 4 }),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
          };
      }
      else {
        // Shorter layout for every mode other than AE, with the snapshot read under key "219".
        // Fields up to byte 23 match the AE snapshot offsets. Here "Regulation Mode" is at 24 and
        // "Control Mode" at 25, so the reply must be at least 26 bytes. This list has no control
        // loop status, latch, DAC, ADC or corrected-value entries. Warnings, faults and the
        // coldplate temperature use the same commands, arguments and parsers as in AE mode, so
        // those three readings keep the same meaning in both modes.
        this.LoggingEntries =
          new List<LoggingEntry>
          {
            new LoggingVariable("Forward Power", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 0)
            ),
            new LoggingVariable("Reflected Power", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 2)
            ),
            new LoggingVariable("Delivered Power", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 4)
            ),
            new LoggingVariable("Setpoint", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_PowerSnapshot(data, 6)
            ),
            new LoggingVariable("Real Impedance (R)", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_ImpedanceSnapshot(data, 8)
            ),
            new LoggingVariable("Reactive Impedance (X)", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_ImpedanceSnapshot(data, 12)
            ),
            new LoggingVariable("Actual Frequency (KHz)", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 16, typeof(uint))
            ),
            new LoggingVariable("Regulation Mode", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 24, typeof(byte))
            ),
            new LoggingVariable("Process Status 1", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 20, typeof(byte))
            ),
            new LoggingVariable("Process Status 2", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 21, typeof(byte))
            ),
            new LoggingVariable("Process Status 3", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 22, typeof(byte))
            ),
            new LoggingVariable("Process Status 4", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 23, typeof(byte))
            ),
            new LoggingVariable("Control Mode", "219",
              LoggingGetVarData_Snapshot,
              data=>LoggingParseVarData_Standard(data, 25, typeof(byte))
            ),
            new LoggingVariable("Warnings", "223-2",
              ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
              LoggingParseVarData_CodeList
            ),
            new LoggingVariable("Faults", "223-1",
              ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
              LoggingParseVarData_CodeList
            ),
            new LoggingVariable("Coldplate Temperature(°C)", "228-0",
              ()=>LoggingGetVarData_CmdStandard(228, new byte[1]),
              data=>LoggingParseVarData_Temperatures(data, 0)
            ),
          };
      }
    }
  }
}
