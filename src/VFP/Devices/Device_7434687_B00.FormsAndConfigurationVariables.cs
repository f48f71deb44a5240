/*
 * Builds the technical pages and tool forms for this device and fills its control-mode,
 * ignition-mode and latch-name tables. Each form or control factory creates a new instance and
 * passes the device itself, so the forms work through the interfaces this class implements.
 * SetupConfigurationVariables fills the three tables in a fixed order, and each setup method
 * clears its own table first, so calling it again rebuilds the tables rather than adding to them.
 * Which modes appear depends on Features flags, and which latch names appear depends on the
 * character at index 8 of PIN.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.SmithChart;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical;
using VFP.Forms.Common;


namespace VFP.Devices
{
	internal partial class Device_7434687_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, ICommunicationLogging, IInternalLogging, ILoggingEvent, IAutoRunDualPulsing, IAutoRun, IEasyButton
	{

		// Places the AC line and DC voltage/current controls in an auto-refresh flow layout, then
		// adds a flow-break placeholder so that the buck LEM control is added after it. Each call
		// builds a new panel.
		protected override Control GetDCSectionTechnicalControl()
		{
			AutoRefreshFlowLayoutBase autoRefresh = new AutoRefreshFlowLayoutBase();

			ACLine3PhaseControl controlAcLine = new ACLine3PhaseControl(this);
			autoRefresh.AddControl(controlAcLine);

			DCVoltageCurrentControl control = new DCVoltageCurrentControl(this);
			autoRefresh.AddControl(control);

			autoRefresh.AddFlowBreakDummy();

			BuckLEMControl controlBuckLem = new BuckLEMControl(this);
			autoRefresh.AddControl(controlBuckLem);

			return autoRefresh;
		}

		// Builds a centered flow panel holding the three CEX calibration controls, in the order
		// phase offset, amplitude scale factor, then output phase. Each call creates new controls.
		protected override Control GetCEXTechnicalControl()
		{
			TechnicalPageFlowLayout flowPanel = new TechnicalPageFlowLayout();
			flowPanel.Alignment = PanelAlignment.Center;

			PhaseOffsetCalibrationControl calibrationControl = new PhaseOffsetCalibrationControl(this);
			flowPanel.AddControl(calibrationControl);

			OutputAmplitudeScaleFactorControl amplitudeControl = new OutputAmplitudeScaleFactorControl(this);
			flowPanel.AddControl(amplitudeControl);

			OutputPhaseCalibrationValueControl phaseControl = new OutputPhaseCalibrationValueControl(this);
			flowPanel.AddControl(phaseControl);

			return flowPanel;
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			return new DCFaultLogControl(this);
		}

		// Opens the EEPROM form with big-endian byte order. The easy-button form below is given
		// the same byte order.
		protected override ElvoZo GetEEPROMForm()
		{
			return new EEPROMForm(this, VFP.Forms.EEPROM.Endian.Big);
		}

		// Picks the dual-pulsing tuning log when Features.DualPulsing is set, and the standard
		// tuning log otherwise.
		protected override ElvoZo GetTuningLogForm()
		{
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

		// Attaches the internal and communication logging controls to the form before returning
		// it, so the caller gets a form with both logging views already attached.
		protected override ElvoZo GetDataLoggingForm()
		{
			DataLoggingForm newForm = new DataLoggingForm(this);

			InternalDataLoggingControl logControl = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl comLogControl = new CommunicationDataLoggingControl(this);

			newForm.SetInternalLogControl(logControl);
			newForm.SetCommunicationLogControl(comLogControl);

			return newForm;
		}

		// Returns the dual-pulsing auto-run form without checking any feature flag.
		protected override ElvoZo GetAutoRunForm()
		{
			return new AutoRunDualPulsingForm(this);
		}

		protected override ElvoZo GetCustomerDataLoggingForm()
		{
			return new CustomerInternalDataLoggingForm(this);
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			return new EasyButtonForm(this, VFP.Forms.EEPROM.Endian.Big);
		}

		// Fills the tables in a fixed order: control modes, then ignition modes, then latch names.
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
		}

		// Keys are single-bit codes (0x02, 0x04, 0x10, 0x20). Host and User are always present.
		// For example, with DeviceNet enabled and EtherCAT disabled, the table ends with three
		// entries: Host, User and DeviceNet.
		protected override void SetupControlModes()
		{
			ControlModes.Clear();
			ControlModes.Add(0x02, "Host");
			ControlModes.Add(0x04, "User");

			if (Features.DeviceNet) ControlModes.Add(0x10, "DeviceNet");
			if (Features.EtherCAT) ControlModes.Add(0x20, "EtherCAT");
		}

		// Codes 0 to 2 are always listed. Code 3, Fast, is added only when Features.FastIgnition
		// is set.
		protected override void SetupIgnitionModes()
		{
			IgnitionModes.Clear();
			IgnitionModes.Add(0, "Fixed");
			IgnitionModes.Add(1, "Variable");
			IgnitionModes.Add(2, "Scan");

			if (Features.FastIgnition) IgnitionModes.Add(3, "Fast");
		}

		// Maps latch bit positions to names according to the character at index 8 of PIN.
		// Positions that are not assigned stay absent after the clears, and any character other
		// than 2, 3, 5, 9, C or D leaves both tables empty. For example, with '5' the input table
		// holds only bit 6, and the output table holds bits 0 to 2.
		protected override void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();

			// With '2', inputs use bits 1, 2 and 6, and outputs use bits 0 to 3, where bit 3 is
			// CEX_LOCK.
			if ( this.PIN[8] == '2')
			{
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
			else if (this.PIN[8] == '3')
			{
				// With '3', the layout is the same as '2' but without input bit 1, and output bit
				// 4 is added as RF_ON_STATUS.
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (this.PIN[8] == '5')
			{
				// With '5', the output order differs from the other cases: FAULT moves to bit 0
				// and OVERTEMP to bit 2.
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "FAULT";
				OutputLatchEntries[1] = "RF_ON_STATUS";
				OutputLatchEntries[2] = "OVERTEMP";
			}
			else if (this.PIN[8] == '9')
			{
				// With '9', inputs match '2', but output bit 3 carries RF_ON_STATUS instead of
				// CEX_LOCK.
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "RF_ON_STATUS";
			}
			else if (this.PIN[8] == 'C')
			{
				//Ethernet/IP Support
				InputLatchEntries[6] = "RF On Status";

				// Both 'C' and 'D' use this output layout: green and amber module and network
				// status on bits 0 to 3, and RF_ON_STATUS on bit 4.
				OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
			else if (this.PIN[8] == 'D')
			{
				//ECAT Support
				InputLatchEntries[1] = "VAR_FIXED_FREQ";
				// The 'D' case differs from 'C' only by also using input bit 1 for VAR_FIXED_FREQ.
				InputLatchEntries[6] = "RF On Status";

				OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = "RF_ON_STATUS";
			}
		}

		// Starts false and is changed only through the property below, which reads and writes it
		// directly with no checks. Nothing in this class part reads it.
		private Boolean _UseTimedSnapshotForLogging = false;
		public Boolean UseTimedSnapshotForLogging
		{
			get { return this._UseTimedSnapshotForLogging; }
			set { this._UseTimedSnapshotForLogging = value; }
		}
	}
}
