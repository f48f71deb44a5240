/*
 * Holds the fixed profile tables for this generator: the PIN option decoding table, mode
 * code-to-label maps, FPGA fault and interrupt bit masks, LED latch and thermistor labels, logging
 * time bases and logging event codes. All of them are auto-property initializers, so every
 * instance gets its own fresh copies when it is constructed. The positions in the PIN table line
 * up with the PIN character indices that GetEnabledFeatures tests. Several of the mode maps reuse
 * the same digit codes as their PIN entries. The logging, Smith chart and monitor lists, and the
 * fault, warning, logic register and input and output latch maps, start out empty.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Lib;

namespace VFP.Devices {
    internal partial class Device_7432048_A00 {
        /// <summary>
        /// Each entry decodes one PIN character, and its position in the list is that character's
        /// index: GetEnabledFeatures reads PIN[2] for Tuning Algorithm, PIN[14] for Pulsing and
        /// PIN[20] for HALO Mode. The list holds 31 entries, covering positions 0 through 30. Each
        /// inner dictionary maps an allowed digit to its label, so '4' at position 0 reads as "5000
        /// W". The eight Reserved entries at positions 22 to 29 pass true as the second argument,
        /// while every other entry, including the final Reserved one, passes false.
        /// </summary>
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry> {
             new PINEntry("Output Power", false, new Dictionary<char, string> { { '1', "2500 W" }, { '2', "3000 W" }, { '3', "3500 W" }, { '4', "5000 W" }, { '5', "8000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" } } ),
             new PINEntry("Output Frequency", false, new Dictionary<char, string> { { '5', "400 KHz Fixed" }, { '6', "400 KHz ± 5%" }, { '8', "Fixed" }, { '0', "Variable" } } ),
             new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" } } ),
             new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string> { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } } ),
             new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string> { { '0', "None" }, { '1', "10/100 BaseT Port" } } ),
             new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string> { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" } } ),
             new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string> { { '0', "None" } } ),
             new PINEntry("Front Panel Option", false, new Dictionary<char, string> { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } } ),
             new PINEntry("Analog User Card", false, new Dictionary<char, string> { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN Apex 'G'" } } ),
             new PINEntry("Measurement System", false, new Dictionary<char, string> { { '2', "4X Digital" } } ),
             new PINEntry("Logic Board", false, new Dictionary<char, string> { { '1', "Standard" } } ),
             new PINEntry("CPU Module", false, new Dictionary<char, string> { { '1', "ColdFire MCF5272" } } ),
             new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string> { { '1', "One Inverter" } } ),
             new PINEntry("Output Circulator", false, new Dictionary<char, string> { { '0', "None" } } ),
             new PINEntry("Pulsing", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } } ),
             new PINEntry("CEX", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Standard CEX Mode" } } ),
             new PINEntry("Default Control Mode", false, new Dictionary<char, string> { { '2', "Host Control" }, { '4', "Analog Control" } } ),
             new PINEntry("Default Regulation Mode", false, new Dictionary<char, string> { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } } ),
             new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string> { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } } ),
             new PINEntry("Arc Management", false, new Dictionary<char, string> { { '0', "None" }, { '1', "Enabled" } } ),
             new PINEntry("HALO Mode", false, new Dictionary<char, string> { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } } ),
             new PINEntry("Special I/O Port 1", false, new Dictionary<char, string> { { '0', "None" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", true, new Dictionary<char, string> { { '0', "0" } } ),
             new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } } )
        };

        /// <summary>
        /// Fault and warning descriptions are keyed by code, and both maps start empty.
        /// </summary>
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        /// <summary>
        /// Codes 2 and 4 are the same digits the Default Control Mode PIN entry accepts ('2' Host
        /// Control, '4' Analog Control). Adding a duplicate key to any of these Dictionary
        /// initializers throws when the object is constructed.
        /// </summary>
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>() {
            { 2, "Host" }, { 4, "User" } };
        /// <summary>
        /// Codes 6 through 9 match the Default Regulation Mode PIN digits. Code 5 has no PIN
        /// counterpart, so it is a regulation mode that the PIN table offers no default for.
        /// </summary>
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>() {
            { 5, "ERV Voltage" }, { 6, "Forward" }, { 7, "Delivered" }, { 8, "External" }, { 9, "VA Limit" } };
        /// <summary>
        /// The ignition and auto stability search modes use the project's Map type rather than
        /// Dictionary, with contiguous codes starting at 0.
        /// </summary>
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>() {
            { 0, "Fixed" }, { 1, "Variable" }, { 2, "Scan" } };
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>() {
            { 0, "Disabled" }, { 1, "Standard" }, { 2, "Wide" }, { 3, "Narrow" } };

        /// <summary>
        /// Each tuple pairs a mask that has exactly one bit set with a fault name, covering bits 0
        /// through 12 in order. Because the masks do not overlap, a status word such as 0x0009 has
        /// both the LOW_12V (0x0001) and INTLK_OPEN (0x0008) bits set, and each name can be matched
        /// on its own.
        /// </summary>
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
            new Tuple<ushort, string>(0b0000_0000_0000_0001, "LOW_12V"),
            new Tuple<ushort, string>(0b0000_0000_0000_0010, "F47_EVENT"),
            new Tuple<ushort, string>(0b0000_0000_0000_0100, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(0b0000_0000_0000_1000, "INTLK_OPEN"),
            new Tuple<ushort, string>(0b0000_0000_0001_0000, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(0b0000_0000_0010_0000, "BOOST_OVER_V"),
            new Tuple<ushort, string>(0b0000_0000_0100_0000, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(0b0000_0000_1000_0000, "FLUX_HIGH"),
            new Tuple<ushort, string>(0b0000_0001_0000_0000, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(0b0000_0010_0000_0000, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(0b0000_0100_0000_0000, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0b0000_1000_0000_0000, "AC_BAD"),
            new Tuple<ushort, string>(0b0001_0000_0000_0000, "TRP_SCR_INIT")
        };
        /// <summary>
        /// Only bits 0, 2 and 3 are named. Bit 1 (0x0002) has no entry, so a set bit 1 has no name
        /// in this list.
        /// </summary>
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
            new Tuple<ushort, string>(0b0000_0000_0000_0001, "LOW_10V"),
            new Tuple<ushort, string>(0b0000_0000_0000_0100, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0b0000_0000_0000_1000, "SDOWN_LATCHED"),
        };
        /// <summary>
        /// These masks are written in hex and are single bits from 0x0008 to 0x0200, with 0x0100
        /// not among them. For example, a value of 0x00C0 has both the Main Comm Active and Buck
        /// Comm Active bits set.
        /// </summary>
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>() {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
            new Tuple<ushort, string>(0x0200, "RF Control Comm Active"),
        };
        /// <summary>
        /// Shares the bit 0 and bit 2 names with the buck list, but names bit 1 SNUBBER_V_HIGH
        /// instead of leaving it out.
        /// </summary>
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
            new Tuple<ushort, string>(0b0000_0000_0000_0001, "LOW_10V"),
            new Tuple<ushort, string>(0b0000_0000_0000_0010, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0b0000_0000_0000_0100, "GENERAL_DATA_LINK_BAD"),
        };

        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
        /// <summary>
        /// Eight one-byte keys, each mapped to a one-byte value. The keys must stay unique or
        /// construction throws.
        /// </summary>
        protected Dictionary<byte, byte> ModuleIDToI2CAddr { get; set; } = new Dictionary<byte, byte>() {
            { 0x14, 0x05 }, { 0x22, 0x06 }, { 0x28, 0x07 }, { 0x43, 0x01 }, { 0x5A, 0x04 },
            { 0x64, 0x10 }, { 0x6E, 0x11 }, { 0x8C, 0x14 }
        };

        /// <summary>
        /// The input and output latch labels start empty, unlike the LED latch labels below.
        /// </summary>
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        /// <summary>
        /// Keys 0 through 7 give one label for each of eight LED latch positions.
        /// </summary>
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>() {
            { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Interlock" },
            { 4, "RF On Status" }, { 5, "AC On" }, { 6, "Interlock Auto" }, { 7, "RF ON Auto" }
        };
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>() {
            new Tuple<ushort, string>(0, "Ambient"), new Tuple<ushort, string>(1, "Heated") };

        public List<Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<Forms.Logging.LoggingEntry>();

        /// <summary>
        /// Virtual, so a derived device can supply its own plot list. Starts empty.
        /// </summary>
        public virtual List<Forms.SmithChart.SmithChartPlot> SmithChartPlots { get; protected set;
        } = new List<Forms.SmithChart.SmithChartPlot>();
        public List<Forms.Monitor.MonitorVariable> MonitorVariables { get; protected set; } = new List<Forms.Monitor.MonitorVariable>();

        /// <summary>
        /// Each byte code selects a logging time base. The codes run 0 to 4, and the intervals they
        /// select are not evenly spaced (10, 100, 200, 500, 1000 mS).
        /// </summary>
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>() {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };
        /// <summary>
        /// Unlike the other tuple tables, the name comes first and the code second. The codes are
        /// sparse, running from 0 to 35 with gaps such as 2 to 4, so a lookup by code must search
        /// the list rather than index it.
        /// </summary>
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>() {
            new Tuple<string, byte>("Tuning Status", 0),
            new Tuple<string, byte>("Setpoint Ramping", 1),
            new Tuple<string, byte>("RF Output On", 5),
            new Tuple<string, byte>("RF Output Requested", 6),
            new Tuple<string, byte>("Setpoint Tolerance", 7),
            new Tuple<string, byte>("Coldplate Overtemp", 11),
            new Tuple<string, byte>("Interlock", 15),
            new Tuple<string, byte>("High AC Line", 18),
            new Tuple<string, byte>("Low AC Line", 20),
            new Tuple<string, byte>("Protection Limit", 21),
            new Tuple<string, byte>("Inverter Not Ready", 25),
            new Tuple<string, byte>("CEX Enabled", 28),
            new Tuple<string, byte>("Fault Present", 29),
            new Tuple<string, byte>("Warning Present", 30),
            new Tuple<string, byte>("CEX Lock", 31),
            new Tuple<string, byte>("AC On", 32),
            new Tuple<string, byte>("Error", 33),
            new Tuple<string, byte>("Process Status", 34),
            new Tuple<string, byte>("Polled Log Timer", 35)
        };
    }
}
