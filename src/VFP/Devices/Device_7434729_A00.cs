/*
 * Describes one generator model to the rest of the program by filling fixed lookup tables and
 * holding a few change-notifying values. The tables map device codes to display labels: regulation
 * and search modes, FPGA fault and interrupt bits, thermistor channels, time bases, logging
 * events, triggers and PIN option digits. Properties such as MaxPower, the limits and the pulse
 * and regulation modes have protected setters that store a new value only when it differs, then
 * raise a matching event so subscribers can refresh. When the connection is about to close, the
 * disconnect handler asks whether to switch RF off, and it can cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using AECommLibrary;
using VFP.Communication;
using System.ComponentModel;
using VFP.Forms.Configuration;
using VFP.Forms.Common;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.CEX;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode, 
        IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort,
        INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer, 
        IAutoStabilityExtended, IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog, IIMDControl, IPINReadOnly,
        ILEDPanel,
        IPINEdit, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSmokeDetector2, IFanSpeed4SingleCommand,
        ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM,
        ILogging,
        ISmithChart,
        ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
        ICommunicationLogging, ISweepLogWithPSync, ISweepLog,
        ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {

        #region Input
        // Upper frequency bound: 13,560,000 × 1.05 = 14,238,000. This matches the "13.56 MHz ± 5%"
        // option of the Output Frequency PIN entry. The setter is public and the property is
        // virtual, unlike MinFrequency.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        // Lower frequency bound: 13,560,000 × 0.95 = 12,882,000, the other end of the same ±5%
        // band. This property is not virtual, so a derived model cannot override it the way it can
        // override MaxFrequency.
        public uint MinFrequency { get; set; } = 12882000;
        // The setter drops both unchanged values and zero, so the limit can never be cleared to 0.
        // For example, with the default 3000, setting 0 or 3000 does nothing, while setting 1500
        // stores it and raises MaxPowerLimitChanged once.
        public virtual ushort MaxPower { get { return maxPower; } protected set { if (maxPower != value && value != 0) { maxPower = value; OnMaxPowerLimitChanged(); } } }
        // The default of 3000 matches the "3000 W" choice of the Output Power PIN entry. It stays
        // until the protected setter is given a different nonzero value.
        private ushort maxPower = 3000;
        // Unlike MaxPower, this setter accepts zero, so only an unchanged value is ignored. The
        // limit starts at 0 because its backing field has no initializer.
        public ushort ReflectedPowerLimit { get { return reflectedPowerLimit; } protected set { if (reflectedPowerLimit != value) { reflectedPowerLimit = value; OnReflectedPowerLimitChanged(); } } }
        private ushort reflectedPowerLimit;
        // The value starts at 0. The protected setter stores it and raises MaxExternalLimitChanged
        // only when the new value differs.
        public ushort MaxExternalLimit { get { return maxExternalLimit; } protected set { if (maxExternalLimit != value) { maxExternalLimit = value; OnMaxExternalLimitChanged(); } } }
        private ushort maxExternalLimit;
        // Virtual with a protected setter, so only this class or a derived class can change it.
        // Writing the same value again raises no event.
        public virtual ushort PulseArcMode { get { return pulseArcMode; } protected set { if (pulseArcMode != value) { pulseArcMode = value; OnPulseArcModeChanged(); } } }
        private ushort pulseArcMode;
        // Changes are reported through PulseMasterSlaveModeChanged, and only when the stored value
        // actually changes.
        public virtual ushort PulseMasterSlaveMode { get { return pulseMasterSlaveMode; } protected set { if (pulseMasterSlaveMode != value) { pulseMasterSlaveMode = value; OnPulseMasterSlaveModeChanged(); } } }
        private ushort pulseMasterSlaveMode;
        // Follows the same pattern as the other pulse modes: starts at 0, and raises
        // PulseMemoryModeChanged only on a real change.
        public virtual ushort PulseMemoryMode { get { return pulseMemoryMode; } protected set { if (pulseMemoryMode != value) { pulseMemoryMode = value; OnPulseMemoryModeChanged(); } } }
        private ushort pulseMemoryMode;

        // The stored byte is expected to be one of the RegulationModes keys, 6 to 9, though the
        // setter does not check it.
        public virtual byte RegulationMode { get { return regulationMode; } protected set { if (regulationMode != value) { regulationMode = value; OnRegulationModeChanged(); } } }
        private byte regulationMode;

        // This setter raises the same RegulationModeChanged event as RegulationMode, so a
        // subscriber cannot tell from the event which of the two values changed. It must read
        // both.
        public virtual byte State0RegulationMode { get { return state0RegulationMode; } protected set { if (state0RegulationMode != value) { state0RegulationMode = value; OnRegulationModeChanged(); } } }
        private byte state0RegulationMode;

        // Empty here, even though the Default Control Mode PIN entry lists '2' for Host and '4'
        // for Analog. Any entries must be added through the protected setter.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>() {
        };
        // Keys 6 to 9 are the same codes as the characters '6' to '9' in the Default Regulation
        // Mode PIN entry, and they carry the same labels.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>(){
                {6, "Forward"},
                {7, "Delivered"},
                {8, "External"},
                {9, "VA Limit"}
                };
        #endregion Input
        #region Configuration.Frequency
        
        // Starts with no entries. A model that supports ignition modes has to supply them through
        // the protected setter.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>() {
        };
        // Codes run from 0 to 4 with no gaps, and 0 is the disabled state.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string> {
                {0, "Disabled" },
                {1, "Standard" },
                {2, "Wide" },
                {3, "Narrow" },
                {4, "Reversing" }
        };
        #endregion Configuration.Frequency
        #region Input
        // Raised only from OnMaxPowerLimitChanged, which the MaxPower setter calls after it stores
        // a new nonzero value.
        public event EventHandler MaxPowerLimitChanged;
        // Raised when the ReflectedPowerLimit setter stores a different value, including 0.
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        // Shared by RegulationMode and State0RegulationMode. A change to either one raises this
        // event.
        public event EventHandler RegulationModeChanged;

        // Called by the MaxPower setter only after the field has been updated, so handlers that
        // read MaxPower see the new value. It is virtual, so a derived model can add work before
        // or after notifying.
        protected virtual void OnMaxPowerLimitChanged()
        {
            // With no subscribers the event field is null, and calling it would throw
            // NullReferenceException, so the call is skipped.
            if (MaxPowerLimitChanged != null)
            {
                // Passes this device as the sender and EventArgs.Empty, because handlers are
                // expected to read the new value from the property.
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }
        // Called by the ReflectedPowerLimit setter after it stores a changed value.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }
        // Called by the MaxExternalLimit setter after it stores a changed value.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }
        // Called by the PulseArcMode setter after it stores a changed value.
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }
        // Called by the PulseMasterSlaveMode setter after it stores a changed value.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }
        // Called by the PulseMemoryMode setter after it stores a changed value.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);

            }

        }
        // Called from two setters, RegulationMode and State0RegulationMode.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }
        #endregion Input

        #region Main Form
        #region Info
        // Starts empty. These descriptions are protected, so they are meant to be filled in by
        // this class or a subclass rather than by callers.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Keyed by byte, unlike the fault and warning maps, which use ushort keys.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>(); 
        // Holds 13 entries. Each key is a different single bit, from 0x0001 up to 0x1000. A status
        // word with several bits set, for example 0x0009, contains the bits of both LOW_12V
        // (0x0001) and INTLK_OPEN (0x0008).
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0x0001, "LOW_12V" ),
                new Tuple<ushort, string>(0x0002, "F47_EVENT" ),
                new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE" ),
                new Tuple<ushort, string>(0x0008, "INTLK_OPEN" ),
                new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF" ),
                new Tuple<ushort, string>(0x0020, "BOOST_OVER_V" ),
                new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V" ),
                new Tuple<ushort, string>(0x0080, "FLUX_HIGH" ),
                new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD" ),
                new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD" ),
                new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD" ),
                new Tuple<ushort, string>(0x0800, "AC_BAD" ),
                new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT" )
            };
        // Holds three single-bit entries. Bit 0x0002 has no label in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0x0001, "LOW_10V" ),
                new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD" ),
                new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED" )
            };
        // Labels cover bits 0x0008 through 0x0080 and bit 0x0200. Bits 0x0001, 0x0002, 0x0004 and
        // 0x0100 have no entry here.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0x0008, "Main Power Save" ),
                new Tuple<ushort, string>(0x0010, "Buck Power Save" ),
                new Tuple<ushort, string>(0x0020, "RF Control Power Save" ),
                new Tuple<ushort, string>(0x0040, "Main Comm Active" ),
                new Tuple<ushort, string>(0x0080, "Buck Comm Active" ),
                new Tuple<ushort, string>(0x0200, "RF Control Comm Active" )
            };
        // The LOW_10V and GENERAL_DATA_LINK_BAD labels reuse the same bit values, 0x0001 and
        // 0x0004, that the buck table uses. This table also labels bit 0x0002 as SNUBBER_V_HIGH.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0x0001, "LOW_10V" ),
                new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH" ),
                new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD" )
            };
        #endregion Info
        #endregion Main Form
        #region Technical
        // Empty. Register addresses and names have to be supplied through the protected setter.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>() {
        };
        #region UserCard
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>() {
        };
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>() {
        };
        // Covers eight consecutive indexes, 0 to 7. The input and output latch tables above are
        // empty.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>() {
                {0, "Fault"},
                {1, "Overtemp"},
                {2, "Power Limit"},
                {3, "Interlock"},
                {4, "RF On Status"},
                {5, "AC On"},
                {6, "CVR Interlock 1"},
                {7, "CVR Interlock 2"}
                };
        #endregion UserCard

        #region Thermistor
        // Channel numbers are grouped in blocks of eight: 0 to 3 for inverter 1, 8 to 11 for
        // inverter 2, and 16 for the combiner. Codes 4 to 7 and 12 to 15 have no entry. Because
        // this is a list, the display order is kept as written.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0, "Ambient Inverter 1" ),
                new Tuple<ushort, string>(1, "Heated Inverter 1" ),
                new Tuple<ushort, string>(2, "DC Coldplate Inverter 1" ),
                new Tuple<ushort, string>(3, "RF Coldplate Inverter 1" ),
                new Tuple<ushort, string>(8, "Ambient Inverter 2" ),
                new Tuple<ushort, string>(9, "Heated Inverter 2" ),
                new Tuple<ushort, string>(10, "DC Coldplate Inverter 2" ),
                new Tuple<ushort, string>(11, "RF Coldplate Inverter 2" ),
                new Tuple<ushort, string>(16, "Combiner" )
            };
        #endregion Thermistor
        #endregion Technical

        #region Configuration
        #region Frequency
        // Codes 0, 1 and 2, in list order, with 0 as Post-Ignition.
        public List<Tuple<ushort, string>> TuningDelayModes { get; protected set; } = new List<Tuple<ushort, string>>() {
                new Tuple<ushort, string>(0x0000, "Post-Ignition"),
                new Tuple<ushort, string>(0x0001, "Pre-Ignition"),
                new Tuple<ushort, string>(0x0002, "Event Driven")
                };
            #endregion Frequency
        #region DataLogging

        // No logging entries are defined here.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>() {
        };
        #endregion DataLogging
        #region SmithChart
        // Virtual as well as protected-settable, so a derived model can replace the whole set of
        // plots. Here it starts empty.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>()
        {
        };
        #endregion SmithChart
        #region Monitor
        // No monitor variables are defined for this model.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>() {
        };
        #endregion Monitor
        #region FastDAQ
        // No fast DAQ variables are defined. Only the trigger list below is filled.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>() {
        };
        // Trigger codes run from 0 to 6 with no gaps, and 0 is the manual trigger.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>() {
                {0, "Manual"},
                {1, "RF ON"},
                {2, "RF State 1 Pulsing"},
                {3, "RF State 0 Pulsing"},
                {4, "Frequency Change"},
                {5, "Setpoint Change"},
                {6, "Power-Save Change"}
                };
        #endregion FastDAQ
        #region StatisticsDisplay
        // The list is ordered by duration, not by code. Index 1 holds code 5 (20 mS), and code 1
        // (100 mS) sits at index 3. A code therefore has to be looked up by matching Item1, not by
        // using it as a list position.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>() {
                new Tuple<byte, string>(0, "10 mS"),
                new Tuple<byte, string>(5, "20 mS"),
                new Tuple<byte, string>(6, "50 mS"),
                new Tuple<byte, string>(1, "100 mS"),
                new Tuple<byte, string>(2, "200 mS"),
                new Tuple<byte, string>(3, "500 mS"),
                new Tuple<byte, string>(4, "1000 mS")
                };
        // This is the TimeBases list without code 0 (10 mS). It keeps the same duration order and
        // the same codes for the remaining durations.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>() {
                new Tuple<byte, string>(5, "20 mS"),
                new Tuple<byte, string>(6, "50 mS"),
                new Tuple<byte, string>(1, "100 mS"),
                new Tuple<byte, string>(2, "200 mS"),
                new Tuple<byte, string>(3, "500 mS"),
                new Tuple<byte, string>(4, "1000 mS")
            };
        // The tuple order is reversed compared with the other tables: Item1 is the label and Item2
        // is the code. Codes 4, 8 to 10, 17, 24 and 27 have no entry.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>() {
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
                new Tuple<string, byte>("Polled Log Timer", 35)
                };
        #endregion StatisticsDisplay
        #endregion Configuration

        #region PIN
        // Holds 31 entries: 24 named options followed by seven Reserved ones. Each entry maps a
        // single PIN character to its description. Keys go beyond digits, for example 'C', 'D' and
        // 'G'. The boolean argument is true only for the first six Reserved entries. The last
        // Reserved entry passes false and maps '0' to "None" instead of "0".
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>() {
                new PINEntry("Output Power",false, new Dictionary<char, string>(){
                    {'2', "3000 W" },
                    {'6', "1500 W" },
                    {'7', "2000 W" },
                    {'8', "6000 W" },
                    {'9', "1000 W" },
                    {'C', "1250 W" },
                    {'D', "5500 W" }
                    }),
                 new PINEntry("Output Frequency",false, new Dictionary<char, string>(){
                    {'0', "13.56 MHz Fixed" },
                    {'2', "13.56 MHz ± 5%" },
                    {'8', "Fixed" },
                    {'9', "Variable" }
                    }),
                 new PINEntry("Tuning Algorithm",false, new Dictionary<char, string>(){
                    {'0', "No Tuning" },
                    {'3', "Tuning Algorithm #3" },
                    {'6', "Tuning Algorithm #6" },
                    {'8', "Tuning Algorithm #8"}
                    }),
                new PINEntry("Integrated Serial Ports",false, new Dictionary<char, string>(){
                    {'1', "1 Port, AEBus" },
                    {'2', "2 Ports, AEBus" }
                    }),
                new PINEntry("Integrated Ethernet Ports",false, new Dictionary<char, string>(){
                    {'0', "None" },
                    {'1', "10/100 BaseT Port" }
                    }),
                new PINEntry("Expansion I/O Port 1",false, new Dictionary<char, string>(){
                    {'0', "None" },
                    {'2', "DeviceNet (Dnet Control)" },
                    {'3', "Profibus" },
                    {'6', "DeviceNet (Host Control)" },
                    {'8', "EtherCAT" },
                    {'9', "EtherCAT COE" }
                    }),
                new PINEntry("Expansion I/O Port 2",false, new Dictionary<char, string>(){
                    {'0', "None" }
                    }),
                new PINEntry("Front Panel Option",false, new Dictionary<char, string>(){
                    {'0', "None" },
                    {'1', "LED Front Panel" }
                    }),
                new PINEntry("Analog User Card",false, new Dictionary<char, string>(){
                    {'2', "25PIN APEX Std." },
                    {'3', "25PIN RFG" },
                    {'8', "25PIN NV3" },
                    {'9', "25PIN Apex 'G'" },
                    {'G', "25PIN Apex 2X" }
                    }),
                 new PINEntry("Measurement System",false, new Dictionary<char, string>(){
                    {'2', "4X Digital" },
                    {'3', "Simulation Mode"}
                    }),
                 new PINEntry("Logic Board",false, new Dictionary<char, string>(){
                    {'2', "Paramount HF"}
                    }),
                 new PINEntry("CPU Module",false, new Dictionary<char, string>(){
                    {'2', "ColdFire MCF5474"}
                    }),
                new PINEntry("DC Inverter (ISOTOP)",false, new Dictionary<char, string>(){
                    {'1', "One Inverter" },
                    {'2', "Two Inverters" }
                    }),
                new PINEntry("Output Circulator",false, new Dictionary<char, string>(){
                    {'0', "None" }
                    }),
                new PINEntry("Pulsing",false, new Dictionary<char, string>(){
                    {'0', "Disabled"},
                    {'1', "Enabled" },
                    {'2', "Dual Level Pulsing" }
                    }),
                new PINEntry("CEX",false, new Dictionary<char, string>(){
                    {'0', "Disabled" },
                    {'1', "Standard CEX Mode" }
                    }),
                new PINEntry("Default Control Mode",false, new Dictionary<char, string>(){
                    {'2', "Host Control"},
                    {'4', "Analog Control"}
                    }),
                 new PINEntry("Default Regulation Mode",false, new Dictionary<char, string>(){
                    {'6', "Forward"},
                    {'7', "Delivered"},
                    {'8', "External"},
                    {'9', "VA Limit"}
                    }),
                 new PINEntry("F47 Recovery Mode",false, new Dictionary<char, string>(){
                    {'0', "Don't Recover"},
                    {'1', "Recover After F47 Event"}
                    }),
                 new PINEntry("Arc Management",false, new Dictionary<char, string>(){
                    {'0', "None"},
                    {'1', "Enabled"}
                    }),
                 new PINEntry("HALO Mode",false, new Dictionary<char, string>(){
                    {'0', "Non-HALO" },
                    {'1', "HALO Serial Mode" }
                    }),
                new PINEntry("Special I/O Port 1",false, new Dictionary<char, string>(){
                    {'0', "None"}
                    }),
                 new PINEntry("Match Interface",false, new Dictionary<char, string>(){
                    {'0', "Disabled"},
                    {'1', "Enabled" }
                    }),
                 new PINEntry("IMD Filter",false, new Dictionary<char, string>(){
                    {'0', "Disabled"},
                    {'1', "Enabled" }
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",true, new Dictionary<char, string>(){
                    {'0', "0"}
                    }),
                new PINEntry("Reserved",false, new Dictionary<char, string>(){
                    {'0', "None"}
                    })
                };
        #endregion PIN

        // Runs before the connection closes. If RF output is reported on, the user chooses between
        // turning it off, leaving it on, or staying connected.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Initialized to false so that the prompt condition fails unless GetOutputIsOn sets
            // it.
            bool isRfOn = false;
            // The prompt appears only when the query returns 0 and reports the output on. Any
            // other return value skips the prompt and goes straight to the base handler.
            if(GetOutputIsOn(ref isRfOn) == 0 && isRfOn)
            {
                // Uses three buttons. Yes turns RF off, No disconnects with RF left as it is, and
                // Cancel keeps the connection.
                DialogResult result = VFP.Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", VFP.Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if(result == DialogResult.Yes)
                {
                    // Off is requested before the base handler runs, so the command goes out while
                    // the connection is still open.
                    Off();
                }
                else if(result == DialogResult.Cancel)
                {
                    // Setting Cancel and returning early skips base.Comm_Disconnecting, so nothing
                    // in the base disconnect path runs.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached for the Yes and No answers, and also when RF is off or the query does not
            // return 0.
            base.Comm_Disconnecting(sender, e);
        }
        // Passes the communication object and its parameters to AEDevice. In C#, the field
        // initializers of this class run before the base constructor, so every table above is
        // already filled when AEDevice's constructor runs.
        public Device_7434729_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }
    }
}
