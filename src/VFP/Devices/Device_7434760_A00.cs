/*
 * Describes one generator model to the rest of the program and sets it up once connected. It holds
 * fixed lookup tables: PIN code digit meanings, regulation modes, LED latch names, FPGA fault and
 * flag bit masks, FastDAQ triggers, time bases and logging event codes. It also holds a default
 * frequency range and power value. The setup overrides read the PIN and extended PIN into one
 * string, read the enabled features, run a fixed series of feature setup methods, and replace the
 * default frequency range with limits read from the unit when those reads succeed. Several
 * collections, such as ControlModes, MonitorVariables and LoggingEntries, start empty and nothing
 * in this file adds to them.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Communication;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices {
	internal partial class Device_7434760_A00 : AEDevice,
		IPowerOnOff,
		IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		IControlMode,
		ISetpoint,
		ISetpointDualLevelPulsing,
		IExternalReadbackBias,
		IUnitInfo,
		IGeneratorReadings,
		IFenneRo,
		IProcessStatus,
		IFaultsWarnings,
		IBasicViewDualPulsing,
		IBasicViewStandard,
		ISerialPort,
		INetwork,
		IWatchdog,
		IPowerLimitsCorrectionCoeffUserMemoryMode,
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode,
		IRampingMemoryMode,
		IRealTimeClock,
		IRecipe,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IPINReadOnly,
		IExtendedPINReadOnly,
		IArcConfiguration,
		IArcConfigurationCustomExtended,
		IArcConfigurationCustom,
		IArcStatus,
		IArcStatusCumulativeOnly,
		ICexControl,
		IPulsingMode,
		IPulsingParametersTenthsSimultaneousSend,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulsingRamp,
		IPulseSyncOutputDelay3,
		IPulseSyncOutputDelay1,
		IPulseMeasurementDelaysFreqMode,
		IPulsingCapabilities,
		IMeasuredPulsingParametersPsyncBurstOutputDelays,
		IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsingOffState,
		IFrequencyEdgeRampingDualPulsing,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningModeVarToFixedSolo,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersGammaAvgMask,
		IConfigurableIgnitionMultiLevelPulsing,
		IContinuousSweep,
		IModelBasedMultiLevelPulsingSteadyStateThreshold,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IPSyncInMultiplier,
		IDualPulsingParamConsolidated,
		ISetpointChangeMaskTime,
		IUnlockedFaultLatchState,
		IIMDControl,
		IDeviceConfig,
		ISyncTech,
		ISmithChart,
		ILogging,
		IMonitor,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionTimeWindow,
		IStatisticsParametersDualPulsingTimeWindow,
		IFastDAQThresholdTriggersDebug,
		IFastDAQThresholdTriggers,
		IFastDAQ,
		IPINEdit,
		IExtendedPINEdit,
		ILoopOperation,
		IDACSlider,
		IMotherboardOnboardADC,
		IMainBoostADC,
		IBuckADC,
		IRFControlADC,
		IMeasurementData,
		IMeasurementCorrectionFactors,
		IUserCardBase,
		IInputLatchData,
		IOutputLatchData,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IColdplateWaterThermistor,
		IBoostThermistor,
		IBuckThermistor,
		IRFControlThermistor,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase,
		IDCVoltageCurrent,
		IBuckLEM,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IMeasurementDelayTimeDualPulsing,
		IEEPROMDigitalSignature,
		IEEPROM,
		ITuningLogDualPulsing,
		ITuningLog,
		ISweepLog,
		IResetStatistics,
		IDataLogging,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		IConfigFile,
		IEasyButtonConfigFile,
		IEasyButton,
		IAutoRunDualPulsing,
		IAutoRun {
		#region Properties
		//INFORMATION ABOUT DEVICE PIN CODE ENTRIES
		public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>() {
			new PINEntry("Output Power", false,
				new Dictionary<char, string>() {
					{ '4', "5000 W" },
					{ 'B', "15000 W" },
					{ 'Z', "EEPROM Selectable" }
				}),
			new PINEntry("Output Frequency", false,
				new Dictionary<char, string>() {
					{ '8', "Fixed" },
					{ '9', "Variable" }
				}),
			new PINEntry("Tuning Algorithm", false,
				new Dictionary<char, string>() {
					{ '0', "No Tuning" },
					{ '3', "Tuning Algorithm #3" },
					{ '6', "Tuning Algorithm #6" },
					{ '8', "Tuning Algorithm #8" }
				}),
			new PINEntry("Integrated Serial Ports", false,
				new Dictionary<char, string>() {
					{ '1', "1 Port, AEBus" },
					{ '2', "2 Ports, AEBus" },
					{ '3', "2 Ports, AEBus (μUSB)" }
				}),
			new PINEntry("Integrated Ethernet Ports", false,
				new Dictionary<char, string>() {
					{ '0', "None" },
					{ '1', "10/100 BaseT Port" }
				}),
			new PINEntry("Expansion I/O Port 1", false,
				new Dictionary<char, string>() {
					{ '0', "None" },
					{ '2', "DeviceNet (Dnet Control)" },
					{ '3', "Profibus" },
					{ '6', "DeviceNet (Host Control)" },
					{ '9', "EtherCAT COE" }
				}),
			new PINEntry("Expansion I/O Port 2", false,
				new Dictionary<char, string>() {
					{ '0', "None" }
				}),
			new PINEntry("Front Panel Option", false,
				new Dictionary<char, string>() {
					{ '0', "None" },
					{ '1', "LED Front Panel" },
					{ '3', "Passive Front Panel" }
				}),
			new PINEntry("Analog User Card", false,
				new Dictionary<char, string>() {
					{ '2', "25PIN APEX Std." },
					{ '3', "25PIN RFG" },
					{ '8', "25PIN NV3" },
					{ '9', "25PIN APEX G Option" },
					{ 'C', "15PIN DeviceNet Digital" },
					{ 'D', "25PIN DeviceNet Digital" },
					{ 'G', "25PIN APEX 2X Ext" },
					{ 'L', "CYDENOR APEX w/ Diff PSync" },
					{ 'M', "ZENTETOR w/ Dual PSync" }
				}),
			new PINEntry("Measurement System", false,
				new Dictionary<char, string>() {
					{ '2', "4X Digital" },
					{ '3', "Simulation Mode" }
				}),
			new PINEntry("Logic Board", false,
				new Dictionary<char, string>() {
					{ '1', "Standard" },
					{ '2', "Paramount HF" },
					{ '3', "Paramount With Fan PWM" }
				}),
			new PINEntry("CPU Module", false,
				new Dictionary<char, string>() {
					{ '2', "ColdFire MCF5474" }
				}),
			new PINEntry("DC Inverter (ISOTOP)", false,
				new Dictionary<char, string>() {
					{ '1', "One Inverter" }
				}),
			new PINEntry("Output Circulator", false,
				new Dictionary<char, string>() {
					{ '0', "None" }
				}),
			new PINEntry("Pulsing", false, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
					{ '2', "Dual Pulsing" }
				}),
			new PINEntry("CEX", false, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Standard CEX Mode" }
				}),
			new PINEntry("Default Control Mode", false,
				new Dictionary<char, string>() {
					{ '2', "Host Control" },
					{ '4', "Analog Control" }
				}),
			new PINEntry("Default Regulation Mode", false,
				new Dictionary<char, string>() {
					{ '6', "Forward" },
					{ '7', "Delivered" },
					{ '8', "External" },
					{ '9', "VA Limit" }
				}),
			new PINEntry("F47 Recovery Mode", false,
				new Dictionary<char, string>() {
					{ '0', "Don't Recover" },
					{ '1', "Recover After F47 Event" }
				}),
			new PINEntry("Arc Management", false,
				new Dictionary<char, string>() {
					{ '0', "None" },
					{ '1', "Enabled" },
					{ '2', "Custom Arc Management" }
				}),
			new PINEntry("HALO Mode", false, new Dictionary<char, string>() {
					{ '0', "Non-HALO" },
					{ '1', "HALO Serial Mode" }
				}),
			new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>() {
					{ '0', "None" }
				}),
			new PINEntry("Match Interface", false,
				new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
					{ '2', "Enabled (Auto-Data)" }
				}),
			new PINEntry("IMD Filter", false, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
				}),
			new PINEntry("Fast Ignition", true, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
				}),
			new PINEntry("Statistics", true, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
				}),
			new PINEntry("FastDAQ", true, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
				}),
			new PINEntry("Hidden Faults", true, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" },
				}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "None" }
				}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "None" }
				}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "None" }
				}),
		};
		// Meanings for each character of the extended PIN, in position order; it has 31 entries,
		// the same count as PINEntries. The third entry is the only one here with true as its
		// second argument and the only one with two options ('0' and '1'); every other entry is
		// "Reserved" with just '0' meaning "Disabled". The placeholder built in SetupDeviceInfo
		// when the extended PIN can't be read has 31 '0' characters, which this table reads as
		// "Disabled" in every position.
		public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>() {
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("PSYNC-IN Multipler", true, new Dictionary<char, string>() {
					{ '0', "Disabled" },
					{ '1', "Enabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>() {
					{ '0', "Disabled" }
			}),
		};
		// Default maximum power of 5000, the same figure as the "5000 W" option of the "Output
		// Power" PIN entry; nothing in this file changes it.
		private ushort maxPower = 5000;
		// Upper bound of the output frequency range; GetBoundValues replaces the 2,200,000 default
		// only when the unit reports a nonzero maximum. Because the property is virtual, a derived
		// class can override it, and the assignment in GetBoundValues then goes through that
		// override.
		public virtual uint MaxFrequency { get; set; } = 2200000;
		// Lower bound of the output frequency range; it keeps 1,800,000 unless GetBoundValues
		// reads a nonzero minimum from the unit.
		public uint MinFrequency { get; set; } = 1800000;

		// Fault text keyed by fault code; it starts empty here.
		protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
		// Warning text keyed by warning code, kept apart from the fault codes in its own
		// dictionary; it starts empty.
		protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
		// System statistics names keyed by a byte code rather than the ushort used for faults and
		// warnings; it starts empty.
		protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

		//INFORMATION ABOUT DEVICE INPUT CONTROL PARAMETER MODE ENTRIES

		public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

		// Regulation mode names keyed by mode number. Keys 6 to 9 and their names match the digits
		// '6' to '9' of the "Default Regulation Mode" PIN entry, so both tables show the same mode
		// under the same number.
		public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>() {
				{ 6, "Forward" },
				{ 7, "Delivered" },
				{ 8, "External" },
				{ 9, "VA Limit" }
		};

		// Ignition mode names in the program's Map type, keyed by ushort; no entries are added
		// here.
		public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();


		//INFORMATION ABOUT DEVICE DIGITAL I/O

		public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

		// Output latch names keyed by bit position; like InputLatchEntries it starts empty.
		public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

		// Names for the eight LED latch bits, keyed 0 to 7 with no gaps, so bit n of an LED latch
		// word has the name under key n.
		public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>() {
				{ 0, "Fault" },
				{ 1, "Overtemp" },
				{ 2, "Power Limit" },
				{ 3, "Interlock" },
				{ 4, "RF On Status" },
				{ 5, "AC On" },
				{ 6, "Interlock Auto" },
				{ 7, "RF ON Auto" }
		};

		//INFORMATION ABOUT DEVICE LOGIC REGISTERS
		public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

		//INFORMATION ABOUT FPGA FAULTS AND STATUS FLAGS
		protected List<Tuple<ushort, string>> mainFPGAFaults {
			// Bit masks and names for faults of the main FPGA. Each mask is a single bit, from
			// 0x01 (bit 0) to 0x1000 (bit 12), so a word can be split into names by testing each
			// mask in turn: 0x0808, for example, contains AC_BAD (0x800) and INTLK_OPEN (0x08).
			get;
			set;
		} = new List<Tuple<ushort, string>>() {
					new Tuple<ushort, string>(0x01, "LOW_12V"),
					new Tuple<ushort, string>(0x02, "F47_EVENT"),
					new Tuple<ushort, string>(0x04, "LOGIC_PWR_SAVE"),
					new Tuple<ushort, string>(0x08, "INTLK_OPEN"),
					new Tuple<ushort, string>(0x10, "BOOST_SCR_OFF"),
					new Tuple<ushort, string>(0x20, "BOOST_OVER_V"),
					new Tuple<ushort, string>(0x40, "BOOST_UNDER_V"),
					new Tuple<ushort, string>(0x80, "FLUX_HIGH"),
					new Tuple<ushort, string>(0x100, "DAC_CTRL_LINK_BAD"),
					new Tuple<ushort, string>(0x200, "BOOST_LINK_BAD"),
					new Tuple<ushort, string>(0x400, "GEN_DATA_LINK_BAD"),
					new Tuple<ushort, string>(0x800, "AC_BAD"),
					new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT"),
		};

		// Fault masks of the buck FPGA; it lists bits 0x01, 0x04 and 0x08, and mask 0x02 has no
		// name in this list.
		protected List<Tuple<ushort, string>> buckFPGAFaults {
			get;
			set;
		} = new List<Tuple<ushort, string>>() {
					new Tuple<ushort, string>(0x01, "LOW_10V"),
					new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
					new Tuple<ushort, string>(0x08, "SDOWN_LATCHED"),
		};

		// Fault masks of the RF control FPGA, covering bits 0x01, 0x02 and 0x04 with no gaps.
		// LOW_10V and GENERAL_DATA_LINK_BAD use the same masks (0x01 and 0x04) as in the buck
		// list.
		protected List<Tuple<ushort, string>> rfControlFPGAFaults {
			get;
			set;
		} = new List<Tuple<ushort, string>>() {
					new Tuple<ushort, string>(0x01, "LOW_10V"),
					new Tuple<ushort, string>(0x02, "SNUBBER_V_HIGH"),
					new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
		};

		// Masks and names for interrupt source flags, covering 0x0008 to 0x0080 and 0x0200. Bits
		// 0x0001 to 0x0004 and 0x0100 have no name here. Power save and comm active flags each
		// come in three kinds: main, buck and RF control.
		protected List<Tuple<ushort, string>> initialInterruptSourceFlags {
			get;
			set;
		} = new List<Tuple<ushort, string>>() {
			new Tuple<ushort, string>(0x0008, "Main Power Save"),
			new Tuple<ushort, string>(0x0010, "Buck Power Save"),
			new Tuple<ushort, string>(0x0020, "RF Control Power Save"),
			new Tuple<ushort, string>(0x0040, "Main Comm Active"),
			new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
			new Tuple<ushort, string>(0x0200, "RF Control Comm Active"),
		};

		//INFORMATION ABOUT LOGGING ENTRIES
		public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

		//INFORMATION ABOUT SMITH CHART PLOTS
		public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

		//INFORMATION ABOUT MONITOR VARIABLES
		public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

		//INFORMATION ABOUT FastDAQ VARIABLES
		public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
		// FastDAQ trigger names keyed by trigger code 0 to 5; they start with manual and RF on and
		// go on to pulsing states and changes of frequency or setpoint.
		public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>() {
			{ 0, "Manual" },
			{ 1, "RF ON" },
			{ 2, "RF State 1 Pulsing" },
			{ 3, "RF State 0 Pulsing" },
			{ 4, "Frequency Change" },
			{ 5, "Setpoint Change" },
		};
		// Threshold trigger codes continue from FastDAQTriggers at 6 and 7 with no overlap, so the
		// two dictionaries can be merged without clashing keys.
		public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>() {
			{ 6, "Reflected Power" },
			{ 7, "Forward Power" }
		};

		// Selectable time bases as code and label pairs; codes 0 to 4 map to intervals from 10 up
		// to 1000, and the labels carry the unit text shown to the user.
		private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>() {
			new Tuple<byte, string>(0, "10 mS"),
			new Tuple<byte, string>(1, "100 mS"),
			new Tuple<byte, string>(2, "200 mS"),
			new Tuple<byte, string>(3, "500 mS"),
			new Tuple<byte, string>(4, "1000 mS"),
		};

		// Logging event names with their event codes. The tuple order is name first, then code,
		// the reverse of timeBases. The 24 codes run from 0 to 35 with gaps (3, 4, 8 to 10, 16,
		// 17, 19, 22 to 24 and 27), so a code can't be used as a list index; it has to be matched
		// against the second item.
		private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>() {
			new Tuple<string, byte>("Tuning Status", 0),
			new Tuple<string, byte>("Setpoint Ramping", 1),
			new Tuple<string, byte>("Recipe Active", 2),
			new Tuple<string, byte>("RF Output On", 5),
			new Tuple<string, byte>("RF Output Requested", 6),
			new Tuple<string, byte>("Setpoint Tolerance", 7),
			new Tuple<string, byte>("Coldplate Overtemp", 11),
			new Tuple<string, byte>("Frequency Mode", 12),
			new Tuple<string, byte>("Pulsing Enabled", 13),
			new Tuple<string, byte>("Arc Enabled", 14),
			new Tuple<string, byte>("Interlock", 15),
			new Tuple<string, byte>("High AC Line", 18),
			new Tuple<string, byte>("Low AC Line", 20),
			new Tuple<string, byte>("Protection Limit", 21),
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

		// Passes the communication object and its parameters to the base class and does nothing
		// else. C# runs this class's field and property initializers before the base constructor.
		// Because of that, the tables above are already filled if the base constructor calls any
		// of the overridden setup methods.
		public Device_7434760_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

		#region Setup_Functions
		// Builds the full PIN string and then reads the enabled features. The standard PIN is read
		// first and the extended PIN is appended after a '-', so the result has the form
		// "standard-extended".
		protected override void SetupDeviceInfo() {
			//GET PIN NUMBER
			GetPINNumber(ref pin);
			// Starts empty so that nothing is appended from this variable unless the extended read
			// succeeds.
			string extendedPIN = "";
			// The read at index 1 fetches the extended PIN; a return value of 0 counts as success,
			// as in GetBoundValues.
			if(GetPINNumber(1, ref extendedPIN) == 0) {
				PIN = PIN + "-" + extendedPIN;
			} else {
				// When the extended PIN can't be read, a '-' padded to 32 characters with '0' is
				// appended. That gives "-" plus 31 zeros, one per ExtendedPINEntries position. The
				// PIN keeps the same "standard-extended" form, and every extended position reads
				// as "Disabled".
				PIN += "-".PadRight(32, '0');
			}

			//GET ENABLED FEATURES INFORMATION

			GetEnabledFeatures();
		}

		// Runs the base class feature setup first, then the device's own setup steps in a fixed
		// order: configuration, monitor variables, FastDAQ variables, Smith chart plots and
		// logging entries.
		protected override void SetupDeviceFeatures() {
			// Called before the device-specific steps, so anything the base class prepares is in
			// place when they run.
			base.SetupDeviceFeatures();

			// Configuration variables are set up before the monitoring and logging lists that
			// follow.
			SetupConfigurationVariables();

			// Sets up the list of values that can be monitored.
			SetupMonitorVariables();

			// Sets up the variables offered for FastDAQ capture, the counterpart of the trigger
			// dictionaries above.
			SetupFastDAQVariables();

			// Sets up the Smith chart plot list; SmithChartPlots is virtual, so a derived class
			// can supply its own list.
			SetupSmithChartPlots();

			// Logging entries are set up last.
			SetupLoggingEntries();
		}

		// Reads the power and feedback limits from the unit, then the frequency range.
		// MinFrequency and MaxFrequency change only when a read returns 0 and the value read is
		// nonzero; otherwise the defaults stay.
		protected override void GetBoundValues() {
			// Device power limits
			ushort dummy = 0;
			GetUserPowerLimit(ref dummy);
			GetUserReflectedLimit(ref dummy);
			GetMaxExternalFeedbackValue(ref dummy);

			// One scratch variable serves both frequency reads; it starts at 0.
			uint tempFrequency = 0;
			// A nonzero return means the read failed, and MinFrequency then keeps its current
			// value.
			if(GetMinFrequency(ref tempFrequency) == 0) {
				// A successful read of 0 is also ignored, so the range never gets a zero bound.
				// For example, a reply of 1,900,000 sets MinFrequency to 1,900,000, while a reply
				// of 0 leaves it at 1,800,000.
				if(tempFrequency != 0) {
					MinFrequency = tempFrequency;
				}
			}
			// The maximum is handled the same way as the minimum and doesn't depend on it. If the
			// minimum read fails and this one returns 2,100,000, the range becomes 1,800,000 to
			// 2,100,000.
			if(GetMaxFrequency(ref tempFrequency) == 0) {
				if(tempFrequency != 0) {
					MaxFrequency = tempFrequency;
				}
			}
		}
		#endregion
	}

}
