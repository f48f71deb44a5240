/*
 * Describes one generator model as an AEDevice subclass. It holds the lookup tables the device's
 * screens draw on: option-code texts, fault and status bit names, register base addresses, latch
 * names, trigger codes, time bases and logging event codes. It implements a long list of VFP.Forms
 * interfaces. It overrides three base hooks. SetupDeviceFeatures runs the base setup and then four
 * setup steps in order. GetBoundValues replaces the default frequency limits with values read from
 * the unit when those reads succeed. GetEnabledFeatures turns single PIN characters into Features
 * flags.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;

namespace VFP.Devices
{
	internal partial class Device_7436018_A00 : AEDevice,
		VFP.Forms.Main.IMLPMainControlGroup,
		VFP.Forms.Main.Input.IMLPStateCount,
		VFP.Forms.Main.Input.IPowerOnOff,
		VFP.Forms.Main.Input.IControlMode,
		VFP.Forms.Main.Input.IRegulationModeMLP,
		VFP.Forms.Main.Input.ISetpointMLP,
		VFP.Forms.Main.Readout.IPowerReadoutMLP,
		VFP.Forms.Main.Readout.IFrequencyReadoutMLP,
		VFP.Forms.Main.Readout.IExternalReadbackBias,
		VFP.Forms.Main.Info.IUnitInfo,
		VFP.Forms.Main.Info.IFenneRo,
		VFP.Forms.Main.Info.IProcessStatus,
		VFP.Forms.Main.Info.IGeneratorReadings,
		VFP.Forms.Main.Info.IFaultsWarnings,
		VFP.Forms.Configuration.IMLPDevice,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP,
		VFP.Forms.Configuration.Frequency.ITuningParametersMLP,
		VFP.Forms.Configuration.Frequency.ITuningStartModeMLP,
		VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,
		VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,
		VFP.Forms.Configuration.Frequency.IModelBasedMLP,
		VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
		VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP,
		VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP,
		VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
		VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,
		VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
		VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
		VFP.Forms.Configuration.Limits.IPowerLimits,
		VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,
		VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		VFP.Forms.Configuration.ArcManagement.IArcStatus,
		VFP.Forms.Configuration.SerialPort.ISerialPort,
		VFP.Forms.Configuration.Network.INetwork,
		VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
		VFP.Forms.Configuration.UserCard.IUserCardLowScale,
		VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
		VFP.Forms.Configuration.CEX.ICexControl,
		VFP.Forms.Configuration.RTC.IRealTimeClock,
		VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
		VFP.Forms.Configuration.Watchdog.IWatchdog,
		VFP.Forms.Configuration.IMD.IIMDControl,
		VFP.Forms.Configuration.PIN.IPINReadOnly,
		VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
		VFP.Forms.Technical.PIN.ITemporaryPINEdit,
		VFP.Forms.Technical.PIN.IPINEdit,
		VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
		VFP.Forms.Technical.PIN.IExtendedPINEdit,
		VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		VFP.Forms.Technical.Fan.IFanOperation4,
		VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
		VFP.Forms.Technical.Fan.IFanSmokeDetector2,
		VFP.Forms.Technical.DCSection.IACLine3Phase,
		VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
		VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
		VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
		VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
		VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
		VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
		VFP.Forms.Technical.ControlLoop.IDACSlider,
		VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
		VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
		VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
		VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
		VFP.Forms.Technical.Measurement.IMeasurementData,
		VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
		VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP,
		VFP.Forms.Technical.DMA.IZynqRegisterSection,
		VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
		VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
		VFP.Forms.Technical.Thermistor.IAirFlowCFM,
		VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
		VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
		VFP.Forms.EEPROM.IEEPROMDigitalSignature,
		VFP.Forms.EEPROM.IEEPROM,
		VFP.Forms.Logging.IMLPLogging,
		VFP.Forms.Logging.ILogging,
		VFP.Forms.SmithChart.ISmithChartMLP,
		VFP.Forms.Statistics.IStatisticsDisplay,
		VFP.Forms.Monitor.IMonitorMLP,
		VFP.Forms.Monitor.IMonitor,
		VFP.Forms.DataLogging.IDataLogging,
		VFP.Forms.DataLogging.IInternalLoggingWithStatus,
		VFP.Forms.DataLogging.IInternalLogging,
		VFP.Forms.DataLogging.ILoggingEvent,
		VFP.Forms.DataLogging.ICommunicationLogging,
		VFP.Forms.DataLogging.ICustomerInternalDataLogging,
		VFP.Forms.SweepLog.ISweepLogWithPSync,
		VFP.Forms.SweepLog.ISweepLog,
		VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
		VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
		VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
		VFP.Forms.FastDAQ.IFastDAQ,
		VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,
		VFP.Forms.ResetStatistics.IResetStatistics,
		VFP.Forms.ConfigFileEditor.IConfigFile
	{
		#region Variables
		#region Adjusted Variables

		// The list holds 31 entries. Each entry pairs a caption and a flag with a table from one
		// option character to its text. For example, in the "Output Power" entry, '7' reads "2000
		// W" and 'C' reads "1250 W". A character with no key in an entry's table has no text here.
		// Option keys may be letters as well as digits, as in 'G' and 'K' under "Analog User
		// Card".
		public List<PINEntry> PINEntries { get; protected set; } =
			new List<PINEntry>()
				{
					new PINEntry("Output Power", false, new Dictionary<char, string>()
					{
						{ '2', "3000 W" },
						{ '6', "1500 W" },
						{ '7', "2000 W" },
						{ '8', "6000 W" },
						{ '9', "1000 W" },
						{ 'C', "1250 W" },
						{ 'D', "5500 W" },
					}),
					new PINEntry("Output Frequency", false, new Dictionary<char, string>()
					{
						{ '0', "13.56 MHz Fixed" },
						{ '2', "13.56 MHz ± 5%" },
						{ '8', "Fixed" },
						{ '9', "Variable" },
					}),
					new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>()
					{
						{ '0', "No Tuning" },
						{ '3', "Tuning Algorithm #3" },
						{ '6', "Tuning Algorithm #6" },
						{ '8', "Tuning Algorithm #8" },
					}),
					new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>()
					{
						{ '1', "1 Port, AEBus" },
						{ '2', "2 Ports, AEBus" },
						{ '3', "3 Ports, AEBus" },
					}),
					new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
						{ '1', "10/100 BaseT Port" },
					}),
					new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
						{ '9', "EtherCAT COE" },
					}),
					new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
					}),
					new PINEntry("Front Panel Option", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
						{ '1', "LED Front Panel" },
					}),
					new PINEntry("Analog User Card", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
						{ '2', "25PIN APEX Std." },
						{ '3', "25PIN RFG" },
						{ '8', "25PIN NV3" },
						{ '9', "25PIN Apex 'G'" },
						{ 'G', "25PIN Apex 2X" },
						{ 'K', "APEX w/o Reg Mode" },
					}),
					new PINEntry("Measurement System", false, new Dictionary<char, string>()
					{
						{ '2', "4X Digital" },
						{ '3', "Simulation Mode" },
					}),
					new PINEntry("Logic Board", false, new Dictionary<char, string>()
					{
						{ '4', "Paramount HF ZBP" },
					}),
					new PINEntry("CPU Module", false, new Dictionary<char, string>()
					{
						{ '3', "Zynq 7z020" },
					}),
					new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>()
					{
						{ '1', "One Inverter" },
						{ '2', "Two Inverters" },
					}),
					new PINEntry("Output Circulator", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
					}),
					new PINEntry("Pulsing", false, new Dictionary<char, string>()
					{
						{ '3', "Multi-Level Pulsing Enabled" },
					}),
					new PINEntry("CEX", false, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
						{ '1', "Standard CEX Mode" },
					}),
					new PINEntry("Default Control Mode", false, new Dictionary<char, string>()
					{
						{ '2', "Host Control" },
						{ '4', "Analog Control" },
					}),
					new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>()
					{
						{ '6', "Forward" },
						{ '7', "Delivered" },
						{ '8', "External" },
						{ '9', "VA Limit" },
					}),
					new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>()
					{
						{ '0', "Don't Recover" },
						{ '1', "Recover After F47 Event" },
					}),
					new PINEntry("Arc Management", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
						{ '1', "Enabled" },
					}),
					new PINEntry("HALO Mode", false, new Dictionary<char, string>()
					{
						{ '0', "Non-HALO" },
						{ '1', "HALO Serial Mode" },
					}),
					new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
					}),
					new PINEntry("Match Interface", false, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
					}),
					new PINEntry("IMD Filter", false, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
						{ '1', "Enabled" },
					}),
					new PINEntry("Fast Ignition", true, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
						{ '1', "Enabled" },
					}),
					new PINEntry("Statistics", true, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
						{ '1', "Enabled" },
					}),
					new PINEntry("Fast DAQ", true, new Dictionary<char, string>()
					{
						{ '0', "Disabled" },
						{ '1', "Enabled" },
					}),
					new PINEntry("Hidden Faults", true, new Dictionary<char, string>()
					{
						{ '0', "Hidden" },
						{ '1', "Visible" },
					}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
					{
						{ '0', "0" },
					}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
					{
						{ '0', "0" },
					}),
					new PINEntry("Reserved", false, new Dictionary<char, string>()
					{
						{ '0', "None" },
					}),
				};

		// The list holds 31 entries, the same count as PINEntries. Every entry is named
		// "Reserved", has its flag set to true, and offers only '0' as "Disabled".
		public List<PINEntry> ExtendedPINEntries { get; protected set; } =
			new List<PINEntry>()
				{
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
					new PINEntry("Reserved", true, new Dictionary<char, string>()
						{
							{ '0', "Disabled" },
						}),
				};
		private UInt16 maxPower = 3000;

		// This starting limit stays in place unless GetBoundValues gets a result of 0 from
		// GetMaximumFrequency. The property is virtual, so a subclass can replace how it is
		// stored.
		public virtual UInt32 MaxFrequency { get; set; } = 14238000;

		// This starting limit stays in place unless GetBoundValues gets a result of 0 from
		// GetMinimumFrequency.
		public UInt32 MinFrequency { get; set; } = 12882000;
		private UInt16 pulseStateCount = 1;
		
		// The array has one slot for each possible byte value, so any byte from 0 to 255 can index
		// it without going out of range.
		protected byte[] regulationModes { get; set; } = new byte[256];

		// This table and the two below it start empty here. Fault and warning texts are keyed by a
		// 16-bit code, and statistics texts by a byte.
		protected Dictionary<UInt16, string> faultDescriptions { get; set; } = new Dictionary<UInt16, string>();

		protected Dictionary<UInt16, string> warningDescriptions { get; set; } = new Dictionary<UInt16, string>();

		protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

		// Starts empty. The regulation table below, by contrast, is filled at construction.
		public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

		// Names regulation modes by code 6, 7 and 9. A code with no key, such as 8, has no name in
		// this table.
		public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
			{{ 6, "Forward" }, {7, "Delivered" }, { 9, "VA Limit" }};

		// Starts empty. Tuning start modes use the same Map type below and are filled at
		// construction.
		public Map<UInt16, string> IgnitionModes { get; protected set; } = new Map<UInt16, string>();

		// Pulse sync output modes use codes 1 to 4, with no entry for 0.
		public Dictionary<UInt16, string> PulseSyncOutputModes { get; protected set; } = new Dictionary<UInt16, string>() { { 1, "Pass-Thru Mode" }, { 2, "Toggle Between States" }, { 3, "Logic High State 0" }, { 4, "MLP Signaling" } };

		// Defines codes 0, 1 and 3. Code 2 has no name.
		public Map<UInt16, string> TuningStartModes { get; protected set; } = new Map<UInt16, string>() { { 0, "Continuous" }, { 1, "Start Frequency" }, { 3, "Tracking" } };
		#endregion
		#region Unchanged Variables

		// Each value is a different single bit, from 1 up to 4096, so 13 faults can share one
		// 16-bit word without clashing. For example, a word of 2056 is 2048 + 8, which is exactly
		// the AC_BAD and INTLK_OPEN bits.
		protected List<Tuple<UInt16, string>> mainFPGAFaults { get; set; } =
			new List<Tuple<UInt16, string>>()
				{
					new Tuple<ushort, string>(1,"LOW_12V"),
					new Tuple<ushort, string>(2,"F47_EVENT"),
					new Tuple<ushort, string>(4,"LOGIC_PWR_SAVE"),
					new Tuple<ushort, string>(8,"INTLK_OPEN"),
					new Tuple<ushort, string>(16,"BOOST_SCR_OFF"),
					new Tuple<ushort, string>(32,"BOOST_OVER_V"),
					new Tuple<ushort, string>(64,"BOOST_UNDER_V"),
					new Tuple<ushort, string>(128,"FLUX_HIGH"),
					new Tuple<ushort, string>(256,"DAC_CTRL_LINK_BAD"),
					new Tuple<ushort, string>(512,"BOOST_LINK_BAD"),
					new Tuple<ushort, string>(1024,"GEN_DATA_LINK_BAD"),
					new Tuple<ushort, string>(2048,"AC_BAD"),
					new Tuple<ushort, string>(4096,"TRP_SCR_INIT"),
				};

		// Uses bits 1, 4 and 8. Bit 2 has no name in this list.
		protected List<Tuple<UInt16, string>> buckFPGAFaults { get; set; } =
			new List<Tuple<UInt16, string>>()
				{
					new Tuple<ushort, string>(1,"LOW_10V"),
					new Tuple<ushort, string>(4,"GENERAL_DATA_LINK_BAD"),
					new Tuple<ushort, string>(8,"SDOWN_LATCHED"),
				};

		// Uses single bits from 8 to 512. Bits 1, 2, 4 and 256 have no name.
		protected List<Tuple<UInt16, string>> initialInterruptSourceFlags { get; set; } =
			new List<Tuple<UInt16, string>>()
				{
					new Tuple<ushort, string>(8, "Main Power Save"),
					new Tuple<ushort, string>(16, "Buck Power Save"),
					new Tuple<ushort, string>(32, "RF Control Power Save"),
					new Tuple<ushort, string>(64, "Main Comm Active"),
					new Tuple<ushort, string>(128, "Buck Comm Active"),
					new Tuple<ushort, string>(512, "RF Control Comm Active"),
				};

		// Uses bits 1, 2 and 4. Two of these names also appear in the buck list, so a name alone
		// does not tell which list a fault came from.
		protected List<Tuple<UInt16, string>> rfControlFPGAFaults { get; set; } =
			new List<Tuple<UInt16, string>>()
				{
					new Tuple<ushort, string>(1,"LOW_10V"),
					new Tuple<ushort, string>(2,"SNUBBER_V_HIGH"),
					new Tuple<ushort, string>(4,"GENERAL_DATA_LINK_BAD"),
				};

		// Each tuple holds a caption, a 32-bit base address and a flag. The four bases are
		// distinct, and each entry has its flag set to true.
		public List<Tuple<string, UInt32, bool>> LogicRegisters { get; protected set; } =
			new List<Tuple<string, UInt32, bool>>
				{
					new Tuple<string, UInt32, bool>("FPGA Internal Registers", 0x43C00000, true),
					new Tuple<string, UInt32, bool>("FPGA BCLK Registers", 0x44010000, true),
					new Tuple<string, UInt32, bool>("FPGA ADC-CLK Registers", 0x44030000, true),
					new Tuple<string, UInt32, bool>("FPGA DDS-CLK Registers", 0x44070000, true),
				};

		// Starts empty, as does the output latch table on the next line.
		public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
		public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
		// Holds eight contiguous keys, 0 to 7, each naming one front-panel indicator.
		public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
			{
				{ 0, "Fault"},
				{ 1, "Overtemp" },
				{ 2, "Power Limit" },
				{ 3, "Interlock" },
				{ 4, "RF On Status" },
				{ 5, "AC On" },
				{ 6, "CVR Interlock 1" },
				{ 7, "CVR Interlock 2" },
			};

		// Starts empty.
		public List<Tuple<UInt16, string>> Thermistors { get; protected set; } = new List<Tuple<UInt16, string>>();

		// The codes run 0 to 2 and match each tuple's position in the list.
		public List<Tuple<UInt16, string>> TuningDelayModes { get; protected set; } =
			new List<Tuple<UInt16, string>>()
				{
					new Tuple<ushort, string>(0,"Post-Ignition"),
					new Tuple<ushort, string>(1,"Pre-Ignition"),
					new Tuple<ushort, string>(2,"Event Driven"),
				};

		// Starts empty. SetupDeviceFeatures calls SetupMonitorVariables after the base setup has
		// run.
		public List<VFP.Forms.Monitor.MonitorVariable> MonitorVariables { get; protected set; } = new List<VFP.Forms.Monitor.MonitorVariable>();


		// Starts empty. SetupDeviceFeatures calls SetupFastDAQVariables after
		// SetupMonitorVariables.
		public List<VFP.Forms.FastDAQ.FastDAQVariable> FastDAQVariables { get; protected set; } = new List<VFP.Forms.FastDAQ.FastDAQVariable>();

		// The keys here (0, 1, 4, 5, 6), the threshold keys (7, 8) and the state keys (2) do not
		// overlap. Key 3 appears in none of the three tables.
		public Dictionary<UInt16, string> FastDAQTriggers { get; protected set; } =
			new Dictionary<UInt16, string>()
				{
					{ 0, "Manual" },
					{ 1, "RF ON" },
					{ 4, "Frequency Change" },
					{ 5, "Setpoint Change" },
					{ 6, "Power-Save On" },
				};

		// Threshold triggers take codes 7 and 8.
		public Dictionary<UInt16, string> FastDAQThresholdTriggers { get; protected set; } =
			new Dictionary<UInt16, string>()
				{
					{ 7, "Forward Power" },
					{ 8, "Reflected Power" },
				};

		// Holds a single state trigger, with code 2.
		public Dictionary<UInt16, string> FastDAQStateTriggers { get; protected set; } =
			new Dictionary<UInt16, string>()
			{
				{ 2, "RF State Start" },
			};

		// Entries are ordered by duration, not by code, so a tuple's list position is not its
		// code. For example, "50 mS" sits at position 2 but carries code 6, and "100 mS" sits at
		// position 3 with code 1.
		public List<Tuple<byte, string>> TimeBases { get; protected set; } =
			new List<Tuple<byte, string>>()
				{
					new Tuple<byte, string>(0, "10 mS"),
					new Tuple<byte, string>(5, "20 mS"),
					new Tuple<byte, string>(6, "50 mS"),
					new Tuple<byte, string>(1, "100 mS"),
					new Tuple<byte, string>(2, "200 mS"),
					new Tuple<byte, string>(3, "500 mS"),
					new Tuple<byte, string>(4, "1000 mS"),
				};

		// This is TimeBases without the code 0 entry ("10 mS"). Every position shifts down by one:
		// "100 mS" sits at position 2 here against position 3 in TimeBases, while its code stays
		// 1.
		public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } =
			new List<Tuple<byte, string>>()
				{
					new Tuple<byte, string>(5, "20 mS"),
					new Tuple<byte, string>(6, "50 mS"),
					new Tuple<byte, string>(1, "100 mS"),
					new Tuple<byte, string>(2, "200 mS"),
					new Tuple<byte, string>(3, "500 mS"),
					new Tuple<byte, string>(4, "1000 mS"),
				};

		// Unlike the other tables, these tuples put the name first and the code second. Codes rise
		// from 0 to 35, with gaps at 4, 8, 9, 10, 17, 24 and 27, for 29 events in all.
		public List<Tuple<string, Byte>> LoggingEvents { get; protected set; } =
			new List<Tuple<string, byte>>
				{
					new Tuple<string, byte>("Tuning Status", 0),
					new Tuple<string, byte>("Setpoint Ramping", 1),
					new Tuple<string, byte>("Recipe Active", 2),
					new Tuple<string, byte>("Recipe Enabled", 3),
					new Tuple<string, byte>("RF Output On", 5),
					new Tuple<string, byte>("RF Output Requested", 6),
					new Tuple<string, byte>("Setpoint Tolerance", 7),
					new Tuple<string, byte>("Coldplate Overtemp", 11),
					new Tuple<string, byte>("Frequency Mode", 12),
					new Tuple<string, byte>("Pulsing Enabled", 13),
					new Tuple<string, byte>("Arc Enabled", 14),
					new Tuple<string, byte>("Interlock", 15),
					new Tuple<string, byte>("Tuning Status State 0", 16),
					new Tuple<string, byte>("High AC Line", 18),
					new Tuple<string, byte>("Setpoint Ramping State 0", 19),
					new Tuple<string, byte>("Low AC Line", 20),
					new Tuple<string, byte>("Protection Limit", 21),
					new Tuple<string, byte>("Setpoint Tolerance State 0", 22),
					new Tuple<string, byte>("Frequency Mode State 0", 23),
					new Tuple<string, byte>("Inverter Not Ready", 25),
					new Tuple<string, byte>("Fieldbus Error", 26),
					new Tuple<string, byte>("CEX Enabled", 28),
					new Tuple<string, byte>("Fault Present", 29),
					new Tuple<string, byte>("Warning Present", 30),
					new Tuple<string, byte>("CEX Lock", 31),
					new Tuple<string, byte>("AC On", 32),
					new Tuple<string, byte>("Error", 33),
					new Tuple<string, byte>("Process Status", 34),
					new Tuple<string, byte>("Polled Log Timer", 35),
				};
		#endregion
		#endregion

		// Passes both arguments straight to AEDevice and does nothing else.
		public Device_7436018_A00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
		}

		// The base setup runs before any of this class's own setup steps. After it, configuration
		// variables, monitor variables, Fast DAQ variables and logging entries are set up in that
		// order.
		protected override void SetupDeviceFeatures()
		{
			base.SetupDeviceFeatures();

			SetupConfigurationVariables();
			SetupMonitorVariables();
			SetupFastDAQVariables();
			SetupLoggingEntries();
		}

		// Reads limits back from the unit. It stores only the frequency bounds, in MinFrequency
		// and MaxFrequency.
		protected override void GetBoundValues()
		{
			UInt16 tempPowerValue = 0;
			GetUserPowerLimit(ref tempPowerValue);
			GetUserReflectedLimit(ref tempPowerValue);
			GetMaxExternalFeedbackValue(ref tempPowerValue);

			// A single scratch value serves both frequency reads. Each property is assigned only
			// when its getter returns 0. For example, if GetMinimumFrequency returns any other
			// value, MinFrequency keeps 12882000. Because the assignment is gated, a failed
			// maximum read cannot copy over the minimum value still held in boundValue.
			UInt32 boundValue = 0;
			if(GetMinimumFrequency(ref boundValue) == 0)
				MinFrequency = boundValue;
			if(GetMaximumFrequency(ref boundValue) == 0)
				MaxFrequency = boundValue;
		}

		// Starts from Features.Reset(). The steps below only ever set flags to true, so any flag
		// not matched keeps the value Reset leaves. Each check reads one character of PIN at a
		// fixed zero-based position, up to position 26.
		protected override void GetEnabledFeatures()
		{
			Features.Reset();

			// Any character other than '0' enables Tuning. At most one algorithm flag follows. For
			// example, '6' sets Tuning and TuningAlgorithm6, while '5' sets only Tuning.
			if(PIN[2] != '0')
				Features.Tuning = true;
			if(PIN[2] == '3')
				Features.TuningAlgorithm3 = true;
			else if(PIN[2] == '6')
				Features.TuningAlgorithm6 = true;
			else if(PIN[2] == '8')
				Features.TuningAlgorithm8 = true;
			if(PIN[3] == '3')
				Features.MicroUSB = true;
			// These flags are exclusive. '2' sets DeviceNet, '8' or '9' sets EtherCAT, and any
			// other character sets neither.
			if(PIN[5] == '2')
				Features.DeviceNet = true;
			else if(PIN[5] == '8' || PIN[5] == '9')
				Features.EtherCAT = true;
			if(PIN[7] == '1')
				Features.LED = true;
			// Any character other than '0' sets UserCard, including characters with no text in the
			// "Analog User Card" table.
			if(PIN[8] != '0')
				Features.UserCard = true;
			// Position 12 is the thirteenth position. In PINEntries that entry is "DC Inverter
			// (ISOTOP)", whose '2' option reads "Two Inverters".
			if(PIN[12] == '2')
				Features.TwoInverters = true;
			// The two checks on position 14 stack. '2' sets both Pulsing and DualPulsing, while
			// '3' sets only Pulsing.
			if(PIN[14] != '0')
				Features.Pulsing = true;
			if(PIN[14] == '2')
				Features.DualPulsing = true;
			// CEX and ArcManagement turn on for any character other than '0'. HALO, IMD,
			// Statistics and FastDAQ below need exactly '1'.
			if(PIN[15] != '0')
				Features.CEX = true;
			if(PIN[19] != '0')
				Features.ArcManagement = true;
			if(PIN[20] == '1')
				Features.HALO = true;
			if(PIN[23] == '1')
				Features.IMD = true;
			if(PIN[25] == '1')
				Features.Statistics = true;
			if(PIN[26] == '1')
				Features.FastDAQ = true;
		}
	}
}
