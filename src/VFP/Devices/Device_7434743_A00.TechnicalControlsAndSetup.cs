/*
 * Builds the controls shown on the device's technical pages and the dialog forms it opens, and
 * fills the lookup tables for control modes, ignition modes, user-card latch labels and
 * logic-register addresses. Each Get…Control or Get…Form override creates a fresh instance and
 * passes `this`, so the control or form works against the device through the interfaces the class
 * implements. The layout and table contents depend on single characters of PIN (indexes 0, 5, 6
 * and 8) and on Features flags. SetupConfigurationVariables runs the four table builders in a
 * fixed order, and each builder clears its table before filling it, so running them again rebuilds
 * each table.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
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
using VFP.Forms.Technical;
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
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
	internal partial class Device_7434743_A00 : AEDevice
		, IPowerOnOff
		, IFrequencyReadoutSingleDualPulsing
		, IPowerReadoutSingleDualPulsing
		, IRegulationModeMultiLevelPulsing
		, IRegulationMode
		, IControlMode
		, ISetpoint
		, ISetpointDualLevelPulsing
		, IExternalReadbackBias
		, IUnitInfo
		, IGeneratorReadings
		, IFenneRo
		, IProcessStatus
		, IFaultsWarnings
		, IBasicViewDualPulsing
		, IBasicViewStandard

		, ISerialPort
		, INetwork
		, IWatchdog

		, IPowerLimitsCorrectionCoeffUserMemoryMode
		, IPowerLimitsCorrectionCoeff
		, IPowerLimits

		, ISetPointRampingMultiLevelPulsing
		, IRampingMemoryConfigurationMode
		, IRampingMemoryMode

		, IRealTimeClock

		, IRecipe
		, IEditRecipeDualPulsing
		, IEditRecipe

		, IPINReadOnly
		, IExtendedPINReadOnly

		, IArcConfiguration
		, IArcConfigurationCustom
		, IArcStatus

		, ICexControl

		, IPulsingMode
		, IPulsingParametersTenthsSimultaneousSend
		, ISyncDelayDualPulsing
		, ISlaveDualPulsing
		, IPulsingOutput
		, IPulsingRamp
		, IPulseSyncOutputDelay3
		, IPulseSyncOutputDelay1
		, IPulseMeasurementDelaysFreqMode
		, IPulsingCapabilities
		, IMeasuredPulsingParametersPsyncBurstOutputDelays
		, IMeasuredPulsingParameters
		, IPulseWarningErrorThreshold
		, IPulseWarningFaultStatus

		, IPowerEdgeRampingDualPulsingOffState
		, IFrequencyEdgeRampingDualPulsing

		, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime
		, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing

		, IFastIgnitionTuningStepBoundsMultiLevelPulsing
		, IFastIgnitionTuningStepBounds
		, IFastIgnitionTuning

		, IFastIgnition

		, IFrequencyBasicMemoryAndRampingMultiLevelPulsing
		, IFrequencyBasicAndMemoryModeMultiLevelPulsing
		, IFrequencyBasicMultiLevelPulsing
		, IFrequencyBasic
		, ITuningParametersDualLevelPulsing
		, IGammaThresholdMultiLevelPulsing

		, IIgnitionMode
		, IFrequencyStepMultiLevelPulsing
		, IFrequencyStep
		, IFrequencyStepGain

		, IFrequencyTuningModeVarToFixedSolo
		, IFrequencyTuningMode

		, IFrequencyTuningMaskTimeMultiLevelPulsing
		, ISweepParametersGammaAvgMask

		, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing
		, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
		, IConfigurableIgnitionMultiLevelPulsing

		, IContinuousSweep

		, IModelBasedMultiLevelPulsingSteadyStateThreshold
		, IModelBasedMultiLevelPulsing
		, IModelBasedMultiLevelPulsingAE

		, ITuningDelayEvent

		, IPSyncInMultiplier

		, IUserReadbackFilterConfig
		, IUserCardLowScale

		, IDualPulsingParamConsolidated

		, ISetpointChangeMaskTime
		, IUnlockedFaultLatchState

		, IIMDControl

		, IDeviceConfig
		, ISyncTech
		, ISmithChart
		, ILogging
		, IMonitor
		, IStatisticsDisplay
		, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
		, IStatisticsParametersDualPulsingAcquisitionPercentMode

		, IFastDAQDebug
		, IFastDAQ

		, IPINEdit
		, IExtendedPINEdit

		, ILoopOperation
		, IDACSlider

		, IMotherboardOnboardADC
		, IMainBoostADC
		, IBuckADC
		, IRFControlADC

		, IMeasurementData
		, IMeasurementCorrectionFactors

		, IUserCardBase
		, IInputLatchData
		, IOutputLatchData

		, IUserCardSetpointInput
		, IUserCardDCBiasInput
		, IForwardPowerDAC
		, IReflectedPowerDAC
		, IDeliveredPowerDAC

		, IColdplateWaterThermistor
		, IBoostThermistor
		, IBuckThermistor
		, IRFControlThermistor

		, IRegisterEditorDualPulsing
		, IDCSectionFPGA

		, IMaskedFaultsNVSetState
		, IMaskedFaultsNV

		, IPerformanceMonitorStatistics

		, IFanOperation4
		, IFanSpeed4SingleCommand
		, IFanAirFlow

		, ILEDPanel

		, IACLine3Phase
		, IDCVoltageCurrent
		, IBuckLEM

		, IPhaseOffsetCalibration
		, IOutputAmplitudeScaleFactor
		, IOutputPhaseCalibrationValue

		, IDCFaultLog

		, IEEPROMDigitalSignature
		, IEEPROM

		, ITuningLogDualPulsing
		, ITuningLog

		, ISweepLog

		, IResetStatistics

		, IDataLogging
		, IInternalLogging
		, ILoggingEvent
		, ICommunicationLogging

		, IConfigFile

		, IEasyButtonConfigFile
		, IEasyButton

		, IAutoRunDualPulsing
		, IAutoRun
	{
		// Centred flow page holding the measurement data view and then the correction factors
		// view; AddControl order is display order.
		protected override Control GetMeasurementTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPage = new TechnicalPageFlowLayout();
			technicalPage.Alignment = PanelAlignment.Center;

			MeasurementDataControl measurementData = new MeasurementDataControl(this);
			technicalPage.AddControl(measurementData, WidthAdjust.None);

			MeasurementCorrectionFactorsControl measurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
			technicalPage.AddControl(measurementCorrectionFactors, WidthAdjust.None);

			return technicalPage;
		}

		// The user-card tab has three areas: latched, input and output. The two latch views go in
		// at half width, and every input and output control goes in at full width.
		protected override Control GetUserCardTechnicalControl()
		{
			UserCardBaseControl userCardTab = new UserCardBaseControl(this);

			InputLatchDataControl inputLatch = new InputLatchDataControl(this);
			userCardTab.AddLatchedControl(inputLatch, WidthAdjust.HalfWidth);

			OutputLatchDataControl outputLatch = new OutputLatchDataControl(this);
			userCardTab.AddLatchedControl(outputLatch, WidthAdjust.HalfWidth);

			UserCardSetpointInputControl setpointInput = new UserCardSetpointInputControl(this);
			userCardTab.AddInputControl(setpointInput, WidthAdjust.FullWidth);

			UserCardDCBiasInputControl dcBiasInput = new UserCardDCBiasInputControl(this);
			userCardTab.AddInputControl(dcBiasInput, WidthAdjust.FullWidth);

			ForwardPowerDACControl fwdPowerDAC = new ForwardPowerDACControl(this);
			userCardTab.AddOutputControl(fwdPowerDAC, WidthAdjust.FullWidth);

			ReflectedPowerDACControl refPowerDAC = new ReflectedPowerDACControl(this);
			userCardTab.AddOutputControl(refPowerDAC, WidthAdjust.FullWidth);

			// The delivered-power DAC control appears only when PIN character 8 is '8'. For every
			// other variant the output area holds only the forward and reflected DAC controls.
			// SetupLatchEntries has no branch for '8', so that variant's latch tables stay empty.
			if (PIN[8] == '8')
			{
				DeliveredPowerDACControl delPowerDAC = new DeliveredPowerDACControl(this);
				userCardTab.AddOutputControl(delPowerDAC, WidthAdjust.FullWidth);
			}

			return userCardTab;
		}

		// Stacks the thermistor views top-down. The coldplate view always comes first, then one of
		// two sets of boost, buck and RF-control views chosen by PIN character 0.
		protected override Control GetThermistorTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPage = new TechnicalPageFlowLayout();
			technicalPage.Alignment = PanelAlignment.Center;
			technicalPage.FlowDirection = FlowDirection.TopDown;

			ColdplateWaterThermistorControl coldplateThermistorControl = new ColdplateWaterThermistorControl(this);
			technicalPage.AddControl(coldplateThermistorControl, WidthAdjust.None);

			// 'B' at PIN index 0 selects the "6" variants, including the HalfBridge3 boost
			// control. Any other character falls back to the plain thermistor controls. Both
			// branches add the controls in the same order with the flow break in the same place.
			if (PIN[0] == 'B')
			{
				BoostThermistor6HalfBridge3Control boostThermistorControl = new BoostThermistor6HalfBridge3Control(this);
				technicalPage.AddControl(boostThermistorControl, WidthAdjust.None);
				// Forces buck and RF-control onto a new flow line after the boost view, so the
				// coldplate and boost views stay grouped apart from them.
				technicalPage.AddFlowBreakDummy();

				BuckThermistor6Control buckThermistorControl = new BuckThermistor6Control(this);
				technicalPage.AddControl(buckThermistorControl, WidthAdjust.None);

				RFControlThermistor6Control rfControlThermistor = new RFControlThermistor6Control(this);
				technicalPage.AddControl(rfControlThermistor, WidthAdjust.None);
			}
			else
			{
				BoostThermistorControl boostThermistorControl = new BoostThermistorControl(this);
				technicalPage.AddControl(boostThermistorControl, WidthAdjust.None);
				technicalPage.AddFlowBreakDummy();

				BuckThermistorControl buckThermistorControl = new BuckThermistorControl(this);
				technicalPage.AddControl(buckThermistorControl, WidthAdjust.None);

				RFControlThermistorControl rfControlThermistor = new RFControlThermistorControl(this);
				technicalPage.AddControl(rfControlThermistor, WidthAdjust.None);
			}

			return technicalPage;
		}

		// Register editor above the DC-section FPGA view, stacked top-down and centred.
		protected override Control GetDMATechnicalControl()
		{
			TechnicalPageFlowLayout technicalPage = new TechnicalPageFlowLayout();
			technicalPage.Alignment = PanelAlignment.Center;
			technicalPage.FlowDirection = FlowDirection.TopDown;

			// Uses the dual-pulsing register editor on every variant; no feature or PIN check is
			// made here.
			RegisterEditorControlDualPulsing registerEditorControl = new RegisterEditorControlDualPulsing(this);
			technicalPage.AddControl(registerEditorControl, WidthAdjust.None);

			DCSectionFPGARFControl dcSectionFPGA = new DCSectionFPGARFControl(this);
			technicalPage.AddControl(dcSectionFPGA, WidthAdjust.None);

			return technicalPage;
		}

		// A single control fills the whole page, so no layout wrapper is needed.
		protected override Control GetMaskedFaultsTechnicalControl()
		{
			return new MaskedFaultsNVSetStateControl(this);
		}

		protected override Control GetPerformanceMonitorTechnicalControl()
		{
			return new PerformanceMonitorStatisticsControl(this);
		}

		// The fan page stacks the operation control above a group that holds the speed and
		// air-flow controls. Only the speed and air-flow controls are inside the
		// AutoRefreshGroupBase, and the operation control is added straight to the page.
		protected override Control GetFanTechnicalControl()
		{
			TechnicalPageFlowLayout fanTechnicalPage = new TechnicalPageFlowLayout();
			fanTechnicalPage.FlowDirection = FlowDirection.TopDown;
			fanTechnicalPage.Alignment = PanelAlignment.Center;

			FanOperation4Control fanOperationControl = new FanOperation4Control(this);
			// AnchorStyles.None on both children keeps them centred in their cell rather than
			// stretched to an edge.
			fanOperationControl.Anchor = AnchorStyles.None;

			AutoRefreshGroupBase fanGroup = new AutoRefreshGroupBase();
			fanGroup.Anchor = AnchorStyles.None;

			FanSpeed4SingleCommandControl fanSpeedControl = new FanSpeed4SingleCommandControl(this);
			fanGroup.AddControl(fanSpeedControl);

			FanAirFlowControl airFlowControl = new FanAirFlowControl(this);
			fanGroup.AddControl(airFlowControl);

			// The page receives its two children only after the group has been filled, so the
			// group's contents are complete before layout.
			fanTechnicalPage.AddControl(fanOperationControl, WidthAdjust.None);
			fanTechnicalPage.AddControl(fanGroup, WidthAdjust.None);

			return fanTechnicalPage;
		}

		protected override Control GetLEDPanelTechnicalControl()
		{
			return new LEDPanelControl(this);
		}

		// Uses AutoRefreshFlowLayoutBase instead of the TechnicalPageFlowLayout used by the other
		// pages, and sets no alignment or flow direction.
		protected override Control GetDCSectionTechnicalControl()
		{
			AutoRefreshFlowLayoutBase dcSectionTechPage = new AutoRefreshFlowLayoutBase();

			ACLine3PhaseControl acLine3PhaseControl = new ACLine3PhaseControl(this);
			dcSectionTechPage.AddControl(acLine3PhaseControl, WidthAdjust.None);

			DCVoltageCurrentControl dcSenseControl = new DCVoltageCurrentControl(this);
			dcSectionTechPage.AddControl(dcSenseControl, WidthAdjust.None);

			// Puts the buck LEM view on its own flow line, after the AC line and DC
			// voltage/current views.
			dcSectionTechPage.AddFlowBreakDummy();

			BuckLEMControl buckLEMControl = new BuckLEMControl(this);
			dcSectionTechPage.AddControl(buckLEMControl, WidthAdjust.None);

			return dcSectionTechPage;
		}

		// Centred page with the three CEX calibration controls in phase offset, amplitude scale,
		// output phase order.
		protected override Control GetCEXTechnicalControl()
		{
			TechnicalPageFlowLayout cexTechnicalPage = new TechnicalPageFlowLayout();
			cexTechnicalPage.Alignment = PanelAlignment.Center;

			PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
			cexTechnicalPage.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

			OutputAmplitudeScaleFactorControl amplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
			cexTechnicalPage.AddControl(amplitudeScaleFactorControl, WidthAdjust.None);

			OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
			cexTechnicalPage.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

			return cexTechnicalPage;
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			return new DCFaultLogControl(this);
		}

		// Opens the EEPROM view with big-endian byte order for multi-byte values.
		protected override ElvoZo GetEEPROMForm()
		{
			return new EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetConfigFileEditorForm()
		{
			return new ConfigFileEditorForm(this, 0x90080000, 0x00020000);
		}

		// Features.DualPulsing picks the dual-pulsing tuning log; when it is false, the standard
		// tuning log is returned.
		protected override ElvoZo GetTuningLogForm()
		{
			if (Features.DualPulsing)
			{
				return new TuningLogDualPulsingForm(this);
			}

			return new TuningLogForm(this);
		}

		protected override ElvoZo GetSweepLogForm()
		{
			return new SweepLogForm(this);
		}

		protected override ElvoZo GetResetStatisticsForm()
		{
			return new ResetStatisticsForm(this);
		}

		// Both logging controls are created and attached to the form before it is returned, so the
		// caller gets a form with its internal and communication panels already set.
		protected override ElvoZo GetDataLoggingForm()
		{
			DataLoggingForm form = new DataLoggingForm(this);
			InternalDataLoggingControl internalLoggingControl = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl commLoggingControl = new CommunicationDataLoggingControl(this);

			form.SetInternalLogControl(internalLoggingControl);
			form.SetCommunicationLogControl(commLoggingControl);

			return form;
		}

		// Always the config-file variant of the easy-button form, with no feature check.
		protected override ElvoZo GetEasyButtonForm()
		{
			return new EasyButtonConfigFileForm(this);
		}

		// Returns the dual-pulsing auto-run form on every variant. GetTuningLogForm does check
		// Features.DualPulsing; this method does not.
		protected override ElvoZo GetAutoRunForm()
		{
			return new AutoRunDualPulsingForm(this);
		}

		// Runs in the order control modes, ignition modes, latch entries, logic registers. None of
		// the four reads another's table, so each can also be called on its own.
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
			SetupLogicRegisters();
		}

		// Keys are the numeric mode values and the strings are display names. Host (2) and User
		// (4) are always present. DeviceNet (16) and EtherCAT (32) are added only when their
		// feature flags are set. For example, with only EtherCAT enabled the table is {2: Host, 4:
		// User, 32: EtherCAT}.
		protected virtual void SetupControlModes()
		{
			// Clearing first means a rerun starts from an empty table instead of calling Add again
			// for keys already present.
			ControlModes.Clear();
			ControlModes.Add(2, "Host");
			ControlModes.Add(4, "User");

			if (Features.DeviceNet)
			{
				ControlModes.Add(16, "DeviceNet");
			}

			if (Features.EtherCAT)
			{
				ControlModes.Add(32, "EtherCAT");
			}
		}

		// Key 3 (Fast) is present only with Features.FastIgnition, so without it the keys run 0,
		// 1, 2, 4 with a gap. Code that reads this table should look modes up by key, not by
		// position.
		protected virtual void SetupIgnitionModes()
		{
			IgnitionModes.Clear();
			IgnitionModes.Add(0, "Fixed");
			IgnitionModes.Add(1, "Variable");
			IgnitionModes.Add(2, "Scan");

			if (Features.FastIgnition)
			{
				IgnitionModes.Add(3, "Fast");
			}

			IgnitionModes.Add(4, "Configurable");
		}

		// PIN character 8 selects which user-card latch bits get names. Indexes are bit positions
		// and can be sparse; for '5', input has only index 6 and output has 0 to 2. Any character
		// not listed, such as '8', leaves both tables empty after the clears.
		protected virtual void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();

			if (PIN[8] == '2')
			{
				// '2' and '9' name the same four input bits. Their output tables differ only at
				// index 3, which is CEX_LOCK for '2' and RF_ON_STATUS for '9'.
				InputLatchEntries[0] = "RF Power On";
				InputLatchEntries[1] = "BIAS_PWR_REG";
				InputLatchEntries[2] = "FWD_LOAD_REG";
				// Input bit 6 is "RF On Status" in every branch below.
				InputLatchEntries[6] = "RF On Status";
				
				OutputLatchEntries[0] = "OUT_OF_SETPOINT";
				OutputLatchEntries[1] = "OVERTEMP";
				OutputLatchEntries[2] = "FAULT";
				OutputLatchEntries[3] = "CEX_LOCK";
			}
			else if (PIN[8] == '3')
			{
				// '3' keeps only input bits 2 and 6. It has the largest standard output set, with
				// RF_ON_STATUS added at index 4.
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
				InputLatchEntries[6] = "RF On Status";

				// This layout puts FAULT at output 0, whereas '2', '3' and '9' use index 0 for
				// OUT_OF_SETPOINT.
				OutputLatchEntries[0] = "FAULT";
				OutputLatchEntries[1] = "RF_ON_STATUS";
				OutputLatchEntries[2] = "OVERTEMP";
			}
			else if (PIN[8] == '9')
			{
				InputLatchEntries[0] = "RF Power On";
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
				InputLatchEntries[6] = "RF On Status";

				// 'C' and 'D' share the module/network status LED output layout. 'D' differs only
				// by naming input bit 1 VAR_FIXED_FREQ.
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

		// Maps each logic block's base address to a display name. The seven motherboard, user-card
		// and CPU-module entries are always added. The two com-slot entries are added only when
		// PIN character 5 or 6 is not '0'. For example, "0" at 5 and "1" at 6 adds them, while
		// "00" leaves seven entries.
		protected virtual void SetupLogicRegisters()
		{
			// Cleared before adding, so repeated setup does not Add the same address twice.
			LogicRegisters.Clear();
			LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
			LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
			LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000u, "User Card PLD");
			// Has no u suffix, but the literal exceeds int's range, so C# types it as uint like
			// the other keys.
			LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
				LogicRegisters.Add(0x60058000u, "Com Slot PLD");
			}
		}

        // Auto-property with no backing logic; it is false until something sets it.
        public bool UseTimedSnapshotForLogging { 
            get; 
            set; 
        }
    }
}
