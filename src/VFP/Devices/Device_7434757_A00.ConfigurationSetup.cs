/*
 * Builds the device's configuration lookup tables: control modes, ignition modes, input and output
 * latch bit labels, and logic register base addresses. SetupConfigurationVariables runs the four
 * setup methods in turn, and each one clears its own table before filling it, so a repeated call
 * rebuilds the tables rather than stacking entries. The contents depend on the Features flags and
 * on single characters of the PIN string, so both must be set before this runs. Each step is
 * virtual, so a derived device can replace one table and keep the others.
 */
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	partial class Device_7434757_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{
		protected override void SetupConfigurationVariables()
		{
			// None of the four calls reads a table that another one fills, so their order does not
			// change the result.
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
			SetupLogicRegisters();
		}

		// Keys are mode codes, and Host and User are always present. For example, a unit with
		// EtherCAT but no DeviceNet ends up with 0x02 Host, 0x04 User and 0x20 EtherCAT.
		protected virtual void SetupControlModes()
		{
			// Clearing first means a second call cannot meet codes that are already in the table.
			ControlModes.Clear();

			ControlModes.Add(0x02, "Host");

			ControlModes.Add(0x04, "User");

			if (Features.DeviceNet) ControlModes.Add(0x10, "DeviceNet");

			if (Features.EtherCAT) ControlModes.Add(0x20, "EtherCAT");
		}

		// Modes 0 to 2 are always offered. Mode 3 appears only when the FastIgnition feature is
		// present, so the keys stay contiguous from 0.
		protected virtual void SetupIgnitionModes()
		{
			IgnitionModes.Clear();

			IgnitionModes.Add(0, "Fixed");

			IgnitionModes.Add(1, "Variable");

			IgnitionModes.Add(2, "Scan");

			if (Features.FastIgnition) IgnitionModes.Add(3, "Fast");
		}

		// The ninth PIN character (index 8) picks the interface variant, and reading it needs a
		// PIN of at least nine characters. Keys are bit positions within the latch, and bits left
		// unassigned simply have no label. A character outside the six listed leaves both tables
		// empty after the clears above. For example, '5' gives input bit 6 "RF On Status" and
		// outputs 0 FAULT, 1 RF_ON_STATUS and 2 OVERTEMP.
		protected virtual void SetupLatchEntries()
		{
			// Both tables are emptied because a branch sets only some bits, and labels from an
			// earlier variant would otherwise survive.
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();

			// Every listed variant labels input bit 6 as RF On Status, but the output bit order
			// differs per variant. A bit number therefore has no fixed meaning without the PIN
			// character.
			if (PIN[8] == '2')
			{
				InputLatchEntries[0] = @"RF On Enabled";
				InputLatchEntries[1] = @"BIAS_PWR_REG";
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"CEX_LOCK";
			}
			else if (PIN[8] == '3')
			{
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"CEX_LOCK";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == '5')
			{
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"FAULT";
				OutputLatchEntries[1] = @"RF_ON_STATUS";
				OutputLatchEntries[2] = @"OVERTEMP";
			}
			else if (PIN[8] == '9')
			{
				InputLatchEntries[1] = @"BIAS_PWR_REG";
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == 'C')
			{
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = @"NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = @"MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = @"NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == 'D')
			{
				InputLatchEntries[1] = @"VAR_FIXED_FREQ";
				InputLatchEntries[6] = @"RF On Status";

				OutputLatchEntries[0] = @"MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = @"NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = @"MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = @"NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}
		}

		// Keys are base addresses of register blocks. Seven blocks are always listed, and the two
		// com slot blocks are added only when the slot is populated.
		protected virtual void SetupLogicRegisters()
		{
			LogicRegisters.Clear();

			// These are added in the order written, not in address order, because 0x60020000 is
			// added after 0x60070000.
			LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");
			LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
			LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");

			LogicRegisters.Add(0x60020000, "User Card PLD");

			LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

			// The com slot entries are skipped only when both PIN[5] and PIN[6] are '0'. For
			// example, "00" at those positions adds nothing, while "01" or "10" adds both
			// 0x60050000 and 0x60058000.
			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000, "Com Slot FPGA");
				LogicRegisters.Add(0x60058000, "Com Slot PLD");
			}
		}

		// This is an auto-property that starts as false, and nothing in this class sets or reads
		// it.
		public bool UseTimedSnapshotForLogging { get; set; }
	}
}
