/*
 * Supplies the device-specific technical panels, tool forms and configuration tables for this
 * device, building each control or form with the device itself as its data source. Some overrides
 * pick a form variant from the enabled Features. SetupConfigurationVariables fills four lookup
 * tables in turn: control modes, ignition modes, input/output latch names and logic register
 * addresses. Each table is cleared before it is filled, so calling setup again rebuilds it rather
 * than appending to it. Latch names depend on the ninth PIN character, and two logic register
 * entries depend on the sixth and seventh.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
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
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Main;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	/// <summary>
	/// Device_7434730_A00 Class
	/// </summary>
	internal partial class Device_7434730_A00 : AEDevice,
		IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,
		IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
		ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
		IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode,
		IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
		IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
		IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation,
		IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData,
		IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
		IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog,
		IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing,
		IAutoRun
	{

		#region Protected Virtual Device Specific methods

		protected override Control GetCEXTechnicalControl()
		{
			// The panel is centred and holds the three calibration controls in the order they are
			// added here. Each control is added with WidthAdjust.None.
			TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout();
			panel.Alignment = PanelAlignment.Center;

			PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
			panel.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

			OutputAmplitudeScaleFactorControl amplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
			panel.AddControl(amplitudeScaleFactorControl, WidthAdjust.None);

			OutputPhaseCalibrationValueControl phaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
			panel.AddControl(phaseCalibrationValueControl, WidthAdjust.None);

			return panel;
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			return new DCFaultLogControl(this);
		}

		protected override ElvoZo GetEEPROMForm()
		{
			// The EEPROM form is built with big-endian byte order for this device.
			return new EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetConfigFileEditorForm()
		{
			return new ConfigFileEditorForm(this, 0x90080000u, 0x20000u);
		}

		protected override ElvoZo GetTuningLogForm()
		{
			// The dual-pulsing variant of the tuning log is used only when the DualPulsing feature
			// is enabled. Otherwise the standard tuning log form is returned.
			if (Features.DualPulsing)
			{
				return new TuningLogDualPulsingForm(this);
			}
			else
			{
				return new TuningLogForm(this);
			}
		}

		protected override ElvoZo GetSweepLogForm()
		{
			return new SweepLogForm(this);
		}

		protected override ElvoZo GetResetStatisticsForm()
		{
			return new ResetStatisticsForm(this);
		}

		protected override ElvoZo GetDataLoggingForm()
		{
			// Both logging controls are attached before the form is returned, so the caller gets a
			// form that already has its internal and communication log views.
			DataLoggingForm form = new DataLoggingForm(this);
			InternalDataLoggingControl internalLog = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl communicationLog = new CommunicationDataLoggingControl(this);
			form.SetInternalLogControl(internalLog);
			form.SetCommunicationLogControl(communicationLog);
			return form;
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			return new EasyButtonConfigFileForm(this);
		}

		protected override ElvoZo GetAutoRunForm()
		{
			// Unlike the tuning log, the auto-run form is always the dual-pulsing variant,
			// whatever the DualPulsing feature says.
			return new AutoRunDualPulsingForm(this);
		}

		protected override void SetupConfigurationVariables()
		{
			// Each step clears and refills its own table, and none of them reads another's table,
			// so no step depends on the order of the others.
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
			SetupLogicRegisters();
		}

		protected virtual void SetupControlModes()
		{
			// Clearing first keeps a repeated setup from adding the same modes twice. The keys are
			// single bits. For example, with both DeviceNet and EtherCAT enabled the table holds
			// 0x02 Host, 0x04 User, 0x10 DeviceNet and 0x20 EtherCAT. With neither enabled it
			// holds only Host and User.
			ControlModes.Clear();
			ControlModes.Add(0x02, "Host");
			ControlModes.Add(0x04, "User");
			if (Features.DeviceNet)
			{
				ControlModes.Add(0x10, "DeviceNet");
			}
			if (Features.EtherCAT)
			{
				ControlModes.Add(0x20, "EtherCAT");
			}
		}

		protected virtual void SetupIgnitionModes()
		{
			// Modes 0 to 2 are always offered. Mode 3 (Fast) appears only when the FastIgnition
			// feature is enabled, so the list then holds four entries instead of three.
			IgnitionModes.Clear();
			IgnitionModes.Add(0, "Fixed");
			IgnitionModes.Add(1, "Variable");
			IgnitionModes.Add(2, "Scan");
			if (Features.FastIgnition)
			{
				IgnitionModes.Add(3, "Fast");
			}
		}

		protected virtual void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();

			// The ninth PIN character selects the latch layout. Entries are assigned by index, and
			// any index not set here stays absent. For example, '3' yields input entries 2 and 6
			// and output entries 0 through 4. A character other than '2', '3', '5', '9', 'C' or
			// 'D' leaves both tables empty after the clears above.
			if (PIN[8] == '2')
			{
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
			else if (PIN[8] == '3')
			{
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[8] == '5')
			{
				// This layout uses a different output order from the others: FAULT is at index 0
				// and OVERTEMP at index 2. Only input 6 is named.
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "FAULT";
				OutputLatchEntries[1] = "RF_ON_STATUS";
				OutputLatchEntries[2] = "OVERTEMP";
			}
			else if (PIN[8] == '9')
			{
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "RF_ON_STATUS";
			}
			else if (PIN[8] == 'C')
			{
				// The 'C' and 'D' layouts share the same five output names. 'D' additionally names
				// input 1.
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (PIN[8] == 'D')
			{
				InputLatchEntries[1] = "VAR_FIXED_FREQ";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
		}

		protected virtual void SetupLogicRegisters()
		{
			LogicRegisters.Clear();
			// These seven address entries are added for every PIN. Only the com slot entries below
			// are conditional.
			LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
			LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
			LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000u, "User Card PLD");
			LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
			// The com slot entries are added when either the sixth or seventh PIN character is not
			// '0'. For example, "00" adds neither entry, while "01" or "10" adds both.
			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
				LogicRegisters.Add(0x60058000u, "Com Slot PLD");
			}
		}
		#endregion Protected Virtual Device Specific methods

		// This is a plain auto-property that defaults to false until it is set.
		public bool UseTimedSnapshotForLogging { get; set; }
	}
}
