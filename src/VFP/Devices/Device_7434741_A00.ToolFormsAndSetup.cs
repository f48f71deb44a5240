/*
 * Supplies this device's technical pages and tool forms, and fills its lookup tables for control
 * modes, ignition modes, logic registers, user-card latch bits and thermistor channels. Each
 * Get...Control or Get...Form override builds a new control or form bound to this device, choosing
 * the variants that match the interfaces the class implements. SetupDeviceFeatures runs base setup
 * first, then the table builders, and each table builder clears its collection before adding to
 * it. The tables and a few page layouts depend on Features flags and on single characters of PIN,
 * so the same flag or character must be kept in step between a page and its table.
 */
namespace VFP.Devices
{
	using System;
	using System.Windows.Forms;
	using VFP.Forms;
	using VFP.Forms.Common;
	using VFP.Forms.Main;
	using VFP.Forms.Main.Info;
	using VFP.Forms.Main.Input;
	using VFP.Forms.Main.Readout;
	using VFP.Forms.Configuration;
	using VFP.Forms.Configuration.ArcManagement;
	using VFP.Forms.Configuration.PIN;
	using VFP.Forms.Configuration.Frequency;
	using VFP.Forms.Configuration.Pulsing;
	using VFP.Forms.Configuration.Limits;
	using VFP.Forms.Configuration.SetpointRamping;
	using VFP.Forms.Configuration.SerialPort;
	using VFP.Forms.Configuration.ConfigFile;
	using VFP.Forms.Configuration.Recipe;
	using VFP.Forms.Configuration.UserCard;
	using VFP.Forms.Configuration.RTC;
	using VFP.Forms.Configuration.ReflectedPower;
	using VFP.Forms.Configuration.AutoStability;
	using VFP.Forms.Configuration.Watchdog;
	using VFP.Forms.Configuration.IMD;
	using VFP.Forms.Configuration.Network;
	using VFP.Forms.Configuration.CEX;
	using VFP.Forms.Configuration.DualPulsing;
	using VFP.Forms.Logging;
	using VFP.Forms.EEPROM;
	using VFP.Forms.Technical.Fan;
	using VFP.Forms.Technical.DCSection;
	using VFP.Forms.Technical.CEX;
	using VFP.Forms.Technical.LEDPanel;
	using VFP.Forms.Technical.Measurement;
	using VFP.Forms.Technical.MaskedFaults;
	using VFP.Forms.Technical.PerformanceMonitor;
	using VFP.Forms.Technical.ControlLoop;
	using VFP.Forms.Technical.Thermistor;
	using VFP.Forms.Technical.SPIBusADCData;
	using VFP.Forms.Technical.UserCard;
	using VFP.Forms.SmithChart;
	using VFP.Forms.Statistics;
	using VFP.Forms.Monitor;
	using VFP.Forms.DataLogging;
	using VFP.Forms.Technical.PIN;
	using VFP.Forms.SweepLog;
	using VFP.Forms.ResetStatistics;
	using VFP.Forms.Technical;
	using VFP.Forms.Technical.DMA;
	using VFP.Forms.TuningLog;
	using VFP.Forms.FastDAQ;
	using VFP.Forms.AutoRun;
	using VFP.Forms.ConfigFileEditor;
	using VFP.Forms.EasyButton;
	using VFP.Forms.Configuration.ControlLoopGain;
	
	internal partial class Device_7434741_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
		IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, 
		IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, 
		IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent,
		IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities,
		IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState,
		IFrequencyEdgeRampingDualPulsing,IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
		IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput,
		IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
		IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel,
		IACLine3Phase,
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
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IControlLoopGainZenteno,
		IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
		IThermistorDCRFColdplateHeatedAmbientCombiner,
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
		IEEPROMDigitalSignature,
		IEEPROM,
		ILogging,
		ISmithChart,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IMonitor,
		IDataLogging,
		IInternalLoggingWithStatus,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		ICustomerInternalDataLogging,
		ISweepLogWithPSync,
		ISweepLog,
		ITuningLog,
		IFastDAQThresholdTriggersDebug,
		IFastDAQThresholdTriggers,
		IFastDAQ,
		IResetStatistics,
		IAutoRun,
		IConfigFile,
		IEasyButtonConfigFile,
		IEasyButton
	{
		// Masked-faults page uses the control that can also set the nonvolatile state, matching
		// IMaskedFaultsNVSetState.
		protected override Control GetMaskedFaultsTechnicalControl()
		{
			return new MaskedFaultsNVSetStateControl(this);
		}

		// The DMA technical slot is filled with the dual-pulsing register editor rather than a
		// DMA-specific control.
		protected override Control GetDMATechnicalControl()
		{
			return new RegisterEditorControlDualPulsing(this);
		}

		// Builds a centred, top-down flow page: sensor and airflow readouts go in one auto-refresh
		// group so they refresh together, while the two correction controls sit outside the group.
		// Features.TwoInverters picks the dual-inverter readout variants; SetupThermistors uses
		// the same flag to add the second-inverter and combiner channels, so the two must agree.
		protected override Control GetThermistorTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
				FlowDirection = FlowDirection.TopDown
			};

			// Only the readout controls are added to this group; the correction controls are
			// placed directly on the page below it.
			AutoRefreshGroupBase thermistorRefreshGroup = new AutoRefreshGroupBase();

			// Both branches add a combined thermistor control and an airflow control, differing
			// only in whether they show one inverter or two.
			if (Features.TwoInverters)
			{
				ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl thermistorCombiner = new ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(this);
				thermistorRefreshGroup.AddControl(thermistorCombiner);
				AirFlowCFMDualInverterControl airFlowCFM = new AirFlowCFMDualInverterControl(this);
				thermistorRefreshGroup.AddControl(airFlowCFM);
			}
			else
			{
				ThermistorDCRFColdplateHeatedAmbientCombinerControl thermistorCombiner = new ThermistorDCRFColdplateHeatedAmbientCombinerControl(this);
				thermistorRefreshGroup.AddControl(thermistorCombiner);
				AirFlowCFMControl airFlowCFM = new AirFlowCFMControl(this);
				thermistorRefreshGroup.AddControl(airFlowCFM);
			}

			ThermistorResistanceCorrectionControl resistanceCorrection;
			ThermistorDeltaTemperatureCorrectionControl deltaTemperature;
			resistanceCorrection = new ThermistorResistanceCorrectionControl(this);
			deltaTemperature = new ThermistorDeltaTemperatureCorrectionControl(this);
			// Adding order sets display order: refresh group first, then resistance correction,
			// then delta temperature.
			technicalPageFlowLayout.AddControl(thermistorRefreshGroup, WidthAdjust.None);
			technicalPageFlowLayout.AddControl(resistanceCorrection, WidthAdjust.None);
			technicalPageFlowLayout.AddControl(deltaTemperature, WidthAdjust.None);

			return technicalPageFlowLayout;
		}

		// Builds the user-card page from a base control with three sections: two half-width latch
		// views, full-width input gain controls for setpoint and DC bias, and full-width output
		// DAC controls for forward and reflected power.
		protected override Control GetUserCardTechnicalControl()
		{
			UserCardBaseControl userCardBaseControl = new UserCardBaseControl(this);
			InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth);
			OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(outputLatchDataControl, WidthAdjust.HalfWidth);
			UserCardSetpointInputUnsignedGainControl userCardSetpointInputUnsignedGainControl = new UserCardSetpointInputUnsignedGainControl(this);
			userCardBaseControl.AddInputControl(userCardSetpointInputUnsignedGainControl, WidthAdjust.FullWidth);
			UserCardDCBiasInputUnsignedGainControl userCardDCBiasInputUnsignedGainControl = new UserCardDCBiasInputUnsignedGainControl(this);
			userCardBaseControl.AddInputControl(userCardDCBiasInputUnsignedGainControl, WidthAdjust.FullWidth);
			ForwardPowerDACControl forwardPowerDACControl = new ForwardPowerDACControl(this);
			userCardBaseControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);
			ReflectedPowerDACControl reflectedPowerDACControl = new ReflectedPowerDACControl(this);
			userCardBaseControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);
			// The delivered-power DAC output appears only when PIN character 8 is '8', the same
			// character and value that selects the RF_ENABLE / GEN_STATUS latch map in
			// SetupLatchEntries.
			if (PIN[8] == '8')
			{
				DeliveredPowerDACControl deliveredPowerDACControl = new DeliveredPowerDACControl(this);
				userCardBaseControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
			}
			return userCardBaseControl;
		}

		protected override ElvoZo GetResetStatisticsForm()
		{
			// Each form factory below returns a new form instance bound to this device.
			return new ResetStatisticsForm(this);
		}

		protected override ElvoZo GetEEPROMForm()
		{
			// The EEPROM view is told to interpret device data as big-endian.
			return new EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetLoggingForm()
		{
			return new LoggingForm(this);
		}

		protected override ElvoZo GetSmithChartForm()
		{
			// The Smith chart form receives the fixed arguments 50 and 0 along with the device.
			return new SmithChartForm(this, 50d, 0d);
		}

		protected override ElvoZo GetMonitorForm()
		{
			return new MonitorForm(this);
		}

		// Creates the data-logging form, then attaches a status-reporting internal log control and
		// a communication log control before returning it, so the form never comes back without
		// either child.
		protected override ElvoZo GetDataLoggingForm()
		{
			DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
			InternalDataLoggingWithStatusControl internalDataLoggingControl;
			internalDataLoggingControl = new InternalDataLoggingWithStatusControl(this);
			CommunicationDataLoggingControl communicationDataLoggingControl;
			communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
			dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
			dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);

			return dataLoggingForm;
		}

		protected override ElvoZo GetSweepLogForm()
		{
			// Uses the sweep log variant with a PSync input trigger, matching ISweepLogWithPSync.
			return new SweepLogWithPSyncInputTrigger(this);
		}

		protected override ElvoZo GetTuningLogForm()
		{
			return new TuningLogForm(this);
		}

		protected override ElvoZo GetStatisticsForm()
		{
			// Combines a gamma-squared dual-pulsing display control with a parameters control that
			// supports acquisition percent mode.
			return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
		}

		protected override ElvoZo GetFastDAQForm()
		{
			// Uses the FastDAQ form variant that exposes threshold triggers and debug features.
			return new FastDAQThresholdTriggersDebugForm(this);
		}

		protected override ElvoZo GetAutoRunForm()
		{
			return new AutoRunForm(this);
		}

		protected override ElvoZo GetCustomerDataLoggingForm()
		{
			return new CustomerInternalDataLoggingForm(this);
		}

		protected override ElvoZo GetConfigFileEditorForm()
		{
			// The editor is constructed with two fixed unsigned constants alongside the device.
			return new ConfigFileEditorForm(this, 0x90080000u, 0x00020000u);
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			// The easy-button tool uses the config-file-based form, matching
			// IEasyButtonConfigFile.
			return new EasyButtonConfigFileForm(this);
		}

		// Auto-property; it is false until something sets it.
		public bool UseTimedSnapshotForLogging { get; set; }

		// Base setup runs first, then this device's configuration tables, then monitor variables,
		// FastDAQ variables, Smith chart plots and logging entries.
		protected override void SetupDeviceFeatures()
		{
			base.SetupDeviceFeatures();
			SetupConfigurationVariables();
			SetupMonitorVariables();
			SetupFastDAQVariables();
			SetupSmithChartPlots();
			SetupLoggingEntries();
		}

		// Each table is built by its own virtual method, so a derived device can override one
		// table without repeating the others.
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLogicRegisters();
			SetupLatchEntries();
			SetupThermistors();
		}

		// Maps control-mode byte codes to display names. Host (0x02) and User (0x04) are always
		// present, and DeviceNet (0x10) and EtherCAT (0x20) are added only for matching features.
		// For example, a unit with EtherCAT but no DeviceNet ends with three entries: 0x02, 0x04
		// and 0x20.
		protected virtual void SetupControlModes()
		{
			// Clearing first means a repeated call rebuilds the table instead of adding to the
			// earlier contents.
			ControlModes.Clear();
			ControlModes.Add((byte)0x02, "Host");
			ControlModes.Add((byte)0x04, "User");
			if (Features.DeviceNet)
			{
				ControlModes.Add((byte)0x10, "DeviceNet");
			}
			if (Features.EtherCAT)
			{
				ControlModes.Add((byte)0x20, "EtherCAT");
			}
		}

		// Maps ignition-mode codes to names. Without Features.FastIgnition, code 0x03 is skipped
		// and the codes are 0, 1, 2 and 4, so a missing code is expected and the codes are not a
		// contiguous range.
		protected virtual void SetupIgnitionModes()
		{
			IgnitionModes.Clear();
			IgnitionModes.Add((ushort)0x00, "Fixed");
			IgnitionModes.Add((ushort)0x01, "Variable");
			IgnitionModes.Add((ushort)0x02, "Scan");
			if (Features.FastIgnition)
			{
				IgnitionModes.Add((ushort)0x03, "Fast");
			}
			IgnitionModes.Add((ushort)0x04, "Configurable");
		}

		// Maps logic base addresses to the names shown for register access. Five entries are
		// always added. The two com-slot entries are added when PIN character 5 or 6 is anything
		// other than '0'. If both are '0' the table has five entries; otherwise it has seven.
		protected virtual void SetupLogicRegisters()
		{
			LogicRegisters.Clear();
			LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000u, "User Card PLD");
			LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
				LogicRegisters.Add(0x60058000u, "Com Slot PLD");
			}
		}
		
		// Names user-card latch bits by bit index, keyed on PIN character 8. Indexes not assigned
		// in a branch stay absent, and any character other than '2', 'G', '3', '8' or '9' leaves
		// both tables empty after the clears above.
		protected virtual void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();

			// '2' and 'G' share this branch, and the '9' branch below assigns exactly the same
			// names: four input bits (0, 1, 2, 6) and output bits 0 to 3.
			if (PIN[8] == '2' || PIN[8] == 'G')
			{
				// INPUT LATCH
				InputLatchEntries[0] = "RF_PWR_ON";
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";
				
				// OUTPUT LATCH
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "AC_ON";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
			else if (PIN[8] == '3')
			{
				// INPUT LATCH
				InputLatchEntries[0] = "RF_PWR_ON";
				// In the '3' map, input bit 1 is left unnamed, and output bit 4 (RF_ON_STATUS) is
				// added to the four outputs used by the '2'/'G'/'9' map.
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";
				
				// OUTPUT LATCH
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "AC_ON";
				OutputLatchEntries[3] = "CEX_LOCK";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[8] == '8')
			{
				// INPUT LATCH
				InputLatchEntries[0] = "RF_ENABLE";
				// The '8' map renames input bit 0 to RF_ENABLE, names bit 1 LOW_SCALE and adds
				// bits 4 and 5. Only output bits 1 and 4 are named, so output bits 0, 2 and 3 are
				// absent for this variant.
				InputLatchEntries[1] = "LOW_SCALE";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
				InputLatchEntries[5] = "FREQ_MODE_SEL";
				InputLatchEntries[6] = "RF On Status";
				
				// OUTPUT LATCH
				OutputLatchEntries[1] = "GEN_STATUS";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[8] == '9')
			{
				// INPUT LATCH
				InputLatchEntries[0] = "RF_PWR_ON";
				// Identical to the '2'/'G' map; a change to one should be checked against the
				// other.
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";
				
				// OUTPUT LATCH
				OutputLatchEntries[0] = "SETPOINT_STATUS";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "AC_ON";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
		}

		// Lists thermistors as (channel id, label) pairs. Inverter 1 always gets ids 0x0000 to
		// 0x0003, and a two-inverter unit adds ids 0x0008 to 0x000B plus the combiner at 0x0010,
		// giving nine entries. After the fourth entry, list position and channel id differ: the
		// fifth entry (position 4) has id 0x0008, so lookups must use the tuple's id rather than
		// its index.
		protected virtual void SetupThermistors()
		{
			Thermistors.Clear();
			Thermistors.Add(new Tuple<UInt16, String>(0x0000, "Ambient Inverter 1"));
			Thermistors.Add(new Tuple<UInt16, String>(0x0001, "Heated Inverter 1"));
			Thermistors.Add(new Tuple<UInt16, String>(0x0002, "DC Coldplate Inverter 1"));
			Thermistors.Add(new Tuple<UInt16, String>(0x0003, "RF Coldplate Inverter 1"));
			// Guarded by the same Features.TwoInverters flag that selects the dual-inverter
			// readout controls on the thermistor technical page.
			if (Features.TwoInverters)
			{
				Thermistors.Add(new Tuple<UInt16, String>(0x0008, "DC Coldplate 2"));
				Thermistors.Add(new Tuple<UInt16, String>(0x0009, "RF Coldplate 2"));
				Thermistors.Add(new Tuple<UInt16, String>(0x000A, "Ambient Inverter 2"));
				Thermistors.Add(new Tuple<UInt16, String>(0x000B, "Heated Inverter 2"));
				Thermistors.Add(new Tuple<UInt16, String>(0x0010, "Combiner"));
			}
		}
	}
}
