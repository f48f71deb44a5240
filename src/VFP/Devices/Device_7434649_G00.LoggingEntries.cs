/*
 * Builds LoggingEntries, the list of named values this generator exposes for logging. Each
 * LoggingVariable bundles a display name, a command label string, a getter delegate that fetches
 * raw bytes, and a parser delegate that turns a byte[] into one value, usually by reading a
 * fixed-width field at a fixed offset. SetupLoggingEntries overrides the base hook and replaces
 * the whole list. AppStatus.VFP_MODE picks one of two lists, and in AE mode only,
 * Features.TwoInverters adds second-inverter thermistor entries. Both flags are read only while
 * the method runs, so a later change to either needs another call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms.Main; using VFP.Forms.Main.Input; using VFP.Forms.Main.Readout; using VFP.Forms.Main.Info;
using VFP.Forms.Configuration; using VFP.Forms.Configuration.Frequency; using VFP.Forms.Configuration.Pulsing; using VFP.Forms.Configuration.Limits; using VFP.Forms.Configuration.SetpointRamping; using VFP.Forms.Configuration.ArcManagement; using VFP.Forms.Configuration.Network; using VFP.Forms.Configuration.Recipe; using VFP.Forms.Configuration.Watchdog; using VFP.Forms.Configuration.PIN; using VFP.Forms.Configuration.CEX; using VFP.Forms.Configuration.SerialPort; using VFP.Forms.Configuration.RTC; using VFP.Forms.Configuration.IMD;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical; using VFP.Forms.Technical.PIN; using VFP.Forms.Technical.PerformanceMonitor; using VFP.Forms.Technical.LEDPanel; using VFP.Forms.Technical.CEX; using VFP.Forms.Technical.SPIBusADCData; using VFP.Forms.Technical.Measurement; using VFP.Forms.Technical.DMA; using VFP.Forms.Technical.Fan; using VFP.Forms.Technical.Thermistor; using VFP.Forms.Technical.UserCard; using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;

namespace VFP.Devices
{
	internal partial class Device_7434649_G00 : AEDevice,
		IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
		IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
		IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
		IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
		IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime,
		IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IIMDControl, IRecipe, IEditRecipe, IWatchdog,
		IPINReadOnly, ICexControl,
		IAutoRun,
		IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		ILoopOperation, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC,
		IMeasurementData, IMeasurementCorrectionFactors,
		IRegisterEditor, IFanSpeed,
		IThermistorDCRFColdplateHeatedAmbient, IThermistorResistanceCorrection,
		IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM,
		ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
	{
		/// <summary>
		/// Yields 66 entries in AE mode, 70 when Features.TwoInverters is also set, and 16
		/// otherwise. After the 52 snapshot entries, the AE list holds groups that call
		/// LoggingGetVarData_CmdStandard. Command 182 takes argument {2} and is decoded as four
		/// ints at offsets 0, 4, 8 and 12, which is 16 bytes. Command 207 takes the four-byte
		/// argument {0x09, 0, 0, 0} and is decoded as three UInt16 values at 0, 2 and 4. Command
		/// 223 takes 0x02 for Warnings and 0x01 for Faults, and both go straight to
		/// LoggingParseVarData_CodeList.
		/// </summary>
		protected override void SetupLoggingEntries()
		{
			// Empties the list object held on entry, before either branch runs. Both branches then
			// assign a newly built List instead of filling this one. After the method returns,
			// LoggingEntries refers to a different object and the old one is left with zero
			// entries. Any code still holding the old reference therefore sees an empty list
			// rather than stale entries. The inverter 2 Add calls run after the assignment, so
			// they extend the new AE list, not the cleared one.
			LoggingEntries.Clear();

			// Only an exact match with VFPMode.AE takes the long list; every other VFPMode value
			// falls through to the else branch. Both lists call LoggingGetVarData_Snapshot with no
			// arguments. Within this method, only the label string ("222" or "219") and the
			// offsets passed to the parsers tie a list to its snapshot layout. In the AE list the
			// furthest read is the int at offset 120, which spans bytes 120 to 123, so the last
			// snapshot entry needs a reply of at least 124 bytes. The other list reads no further
			// than byte 25.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				// Every "222" entry calls the snapshot fetch and parses a fixed offset, so the
				// offsets encode the layout of the ALTEVEL-mode snapshot. Worked layout: powers
				// are 2-byte fields at 0/2/4/6, impedance R and X sit at 8 and 12, frequency is a
				// uint at 16, and process status bytes are 20..23. Control loop status is a ushort
				// at 26, regulation mode is at byte 28 and control mode at byte 29. Regulation and
				// control mode sit at different offsets from the basic snapshot (24/25), so the
				// offsets cannot be shared between the two lists. The byte runs 78..79, 86..87 and
				// 96..103 are skipped by every entry. Changing a width or offset here changes
				// which bytes are read for every later entry that overlaps.
				LoggingEntries = new List<LoggingEntry>()
				{
					new LoggingVariable("Forward Power", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
					new LoggingVariable("Reflected Power", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
					new LoggingVariable("Delivered Power", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
					new LoggingVariable("Setpoint", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
					new LoggingVariable("Real Impedance (R)", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
					new LoggingVariable("Reactive Impedance (X)", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
					new LoggingVariable("Actual Frequency (KHz)", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),
					new LoggingVariable("Regulation Mode", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 28, typeof(byte)); }),
					new LoggingVariable("Process Status 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),
					new LoggingVariable("Process Status 2", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 21, typeof(byte)); }),
					new LoggingVariable("Process Status 3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 22, typeof(byte)); }),
					new LoggingVariable("Process Status 4", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 23, typeof(byte)); }),
					new LoggingVariable("Control Loop Status", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 26, typeof(ushort)); }),
					new LoggingVariable("Control Mode", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 29, typeof(byte)); }),
					new LoggingVariable("User Card Input Latch", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 30, typeof(byte)); }),
					new LoggingVariable("User Card Output Latch", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 31, typeof(byte)); }),
					new LoggingVariable("User Card DAC 1 State: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 32, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 34, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 2", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 36, typeof(ushort)); }),
					new LoggingVariable("User Card DAC 1 State: CH 3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 38, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 40, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 42, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 44, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 46, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 48, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 50, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 52, typeof(ushort)); }),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 54, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 56, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 58, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 2", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 60, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 62, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 4", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 64, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 5", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 66, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 6", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 68, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC2: CH 7", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 70, typeof(ushort)); }),
					new LoggingVariable("DC Rail DAC Counts", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 72, typeof(ushort)); }),
					new LoggingVariable("RF Bias Primary DAC Counts", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 74, typeof(ushort)); }),
					new LoggingVariable("RF Bias Secondary DAC Counts", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 76, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 80, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 82, typeof(ushort)); }),
					new LoggingVariable("User Card ADC: CH 2/3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 84, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 88, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 90, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 2", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 92, typeof(ushort)); }),
					new LoggingVariable("DC Section ADC1: CH 3", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 94, typeof(ushort)); }),
					new LoggingVariable("RFC ADC: CH 0", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 104, typeof(ushort)); }),
					new LoggingVariable("RFC ADC: CH 1", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 106, typeof(ushort)); }),
					new LoggingVariable("Corrected Voltage - Reflected Q", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 108, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Reflected I", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 112, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Forward Q", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 116, typeof(int)); }),
					new LoggingVariable("Corrected Voltage - Forward I", "222", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 120, typeof(int)); }),

					new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(int)); }),
					new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 4, typeof(int)); }),
					new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 8, typeof(int)); }),
					new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 12, typeof(int)); }),

					new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 0x09, 0, 0, 0 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 0, typeof(UInt16)); }),
					new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 0x09, 0, 0, 0 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 2, typeof(UInt16)); }),
					new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 0x09, 0, 0, 0 }), (byte[] data) => { return LoggingParseVarData_Standard(data, 4, typeof(UInt16)); }),

					new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 0x02 }), LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 0x01 }), LoggingParseVarData_CodeList),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x00 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),

					new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x01 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
					new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x02 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
					new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x03 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }),
					new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x04 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); })
				};

				// This check sits only inside the AE branch and runs after the list literal is
				// assigned. The four Add calls below therefore append to the new list, and their
				// entries land at indices 66 to 69, after every inverter 1 entry. List order
				// always follows the order written, not the offset read, so Regulation Mode
				// (offset 28) already comes before Process Status 1 (offset 20). Inserting an
				// entry anywhere above shifts these indices as well. When the flag is clear, the
				// AE list stays at 66 entries and no inverter 2 label appears.
				if (Features.TwoInverters)
				{
					// Inverter 2 selectors are the inverter 1 selectors plus 0x10. DC Coldplate
					// uses 0x01 for inverter 1 and 0x11 here, and the pattern runs up to Heated,
					// which uses 0x04 and 0x14. The label suffix is that selector written in
					// decimal, so 0x11 gives "228-17". A label that no longer matches its byte
					// would name a different request from the one sent. The plain coldplate entry
					// uses selector 0x00 with label "228-0".
					LoggingEntries.Add(new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x11 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }));
					// RF Coldplate for inverter 2 follows the same rule: selector 0x12 is 0x02
					// plus 0x10, and its label suffix 18 is 0x12 in decimal. Every 228 entry in
					// this method passes offset 0 to LoggingParseVarData_Temperatures, so the
					// parser gets nothing that tells the sensors apart. Only the selector byte in
					// the getter decides which temperature is read. Swapping two selectors would
					// swap two readings while the names stay the same.
					LoggingEntries.Add(new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x12 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }));
					// Ambient for inverter 2 uses selector 0x13, which is the inverter 1 Ambient
					// selector 0x03 plus 0x10, with label suffix 19. Each inverter 2 entry builds
					// a new argument array inside its own lambda each time its getter runs. The
					// four entries therefore never share or alter one another's argument bytes,
					// and the inverter 1 Ambient entry keeps sending 0x03.
					LoggingEntries.Add(new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x13 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }));
					// Heated is the last entry of the AE list when the flag is set, at index 69 of
					// 70. Its selector 0x14 pairs with the inverter 1 Heated selector 0x04, and
					// its label suffix 20 is 0x14 in decimal. The Add calls run in the order
					// written, so the inverter 2 entries keep the same order as the inverter 1
					// group: DC Coldplate, RF Coldplate, Ambient, Heated.
					LoggingEntries.Add(new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x14 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); }));
				}
			}
			else
			{
				// Non-ALTEVEL mode uses the "219" snapshot, which only covers powers, impedance,
				// frequency, status and modes. Regulation mode is at byte 24 and control mode at
				// byte 25 here, unlike the 28/29 used in the ALTEVEL list. Faults, warnings and
				// coldplate temperature use the same commands as in ALTEVEL mode. No
				// second-inverter entries are ever added in this branch, whatever
				// Features.TwoInverters says.
				LoggingEntries = new List<LoggingEntry>()
				{
					new LoggingVariable("Forward Power", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 0); }),
					new LoggingVariable("Reflected Power", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 2); }),
					new LoggingVariable("Delivered Power", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 4); }),
					new LoggingVariable("Setpoint", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_PowerSnapshot(data, 6); }),
					new LoggingVariable("Real Impedance (R)", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 8); }),
					new LoggingVariable("Reactive Impedance (X)", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_ImpedanceSnapshot(data, 12); }),
					new LoggingVariable("Actual Frequency (KHz)", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 16, typeof(uint)); }),
					new LoggingVariable("Regulation Mode", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 24, typeof(byte)); }),
					new LoggingVariable("Process Status 1", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 20, typeof(byte)); }),
					new LoggingVariable("Process Status 2", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 21, typeof(byte)); }),
					new LoggingVariable("Process Status 3", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 22, typeof(byte)); }),
					new LoggingVariable("Process Status 4", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 23, typeof(byte)); }),
					new LoggingVariable("Control Mode", "219", () => LoggingGetVarData_Snapshot(), (byte[] data) => { return LoggingParseVarData_Standard(data, 25, typeof(byte)); }),

					new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 0x02 }), LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 0x01 }), LoggingParseVarData_CodeList),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0x00 }), (byte[] data) => { return LoggingParseVarData_Temperatures(data, 0); })
				};
			}
		}
	}
}
