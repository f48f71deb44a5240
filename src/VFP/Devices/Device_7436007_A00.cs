/*
 * Describes one generator model to the program's forms. It holds lookup tables that turn device
 * codes into text: PIN option characters, regulation modes, fault and interrupt bit names,
 * register blocks, LED latch bits, logging time bases and logging event codes. It also keeps
 * limits and mode values whose setters raise a matching change event only when the stored value
 * really changes. Two overridden setup hooks build the PIN string and then call the
 * device-specific setup steps. A disconnect handler asks the user about live RF output before the
 * base disconnect logic runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Communication;

using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// Paramount HF ZBP
    /// </summary>
    partial class Device_7436007_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed, VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition, VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        #region Variables
        // Main PIN decode table. Each entry pairs a caption and a flag with a dictionary from an
        // option character to its label. For example, under "Output Power" the character '2' reads
        // "3000 W" and '9' reads "1000 W". A character that is not in an entry's dictionary has no
        // label in this table. Several keys repeat across entries with different meanings, so a
        // character can only be decoded once its entry is known.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false,
                new Dictionary<char, string>
                {
                    { '2', "3000 W" }, { '6', "1500 W" }, { '7', "2000 W" }, { '8', "6000 W" }, { '9', "1000 W" },
                    { 'C', "1250 W" }, { 'D', "5500 W" }
                }),
            new PINEntry("Output Frequency", false,
                new Dictionary<char, string>
                {
                    { '0', "13.56 MHz Fixed" }, { '2', "13.56 MHz ± 5%" }, { '8', "Fixed" }, { '9', "Variable" }
                }),
            new PINEntry("Tuning Algorithm", false,
                new Dictionary<char, string>()
                {
                    { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }
                }),
            new PINEntry("Integrated Serial Ports", false,
                new Dictionary<char, string>
                {
                    { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" }
                }),
            new PINEntry("Integrated Ethernet Ports", false,
                new Dictionary<char, string>
                {
                    { '0', "None" }, { '1', "10/100 BaseT Port" }
                }),
            new PINEntry("Expansion I/O Port 1", false,
                new Dictionary<char, string>
                {
                    { '0', "None" }, { '9', "EtherCAT COE" }
                }),
            new PINEntry("Expansion I/O Port 2", false,
                new Dictionary<char, string>
                {
                    { '0', "None" }
                }),
            new PINEntry("Front Panel Option", false,
                new Dictionary<char, string>
                {
                    { '0', "None" }, { '1', "LED Front Panel" }
                }),
            new PINEntry("Analog User Card", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }, { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" },
                    { '9', "25PIN Apex 'G'" }, { 'K', "25PIN Apex w/o Regulation" }
                }),
            new PINEntry("Measurement System", false,
                new Dictionary<char, string>()
                {
                    { '2', "4X Digital" }, { '3', "Simulation Mode" }
                }),
            new PINEntry("Logic Board", false,
                new Dictionary<char, string>()
                {
                    { '4', "Paramount HF ZBP" }
                }),
            new PINEntry("CPU Module", false,
                new Dictionary<char, string>()
                {
                    { '3', "Zync 7z020" }
                }),
            new PINEntry("DC Inverter (ISOTOP)", false,
                new Dictionary<char, string>()
                {
                    { '1', "One Inverter" }, { '2', "Two Inverters" }
                }),
            new PINEntry("Output Circulator", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }
                }),
            new PINEntry("Pulsing", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }, { '1', "Enabled" }
                }),
            new PINEntry("CEX", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }, { '1', "Standard CEX Mode" }
                }),
            new PINEntry("Default Control Mode", false,
                new Dictionary<char, string>()
                {
                    { '2', "Host Control" }, { '4', "Analog Control" }
                }),
            new PINEntry("Default Regulation Mode", false,
                new Dictionary<char, string>()
                {
                    { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" }
                }),
            new PINEntry("F47 Recovery Mode", false,
                new Dictionary<char, string>()
                {
                    { '0', "Don't Recover" }, { '1', "Recover After F47 Event" }
                }),
            new PINEntry("Arc Management", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }, { '1', "Enabled" }
                }),
            new PINEntry("HALO Mode", false,
                new Dictionary<char, string>()
                {
                    { '0', "Non-HALO" }, { '1', "HALO Serial Mode" }
                }),
            new PINEntry("Special I/O Port 1", false,
                new Dictionary<char, string>()
                {
                    { '0', "None" }
                }),
            new PINEntry("Match Interface", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("IMD Filter", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }, { '1', "Enabled" }
                }),
            new PINEntry("Fast Ignition", true,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }, { '1', "Enabled" }
                }),
            new PINEntry("Statistics", true,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }, { '1', "Enabled" }
                }),
            new PINEntry("FastDAQ", true,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "Hidden" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", false,
                new Dictionary<char, string>()
                {
                    { '0', "Disabled" }
                })
        };
        // Second PIN decode table, with the same PINEntry shape as PINEntries. Apart from the
        // first two entries, every entry is captioned "Reserved" and defines only '0' as
        // "Disabled". Any other character at those entries has no label here.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("AltZ Reg Mode", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" },
                    { '1', "Enabled" }
                }),
            new PINEntry("RF Bias DAC Selection", true,
                new Dictionary<char, string>
                {
                    { '0', "LTC2601" },
                    { '1', "LTC2642" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                }),
            new PINEntry("Reserved", true,
                new Dictionary<char, string>
                {
                    { '0', "Disabled" }
                })
        };
        // Upper frequency bound. 14238000 is 13560000 × 1.05 and MinFrequency's 12882000 is
        // 13560000 × 0.95, so the pair spans the "13.56 MHz ± 5%" option from the PIN table,
        // counted in hertz. Only this bound is virtual, so a subclass can override it without
        // overriding the lower one.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        // Lower frequency bound, the −5% end of the range that starts at MaxFrequency; it is
        // publicly settable and not virtual.
        public uint MinFrequency { get; set; } = 12882000;

        // Starts at 3000, which matches the "3000 W" label for option '2' in the Output Power PIN
        // entry. It is protected, so derived code can write it directly and skip the change event.
        protected ushort maxPower = 3000;
        // Power ceiling that the forms can watch through MaxPowerLimitChanged. It is virtual, so a
        // subclass may replace both the stored value and the notification.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            // The setter is protected, so only this class and subclasses change the ceiling; forms
            // can only read it and subscribe to the event.
            protected set
            {
                // Rejects both an unchanged value and zero. Setting 3000 while it is already 3000
                // raises nothing, and setting 0 leaves the previous ceiling and raises nothing, so
                // a zero reading can never wipe out a known limit.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    // Raised only after the field is updated, so handlers that read MaxPower see
                    // the new value.
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Reflected power limit. Unlike maxPower it has no initializer, so it starts at 0 until
        // the setter stores something else.
        protected ushort reflectedPowerLimit;
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                // Only inequality is checked here; zero is accepted. Going from 500 to 0 stores 0
                // and raises ReflectedPowerLimitChanged, while writing the same value again raises
                // nothing.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // External limit value, also starting at 0. It follows the same change-only notification
        // rule as ReflectedPowerLimit.
        protected ushort maxExternalLimit;
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                // Accepts any new value, including 0, and skips both the store and the event on a
                // repeat write.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // Pulse arc mode code, stored as a raw ushort. This part gives its values no names.
        protected ushort pulseArcMode;
        // Virtual, so a subclass can read the mode from somewhere else. The protected setter still
        // decides whether PulseArcModeChanged fires.
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                // Repeated writes of the same code are ignored, so a polling loop can assign the
                // current reading on every pass without flooding listeners with events.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        // Pulse master/slave mode as a raw ushort, starting at 0.
        protected ushort pulseMasterSlaveMode;
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                // Change-only notification, the same as the other mode setters; handlers run after
                // the new code is stored.
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        // Pulse memory mode as a raw ushort, starting at 0.
        protected ushort pulseMemoryMode;
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                // Raises PulseMemoryModeChanged only on a real change of the stored code.
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        // Fault code to text map, keyed by ushort. It starts empty here, so a code with no entry
        // has no description until the map is filled.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Warning code to text map with the same shape as faultDescriptions, and also empty when
        // the object is built.
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        // Control mode byte to label map, empty at construction. The only control mode codes shown
        // are the PIN characters '2' (Host Control) and '4' (Analog Control).
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Raw regulation mode byte. Its default 0 is not a key of RegulationModes, so looking up
        // the label before a real value is stored finds no entry.
        protected byte regulationMode;
        // Virtual regulation mode property. Its protected setter raises RegulationModeChanged only
        // when the byte actually changes.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        // System statistics code to text map, keyed by byte and empty at construction.
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Keys 6 to 9 use the same digits as the characters of the "Default Regulation Mode" PIN
        // entry ('6' Forward ... '9' VA Limit), so each label agrees with its PIN counterpart.
        // Note that the keys are the numbers 6 to 9, not the characters '6' to '9'.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        // Ignition mode map, empty at construction. It uses the program's Map type rather than
        // Dictionary, the same as AutoStabilitySearchModes.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        // Auto stability search modes with codes 0 to 4; code 0 means the search is disabled.
        public Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" },
            { 4, "Reversing" }
        };

        // Names for main logic fault bits. Each value is a different single bit from 1 up to 4096,
        // so one status word can report several faults at once. For example, a word of 9 (1 + 8)
        // holds LOW_12V and INTLK_OPEN, and 2050 (2048 + 2) holds AC_BAD and F47_EVENT.
        protected List<Tuple<UInt16, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(1, "LOW_12V"),
            new Tuple<ushort, string>(2, "F47_EVENT"),
            new Tuple<ushort, string>(4, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(8, "INTLK_OPEN"),
            new Tuple<ushort, string>(16, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(32, "BOOST_OVER_V"),
            new Tuple<ushort, string>(64, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(128, "FLUX_HIGH"),
            new Tuple<ushort, string>(256, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(512, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(1024, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(2048, "AC_BAD"),
            new Tuple<ushort, string>(4096, "TRP_SCR_INIT")
        };
        // Buck logic fault bits. Bit value 2 has no name here, so a word of 3 names only LOW_10V
        // and leaves the 2 bit unlabelled.
        protected List<Tuple<UInt16, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(8, "SDOWN_LATCHED")
        };
        // Initial interrupt source flag names, each a single bit. Values 1, 2, 4 and 256 are
        // absent, so those bits have no label. For example, 72 (64 + 8) reads as "Main Comm
        // Active" and "Main Power Save".
        protected List<Tuple<UInt16, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(8, "Main Power Save"),
            new Tuple<ushort, string>(16, "Buck Power Save"),
            new Tuple<ushort, string>(32, "RF Control Power Save"),
            new Tuple<ushort, string>(64, "Main Comm Active"),
            new Tuple<ushort, string>(128, "Buck Comm Active"),
            new Tuple<ushort, string>(512, "RF Control Comm Active")
        };
        // RF control logic fault bits 1, 2 and 4. Two of the names are also used in
        // buckFPGAFaults, so the text alone does not show which list a fault came from.
        protected List<Tuple<UInt16, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(2, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD")
        };
        // Register blocks given as a caption, a uint and a flag. Of the four entries, only the
        // first has the flag set to true.
        public List<Tuple<string, uint, bool>> LogicRegisters { get; protected set; } = new List<Tuple<string, uint, bool>>()
        {
            new Tuple<string, uint, bool>("FPGA Internal Registers", 1136656384, true),
            new Tuple<string, uint, bool>("FPGA BCLK Registers", 1140916224, false),
            new Tuple<string, uint, bool>("FPGA ADC-CLK Registers", 1141047296, false),
            new Tuple<string, uint, bool>("FPGA DDS-CLK Registers", 1141309440, false)
        };
        // Input latch bit index to name, empty at construction.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Output latch bit index to name, empty at construction.
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // LED latch bit indexes 0 to 7, one byte's worth. Bits 6 and 7 are labelled "Reserved".
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" }, { 1, "Overtemp" }, { 2, "Power Limit" }, { 3, "Sys Ready" },
            { 4, "RF On Status" }, { 5, "AC On" }, { 6, "Reserved" }, { 7, "Reserved" }
        };
        // Thermistor list of code and caption pairs, empty at construction.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        // Logging entries start empty; SetupLoggingEntries runs in SetupDeviceFeatures.
        public List<VFP.Forms.Logging.LoggingEntry> LoggingEntries { get; protected set; } = new List<Forms.Logging.LoggingEntry>();
        // Smith chart plots start empty and are set up in SetupDeviceFeatures through
        // SetupSmithChartPlots. The property is virtual, so a subclass can supply its own list.
        public virtual List<VFP.Forms.SmithChart.SmithChartPlot> SmithChartPlots { get; protected set; } = new List<Forms.SmithChart.SmithChartPlot>();
        // Monitor variables start empty; SetupMonitorVariables is the step in SetupDeviceFeatures
        // that follows the Smith chart setup.
        public List<Forms.Monitor.MonitorVariable> MonitorVariables { get; protected set; } = new List<Forms.Monitor.MonitorVariable>();
        // Time base selector codes 0 to 4 with their labels, in increasing order from 10 mS to
        // 1000 mS.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };
        // Logging event captions paired with byte codes. The codes are not contiguous: 0x04, 0x08
        // to 0x0A, 0x10, 0x11, 0x13, 0x16 to 0x18 and 0x1B have no entry. 0x1a is written in lower
        // case but is the same value, 26, as 0x1A.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", 0x00),
            new Tuple<string, byte>("Setpoint Ramping", 0x01),
            new Tuple<string, byte>("Recipe Active", 0x02),
            new Tuple<string, byte>("Recipe Enabled", 0x03),
            new Tuple<string, byte>("RF Output On", 0x05),
            new Tuple<string, byte>("RF Output Requested", 0x06),
            new Tuple<string, byte>("Setpoint Tolerance", 0x07),
            new Tuple<string, byte>("Coldplate Overtemp", 0x0B),
            new Tuple<string, byte>("Frequency Mode", 0x0C),
            new Tuple<string, byte>("Pulsing Enabled", 0x0D),
            new Tuple<string, byte>("Arc Enabled", 0x0E),
            new Tuple<string, byte>("Interlock", 0x0F),
            new Tuple<string, byte>("High AC Line", 0x12),
            new Tuple<string, byte>("Low AC Line", 0x14),
            new Tuple<string, byte>("Protection Limit", 0x15),
            new Tuple<string, byte>("Inverter Not Ready", 0x19),
            new Tuple<string, byte>("Fieldbus Error", 0x1a),
            new Tuple<string, byte>("CEX Enabled", 0x1C),
            new Tuple<string, byte>("Fault Present", 0x1D),
            new Tuple<string, byte>("Warning Present", 0x1E),
            new Tuple<string, byte>("CEX Lock", 0x1F),
            new Tuple<string, byte>("AC On", 0x20),
            new Tuple<string, byte>("Error", 0x21),
            new Tuple<string, byte>("Process Status", 0x22),
            new Tuple<string, byte>("Polled Log Timer", 0x23)
        };
        #endregion

        #region Events
        // Raised by the MaxPower setter only when the value changes to a non-zero one.
        public event EventHandler MaxPowerLimitChanged;
        // Raised when ReflectedPowerLimit changes, including a change to 0.
        public event EventHandler ReflectedPowerLimitChanged;
        // Raised when MaxExternalLimit changes to any different value.
        public event EventHandler MaxExternalLimitChanged;
        // Raised after PulseArcMode stores a new code.
        public event EventHandler PulseArcModeChanged;
        // Raised after PulseMasterSlaveMode stores a new code.
        public event EventHandler PulseMasterSlaveModeChanged;
        // Raised after PulseMemoryMode stores a new code.
        public event EventHandler PulseMemoryModeChanged;
        // Raised after RegulationMode stores a new byte.
        public event EventHandler RegulationModeChanged;

        // Invokes MaxPowerLimitChanged with this object and empty arguments, and does nothing if
        // no handler is attached. Being virtual, a subclass can add work here or suppress the
        // event.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null) { MaxPowerLimitChanged(this, EventArgs.Empty); }
        }

        // Same null check then invoke pattern as OnMaxPowerLimitChanged, for the reflected power
        // limit.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null) { ReflectedPowerLimitChanged(this, EventArgs.Empty); }
        }

        // Raises MaxExternalLimitChanged when handlers exist. It is called only from the
        // MaxExternalLimit setter.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null) { MaxExternalLimitChanged(this, EventArgs.Empty); }
        }

        // Raises PulseArcModeChanged when at least one handler is attached.
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null) { PulseArcModeChanged(this, EventArgs.Empty); }
        }

        // Raises PulseMasterSlaveModeChanged; with no subscribers the call has no effect.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null) { PulseMasterSlaveModeChanged(this, EventArgs.Empty); }
        }

        // Raises PulseMemoryModeChanged after a real change of pulseMemoryMode.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null) { PulseMemoryModeChanged(this, EventArgs.Empty); }
        }

        // Raises RegulationModeChanged. Handlers can read RegulationMode, because the field is
        // updated before this is called.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null) { RegulationModeChanged(this, EventArgs.Empty); }
        }

        // Runs before the connection is closed and can stop it through e.Cancel. The user is asked
        // only when the output state is read successfully and RF is on. In every other case the
        // method goes straight to the base handler.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Starts as false so that the prompt is skipped unless the read sets it to true.
            bool output = false;
            // A return of 0 is treated as a good read. If the read returns anything else, RF is
            // assumed off for this purpose and no prompt is shown.
            if (GetOutputIsOn(ref output) == 0 && output)
            {
                // Three choices: Yes turns RF off and disconnects, No disconnects and leaves RF as
                // it is, and Cancel keeps the connection.
                DialogResult msgBoxResult = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel);
                // Off() runs before base.Comm_Disconnecting, so the command goes out while the
                // connection is still open.
                if (msgBoxResult == DialogResult.Yes) { Off(); }
                else if (msgBoxResult == DialogResult.Cancel)
                {
                    // Cancelling tells the caller not to close the connection.
                    e.Cancel = true;
                    // Returns early so the base disconnect logic does not run after a cancel.
                    return;
                }
            }

            // Reached on Yes, on No, when RF is off, or when the output read fails.
            base.Comm_Disconnecting(sender, e);
        }
        #endregion

        // Connection
        public Device_7436007_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        // Builds the PIN string as the first PIN, a hyphen, and then either the second PIN or a
        // fixed filler. It then loads the enabled features once the PIN is in place.
        protected override void SetupDeviceInfo()
        {
            // Fills the pin field directly; the code afterwards works with the PIN property.
            GetPINNumber(ref pin);
            // Initialized so that a failed read still leaves a valid string, although the value is
            // used only on success.
            string pin2 = "";
            // Appends the second PIN only when the read returns 0. On any other return the else
            // branch appends "-".PadRight(32, '0'), which is a hyphen followed by 31 zeros, 32
            // characters in total. Either way the PIN ends in a hyphen and a second part.
            if (GetPINNumber(1, ref pin2) == 0) { PIN += "-" + pin2; }
            else { PIN += "-".PadRight(32, '0'); }

            // Runs after both PIN parts have been combined.
            GetEnabledFeatures();
        }

        // Feature setup: the base class steps run first, then the lists this device fills are
        // built.
        protected override void SetupDeviceFeatures()
        {
            // Called first so that base-class setup is finished before the device-specific tables
            // are filled.
            base.SetupDeviceFeatures();

            // Configuration variables are set up before the plot, monitor and logging lists.
            SetupConfigurationVariables();
            // Fills the SmithChartPlots list, which is empty at construction.
            SetupSmithChartPlots();
            // Fills the MonitorVariables list, which is empty at construction.
            SetupMonitorVariables();
            // Last step; fills the LoggingEntries list, which is empty at construction.
            SetupLoggingEntries();
        }
    }
}
