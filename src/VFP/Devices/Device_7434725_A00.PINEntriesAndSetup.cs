/*
 * Defines the fixed lookup tables and the probe-time setup for one device type of this class. The
 * tables cover PIN character codes, fault and interrupt bit names, LED latch names, regulation
 * modes, Fast DAQ triggers and time bases, and logging events. During setup, SetupDeviceInfo
 * builds one PIN string from the main and extended PIN reads and then calls GetEnabledFeatures,
 * which has to come after the PIN is set. SetupDeviceFeatures runs the base setup and then fills
 * the configuration, monitor, Fast DAQ, Smith chart and logging tables, several of which start
 * empty here. GetBoundValues replaces the default frequency bounds only with values the device
 * returns successfully and as nonzero.
 */
using System;
using System.Collections.Generic;
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.TuningLog;
using AECommLibrary;
using System.Threading;
using System.Windows.Forms;
using System.Numerics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
  /// <summary>
  /// Devices of this PIN will look like the following:
  /// 7434725-A00-2
  /// </summary>
  internal partial class Device_7434725_A00 : AEDevice,
    IPowerOnOff,
    IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode,
    ISetpointDualLevelPulsing, ISetpoint,
    IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
    IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
    IBasicViewDualPulsing, IBasicViewStandard,
    ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
    IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode,
    IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
    IFrequencyTuningMode,
    IFrequencyTuningMaskTimeMultiLevelPulsing,
    ISweepParametersMultiLevelPulsing,
    IFrequencySkip,
    IConfigurableIgnitionMultiLevelPulsing,
    IContinuousSweep,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBounds,
    IFastIgnitionTuning,
    IFastIgnition,
    IModelBasedMultiLevelPulsing,
    IModelBasedMultiLevelPulsingAE,
    IPulsingMode,
    IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
    IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays,
    IMeasuredPulsingParameters, IPulsingCapabilities,
    IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
    IPulseModulation,
    IPulseBoost,
    IPowerLimitsCorrectionCoeff, IPowerLimits,
    INetwork,
    IWatchdog,
    IIMDControl,
    ISetPointRampingMultiLevelPulsing,
    IRampingMemoryMode,
    ISerialPort,
    IRecipe, IEditRecipeDualPulsingFinalOutput,
    IEditRecipeDualPulsing, IEditRecipe,
    IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
    ICexControl,
    IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
    IReflectedPowerTimer,
    IRealTimeClock,
    IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly,
    ISetpointChangeMaskTime, IUnlockedFaultLatchState,
    ISyncTech,
    IReflectionCoefficient,
    IPINEdit, IExtendedPINEdit,
    IPerformanceMonitorStatistics,
    IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow,
    ILEDPanel,
    IACLine3Phase,
    IDCRailVoltage,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
    ILoopOperation, IDACSlider,
    IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25,
    IMeasurementData, IMeasurementCorrectionFactors,
    IMaskedFaultsNVSetState, IMaskedFaultsNV,
    IRegisterEditorDualPulsing, IDCSectionFPGA,
    IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
    IMeasurementDelayTimeDualPulsing,
    IDCFaultLog,
    IUserCardBase, IOutputLatchData, IInputLatchData,
    IUserCardSetpointInput, IUserCardDCBiasInput,
    IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
    IEEPROMDigitalSignature, IEEPROM,
    IConfigFile,
    ILogging,
    IMonitor,
    IStatisticsDisplay,
    IStatisticsParametersDualPulsingAcquisitionPercentMode,
    IFastDAQ,
    IResetStatistics,
    ISmithChart,
    IDataLogging,
    IInternalLoggingWithStatus,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,
    ICustomerInternalDataLogging,
    ISweepLogWithPSync, ISweepLog,
    ITuningLogDualPulsing, ITuningLog,
    IDeviceConfig,
    IAutoRunDualPulsing, IAutoRun,
    IEasyButtonConfigFile, IEasyButton
  {
    // Main PIN table of 31 entries, kept in list order, each pairing a title with a table from a
    // single code character to its display text. Codes are not only digits: 'C', 'D', 'G' and 'M'
    // appear as keys. The second constructor argument is true for five entries here: Fast
    // Ignition, Fast DAQ, Hidden Faults, Pulse Boost and Pulse Modulation. A character missing
    // from an entry's table has no text in that entry.
    public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
    {
      new PINEntry("Output Power", false, new Dictionary<char, string>() { { '2', "3000 W" } , { '4', "5000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" },{ 'C', "1250 W" } ,{ 'D', "5500 W" } }),
      new PINEntry("Output Frequency", false, new Dictionary<char, string> () { { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" } }),
      new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> () { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),
      new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>(){ { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
      new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>(){ { '0', "None" }, { '1', "10/100 BaseT Port" } }),
      new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>(){ { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '8', "EtherCAT" }, { '9', "EtherCAT COE" } }),
      new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>(){ { '0', "None" } }),
      new PINEntry("Front Panel Option", false, new Dictionary<char, string>(){ { '0', "None" }, { '1', "LED Front Panel" } }),
      new PINEntry("Analog User Card", false, new Dictionary<char, string>() { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'G', "25PIN 2X Ext Option" }, { 'M', "ZENTETOR w/ Dual PSync" } } ),
      new PINEntry("Measurement System", false, new Dictionary<char, string>(){ { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
      new PINEntry("Logic Board", false, new Dictionary<char, string>() { { '2', "Paramount HF" }, { '3', "Paramount HF w/ Fan PWM" } }),
      new PINEntry("CPU Module", false, new Dictionary<char, string>() { { '2', "ColdFire MCF5474" } }),
      new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>() { { '1', "One Inverter" } }),
      new PINEntry("Output Circulator", false, new Dictionary<char, string>() { { '0', "None" } }),
      new PINEntry("Pulsing", false, new Dictionary<char, string> () { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" } }),
      new PINEntry("CEX", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
      new PINEntry("Default Control Mode", false, new Dictionary<char, string> (){ { '2', "Host Control" }, { '4', "Analog Control" } }),
      new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>() { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
      new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>(){ { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
      new PINEntry("Arc Management",false, new Dictionary<char,string>(){ { '0', "None" }, { '1', "Enabled" } }),
      new PINEntry("HALO Mode",false, new Dictionary<char, string>(){ { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
      new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>(){ { '0', "None" } }),
      new PINEntry("Match Interface", false, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Enabled (Auto-Data)" } }),
      new PINEntry("IMD Filter", false, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Fast Ignition", true, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Statistics", false, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Fast DAQ", true, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Hidden Faults", true, new Dictionary<char, string>(){ { '0', "Hidden" }, { '1', "Visible" } }),
      new PINEntry("Pulse Boost", true, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Pulse Modulation", true, new Dictionary<char, string>(){ { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>(){ { '0', "None" } })
    };

    // Extended PIN table, also 31 entries: one AltZ Reg Mode entry followed by 30 Reserved
    // entries. Each of them has '0' as a key, so an extended PIN made only of '0' characters has
    // text in every entry. Only the first entry passes true as the second argument.
    public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
    {
      new PINEntry("AltZ Reg Mode", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } }),
      new PINEntry("Reserved", false, new Dictionary<char, string>() { { '0', "Disabled" } })
    };

    // Passes the bus connection and its parameters straight to the base class, and does nothing
    // else itself.
    public Device_7434725_A00( AECommLibrary.AEBusComm _comm, CommunicationParams _commParams ) : base( _comm, _commParams )
    {}

    /// <summary>
    /// Called when the device is initially probed.
    /// </summary>
    protected override void SetupDeviceInfo()
    {
      // Fills the pin field with the main PIN. The PIN suffix added below is built from the result
      // of the next read.
      GetPINNumber( ref pin );
      // Starts empty so that a failed read is never appended; it is used only when the read below
      // returns 0.
      string reflectedVF = "";
      // Index 1 reads the extended PIN, and a return of 0 means success. On success the text is
      // appended after a dash, giving e.g. "<main>-<extended>". On failure "-".PadRight(32, '0')
      // adds a dash followed by 31 '0' characters (32 in total), one '0' for each of the 31
      // extended entries.
      if ( GetPINNumber( 1, ref reflectedVF ) == 0 )
        PIN += "-" + reflectedVF;
      else
        PIN += "-".PadRight( 32, '0' );

      //Must call after setting pin
      GetEnabledFeatures();
    }

    // Builds the per-feature tables once the device info is known.
    protected override void SetupDeviceFeatures()
    {
      // The base setup runs before any table on this class is filled.
      base.SetupDeviceFeatures();
      // The steps below each fill a different table, and their order follows this call sequence.
      SetupConfigurationVariables();
      // MonitorVariables starts as an empty list on this class.
      SetupMonitorVariables();
      // FastDAQVariables starts as an empty list on this class.
      SetupFastDAQVariables();
      // SmithChartPlots starts as an empty list on this class.
      SetupSmithChartPlots();
      // LoggingEntries starts as an empty list on this class.
      SetupLoggingEntries();
    }

    // Reads the limits and then the frequency bounds from the device. Only the frequency bounds
    // are written to properties here.
    protected override void GetBoundValues()
    {
      // One variable is shared by the three limit reads, so each read writes over the value left
      // by the previous one.
      ushort limit = 0;
      GetUserPowerLimit( ref limit );
      GetUserReflectedLimit( ref limit );
      // The value this call leaves in limit is not read afterwards in this method.
      GetMaxExternalFeedbackValue( ref limit );

      // One variable is shared by both frequency reads. The return code check keeps a failed max
      // read from storing the value left over from the min read.
      uint frequency = 0;
      // A bound changes only when the read returns 0 and the value is nonzero. For example, a
      // successful read of 0 keeps the default 12882000 instead of setting a zero minimum.
      if ( GetMinFrequency( ref frequency ) == 0 && frequency != 0 )
        MinFrequency = frequency;
      // Same rule for the upper bound: a failure or a zero leaves MaxFrequency at its current
      // value.
      if ( GetMaxFrequency( ref frequency ) == 0 && frequency != 0 )
        MaxFrequency = frequency;
    }

    // Starts at 3000, the same figure as the '2' code in the Output Power entry.
    private ushort maxPower = 3000;
    // Default upper bound until GetBoundValues reads a usable value. Numerically, 14238000 is
    // 13560000 × 1.05. Marked virtual, so a derived class can replace it.
    public virtual uint MaxFrequency { get; set; } = 14238000;
    // Default lower bound, 12882000, which is 13560000 × 0.95. The two defaults therefore span ±5%
    // around 13560000.
    public uint MinFrequency { get; set; } = 12882000;

    // Fault code to text table, empty at construction.
    protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
    // Warning code to text table, empty at construction.
    protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
    // System statistics id to text table, empty at construction.
    protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

    // Control mode byte to text, empty at construction.
    public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
    // Four regulation modes, keyed by MODE_AE values cast to byte. Their texts are the same as in
    // the Default Regulation Mode PIN entry.
    public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
    {
      { (byte)MODE_AE.RM_FORWARD_POWER, "Forward" },
      { (byte)MODE_AE.RM_DELIVERED_POWER, "Delivered" },
      { (byte)MODE_AE.RM_EXTERNAL_FEEDBACK, "External" },
      { (byte)MODE_AE.RM_VA_LIMIT, "VA Limit" }
    };

    // Ignition mode table as a Map, empty at construction.
    public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

    // Main FPGA fault names, one per bit. The 13 masks run from 0x0001 to 0x1000 with no gaps. For
    // example, a word of 0x0012 has both 0x0010 (BOOST_SCR_OFF) and 0x0002 (F47_EVENT) set.
    protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
    {
      new Tuple<ushort, string>( 0x0001, "LOW_12V" ),
      new Tuple<ushort, string>( 0x0002, "F47_EVENT" ),
      new Tuple<ushort, string>( 0x0004, "LOGIC_PWR_SAVE" ),
      new Tuple<ushort, string>( 0x0008, "INTLK_OPEN" ),
      new Tuple<ushort, string>( 0x0010, "BOOST_SCR_OFF" ),
      new Tuple<ushort, string>( 0x0020, "BOOST_OVER_V" ),
      new Tuple<ushort, string>( 0x0040, "BOOST_UNDER_V" ),
      new Tuple<ushort, string>( 0x0080, "FLUX_HIGH" ),
      new Tuple<ushort, string>( 0x0100, "DAC_CTRL_LINK_BAD" ),
      new Tuple<ushort, string>( 0x0200, "BOOST_LINK_BAD" ),
      new Tuple<ushort, string>( 0x0400, "GEN_DATA_LINK_BAD" ),
      new Tuple<ushort, string>( 0x0800, "AC_BAD" ),
      new Tuple<ushort, string>( 0x1000, "TRP_SCR_INIT" )
    };

    // Buck FPGA fault names for bits 0x0001, 0x0004 and 0x0008 only. Bit 0x0002 has no entry, so a
    // set 0x0002 bit has no name in this list.
    protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
    {
      new Tuple<ushort, string>( 0x0001, "LOW_10V" ),
      new Tuple<ushort, string>( 0x0004, "GENERAL_DATA_LINK_BAD" ),
      new Tuple<ushort, string>( 0x0008, "SDOWN_LATCHED" )
    };

    // Interrupt source flag names for bits 0x0008 through 0x0080 and 0x0200. Bits 0x0001, 0x0002,
    // 0x0004 and 0x0100 have no entry.
    protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
    {
      new Tuple<ushort, string>( 0x0008, "Main Power Save" ),
      new Tuple<ushort, string>( 0x0010, "Buck Power Save" ),
      new Tuple<ushort, string>( 0x0020, "RF Control Power Save" ),
      new Tuple<ushort, string>( 0x0040, "Main Comm Active" ),
      new Tuple<ushort, string>( 0x0080, "Buck Comm Active" ),
      new Tuple<ushort, string>( 0x0200, "RF Control Comm Active" )
    };

    // Logic register address to name, empty at construction.
    public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
    // Input latch bit index to name, empty at construction.
    public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
    // Output latch bit index to name, empty at construction.
    public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
    // LED latch names keyed by bit index 0 through 7, for example index 4 is "RF On Status".
    public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
    {
      { 0, "Fault" },
      { 1, "Overtemp" },
      { 2, "Power Limit" },
      { 3, "Interlock" },
      { 4, "RF On Status" },
      { 5, "AC On" },
      { 6, "CVR Interlock 1" },
      { 7, "CVR Interlock 2" }
    };

    // Logging entry list, empty at construction.
    public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
    // Monitor variable list, empty at construction.
    public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

    // Imaginary parts of gamma, stored as float lists keyed by a ushort page number. Starts empty.
    protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
    // Real parts of gamma, using the same page keys as the imaginary table. Starts empty.
    protected Dictionary<ushort, List<float>> GammaRealFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();

    // Fast DAQ variable list, empty at construction.
    public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable> { };
    // Six Fast DAQ trigger sources keyed by TRIGGER_SOURCE cast to ushort. The texts need not echo
    // the enum names: RF_ON_TO_OFF is shown as "RF ON", and PULSE_END as "RF State 0 Pulsing".
    public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
    {
      { (ushort)TRIGGER_SOURCE.MANUAL, "Manual" },
      { (ushort)TRIGGER_SOURCE.RF_ON_TO_OFF, "RF ON" },
      { (ushort)TRIGGER_SOURCE.PULSE_START, "RF State 1 Pulsing" },
      { (ushort)TRIGGER_SOURCE.PULSE_END, "RF State 0 Pulsing" },
      { (ushort)TRIGGER_SOURCE.FINAL_FREQ_CHANGE, "Frequency Change" },
      { (ushort)TRIGGER_SOURCE.FINAL_SETPOINT_CHANGE, "Setpoint Change" }
    };

    // Marked virtual so a derived class can replace the plot list. Empty at construction.
    public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

    // Seven DAQ time bases from 10 mS to 1000 mS, in ascending order, as (DAQ_TIME_BASE byte,
    // text) pairs.
    public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
    {
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_10MS, "10 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_20MS, "20 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_50MS, "50 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_100MS, "100 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_200MS, "200 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_500MS, "500 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_1S, "1000 mS" ),
    };
    // Same as TimeBases without the 10 mS entry, leaving six choices from 20 mS to 1000 mS.
    public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
    {
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_20MS, "20 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_50MS, "50 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_100MS, "100 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_200MS, "200 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_500MS, "500 mS" ),
      new Tuple<byte, string>( (byte)DAQ_TIME_BASE.TB_1S, "1000 mS" ),
    };

    // 29 logging events. Each pair is ordered (text, LOG_EVT_TYPE byte), the reverse of the (byte,
    // text) tuples above. The text can differ from the enum name, e.g. "Coldplate Overtemp" maps
    // to HEATSINK_OVER_TEMP.
    public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
    {
      new Tuple<string, byte>( "Tuning Status", (byte)LOG_EVT_TYPE.TUNING_STATUS ),
      new Tuple<string, byte>( "Setpoint Ramping", (byte)LOG_EVT_TYPE.SETPOINT_RAMPING_STATUS ),
      new Tuple<string, byte>( "Recipe Active", (byte)LOG_EVT_TYPE.RECIPE_ACTIVE ),
      new Tuple<string, byte>( "Recipe Enabled", (byte)LOG_EVT_TYPE.RECIPE_ENABLE ),
      new Tuple<string, byte>( "RF Output On", (byte)LOG_EVT_TYPE.RF_OUTPUT_ON ),
      new Tuple<string, byte>( "RF Output Requested", (byte)LOG_EVT_TYPE.RF_OUTPUT_ON_REQ ),
      new Tuple<string, byte>( "Setpoint Tolerance", (byte)LOG_EVT_TYPE.SETPOINT_TOLERANCE_STATUS ),
      new Tuple<string, byte>( "Coldplate Overtemp", (byte)LOG_EVT_TYPE.HEATSINK_OVER_TEMP ),
      new Tuple<string, byte>( "Frequency Mode", (byte)LOG_EVT_TYPE.FREQ_TUNING_MODE ),
      new Tuple<string, byte>( "Pulsing Enabled", (byte)LOG_EVT_TYPE.PULSING_ENABLED ),
      new Tuple<string, byte>( "Arc Enabled", (byte)LOG_EVT_TYPE.ARC_ENABLED ),
      new Tuple<string, byte>( "Interlock", (byte)LOG_EVT_TYPE.INTERLOCK ),
      new Tuple<string, byte>( "Tuning Status State 0", (byte)LOG_EVT_TYPE.TUNING_STATUS_S0 ),
      new Tuple<string, byte>( "High AC Line", (byte)LOG_EVT_TYPE.HIGH_AC_LINE ),
      new Tuple<string, byte>( "Setpoint Ramping State 0", (byte)LOG_EVT_TYPE.SETPOINT_RAMPING_STATUS_S0 ),
      new Tuple<string, byte>( "Low AC Line", (byte)LOG_EVT_TYPE.LOW_AC_LINE ),
      new Tuple<string, byte>( "Protection Limit", (byte)LOG_EVT_TYPE.PROTECTION_LIMIT ),
      new Tuple<string, byte>( "Setpoint Tolerance State 0", (byte)LOG_EVT_TYPE.SETPOINT_TOLERANCE_STATUS_S0 ),
      new Tuple<string, byte>( "Frequency Mode State 0", (byte)LOG_EVT_TYPE.FREQ_TUNING_MODE_S0 ),
      new Tuple<string, byte>( "Inverter Not Ready", (byte)LOG_EVT_TYPE.INVERTER_STATUS_BAD ),
      new Tuple<string, byte>( "Fieldbus Error", (byte)LOG_EVT_TYPE.FIELDBUS_ERROR ),
      new Tuple<string, byte>( "CEX Enabled", (byte)LOG_EVT_TYPE.CEX_ENABLED ),
      new Tuple<string, byte>( "Fault Present", (byte)LOG_EVT_TYPE.FAULT_PRESENT ),
      new Tuple<string, byte>( "Warning Present", (byte)LOG_EVT_TYPE.WARNING_PRESENT ),
      new Tuple<string, byte>( "CEX Lock", (byte)LOG_EVT_TYPE.CEX_LOCK ),
      new Tuple<string, byte>( "AC On", (byte)LOG_EVT_TYPE.AC_ON ),
      new Tuple<string, byte>( "Error", (byte)LOG_EVT_TYPE.ERROR_PRESENT ),
      new Tuple<string, byte>( "Process Status", (byte)LOG_EVT_TYPE.PROCESS_STATUS ),
      new Tuple<string, byte>( "Polled Log Timer", (byte)LOG_EVT_TYPE.POLL_LOG_TIMER )
    };
  }
}
