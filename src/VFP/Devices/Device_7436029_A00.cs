/*
 * Models one device type on the bus and implements many capability interfaces on top of AEDevice.
 * It keeps several limit and mode values, and each raises its own change event when a setter
 * actually changes it. It holds fixed lookup tables that map codes to display labels, used for PIN
 * fields, FPGA faults, logging, FastDAQ triggers, registers and correction matrices. When the
 * connection is about to close, it asks the user whether to turn RF off first and can cancel the
 * disconnect. Feature setup calls the base setup first and then the device-specific setup steps,
 * and startup reads the frequency bounds from the device.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
	internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
		IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
		IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ,IFastDAQPhaseChannel,
		ITemporaryPINEdit, IPINEdit,
		ILoopOperation, IDACSlider,
		IMotherboardOnboardADC, IMainBoostADC, IBuckADC,
		IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay,
		IUserCardBase, IInputLatchData, IOutputLatchData,
		IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
		ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics,IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton,
		IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
	{
		// The constructor does no work of its own; it only hands the bus connection and its
		// parameters to AEDevice.
		public Device_7436029_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
		{
		}

		// Virtual so that a derived device can replace it, but derived classes should keep the
		// setter rule, because listeners to MaxPowerLimitChanged expect one event per real change.
		public virtual UInt16 MaxPower {

			get { return this.maxPower; }
			protected set
			{
				// A zero or an unchanged value is ignored, so the stored limit can never be zero
				// and repeated writes raise no event. For example, setting 0 leaves 3000 in place,
				// setting 3000 again does nothing, and setting 1500 stores it and raises
				// MaxPowerLimitChanged once.
				if (this.maxPower != value && value != 0)
				{
					this.maxPower = value;
					// The field is updated before the event is raised, so handlers that read
					// MaxPower see the new value.
					this.OnMaxPowerLimitChanged();
				}
			}
		}

		// This default stays in effect until a protected setter stores a different nonzero value.
		private UInt16 maxPower = 3000;

		public event EventHandler MaxPowerLimitChanged;

		// This limit follows the same rule as MaxPower: zero and unchanged values are dropped, and
		// only a real change raises MaxCurrentLimitChanged.
		public UInt32 MaxCurrentLimit
		{
			get { return this.maxCurrentLimit; }
			protected set
			{
				if (this.maxCurrentLimit != value && value != 0)
				{
					this.maxCurrentLimit = value;
					this.OnMaxCurrentLimitChanged();
				}
			}
		}

		// The starting value holds until a nonzero, different value is written through the
		// protected setter.
		private UInt32 maxCurrentLimit = 20000;

		public event EventHandler MaxCurrentLimitChanged;

		// Unlike the power and current limits, this has a public setter with no check and no
		// change event. Any caller can overwrite it, including with zero.
		public virtual UInt32 MaxFrequency { get; set; } = 63000000;

		// This is the lower frequency bound. Its default is replaced only by GetBoundValues when
		// the device reports a nonzero value, or by any caller through the public setter.
		public uint MinFrequency { get; set; } = 57000000;

		// Unlike the power and current limits, zero is an accepted value here. Only an unchanged
		// value is skipped, so the event fires on every real change, including a change to or from
		// zero.
		public virtual UInt16 PulseArcMode
		{
			get { return this.pulseArcMode; }
			protected set
			{
				if (this.pulseArcMode != value)
				{
					this.pulseArcMode = value;
					this.OnPulseArcModeChanged();
				}
			}
		}

		private UInt16 pulseArcMode;

		public event EventHandler PulseArcModeChanged;

		// This follows the same change-only rule as PulseArcMode and raises its own
		// PulseMasterSlaveModeChanged event.
		public virtual UInt16 PulseMasterSlaveMode
		{
			get { return this.pulseMasterSlaveMode; }
			protected set
			{
				if (this.pulseMasterSlaveMode != value)
				{
					this.pulseMasterSlaveMode = value;
					this.OnPulseMasterSlaveModeChanged();
				}
			}
		}

		private UInt16 pulseMasterSlaveMode;

		public event EventHandler PulseMasterSlaveModeChanged;

		// This follows the same change-only rule and raises PulseMemoryModeChanged only when the
		// stored value differs.
		public virtual UInt16 PulseMemoryMode
		{
			get { return this.pulseMemoryMode; }
			protected set
			{
				if (this.pulseMemoryMode != value)
				{
					this.pulseMemoryMode = value;
					this.OnPulseMemoryModeChanged();
				}
			}
		}

		private UInt16 pulseMemoryMode;

		public event EventHandler PulseMemoryModeChanged;

		// Outside code can read this, but only this class or a derived one can set it. A real
		// change raises RegulationModeChanged.
		public virtual byte RegulationMode
		{
			get { return this.regulationMode; }
			protected set
			{
				if (this.regulationMode != value)
				{
					this.regulationMode = value;
					this.OnRegulationModeChanged();
				}
			}
		}

		private byte regulationMode;

		public event EventHandler RegulationModeChanged;

		// This raises the same RegulationModeChanged event as RegulationMode. A subscriber
		// therefore cannot tell from the event which of the two values changed and has to read
		// both.
		public virtual byte State0RegulationMode
		{
			get { return this.state0RegulationMode; }
			protected set
			{
				if (this.state0RegulationMode != value)
				{
					this.state0RegulationMode = value;
					this.OnRegulationModeChanged();
				}
			}
		}

		private byte state0RegulationMode;

		// Unlike the other mode properties, this setter has no equality check. Every assignment
		// raises PhaseAngleReadingModeChanged, even when the value is the same.
		public PhaseAngleMode PhaseAngleReadingMode { get => phaseAngleReadingMode; set { phaseAngleReadingMode = value; OnPhaseAngleReadingModeChanged(); } }

		// Readings start in Sensor mode until something assigns a different mode.
		private PhaseAngleMode phaseAngleReadingMode = PhaseAngleMode.Sensor;

		public event EventHandler PhaseAngleReadingModeChanged;

		// Checking for null first avoids invoking an event with no subscribers. The method is
		// virtual so a derived device can add work or suppress the notification.
		protected virtual void OnMaxPowerLimitChanged()
		{
			if (this.MaxPowerLimitChanged != null)
			{
				this.MaxPowerLimitChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// Raised only from the MaxCurrentLimit setter after the new value is stored, with the
		// device as sender and no event data.
		protected virtual void OnMaxCurrentLimitChanged()
		{
			if (this.MaxCurrentLimitChanged != null)
			{
				this.MaxCurrentLimitChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// Raised only after the PulseArcMode field holds the new value.
		protected virtual void OnPulseArcModeChanged()
		{
			if (this.PulseArcModeChanged != null)
			{
				this.PulseArcModeChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// Raised only after the PulseMasterSlaveMode field holds the new value.
		protected virtual void OnPulseMasterSlaveModeChanged()
		{
			if (this.PulseMasterSlaveModeChanged != null)
			{
				this.PulseMasterSlaveModeChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// Raised only after the PulseMemoryMode field holds the new value.
		protected virtual void OnPulseMemoryModeChanged()
		{
			if (this.PulseMemoryModeChanged != null)
			{
				this.PulseMemoryModeChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// Both RegulationMode and State0RegulationMode call this, so one subscription covers
		// changes to either value.
		protected virtual void OnRegulationModeChanged()
		{
			if (this.RegulationModeChanged != null)
			{
				this.RegulationModeChanged.Invoke(this, EventArgs.Empty);
			}
		}

		// The null-conditional invoke does the same job as the explicit null checks in the other
		// raisers.
		protected virtual void OnPhaseAngleReadingModeChanged() => PhaseAngleReadingModeChanged?.Invoke(this, EventArgs.Empty);

		// Runs when the connection is about to close, and sets e.Cancel to stop the disconnect.
		// The prompt appears only when the output query returns 0 and reports that RF is on. If
		// the query returns anything else, or RF is off, control goes straight to the base
		// handler.
		protected override void Comm_Disconnecting(Object sender, CancelEventArgs e)
		{
			Boolean output = false;

			// Offer to turn the output off before disconnecting
			if (this.GetOutputIsOn(ref output) == 0 && output)
			{
				// The user has three choices. Yes turns RF off and then disconnects. No
				// disconnects and leaves RF as it is. Cancel stops the disconnect.
				DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
				if (result == DialogResult.Yes)
				{
					// After Off, control falls through to the base handler, so the disconnect
					// still goes ahead.
					this.Off();
				}
				else if (result == DialogResult.Cancel)
				{
					// The early return skips the base handler, so none of its disconnect handling
					// runs when the user cancels.
					e.Cancel = true;
					return;
				}
			}

			// Both the Yes and No answers reach this line. It is also reached when no prompt was
			// shown.
			base.Comm_Disconnecting(sender, e);
		}

		#region PIN Entries

		// Each entry pairs a field name and a flag with a table that maps a single PIN character
		// to a label. In this list the flag is true only for Fast Ignition, Statistics, FastDAQ
		// and Hidden Faults. Two entries share the name "Reserved", so a field name alone does not
		// identify an entry. A character that is missing from a field's table has no label.
		public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
		{
			new PINEntry("Output Power", false, new Dictionary<char, string>
			{
				{'2', "3000 W"},
				{'4', "5000 W"},
				{'6', "1500 W"},
				{'8', "6000 W"},
				{'B', "15000 W"},
				{'Z', "EEPROM Selectable"}
			}),
			new PINEntry("Output Frequency", false, new Dictionary<char, string>
			{
				{'1', "60 MHz Variable"},
				{'7', "60 MHz Fixed"},
				{'8', "Fixed"},
				{'9', "Variable"}
			}),
			new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
			{
				{'0', "No Tuning"},
				{'3', "Tuning Algorithm #3"},
				{'6', "Tuning Algorithm #6"},
				{'8', "Tuning Algorithm #8"}
			}),
			new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
			{
				{'1', "1 Port, AEBus"},
				{'2', "2 Ports, AEBus"},
				{'3', "2 Ports, AEBus (μUSB)"}
			}),
			new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
			{
				{'0', "None"},
				{'1', "10/100 BaseT Port"}
			}),
			new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
			{
				{'0', "None"},
				{'9', "EtherCAT COE"}
			}),
			new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
			{
				{'0', "None"}
			}),
			new PINEntry("Front Panel Option", false, new Dictionary<char, string>
			{
				{'0',"None"},
				{'1',"LED Front Panel"},
				{'3',"Passive Front Panel"},
			}),
			new PINEntry("Analog User Card", false, new Dictionary<char, string>
			{
				{'0',"None"},
				{'2',"25PIN APEX Std."},
				{'3',"25PIN RFG"},
				{'8',"25PIN NV3"},
				{'9',"25PIN APEX G Option"},
				{'C',"15PIN RFG w/ DeviceNet"},
				{'D',"APEX H Option"},
				{'G', "25PIN APEX 2X Ext"}
			}),
			new PINEntry("Measurement System", false, new Dictionary<char, string>
			{
				{'2',"4X Digital"},
				{'3',"Simulation Mode"},
			}),
			new PINEntry("Logic Board", false, new Dictionary<char, string>
			{
				{'4', "Paramount HF ZBP"}
			}),
			new PINEntry("CPU Module", false, new Dictionary<char, string>
			{
				{'3', "Zynq 7z020"}
			}),
			new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
			{
				{'1', "One Inverter"}
			}),
			new PINEntry("Output Circulator", false, new Dictionary<char, string>
			{
				{'0', "None"}
			}),
			new PINEntry("Pulsing", false, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"},
				{'2',"Dual Pulsing"}
			}),
			new PINEntry("CEX", false, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Standard CEX Mode"}
			}),
			new PINEntry("Default Control Mode", false, new Dictionary<char, string>
			{
				{'2',"Host Control"},
				{'4',"Analog Control"}
			}),
			new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
			{
				{'7',"Output"},
				{'8',"External"},
				{'9',"VA Limit"}
			}),
			new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
			{
				{'0',"Don't Recover"},
				{'1',"Recover After F47 Event"},
			}),
			new PINEntry("Arc Management", false, new Dictionary<char, string>
			{
				{'0',"None"},
				{'1',"Enabled"}
			}),
			new PINEntry("HALO Mode", false, new Dictionary<char, string>
			{
				{'0',"Non-HALO"},
				{'1',"HALO Serial Mode"}
			}),
			new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
			{
				{'0',"None"}
			}),
			new PINEntry("Match Interface", false, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"},
				{'2',"Enabled (Auto-Data)"}
			}),
			new PINEntry("IMD Filter", false, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"}
			}),
			new PINEntry("Fast Ignition", true, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"}
			}),
			new PINEntry("Statistics", true, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"}
			}),
			new PINEntry("FastDAQ", true, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"}
			}),
			new PINEntry("Hidden Faults", true, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'1',"Enabled"}
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>
			{
				{'0', "None"}
			}),
			new PINEntry("Reserved", false, new Dictionary<char, string>
			{
				{'0', "None"}
			}),
			new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>
			{
				{'0',"Disabled"},
				{'2',"Type 2 Enabled"}
			})
		};

		#endregion PIN Entries

		#region Faults/Warnings

		// These start empty. A fault-code lookup finds nothing unless entries are added.
		protected Dictionary<UInt16, String> faultDescriptions { get; set; } = new Dictionary<UInt16, String>();

		// This starts empty, like faultDescriptions. It is keyed by warning code.
		protected Dictionary<UInt16, String> warningDescriptions { get; set; } = new Dictionary<UInt16, String>();

		#endregion Faults/Warnings

		#region Configuration Variables

		#region ALTEVEL Mode Statistics

		// This is keyed by a byte statistic identifier and starts with no entries.
		protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

		#endregion ALTEVEL Mode Statistics

		#region User Card

		// This starts empty. Only RegulationModes in this region comes with entries.
		public Dictionary<Byte, String> ControlModes { get; protected set; } = new Dictionary<Byte, String>();

		// Only two regulation modes are listed here. The keys are the byte casts of
		// AEOutputRegMode values, so any other mode value has no label in this table.
		public Dictionary<Byte, String> RegulationModes { get; protected set; } = new Dictionary<Byte, String>
		{
			{(Byte)AEOutputRegMode.REGMODE_OUTPUT_PWR, "Output Power" },
			{(Byte)AEOutputRegMode.REGMODE_OUTPUT_IOUT, "Output Current" }
		};

		#endregion User Card

		#region Ignition Modes

		public Map<UInt16, String> IgnitionModes { get; protected set; } = new Map<UInt16, String>();

		#endregion Ignition Modes

		#region Digital User Card Latch

		// The input and output latch tables start empty. LEDLatchEntries, by contrast, has fixed
		// entries.
		public Dictionary<Int32, String> InputLatchEntries { get; protected set; } = new Dictionary<Int32, String>();

		public Dictionary<Int32, String> OutputLatchEntries { get; protected set; } = new Dictionary<Int32, String>();

		// The keys run from 0 to 7 with no gaps, each paired with one latch label.
		public Dictionary<Int32, String> LEDLatchEntries { get; protected set; } = new Dictionary<Int32, String>
		{
			{ 0, "Fault" },
			{ 1, "Overtemp" },
			{ 2, "Power Limit" },
			{ 3, "Interlock" },
			{ 4, "RF On Status" },
			{ 5, "AC On" },
			{ 6, "Interlock Auto" },
			{ 7, "RF ON Auto" }
		};

		#endregion Digital User Card Latch

		#endregion Configuration Variables

		#region Technical Tab

		#region Logic Board (DMA)

		// Each tuple holds a display name, a base address and a flag. The flag is true for every
		// entry in this list.
		public List<Tuple<String, UInt32, Boolean>> LogicRegisters { get; protected set; } = new List<Tuple<String, UInt32, Boolean>>
		{
			new Tuple<String, UInt32, Boolean>("FPGA Internal Registers", 0x43C00000, true),
			new Tuple<String, UInt32, Boolean>("FPGA BCLK Registers", 0x44010000, true),
			new Tuple<String, UInt32, Boolean>("FPGA ADC-CLK Registers", 0x44030000, true),
			new Tuple<String, UInt32, Boolean>("FPGA RFCLK Registers", 0x44060000, true),
			new Tuple<String, UInt32, Boolean>("FPGA DDS-CLK Registers", 0x44070000, true)
		};

		#endregion Logic Board (DMA)

		#region DC Section

		// Each tuple pairs an RFG_MasterFPGA_Fault_And_Warning code, cast to UInt16, with a short
		// label.
		protected List<Tuple<UInt16, String>> mainFPGAFaults { get; set; } = new List<Tuple<UInt16, String>>
		{
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_LOW_12V, "LOW_12V"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_F47_EVENT, "F47_EVENT"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_LOGIC_PWR_SAVE, "LOGIC_PWR_SAVE"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_INTLK_OPEN, "INTLK_OPEN"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_BOOST_SCR_OFF, "BOOST_SCR_OFF"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_BOOST_OVER_V, "BOOST_OVER_V"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_BOOST_UNDER_V, "BOOST_UNDER_V"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_FLUX_HIGH, "FLUX_HIGH"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_DAC_CTRL_LINK_BAD, "DAC_CTRL_LINK_BAD"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_BOOST_LINK_BAD, "BOOST_LINK_BAD"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_GEN_DATA_LINK_BAD, "GEN_DATA_LINK_BAD"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_AC_BAD, "AC_BAD"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_FPGA_TRP_SCR_INIT, "TRP_SCR_INIT")
		};

		// The labels "LOW_10V" and "GENERAL_DATA_LINK_BAD" also appear in rfControlFPGAFaults. A
		// label therefore only identifies its source when read together with the list it came
		// from.
		protected List<Tuple<UInt16, String>> buckFPGAFaults { get; set; } = new List<Tuple<UInt16, String>>
		{
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_BUCK_FPGA_LOW_10V, "LOW_10V"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_BUCK_FPGA_GENERAL_DATA_LINK_BAD, "GENERAL_DATA_LINK_BAD"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_BUCK_FPGA_SDOWN_LATCHED, "SDOWN_LATCHED")
		};

		// The entries use the RF control FPGA fault codes, so these are different keys from the
		// buck list, even where the two lists share a label.
		protected List<Tuple<UInt16, String>> rfControlFPGAFaults { get; set; } = new List<Tuple<UInt16, String>>
		{
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_RF_CTRL_FPGA_LOW_10V, "LOW_10V"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_RF_CTRL_FPGA_SNUBBER_V_HIGH, "SNUBBER_V_HIGH"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.FAULT_RF_CTRL_FPGA_GENERAL_DATA_LINK_BAD, "GENERAL_DATA_LINK_BAD")
		};

		// These entries use the WARNING_ codes from the same enum and are labelled with the
		// section they come from: main or buck.
		protected List<Tuple<UInt16, String>> initialInterruptSourceFlags { get; set; } = new List<Tuple<UInt16, String>>
		{
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.WARNING_FPGA_POWER_SAVE, "Main Power Save"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.WARNING_BUCK_FPGA_POWER_SAVE, "Buck Power Save"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.WARNING_FPGA_COMM_ACTIVE, "Main Comm Active"),
			new Tuple<UInt16, String>((UInt16)RFG_MasterFPGA_Fault_And_Warning.WARNING_BUCK_FPGA_COMM_ACTIVE, "Buck Comm Active")
		};

		#endregion DC Section

		#region Measurement

		// The identifiers are 0, 1, 2, 4, 5 and 6, and 3 is absent. This means the identifier is
		// not the entry's position in the list: for example, identifier 4 is at position 3.
		public List<Tuple<Byte, String>> CorrectionMatrices { get; protected set; } = new List<Tuple<Byte, String>>
		{
			new Tuple<Byte, String>(0, "Center Frequency Matrix"),
			new Tuple<Byte, string>(1, "Correction Matrix A"),
			new Tuple<Byte, string>(2, "Correction Matrix B"),
			new Tuple<Byte, string>(4, "Phase Rotated Center Matrix"),
			new Tuple<Byte, string>(5, "Phase Rotated Corr. Matrix A"),
			new Tuple<Byte, string>(6, "Phase Rotated Corr. Matrix B")
		};

		#endregion Measurement

		#endregion Technical Tab

		#region Logging

		public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();
		// This maps a byte code to a time-base label. The codes 0 to 4 happen to match list
		// positions.
		private List<Tuple<Byte, String>> timeBases = new List<Tuple<Byte, String>>
		{
			new Tuple<Byte, string>(0, "10 mS"),
			new Tuple<Byte, string>(1, "100 mS"),
			new Tuple<Byte, string>(2, "200 mS"),
			new Tuple<Byte, string>(3, "500 mS"),
			new Tuple<Byte, string>(4, "1000 mS")
		};
		// The order is reversed compared with timeBases: name first, then code. The codes have
		// gaps (0, 1, 2, then 5), so the code has to be read from the tuple rather than taken from
		// the entry's position.
		private List<Tuple<String, Byte>> loggingEvents = new List<Tuple<String, Byte>>
		{
			new Tuple<string, byte>("Tuning Status",0),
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
			new Tuple<string, byte>("Polled Log Timer", 35)
		};

		#endregion Logging

		#region Smith Chart

		public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

		#endregion Smith Chart

		#region Monitor

		public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

		#endregion Monitor

		#region FastDAQ

		public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
		// The keys are SAMPLE_TRIGGER values cast to UInt16. A trigger missing from this
		// dictionary has no label.
		public Dictionary<UInt16, String> FastDAQTriggers { get; protected set; } = new Dictionary<UInt16, String>
		{
			{(UInt16)SAMPLE_TRIGGER.TRIG_MANUAL_MODE, "Manual" },
			{(UInt16)SAMPLE_TRIGGER.TRIG_RFON_MODE, "RF ON" },
			{(UInt16)SAMPLE_TRIGGER.TRIG_1_START_MODE, "RF State 1 Pulsing" },
			{(UInt16)SAMPLE_TRIGGER.TRIG_START_MODE, "RF State 0 Pulsing" },
			{(UInt16)SAMPLE_TRIGGER.TRIG_FREQ_MODE, "Frequency Change" },
			{(UInt16)SAMPLE_TRIGGER.TRIG_SET_POINT_MODE, "Setpoint Change" }
		};

		#endregion FastDAQ

		#region SweepLog

		// The base setup runs first. The device-specific steps then run in a fixed order:
		// configuration variables, monitor variables, FastDAQ variables, Smith chart plots and
		// logging entries.
		protected override void SetupDeviceFeatures()
		{
			base.SetupDeviceFeatures();

			SetupConfigurationVariables();

			SetupMonitorVariables();

			SetupFastDAQVariables();

			SetupSmithChartPlots();

			SetupLoggingEntries();
		}

		#endregion SweepLog

		#region Startup Values

		// The locals start at 0, so a value the device doesn't fill in stays 0.
		protected override void GetBoundValues()
		{
			UInt16 max_power = 0;
			UInt32 max_current = 0;
			UInt32 min_frequency = 0;
			UInt32 max_frequency = 0;

			// The power and current limits are read into locals here. This method doesn't store
			// either one in MaxPower or MaxCurrentLimit.
			this.GetUserPowerLimit(ref max_power);

			this.GetMaximumCurrentOutputLimit(ref max_current);

			// The value is taken only if the call returns 0 and the reported value is nonzero. For
			// example, if the device reports 0, MinFrequency keeps its default of 57000000.
			if (this.GetMinFrequency(ref min_frequency) == 0 && min_frequency != 0)
			{
				MinFrequency = min_frequency;
			}

			// The same rule applies here. A non-zero return code or a reported 0 leaves
			// MaxFrequency at its current value.
			if (this.GetMaxFrequency(ref max_frequency) == 0 && max_frequency != 0)
			{
				MaxFrequency = max_frequency;
			}
		}

		#endregion Startup Values
	}
}
