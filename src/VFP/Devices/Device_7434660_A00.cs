/*
 * Describes one RF generator model to the rest of the program, sitting on the shared AEDevice base
 * and the connection handed to its constructor. The device's PIN string decides which features are
 * switched on. It also supplies fault, flag and PIN lookup tables and builds the text lines for
 * the info and readings views. Power limits, pulse modes and regulation mode are kept in backing
 * fields, and a change event fires only when a new value differs from the stored one. A disconnect
 * request can be held back while RF output is still on. Before disconnecting, the user may choose
 * to turn RF off.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    public partial class Device_7434660_A00 : AEDevice,
        IResetStatistics,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulsingCapabilities,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRamping,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed,
        IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNV,
        IRegisterEditor,
        IDCSectionFPGA,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IIMDControl,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe,
        IEditRecipeFinalOutput,
        IEditRecipe,
        ICexControl,
        IUserReadbackFilterConfig,
        IRealTimeClock,
        IAutoStability,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IEasyButton
    {
        // Upper power bound reported to the UI. Its backing field starts at 3000, so readers see
        // 3000 until a nonzero, different value is stored.
        public virtual ushort MaxPower
        {
            get { return maxPower; }

            protected set
            {
                // A zero value is dropped, as is a value equal to the stored one. For example,
                // storing 0 after 3000 leaves 3000 in place and raises no event, while storing
                // 1500 updates the field and raises MaxPowerLimitChanged once.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Unlike MaxPower, zero is a legal value here. The backing field starts at 0, so a first
        // store of 0 raises no event, but any change raises ReflectedPowerLimitChanged.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }

            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Same change-only rule as ReflectedPowerLimit: zero is accepted, and
        // MaxExternalLimitChanged fires only when the stored value actually differs.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }

            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // The two frequency bounds have public setters with no checks and no change event. Their
        // defaults lie 5% either side of 13560000 (13560000 × 0.95 = 12882000, × 1.05 = 14238000).
        // They stay at these defaults until GetBoundValues reads a nonzero value from the device.
        public virtual uint MaxFrequency { get; set; } = 14238000;

        public uint MinFrequency { get; set; } = 12882000;

        // The three pulse mode properties share one pattern: a protected setter stores the value
        // and raises its own event only when the value changes, so repeated polling with the same
        // value stays silent.
        public virtual ushort PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }

            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        // Follows the PulseArcMode pattern and raises PulseMasterSlaveModeChanged on change.
        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return pulseMasterSlaveMode;
            }

            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        // Follows the PulseArcMode pattern and raises PulseMemoryModeChanged on change.
        public virtual ushort PulseMemoryMode
        {
            get
            {
                return pulseMemoryMode;
            }

            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        // Held as a byte, the same key type as RegulationModes. RegulationModeChanged fires only
        // when the stored byte differs, so it starts at 0 until first set.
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

        // The fault, warning and statistics description tables start empty here. Code that looks
        // codes up in them gets no match until entries are added.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Starts empty, unlike RegulationModes, which comes with its entries filled in.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // The keys 0x06 to 0x09 use the same digits as the characters '6' to '9' in the "Default
        // Regulation Mode" PIN entry, with the same names, so a PIN digit and a mode key line up
        // one to one.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            {0X06, "Forward" },
            {0X07, "Delivered" },
            {0X08, "External" },
            {0X09, "VA Limit" }
        };

        // Ignition mode codes 0 to 2, stored in a Map rather than a Dictionary.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>()
        {
            {0, "Fixed" },
            {1, "Variable" },
            {2, "Scan" }
        };

        // Declared virtual so a derived device can expose a different set of search modes. This
        // class offers codes 0 to 3, with 0 meaning disabled.
        public virtual Map<ushort, string> AutoStabilitySearchModes { get; protected set; } = new Map<ushort, string>()
        {
            { 0, "Disabled" },
            { 1, "Standard" },
            { 2, "Wide" },
            { 3, "Narrow" }
        };

        // Starts empty and keyed by uint register values.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Every value in this table is a single bit, from 1 up to 0x1000, so a status word can be
        // split into names by testing each mask with a bitwise AND. A list of tuples keeps the
        // entries in ascending bit order for display.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            { new Tuple<ushort, string> (1,     "LOW_12V") },
            { new Tuple<ushort, string> (2,     "F47_EVENT") },
            { new Tuple<ushort, string> (4,     "LOGIC_PWR_SAVE") },
            { new Tuple<ushort, string> (8,     "INTLK_OPEN") },
            { new Tuple<ushort, string> (0x10,  "BOOST_SCR_OFF") },
            { new Tuple<ushort, string> (0x20,  "BOOST_OVER_V") },
            { new Tuple<ushort, string> (0x40,  "BOOST_UNDER_V") },
            { new Tuple<ushort, string> (0x80,  "FLUX_HIGH") },
            { new Tuple<ushort, string> (0x100, "DAC_CTRL_LINK_BAD") },
            { new Tuple<ushort, string> (0x200, "BOOST_LINK_BAD") },
            { new Tuple<ushort, string> (0x400, "GEN_DATA_LINK_BAD") },
            { new Tuple<ushort, string> (0x800, "AC_BAD") },
            { new Tuple<ushort, string> (0x1000,"TRP_SCR_INIT") },
        };

        // Single-bit masks for a second fault word. Bit 0x02 has no name in this table.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            {new Tuple<ushort, string> (1, "LOW_10V") },
            {new Tuple<ushort, string> (4, "GENERAL_DATA_LINK_BAD") },
            {new Tuple<ushort, string> (8, "SDOWN_LATCHED") },
        };

        // Single-bit masks for the interrupt source word, running from 0x08 to 0x200. Bit 0x100
        // has no name in this table.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            {new Tuple<ushort, string>(0x08, "Main Power Save") },
            {new Tuple<ushort, string>(0x10, "Buck Power Save") },
            {new Tuple<ushort, string>(0x20, "RF Control Power Save") },
            {new Tuple<ushort, string>(0x40, "Main Comm Active") },
            {new Tuple<ushort, string>(0x80, "Buck Comm Active") },
            {new Tuple<ushort, string>(0x200, "RF Control Comm Active") },
        };

        // Single-bit masks 1, 2 and 4 for the RF control fault word. Some names match entries in
        // buckFPGAFaults but belong to a different word.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            {new Tuple<ushort, string>(1, "LOW_10V") },
            {new Tuple<ushort, string>(2, "SNUBBER_V_HIGH") },
            {new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD") },
        };

        // The input and output latch name tables start empty, while LEDLatchEntries comes with
        // names filled in.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight entries keyed 0 to 7, one name per latch position.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "CVR Interlock 1" },
            { 7, "CVR Interlock 2" },
        };

        // Holds 31 entries in PIN character order. GetEnabledFeatures tests the same positions,
        // for example index 5 is "Expansion I/O Port 1", 12 is "DC Inverter (ISOTOP)" and 23 is
        // "IMD Filter". Each entry maps a PIN character to a readable choice. The second
        // constructor argument is true only for the six Reserved entries that come before the last
        // one.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>()
                                                {
                                                    { '2', "3000 W" },
                                                    { '6', "1500 W" },
                                                    { '7', "2000 W" },
                                                    { '8', "6000 W" },
                                                    { '9', "1000 W" },
                                                    { 'C', "1250 W" },
                                                    { 'D', "5500"   },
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
                                                    }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>()
                                                            {
                                                                {  '1', "1 Port, AEBus"    },
                                                                {  '2', "2 Ports, AEBus"   },
                                                            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>()
                                                        {
                                                            { '0', "None" },
                                                            { '1', "10/100 BaseT Port" },
                                                        }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>()
                                                        {
                                                            { '0', "None"                   },
                                                            { '2', "DeviceNet (Dnet Control)"   },
                                                            { '3', "Profibus"               },
                                                            { '6', "DeviceNet (Host Control)"   },
                                                            { '8', "EtherCAT"   },
                                                            { '9', "EtherCAT COE"   },
                                                        }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>()
                                                        {
                                                            { '0', "None" },
                                                        }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>()
                                                        {
                                                            { '0', "None"               },
                                                            { '1', "LED Front Panel"    },
                                                        }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>()
                                                    {
                                                        {  '2', "25PIN APEX Std."   },
                                                        {  '3', "25PIN RFG"         },
                                                        {  '8', "25PIN NV3"         },
                                                        {  '9', "25PIN Apex 'G'"    },
                                                        {  'K', "25PIN Apex w/o Regulation"    },
                                                    }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>()
                                                        {
                                                            {  '2', "4X Digital"    },
                                                            {  '3', "Simulation Mode"    },
                                                        }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>()
                                            {
                                                { '2', "Paramount HF" },
                                             }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>()
                                            {
                                                { '2', "ColdFire MCF5474" },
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
                                                            { '0', "Disabled"       },
                                                            { '1', "Enabled"        },
                                                        }),
            new PINEntry("CEX", false, new Dictionary<char, string>()
                                                        {
                                                            { '0', "Disabled"       },
                                                            { '1', "Standard CEX Mode"        },
                                                        }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>()
                                                        {
                                                            {  '2', "Host Control"    },
                                                            {  '4', "Analog Control"    },
                                                        }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>()
                                                        {
                                                            { '6', "Forward"   },
                                                            { '7', "Delivered" },
                                                            { '8', "External"  },
                                                            { '9', "VA Limit"  },
                                                        }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>()
                                                        {
                                                            {  '0', "Don't Recover"    },
                                                            {  '1', "Recover After F47 Event"    },
                                                        }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>()
                                                    {
                                                        {  '0', "None"  },
                                                        {  '1', "Enabled"   },
                                                    }),
             new PINEntry("HALO Mode", false, new Dictionary<char, string>()
                                                    {
                                                        {  '0', "Non-HALO"  },
                                                        {  '1', "HALO Serial Mode"   },
                                                    }),
             new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>()
                                                    {
                                                        {  '0', "None"  },
                                                    }),
             new PINEntry("Match Interface", false, new Dictionary<char, string>()
                                                    {
                                                        {  '0', "Disabled"  },
                                                        {  '1', "Enabled"  },
                                                    }),
             new PINEntry("IMD Filter", false, new Dictionary<char, string>()
                                                    {
                                                        {  '0', "Disabled"  },
                                                        {  '1', "Enabled"   },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", true, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "0"    },
                                                    }),
             new PINEntry("Reserved", false, new Dictionary<char, string>()
                                                    {
                                                         {  '0', "None" },
                                                    }),
        };

        // Adds nothing of its own and passes the connection and its parameters straight to
        // AEDevice.
        public Device_7434660_A00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        // Base setup runs first, then the configuration, Smith chart, monitor and logging setup
        // fill this device's own lists in that order.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        // Reads the user power, reflected and external limits into one shared local. After that it
        // reads the frequency bounds into a second local, freq, which both reads reuse.
        protected override void GetBoundValues()
        {
            ushort maxPower = 0;
            GetUserPowerLimit(ref maxPower);
            GetUserReflectedLimit(ref maxPower);
            GetMaxExternalFeedbackValue(ref maxPower);
            uint freq = 0;
            // MinFrequency is replaced only when the read returns 0 and yields a nonzero value. A
            // failed or zero read keeps the previous bound, which at first is 12882000.
            if (GetMinFrequency(ref freq) == 0)
            {
                if (freq != 0)
                {
                    MinFrequency = freq;
                }
            }
            // freq still holds the minimum here, but it is applied only when this second read also
            // returns 0. So a failed maximum read cannot copy the minimum into MaxFrequency.
            if (GetMaxFrequency(ref freq) == 0)
            {
                if (freq != 0)
                {
                    MaxFrequency = freq;
                }
            }
        }

        // Reset runs first because the checks below only ever set flags to true. Without it, a
        // feature enabled by an earlier PIN would stay on after a PIN that lacks it.
        protected override void GetEnabledFeatures()
        {
            Features.Reset();
            {
                // Any tuning algorithm character other than '0' enables tuning. With '3', for
                // example, Features.Tuning becomes true.
                if (PIN[2] != '0')
                {
                    Features.Tuning = true;
                }
            }
            {
                // Position 5 selects at most one fieldbus. '2' sets DeviceNet, '8' or '9' sets
                // EtherCAT, and other characters such as '6' or '3' set neither.
                if (PIN[5] == '2')
                {
                    Features.DeviceNet = true;
                }
                else if (PIN[5] == '8' || PIN[5] == '9')
                {
                    Features.EtherCAT = true;
                }
            }
            {
                if (PIN[7] == '1')
                {
                    Features.LED = true;
                }
            }
            {
                if (PIN[12] == '2')
                {
                    Features.TwoInverters = true;
                }
            }
            {
                // A '2' at position 14 passes both tests, so it sets Pulsing and DualPulsing
                // together. A '1' sets Pulsing alone.
                if (PIN[14] != '0')
                {
                    Features.Pulsing = true;
                }
                if (PIN[14] == '2')
                {
                    Features.DualPulsing = true;
                }
            }
            {
                if (PIN[15] != '0')
                {
                    Features.CEX = true;
                }
            }
            {
                // Any non-'0' character at position 19 enables arc management.
                if (PIN[19] != '0')
                {
                    Features.ArcManagement = true;
                }
            }
            {
                // HALO and IMD need exactly '1', so any other non-'0' character at those positions
                // leaves them off.
                if (PIN[20] == '1')
                {
                    Features.HALO = true;
                }
            }
            {
                if (PIN[23] == '1')
                {
                    Features.IMD = true;
                }
            }
        }

        // Each line is added only if its read returns ERROR_NONE. A failed read drops that line
        // without an error, so the list can be shorter than usual or empty. The labels are padded
        // so the "=" signs line up.
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> info = new List<string>();
            {
                string type = "";
                if (GetPowerSupplyType(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Unit Type                       = " + type);
                }
            }
            {
                string type = "";
                if (GetPartNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Unit Part Number                = " + type);
                }
            }
            {
                int num = 0;
                if (GetSerialNumber(ref num) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add(string.Format("Serial Number                   = {0}", num));
                }
            }
            {
                string type = "";
                if (GetPowerSupplySize(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Unit Size                       = " + type);
                }
            }
            {
                string type = "";
                if (GetPowerSupplyName(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Unit DNS Name                   = " + type);
                }
            }
            {
                // Part number and revision are joined with no separator. If either read fails, the
                // whole line is dropped.
                string type = "";
                string unit = "";
                if (GetMainAppFirmwareNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    if (GetMainAppRevisionNumber(ref unit) == (ushort)ErrorCodes.ERROR_NONE)
                    {
                        info.Add("Main Application PN             = " + type + unit);
                    }
                }
            }
            {
                string type = "";
                if (GetPINNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("PIN     = " + type);
                }
            }
            {
                string type = "";
                if (GetMotherboardFPGAFirmwareRevisionNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Motherboard FPGA FW Rev         = " + type);
                }
            }
            {
                string type = "";
                string unit = "";
                if (GetColdFireBootloaderFirmwareNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    if (GetColdfireBootloaderRevisionNumber(ref unit) == (ushort)ErrorCodes.ERROR_NONE)
                    {
                        info.Add("Coldfire Bootloader PN          = " + type + unit);
                    }
                }
            }
            {
                string type = "";
                if (GetColdfireFPGARevisionNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add("Coldfire FPGA FW Rev            = " + type);
                }
            }
            {
                string type = "";
                string unit = "";
                if (GetCommCardAppFirmwareNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    if (GetCommCardAppRevisionNumber(ref unit) == (ushort)ErrorCodes.ERROR_NONE)
                    {
                        info.Add("Comm Card App FW PN             = " + type + unit);
                    }
                }
            }
            {
                string type = "";
                string unit = "";
                if (GetCommCardBootloaderFirmwareNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    if (GetCommCardBootloaderRevisionNumber(ref unit) == (ushort)ErrorCodes.ERROR_NONE)
                    {
                        info.Add("Comm Card Bootloader FW PN      = " + type + unit);
                    }
                }
            }
            {
                string type = "";
                string unit = "";
                if (GetCommCardFPGAFirmwareNumber(ref type) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    if (GetCommCardFPGARevisionNumber(ref unit) == (ushort)ErrorCodes.ERROR_NONE)
                    {
                        info.Add("Comm Card FPGA FW PN            = " + type + unit);
                    }
                }
            }
            return info;
        }

        // Builds the live readings list. Outside ALTEVEL mode only the coldplate temperature is
        // returned.
        public override List<string> GetGeneratorReadingsStrings()
        {
            // Each reading is read and formatted on its own, and a failed read just leaves its
            // line out.
            List<string> info = new List<string>();
            {
                short coldplate = 0;
                if (this.GetColdplateTemperature(ref coldplate) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    // The raw value is in tenths of a degree. For example, 253 becomes 25.3 and
                    // prints as "25.3 °C".
                    float coldplateTemp = coldplate / 10.0f;
                    info.Add(string.Format("Coldplate Temp                  = {0:0.0} °C", coldplateTemp));
                }
            }
            // The coldplate line is added before this check, so it appears in both modes.
            if (AppStatus.VFP_MODE != VFPMode.AE)
            {
                return info;
            }
            {
                ushort powerDissipation = 0;
                if (this.GetPowerDissipation(ref powerDissipation) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    // powerDissipation is an integer, so the "0.00" format always prints two zero
                    // decimals. For example, 150 prints as "150.00  W".
                    info.Add(string.Format("Power Dissipation               = {0:0.00}  W", powerDissipation));
                }
            }
            {
                byte[] buffer = new byte[] { };
                if (this.GetSPIDCSectionADC1Data(ref buffer) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    // At least 8 bytes are needed even though only bytes 0–1 and 4–5 are read. A
                    // shorter buffer leaves out both the DC voltage and DC current lines.
                    if (buffer.Length >= 8)
                    {
                        // Reads a signed 16-bit value in machine byte order, divides it by 4095 in
                        // float and scales it. For example, a raw 2048 gives 2048 / 4095 ≈
                        // 0.50012, times 201.4 ≈ 100.72, which prints as "100.72  V".
                        double dcvoltage = BitConverter.ToInt16(buffer, 0) / 4095.0f * 201.4;
                        info.Add(string.Format("DC Voltage                      = {0:0.00}  V", dcvoltage));
                        // Same scaling with 40.8 on bytes 4–5. For example, a raw 1024 gives 1024
                        // / 4095 ≈ 0.25006, times 40.8 ≈ 10.20 A.
                        double dccurrent = BitConverter.ToInt16(buffer, 4) / 4095.0f * 40.8;
                        info.Add(string.Format("DC Current                      = {0:0.00}  A", dccurrent));
                    }
                }
            }
            {
                float inv1AirFlow = 0.0f;
                // Index 0 is the one labelled Inverter 1. No other index is read here, even when
                // Features.TwoInverters is set.
                if (this.GetAirFlow(0, ref inv1AirFlow) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add(string.Format("Inverter 1 Air Flow             = {0:0.00}  CFM", inv1AirFlow));
                }
            }
            {
                ushort one = 0;
                ushort two = 0;
                ushort three = 0;
                // All three phases come from one call, so the three lines appear together or not
                // at all. The values are integers, which prints ".00" on each.
                if (GetACLineVoltages(ref one, ref two, ref three) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    info.Add(string.Format("AC Line Ø1                      = {0:0.00}  V", one));
                    info.Add(string.Format("AC Line Ø2                      = {0:0.00}  V", two));
                    info.Add(string.Format("AC Line Ø3                      = {0:0.00}  V", three));
                }
            }
            {
                // Item 3 is the one shown as Inverter 1 ambient. Like the coldplate value, it is
                // in tenths of a degree, so -15 prints as "-1.50  C".
                byte num = 3;
                short inv1tempValue = 0;
                if (this.GetItemTemperature(num, ref inv1tempValue) == (ushort)ErrorCodes.ERROR_NONE)
                {
                    float inv1Temp = inv1tempValue / 10.0f;
                    info.Add(string.Format("Inverter 1 Ambient Temp         = {0:0.00}  C", inv1Temp));
                }
            }
            return info;
        }

        // Each event is raised only by its matching On… method, which the protected setters above
        // call after a real change.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Backing fields for the change-tracked properties. Only maxPower has a nonzero start
        // value, and the rest start at 0.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort maxPower = 3000;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        private byte regulationMode;

        // The seven On… methods share one shape: raise the event with the device as sender and
        // empty args if anyone has subscribed. They are virtual so a derived device can add work
        // around the raise.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the base disconnect logic so the user can be warned while RF output is still
        // on.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isOn = false;
            {
                // If the output state cannot be read, or the output is off, no prompt appears and
                // the disconnect goes straight on to the base handler.
                if (GetOutputIsOn(ref isOn) == (uint)ErrorCodes.ERROR_NONE)
                {
                    if (isOn)
                    {
                        DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
                            MessageButtons.YesNoCancel, MessageBoxIcon.None);
                        // Yes turns RF off and then continues the disconnect. No continues with
                        // the output left as it is.
                        if (result == DialogResult.Yes)
                        {
                            Off();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel sets e.Cancel and returns before the base handler, so the
                            // disconnect does not go ahead.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // Reached on Yes, on No, and whenever no prompt was shown.
            base.Comm_Disconnecting(sender, e);
        }

        // Thermistors, LoggingEntries, SmithChartPlots and MonitorVariables start empty. The setup
        // steps in SetupDeviceFeatures are the likely place they get filled.
        public List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>();

        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Logging time base codes 0x0 to 0x4, each paired with its display text. The code comes
        // first in each tuple, which is the reverse of LoggingEvents.
        public List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            { new Tuple<byte, string>(0x0, "10 mS" ) },
            { new Tuple<byte, string>(0x1, "100 mS" ) },
            { new Tuple<byte, string>(0x2, "200 mS" ) },
            { new Tuple<byte, string>(0x3, "500 mS" ) },
            { new Tuple<byte, string>(0x4, "1000 mS" ) }
        };

        // Name first, then event code, in ascending code order. The codes are not continuous:
        // 0x04, 0x08 to 0x0A and others have no entry, so a code's position in the list is not its
        // value.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            { new Tuple<string, byte>("Tuning Status", 0x00) },
            { new Tuple<string, byte>("Setpoint Ramping", 0x01) },
            { new Tuple<string, byte>("Recipe Active", 0x02) },
            { new Tuple<string, byte>("Recipe Enabled", 0x03) },
            { new Tuple<string, byte>("RF Output On", 0x05) },
            { new Tuple<string, byte>("RF Output Requested", 0x06) },
            { new Tuple<string, byte>("Setpoint Tolerance", 0x07) },
            { new Tuple<string, byte>("Coldplate Overtemp", 0x0B) },
            { new Tuple<string, byte>("Frequency Mode", 0x0C) },
            { new Tuple<string, byte>("Pulsing Enabled", 0x0D) },
            { new Tuple<string, byte>("Arc Enabled", 0x0E) },
            { new Tuple<string, byte>("Interlock", 0x0F) },
            { new Tuple<string, byte>("High AC Line", 0x12) },
            { new Tuple<string, byte>("Low AC Line", 0x14) },
            { new Tuple<string, byte>("Protection Limit", 0x15) },
            { new Tuple<string, byte>("Inverter Not Ready", 0x19) },
            { new Tuple<string, byte>("Fieldbus Error", 0x1A) },
            { new Tuple<string, byte>("CEX Enabled", 0x1C) },
            { new Tuple<string, byte>("Fault Present", 0x1D) },
            { new Tuple<string, byte>("Warning Present", 0x1E) },
            { new Tuple<string, byte>("CEX Lock", 0x1F) },
            { new Tuple<string, byte>("AC On", 0x20) },
            { new Tuple<string, byte>("Error", 0x21) },
            { new Tuple<string, byte>("Process Status", 0x22) },
            { new Tuple<string, byte>("Polled Log Timer", 0x23) },
        };
    }
}
