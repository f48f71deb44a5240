/*
 * Describes one device model: which options each product-code position allows, the code-to-label
 * tables its screens show, and how the product code and device overrides set features and limits.
 * Field initializers fill the catalogs, which must match the product code position by position:
 * PIN digit descriptions, mode codes, fault and interrupt bit names, register base addresses,
 * fast-capture triggers and time bases, and logging event ids. SetupDeviceFeatures runs the base
 * setup and then four setup steps in a fixed order. GetBoundValues replaces the default frequency
 * bounds only when the device read reports success. GetEnabledFeatures reads characters of PIN at
 * fixed positions and turns them into Features flags, so PIN must be loaded before it runs.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Monitor;
using VFP.Forms.Main.Readout;
using VFP.Forms;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    internal partial class Device_7436027_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        #region Feature Variables

        // The index of each entry in this list is the PIN position it describes, as the trailing
        // comments show, and GetEnabledFeatures reads PIN at those same positions (for example,
        // digit 2 is the tuning algorithm). Each dictionary maps a digit character to its display
        // text. Keys include letters such as 'C', 'D', 'G' and 'K', so a position is not limited
        // to 0 to 9. A character with no key has no text here, which the NOTE below allows. The
        // list holds 31 entries, for positions 0 through 30.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        { //NOTE: It is OK to not have a PIN entry defined for every PIN digit.  It is only required to display PIN details
            new PINEntry("Output Power", false, new Dictionary<char, string>
            { { '2', "3000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" }, { 'C', "1250 W" }, { 'D', "5500 W" } }),     //0
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),                                          //1
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>{ { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),    //2
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>{ { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }, { '3', "3 Ports, AEBus" } }),                                       //3
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>{ { '0', "None" }, { '1', "10/100 BaseT Port" } }),                                              //4
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>{ { '0', "None" }, { '9', "EtherCAT COE" } }),                                                            //5
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>{ { '0', "None" } }),                                                                                   //6
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>{ { '0', "None" }, { '1', "LED Front Panel" } }),                                                         //7
            new PINEntry("Analog User Card", false, new Dictionary<char, string>{ { '0', "None" }, { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN Apex 'G'" }, { 'G', "25PIN Apex 2X" }, { 'K', "APEX w/o Reg Mode" } }),  //8
            new PINEntry("Measurement System", false, new Dictionary<char, string>{ { '2', "4X Digital" }, { '3', "Simulation Mode" } }),                                                   //9
            new PINEntry("Logic Board", false, new Dictionary<char, string>{ { '4', "Paramount HF ZBP" } }),                                                                                //10
            new PINEntry("CPU Module", false, new Dictionary<char, string>{ { '3', "Zynq 7z020" } }),                                                                                       //11
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" }, { '2', "Two Inverters" } }),                                               //12
            new PINEntry("Output Circulator", false, new Dictionary<char, string>{ { '0', "None" } }),                                                                                      //13
            new PINEntry("Pulsing", false, new Dictionary<char, string>{ { '3', "Multi-Level Pulsing Enabled" } }),                                                                         //14
            new PINEntry("CEX", false, new Dictionary<char, string>{ { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),                                                                  //15
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>{ { '2', "Host Control" }, { '4', "Analog Control" } }),                                               //16
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>{ { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),              //17
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>{ { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),                                         //18
            new PINEntry("Arc Management", false, new Dictionary<char, string>{ { '0', "None" }, { '1', "Enabled" } }),                                                                    //19
            new PINEntry("HALO Mode", false, new Dictionary<char, string>{ { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),                                                            //20
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>{ { '0', "None" } }),                                                                                     //21
            new PINEntry("Match Interface", false, new Dictionary<char, string>{ { '0', "Disabled" } }),                                                                                    //22
            new PINEntry("IMD Filter", false, new Dictionary<char, string>{ { '0', "Disabled" }, { '1', "Enabled" } }),                                                                     //23
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>{ { '0', "Disabled" }, { '1', "Enabled" } }),                                                                    //24
            new PINEntry("Statistics", true, new Dictionary<char, string>{ { '0', "Disabled" }, { '1', "Enabled" } }),                                                                       //25
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>{ { '0', "Disabled" }, { '1', "Enabled" } }),                                                                        //26
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>{ { '0', "Hidden" }, { '1', "Visible" } }),                                                                     //27
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "0" } }),                                                                                                   //28
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "0" } }),                                                                                                   //29
            new PINEntry("Reserved", false, new Dictionary<char, string>{ { '0', "None" } })                                                                 //30
        };

        // Has the same shape as PINEntries, with 31 entries for positions 0 through 30. Every
        // entry is "Reserved", passes true as its second argument, and maps only '0' to
        // "Disabled".
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //0
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //1
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //2
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //3
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //4
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //5
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //6
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //7
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //8
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //9
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //10
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //11
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //12
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //13
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //14
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //15
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //16
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //17
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //18
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //19
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //20
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //21
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //22
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //23
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //24
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //25
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //26
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //27
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //28
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } }),    //29
            new PINEntry("Reserved", true, new Dictionary<char, string>{ { '0', "Disabled" } })     //30
        };

        // The defaults are 13,560,000 × 1.05 = 14,238,000 and 13,560,000 × 0.95 = 12,882,000,
        // which are the "13.56 MHz ± 5%" band from PIN digit 1 counted in hertz. GetBoundValues
        // overwrites either bound when the device reports its own. MaxFrequency is virtual and
        // MinFrequency is not, so only the maximum can be overridden by a subclass.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;

        // The default of 3000 matches the "3000 W" text for digit '2' of PIN position 0. The pulse
        // state count starts at 1.
        ushort maxPower = 3000;
        ushort pulseStateCount = 1;
        // The array has 256 slots, one for every byte value 0 to 255, so any byte code can index
        // it without going out of range.
        protected byte[] regulationModes { get; set; } = new byte[256];                                             //2166 IFaultsWarnings

        // The fault, warning and system statistics dictionaries start empty, and nothing in this
        // file adds to them.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();      //2167 IFaultsWarnings
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();     //2168 IFaultsWarnings
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();//2218 IFenneRo
        // ControlModes starts empty. The PIN digit 16 table lists control mode codes 2 and 4, but
        // none are added here.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // The keys 6, 7 and 9 are the same codes, with the same labels, that PIN position 17 uses
        // for its default regulation mode.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        { { 6, "Forward" }, { 7, "Delivered" },
            { 9, "VA Limit" } };

        // IgnitionModes starts empty in this file.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();//2170 IFrequencyBasicMLP
        // Codes run from 1 to 4, and there is no entry for 0, so a code of 0 has no label in this
        // table.
        public Dictionary<ushort, string> PulseSyncOutputModes { get; protected set; } = new Dictionary<ushort, string> { //2187 IMeasuredPulseStateDuration
            { 1, "Pass-Thru Mode" }, { 2, "Toggle Between States" },
            { 3, "Logic High State 0" }, { 4, "MLP Signaling" }};
        // Code 2 has no entry, so only 0, 1 and 3 get labels.
        public Map<ushort, string> TuningStartModes { get; protected set; } = new Map<ushort, string> {//2174 ITuningStartModeMLP
            { 0, "Continuous" }, { 1, "Start Frequency" },
            { 3, "Tracking" } };

        //Main FPGA Fault Bit Mapping                                                                               2167 IFaultsWarnings
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {   new Tuple<ushort, string>((ushort)1,"LOW_12V"), new Tuple<ushort, string>((ushort)2, "F47_EVENT"), new Tuple<ushort, string>((ushort)4, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>((ushort)8,"INTLK_OPEN"), new Tuple<ushort, string>((ushort)16, "BOOST_SCR_OFF"), new Tuple<ushort, string>((ushort)32, "BOOST_OVER_V"),
            new Tuple<ushort, string>((ushort)64,"BOOST_UNDER_V"), new Tuple<ushort, string>((ushort)128, "FLUX_HIGH"), new Tuple<ushort, string>((ushort)256, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>((ushort)512, "BOOST_LINK_BAD"), new Tuple<ushort, string>((ushort)1024, "GEN_DATA_LINK_BAD"), new Tuple<ushort, string>((ushort)2048, "AC_BAD"),
            new Tuple<ushort, string>((ushort)4096, "TRP_SCR_INIT")
        };

        //Buck FPGA Fault Bit Mapping                                                                               2167 IFaultsWarnings
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {   new Tuple<ushort, string>((ushort)1,"LOW_10V"), new Tuple<ushort, string>((ushort)4, "GENERAL_DATA_LINK_BAD"), new Tuple<ushort, string>((ushort)8, "SDOWN_LATCHED")   };

        //InitialInterruptSourceFlags Interrupt Bit Mapping                                                         2172 IProcessStatus
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {   new Tuple<ushort, string>((ushort)8,"Main Power Save"), new Tuple<ushort, string>((ushort)16, "Buck Power Save"), new Tuple<ushort, string>((ushort)32, "RF Control Power Save"),
            new Tuple<ushort, string>((ushort)64,"Main Comm Active"), new Tuple<ushort, string>((ushort)128, "Buck Comm Active"), new Tuple<ushort, string>((ushort)512, "RF Control Comm Active")
        };

        //RF Control FPGA Fault Bit Mapping                                                                         2167 IFaultsWarnings
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {   new Tuple<ushort, string>((ushort)1,"LOW_10V"), new Tuple<ushort, string>((ushort)2, "SNUBBER_V_HIGH"),  new Tuple<ushort, string>((ushort)4, "GENERAL_DATA_LINK_BAD")   };

        // Each tuple holds a display name, a 32-bit base address and a flag, and all four flags
        // are true. The addresses rise from the first entry to the last.
        public List<Tuple<string, uint, bool>> LogicRegisters { get; protected set; } = new List<Tuple<string, uint, bool>>
        { new Tuple<string, uint, bool>("FPGA Internal Registers", 0x43C00000, true), new Tuple<string, uint, bool>("FPGA BCLK Registers", 0x44010000, true),
            new Tuple<string, uint, bool>("FPGA ADC-CLK Registers", 0x44030000, true), new Tuple<string, uint, bool>("FPGA DDS-CLK Registers", 0x44070000, true) };

        // The input and output latch tables start empty. The LED table below is filled here.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 give eight positions, one for each bit of a byte. For example, bit position
        // 4 is labelled "RF On Status".
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Interlock" }, { 4, "RF On Status" }, { 5, "AC On" }, { 6, "CVR Interlock 1" }, { 7, "CVR Interlock 2" }
        };

        // The thermistor list starts empty in this file.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();
        // Each tuple pairs a delay mode code (0, 1 or 2) with its label, in ascending code order.
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>
        { new Tuple<ushort, string>(0, "Post-Ignition"), new Tuple<ushort, string>(1, "Pre-Ignition"), new Tuple<ushort, string>(2, "Event Driven") };

        // The monitor list starts empty here. SetupDeviceFeatures calls SetupMonitorVariables only
        // after the base setup has run.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // The fast-capture variable list also starts empty, and SetupDeviceFeatures calls
        // SetupFastDAQVariables for it. The fast-capture triggers are split across three tables:
        // the general triggers below, the threshold triggers and the state triggers. Each table is
        // keyed the same way.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>(); //11018
        // The keys are FastDAQSegmentControlByte codes cast to ushort. Key 0 is no
        // flag set, which is shown as a manual trigger.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string> { { (ushort)(FastDAQSegmentControlByte)0, "Manual" },
            { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.RF_ENABLED, "RF ON" }, { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.FREQUENCY_CHANGED, "Frequency Change" },
            { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.SETPOINT_CHANGED, "Setpoint Change" },
            { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.POWER_SAVE_ON, "Power-Save On" } };
        // In the double cast, the cast to FastDAQSegmentControlByte leaves the value unchanged,
        // and the cast to ushort turns it into the dictionary key.
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string> { { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.FWD_PWR_THRESHOLD, "Forward Power" },
            { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.RFL_PWR_THRESHOLD, "Reflected Power" } };
        // This table holds just one state trigger, which fires at the start of an RF state.
        public Dictionary<ushort, string> FastDAQStateTriggers { get; protected set; } = new Dictionary<ushort, string> {
            { (ushort)(FastDAQSegmentControlByte)FastDAQSegmentControlByte.PWM_STATE_START, "RF State Start" }
        };
        // The seven sample times run from 10 mS to 1000 mS, in ascending order. Each tuple holds
        // the enum value as a byte and its label.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>
            { new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_10MS, "10 mS"), new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_20MS, "20 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_50MS, "50 mS"), new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_100MS, "100 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_200MS, "200 mS"), new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_500MS, "500 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_1000MS, "1000 mS")};
        // This list is the same as TimeBases except that it has no 10 mS entry. That leaves six
        // choices, starting at 20 mS.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
            { new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_20MS, "20 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_50MS, "50 mS"), new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_100MS, "100 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_200MS, "200 mS"), new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_500MS, "500 mS"),
            new Tuple<byte,string>((byte)FastDAQSegmentSampleTimeByte.SAMPLE_TIME_1000MS, "1000 mS")};

        // Unlike the other tuple tables, each tuple here puts the label first and the byte id
        // second. Ids run from 0 to 35 with gaps: 4, 8, 9, 10, 17, 24 and 27 have no event.
        public List<Tuple<string,byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>{
            new Tuple<string, byte>("Tuning Status", 0), new Tuple<string, byte>("Setpoint Ramping", 1), new Tuple<string, byte>("Recipe Active", 2), new Tuple<string, byte>("Recipe Enabled", 3),
            new Tuple<string, byte>("RF Output On", 5), new Tuple<string, byte>("RF Output Requested", 6), new Tuple<string, byte>("Setpoint Tolerance", 7), new Tuple<string, byte>("Coldplate Overtemp", 11),
            new Tuple<string, byte>("Frequency Mode", 12), new Tuple<string, byte>("Pulsing Enabled", 13), new Tuple<string, byte>("Arc Enabled", 14), new Tuple<string, byte>("Interlock", 15),
            new Tuple<string, byte>("Tuning Status State 0", 16), new Tuple<string, byte>("High AC Line", 18), new Tuple<string, byte>("Setpoint Ramping State 0", 19),
            new Tuple<string, byte>("Low AC Line", 20), new Tuple<string, byte>("Protection Limit", 21), new Tuple<string, byte>("Setpoint Tolerance State 0", 22), new Tuple<string, byte>("Frequency Mode State 0", 23),
            new Tuple<string, byte>("Inverter Not Ready", 25), new Tuple<string, byte>("Fieldbus Error", 26), new Tuple<string, byte>("CEX Enabled", 28), new Tuple<string, byte>("Fault Present", 29),
            new Tuple<string, byte>("Warning Present", 30), new Tuple<string, byte>("CEX Lock", (byte)31), new Tuple<string, byte>("AC On", 32), new Tuple<string, byte>("Error", 33),
            new Tuple<string, byte>("Process Status", 34), new Tuple<string, byte>("Polled Log Timer", 35) };
        #endregion

        #region Constructor
        // The constructor adds nothing beyond the base call. In C#, instance field and
        // auto-property initializers run before the base constructor, so every table above is
        // already filled by then, even if the base constructor makes a virtual call.
        public Device_7436027_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {}
        #endregion

        #region Protected Methods

        // Runs the base setup first and then the four setup steps in a fixed order. Anything these
        // steps add comes after whatever the base setup has already put in place.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupLoggingEntries();
        }

        protected override void GetBoundValues()
        {
            // The same powerVal is passed by reference to all three power-limit getters, so each
            // getter starts from whatever value the previous one left. Their return codes are not
            // checked here.
            ushort powerVal = 0;

            //Check for power limit bound overrides
            GetUserPowerLimit(ref powerVal);
            GetUserReflectedLimit(ref powerVal);
            GetMaxExternalFeedbackValue(ref powerVal);

            //Check for frequency bound overrides
            uint freqVal = 0;
            // A bound is replaced only when its getter returns 0. Any other return leaves the
            // default in place. For example, if the minimum read returns 0 with 13,000,000,
            // MinFrequency becomes 13,000,000. If it returns anything else, MinFrequency stays
            // 12,882,000.
            if (GetMinimumFrequency(ref freqVal) == 0)
            {
                MinFrequency = freqVal;
            }
            // freqVal is reused here, but the return-code check means a failed maximum read never
            // applies the value left over from the minimum read. Nothing here checks that the
            // minimum is at most the maximum. Because MaxFrequency is virtual, this assignment
            // goes through any override.
            if (GetMaximumFrequency(ref freqVal) == 0)
            {
                MaxFrequency = freqVal;
            }
        }

        // Turns PIN characters into Features flags. The flags depend only on PIN, so PIN must
        // already hold the current product code.
        protected override void GetEnabledFeatures()
        {
            // Every test below only sets flags to true and never clears them, so without this
            // reset, flags from an earlier PIN would stay on.
            Features.Reset();

            // Any tuning digit other than '0' turns tuning on. For example, '3' sets both Tuning
            // and TuningAlgorithm3.
            if (PIN[2] != '0')
                Features.Tuning = true;

            // The digits '3', '6' and '8' are mutually exclusive, so at most one algorithm flag is
            // set. Any other non-zero digit sets only Tuning.
            if (PIN[2] == '3')
                Features.TuningAlgorithm3 = true;
            else if (PIN[2] == '6')
                Features.TuningAlgorithm6 = true;
            else if (PIN[2] == '8')
                Features.TuningAlgorithm8 = true;

            // Position 3 sets this flag only when its digit is '3'.
            if (PIN[3] == '3')
                Features.MicroUSB = true;

            // A '2' sets one bus flag, while '8' or '9' sets the other. Any other digit, including
            // '0', sets neither.
            if (PIN[5] == '2')
                Features.DeviceNet = true;
            else if (PIN[5] == '8' || PIN[5] == '9')
                Features.EtherCAT = true;

            // The LED flag follows the "LED Front Panel" digit '1' of position 7.
            if (PIN[7] == '1')
                Features.LED = true;

            // Any user card digit other than '0', including letters such as 'G' or 'K', turns the
            // user card feature on.
            if (PIN[8] != '0')
                Features.UserCard = true;

            // A '2' at position 12 ("Two Inverters") sets TwoInverters. The digit '1' leaves it
            // off.
            if (PIN[12] == '2')
                Features.TwoInverters = true;

            // Any non-zero digit enables pulsing. For example, '3' sets only Pulsing, while '2'
            // also satisfies the next test and sets DualPulsing as well.
            if (PIN[14] != '0')
                Features.Pulsing = true;

            if (PIN[14] == '2')
                Features.DualPulsing = true;

            // Any CEX digit other than '0' turns CEX on.
            if (PIN[15] != '0')
                Features.CEX = true;

            // Arc management is on for any digit at position 19 other than '0'.
            if (PIN[19] != '0')
                Features.ArcManagement = true;

            // HALO is on only for the '1' digit at position 20.
            if (PIN[20] == '1')
                Features.HALO = true;

            // IMD is on only for the '1' digit at position 23.
            if (PIN[23] == '1')
                Features.IMD = true;

            // Statistics is on only for the '1' digit at position 25.
            if (PIN[25] == '1')
                Features.Statistics = true;

            // Position 26 is the highest position this method reads, so PIN must have at least 27
            // positions.
            if (PIN[26] == '1')
                Features.FastDAQ = true;
        }
        #endregion
    }
}
