/*
 * Builds the device's table of loggable values. Each LoggingVariable pairs a display name and a
 * key string with a delegate that fetches raw reply bytes and a lambda that pulls one value out of
 * those bytes at a fixed offset and type. SetupLoggingEntries picks one of two entry sets by
 * application mode. In VFPMode.AE it uses a long list that reads the larger "222" snapshot plus
 * separate command replies; otherwise it uses a short list built on the "219" snapshot. Feature
 * flags then append second-inverter temperatures (AE mode only) and a nested Statistics category
 * (either mode), and the list is rebuilt from scratch on every call.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using VFP.Lib;
using VFP.Forms.Common;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	internal partial class Device_7434753_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IFastIgnitionTuning, IFastIgnition, IReflectedPowerTimer, IControlLoopGain, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor, IDCSectionFPGA, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IAutoStabilityExtended, IAutoStability, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams, ISweepLog, ITuningLog, IEasyButton
	{

		// Rebuilds LoggingEntries for the current mode and feature flags. Each LoggingVariable
		// gets a display name, a key string, a getter that returns raw reply bytes and a parser
		// that turns those bytes into one value. For command entries the key is the command
		// number, a dash and the first request byte, as in "228-3" for command 228 with {3}. Many
		// entries repeat the same getter and key and differ only in the parser's offset and type,
		// so several values come out of one reply layout.
		protected override void SetupLoggingEntries()
		{
			// Empties the list object held before this call. Both branches below then assign a
			// fresh list, so calling this method again never stacks a second copy of the entries
			// on top of the first.
			LoggingEntries.Clear();

			// The ALTEVEL branch reads snapshot "222" and the other branch reads "219". The two
			// layouts differ: Regulation Mode is at byte 28 in "222" but at 24 in "219", and
			// Control Mode is at 29 versus 25. Check offsets against the right layout when moving
			// an entry between branches.
			if ( AppStatus.VFP_MODE == VFPMode.AE )
			{

				// Every "222" entry passes the snapshot getter as a method group, while each
				// command entry builds its request bytes in a lambda. Snapshot offsets run from 0
				// up to the Int32 at 120, so the snapshot reply must hold at least 124 bytes; no
				// entry reads bytes 78-79, 86-87 or 96-103. The four Corrected Power entries share
				// request 182 {2} and read Int32 values at 0, 4, 8 and 12. The three line voltages
				// share 207 {9, 0, 0, 0} and read UInt16 values at 0, 2 and 4, so that reply needs
				// at least 6 bytes.
				LoggingEntries = new List<LoggingEntry>
				{

					new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
					new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
					new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
					new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

					new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
					new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

					new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),

					new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 28, typeof(byte))),

					new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
					new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),
					new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),
					new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),

					new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 26, typeof(UInt16))),

					new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 29, typeof(byte))),

					new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 30, typeof(byte))),
					new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 31, typeof(byte))),

					new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 32, typeof(UInt16))),
					new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 34, typeof(UInt16))),
					new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 36, typeof(UInt16))),
					new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 38, typeof(UInt16))),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 40, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 42, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 44, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 46, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 48, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 50, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))),
					new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 54, typeof(UInt16))),

					new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 56, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))),
					new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))),
					new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))),
					new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))),
					new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))),
					new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))),
					new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 82, typeof(UInt16))),
					new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 84, typeof(UInt16))),
					new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 88, typeof(UInt16))),
					new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 90, typeof(UInt16))),
					new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 92, typeof(UInt16))),
					new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 94, typeof(UInt16))),
					new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 104, typeof(UInt16))),
					new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 106, typeof(UInt16))),

					new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))),
					new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))),
					new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))),
					new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 120, typeof(Int32))),

					new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 } ), (data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))),
					new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 } ), (data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))),
					new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 } ), (data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))),
					new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, new byte[] { 2 } ), (data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))),

					new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))),
					new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))),
					new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0x00, 0x00, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))),

					new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 } ), LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 } ), LoggingParseVarData_CodeList),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 } ), (data) => LoggingParseVarData_Temperatures(data, 0)),
					new LoggingVariable("DC Coldplate Inv 1 Thermistor Temperature", "228-1", () => LoggingGetVarData_CmdStandard(228, new byte[] { 1 } ), (data) => LoggingParseVarData_Temperatures(data, 0)),
					new LoggingVariable("RF Coldplate Inv 1 Thermistor Temperature", "228-2", () => LoggingGetVarData_CmdStandard(228, new byte[] { 2 } ), (data) => LoggingParseVarData_Temperatures(data, 0)),
					new LoggingVariable("Ambient Inv 1 Thermistor Temperature", "228-3", () => LoggingGetVarData_CmdStandard(228, new byte[] { 3 } ), (data) => LoggingParseVarData_Temperatures(data, 0)),
					new LoggingVariable("Heated Inv 1 Thermistor Temperature", "228-4", () => LoggingGetVarData_CmdStandard(228, new byte[] { 4 } ), (data) => LoggingParseVarData_Temperatures(data, 0))

				};

				// Second-inverter temperatures exist only in this branch, and outside VFPMode.AE
				// the flag is never checked. They are appended after the fixed list, so they
				// follow the Heated Inv 1 entry. Each Inv 2 selector is its Inv 1 counterpart plus
				// 16: DC coldplate 1 becomes 17 and heated 4 becomes 20. Every reply is parsed at
				// offset 0, like the Inv 1 ones.
				if ( Features.TwoInverters )
				{

					// Unlike the shared-reply groups above, each temperature entry has its own
					// single-byte request to command 228 and reads only offset 0 of its reply.
					LoggingEntries.Add(new LoggingVariable("DC Coldplate Inv 2 Thermistor Temperature", "228-17", () => LoggingGetVarData_CmdStandard(228, new byte[] { 17 } ), (data) => LoggingParseVarData_Temperatures(data, 0)));
					// Selector 18 pairs with the RF Coldplate Inv 1 selector 2.
					LoggingEntries.Add(new LoggingVariable("RF Coldplate Inv 2 Thermistor Temperature", "228-18", () => LoggingGetVarData_CmdStandard(228, new byte[] { 18 } ), (data) => LoggingParseVarData_Temperatures(data, 0)));
					// Selector 19 pairs with the Ambient Inv 1 selector 3.
					LoggingEntries.Add(new LoggingVariable("Ambient Inv 2 Thermistor Temperature", "228-19", () => LoggingGetVarData_CmdStandard(228, new byte[] { 19 } ), (data) => LoggingParseVarData_Temperatures(data, 0)));
					// Selector 20 pairs with the Heated Inv 1 selector 4. As with every entry
					// here, the key suffix and the request byte must change together if the
					// selector moves.
					LoggingEntries.Add(new LoggingVariable("Heated Inv 2 Thermistor Temperature", "228-20", () => LoggingGetVarData_CmdStandard(228, new byte[] { 20 } ), (data) => LoggingParseVarData_Temperatures(data, 0)));

				}

				// Both PSYNC-IN entries send the same request bytes, and each reads a different
				// part of the reply. Frequency is a UInt32 at bytes 0 to 3 and Duty Cycle is a
				// UInt16 at bytes 4 and 5, so the reply must be at least 6 bytes. These entries
				// exist only in ALTEVEL mode and always follow any Inverter 2 entries.
				LoggingEntries.Add(new LoggingVariable("PSYNC-IN Frequency", "248-65", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0x00, 0x00, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))));
				// Its request matches the Frequency entry's exactly, and offset 4 starts right
				// after the 4-byte frequency. Command 248 also serves the Statistics entries
				// below, but with first byte 60 and trailing bytes {0x00, 0x01, 0x00} rather than
				// 65 and {0x00, 0x00, 0x00}. The "248-65" and "248-60" keys therefore go with
				// different request bytes.
				LoggingEntries.Add(new LoggingVariable("PSYNC-IN Duty Cycle", "248-65", () => LoggingGetVarData_CmdStandard(248, new byte[] { 65, 0x00, 0x00, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))));

			} else
			{

				// This is the reduced set used outside ALTEVEL mode. It reads only the "219"
				// snapshot, warnings, faults and the coldplate temperature. There are no ADC, user
				// card, corrected values, line voltage, second-inverter or PSYNC entries.
				LoggingEntries = new List<LoggingEntry>
				{

					new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 0)),
					new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 2)),
					new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 4)),
					new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_PowerSnapshot(data, 6)),

					new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
					new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)),

					new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))),

					new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 24, typeof(byte))),

					new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 20, typeof(byte))),
					new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 21, typeof(byte))),
					new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 22, typeof(byte))),
					new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 23, typeof(byte))),

					new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, (data) => LoggingParseVarData_Standard(data, 25, typeof(byte))),

					new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(223, new byte[] { 2 } ), LoggingParseVarData_CodeList),
					new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(223, new byte[] { 1 } ), LoggingParseVarData_CodeList),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(228, new byte[] { 0 } ), (data) => LoggingParseVarData_Temperatures(data, 0))

				};
			}

			// This check sits outside the mode branches, so Statistics is offered in either mode.
			// It always lands as the last top-level entry: after the PSYNC-IN pair in VFPMode.AE,
			// and after the coldplate temperature otherwise.
			if ( Features.Statistics )
			{

				// The category nests its own LoggingEntries list instead of adding variables at
				// the top level. It holds sixteen variables, and all of them send 248 {60, 0x00,
				// 0x01, 0x00} under key "248-60". Power statistics come in groups of four (min,
				// max, avg, std dev) at 4-byte steps: forward at 0-12, reflected at 16-28 and
				// delivered at 32-44, each read by the power-statistics parser. Frequency
				// statistics follow as UInt32 at 48, 52, 56 and 60 through the standard parser.
				// The reply must therefore reach at least 64 bytes, and a new statistic placed
				// after these would start at offset 64.
				LoggingEntries.Add(new LoggingCategory("Statistics"){ LoggingEntries = new List<LoggingEntry> {
				
					new LoggingVariable("Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 0)),
					new LoggingVariable("Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 4)),
					new LoggingVariable("Avg Sample Forward Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 8)),
					new LoggingVariable("Std Dev Sample Forward Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 12)),
					new LoggingVariable("Min Sample Reflected Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 16)),
					new LoggingVariable("Max Sample Reflected Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 20)),
					new LoggingVariable("Avg Sample Reflected Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 24)),
					new LoggingVariable("Std Dev Sample Reflected Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 28)),
					new LoggingVariable("Min Sample Delivered Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 32)),
					new LoggingVariable("Max Sample Delivered Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 36)),
					new LoggingVariable("Avg Sample Delivered Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 40)),
					new LoggingVariable("Std Dev Sample Delivered Power","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_PowerStatistics(data, 44)),

					new LoggingVariable("Min Sample Frequency","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 48, typeof(UInt32))),
					new LoggingVariable("Max Sample Frequency","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 52, typeof(UInt32))),
					new LoggingVariable("Avg Sample Frequency","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 56, typeof(UInt32))),
					new LoggingVariable("Std Dev Sample Frequency","248-60", () => LoggingGetVarData_CmdStandard(248, new byte[] { 60, 0x00, 0x01, 0x00 } ), (data) => LoggingParseVarData_Standard(data, 60, typeof(UInt32)))

				}});

			}

		}

	}

}
