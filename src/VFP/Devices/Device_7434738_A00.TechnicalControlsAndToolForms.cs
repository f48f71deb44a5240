/*
 * Builds the technical pages, tool forms and configuration lookup tables for devices with part
 * number 7434738-A00. Each Get…TechnicalControl override returns a new layout or control bound to
 * this device, and some pick variant controls from single characters of PIN. Each Get…Form
 * override returns a new form. SetupConfigurationVariables refills four tables (control modes,
 * ignition modes, latch entries, logic registers) from Features flags and PIN characters. Every
 * setup method clears its table first, so calling it again rebuilds the table instead of adding to
 * it.
 */
using System.Windows.Forms;
using System.Reflection;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Common;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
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
	/// <summary>
	///   Class definition for devices with device part number 7434738-A00.
	/// </summary>
	partial class Device_7434738_A00: AEDevice
	{
		#region GetTechnicalControlMethods

		/// <summary>
		/// Lays out the user card page: the input and output latch controls share a row at half
		/// width each, then come two full-width input rows and two full-width output rows. A
		/// delivered-power output row is added only when PIN character 8 is '8'. A PIN with '2'
		/// there shows only the forward and reflected DAC rows.
		/// </summary>
		protected override Control GetUserCardTechnicalControl()
		{
			UserCardBaseControl result = new UserCardBaseControl(this);
			InputLatchDataControl inputLatch = new InputLatchDataControl(this);
			result.AddLatchedControl(inputLatch, WidthAdjust.HalfWidth);
			OutputLatchDataControl outputLatch = new OutputLatchDataControl(this);
			result.AddLatchedControl(outputLatch, WidthAdjust.HalfWidth);
			UserCardSetpointInputControl setpointInput = new UserCardSetpointInputControl(this);
			result.AddInputControl(setpointInput, WidthAdjust.FullWidth);
			UserCardDCBiasInputControl dcBiasInput = new UserCardDCBiasInputControl(this);
			result.AddInputControl(dcBiasInput, WidthAdjust.FullWidth);
			ForwardPowerDACControl forwardPowerDAC = new ForwardPowerDACControl(this);
			result.AddOutputControl(forwardPowerDAC, WidthAdjust.FullWidth);
			ReflectedPowerDACControl reflectedPowerDAC = new ReflectedPowerDACControl(this);
			result.AddOutputControl(reflectedPowerDAC, WidthAdjust.FullWidth);
			if (PIN[8] == '8') {
				DeliveredPowerDACControl deliveredPowerDAC = new DeliveredPowerDACControl(this);
				result.AddOutputControl(deliveredPowerDAC, WidthAdjust.FullWidth);
			}
			return(result);
		}

		/// <summary>
		/// Stacks thermistor controls top-down and centred, with the coldplate control always
		/// first. PIN character 0 equal to 'B' selects the "6" variants of the boost, buck and RF
		/// control thermistor controls; any other character selects the base controls. Both
		/// branches put the flow break between the boost and buck controls, so both variants keep
		/// the same two-and-two grouping.
		/// </summary>
		protected override Control GetThermistorTechnicalControl()
		{
			TechnicalPageFlowLayout result = new TechnicalPageFlowLayout();
			result.Alignment = PanelAlignment.Center;
			result.FlowDirection = FlowDirection.TopDown;
			ColdplateWaterThermistorControl coldplateThermistor = new ColdplateWaterThermistorControl(this);
			result.AddControl(coldplateThermistor, WidthAdjust.None);
			if (PIN[0] == 'B') {
				BoostThermistor6HalfBridge3Control boostThermistor = new BoostThermistor6HalfBridge3Control(this);
				result.AddControl(boostThermistor, WidthAdjust.None);
				result.AddFlowBreakDummy();
				BuckThermistor6Control buckThermistor = new BuckThermistor6Control(this);
				result.AddControl(buckThermistor, WidthAdjust.None);
				RFControlThermistor6Control rfControlThermistor = new RFControlThermistor6Control(this);
				result.AddControl(rfControlThermistor, WidthAdjust.None);
			}
			else {
				BoostThermistorControl boostThermistor = new BoostThermistorControl(this);
				result.AddControl(boostThermistor, WidthAdjust.None);
				result.AddFlowBreakDummy();
				BuckThermistorControl buckThermistor = new BuckThermistorControl(this);
				result.AddControl(buckThermistor, WidthAdjust.None);
				RFControlThermistorControl rfControlThermistor = new RFControlThermistorControl(this);
				result.AddControl(rfControlThermistor, WidthAdjust.None);
			}
			return(result);
		}

		/// <summary>
		/// Stacks the dual-pulsing register editor above the DC section FPGA control, centred, in a
		/// single top-down flow.
		/// </summary>
		protected override Control GetDMATechnicalControl()
		{
			TechnicalPageFlowLayout result = new TechnicalPageFlowLayout()
				{ Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
			RegisterEditorControlDualPulsing registerEditor = new RegisterEditorControlDualPulsing(this);
			result.AddControl(registerEditor, WidthAdjust.None);
			DCSectionFPGARFControl dcSectionFPGA = new DCSectionFPGARFControl(this);
			result.AddControl(dcSectionFPGA, WidthAdjust.None);
			return(result);
		}

		protected override Control GetMaskedFaultsTechnicalControl()
		{
			MaskedFaultsNVSetStateControl maskedFaults = new MaskedFaultsNVSetStateControl(this);
			return(maskedFaults);
		}

		protected override Control GetPerformanceMonitorTechnicalControl()
		{
			PerformanceMonitorStatisticsControl performanceMonitorStatistics = new PerformanceMonitorStatisticsControl(this);
			return(performanceMonitorStatistics);
		}

		/// <summary>
		/// Groups fan speed and air flow into one auto-refresh column, so the layout holds two
		/// elements: the fan operation control, then that column. Both have Anchor set to None, so
		/// neither is stretched to an edge of its cell.
		/// </summary>
		protected override Control GetFanTechnicalControl()
		{
			TechnicalPageFlowLayout result = new TechnicalPageFlowLayout()
				{ FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };
			FanOperation4Control fanOperation = new FanOperation4Control(this);
			fanOperation.Anchor = AnchorStyles.None;
			AutoRefreshGroupBase column = new AutoRefreshGroupBase();
			column.Anchor = AnchorStyles.None;
			FanSpeed4SingleCommandControl fanSpeed = new FanSpeed4SingleCommandControl(this);
			column.AddControl(fanSpeed);
			FanAirFlowControl airFlow = new FanAirFlowControl(this);
			column.AddControl(airFlow);
			result.AddControl(fanOperation, WidthAdjust.None);
			result.AddControl(column, WidthAdjust.None);
			return(result);
		}

		protected override Control GetLEDPanelTechnicalControl()
		{
			LEDPanelControl result = new LEDPanelControl(this);
			return(result);
		}

		/// <summary>
		/// Unlike the other pages, uses an auto-refresh flow layout with its default alignment and
		/// direction, holding the AC line and DC voltage/current controls in that order.
		/// </summary>
		protected override Control GetDCSectionTechnicalControl()
		{
			AutoRefreshFlowLayoutBase result = new AutoRefreshFlowLayoutBase();
			ACLine3PhaseControl acLine = new ACLine3PhaseControl(this);
			result.AddControl(acLine, WidthAdjust.None);
			DCVoltageCurrentControl dcVoltageCurrent = new DCVoltageCurrentControl(this);
			result.AddControl(dcVoltageCurrent, WidthAdjust.None);
			return(result);
		}

		/// <summary>
		/// Places the three calibration controls in the default flow direction, centred. Only the
		/// alignment is set here.
		/// </summary>
		protected override Control GetCEXTechnicalControl()
		{
			TechnicalPageFlowLayout result = new TechnicalPageFlowLayout()
				{ Alignment = PanelAlignment.Center };
			PhaseOffsetCalibrationControl phaseOffset = new PhaseOffsetCalibrationControl(this);
			result.AddControl(phaseOffset, WidthAdjust.None);
			OutputAmplitudeScaleFactorControl dialControl = new OutputAmplitudeScaleFactorControl(this);
			result.AddControl(dialControl, WidthAdjust.None);
			OutputPhaseCalibrationValueControl offsetControl = new OutputPhaseCalibrationValueControl(this);
			result.AddControl(offsetControl, WidthAdjust.None);
			return(result);
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			DCFaultLogControl result = new DCFaultLogControl(this);
			return(result);
		}

		#endregion

		#region GetEEPROMForm

		/// <summary>
		/// Passes Endian.Big to the EEPROM form, which sets the byte order used for this device.
		/// </summary>
		protected override ElvoZo GetEEPROMForm()
		{
			return(new EEPROMForm(this, Endian.Big));
		}

		#endregion

		#region GetConfigFileEditorForm

		protected override ElvoZo GetConfigFileEditorForm()
		{
			// Both numeric arguments are fixed for this device; they are passed to the editor form
			// as they stand.
			return(new ConfigFileEditorForm(this, 0x90080000u, 0x20000u));
		}

		#endregion

		#region GetTuningLogForm

		/// <summary>
		/// Reads Features.DualPulsing on each call, so the form type follows the current feature
		/// flags and not those present when the device was created.
		/// </summary>
		protected override ElvoZo GetTuningLogForm()
		{	if (Features.DualPulsing) {
					return(new TuningLogDualPulsingForm(this));
				}
			else
				{
					return(new TuningLogForm(this));
				}
		}

		#endregion

		#region GetSweepLogForm

		protected override ElvoZo GetSweepLogForm()
		{
			return(new SweepLogForm(this));
		}

		#endregion

		#region GetResetStatisticsForm

		protected override ElvoZo GetResetStatisticsForm()
		{
			return(new ResetStatisticsForm(this));
		}

		#endregion

		#region GetDataLoggingForm

		/// <summary>
		/// Attaches the internal and communication log controls through the form's setters before
		/// returning it, so the caller gets a form with both controls already set.
		/// </summary>
		protected override ElvoZo GetDataLoggingForm()
		{
			DataLoggingForm result = new DataLoggingForm(this);
			InternalDataLoggingControl internalLogControl = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl communicationLogControl = new CommunicationDataLoggingControl(this);
			result.SetInternalLogControl(internalLogControl);
			result.SetCommunicationLogControl(communicationLogControl);
			return(result);
		}

		#endregion

		#region GetEasyButtonForm

		protected override ElvoZo GetEasyButtonForm()
		{
			return(new EasyButtonConfigFileForm(this));
		}

		#endregion

		#region GetAutoRunForm

		protected override ElvoZo GetAutoRunForm()
		{
			// Always returns the dual-pulsing auto-run form, whatever Features.DualPulsing holds.
			// The tuning log form, by contrast, checks that flag.
			return(new AutoRunDualPulsingForm(this));
		}

		#endregion

		#region SetupConfigurationVariables

		/// <summary>
		/// Fills the four tables in a fixed order. Each step only reads Features and PIN and writes
		/// its own table, so no step depends on another's result.
		/// </summary>
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
			SetupLogicRegisters();
		}

		/// <summary>
		/// Keys are byte values 2, 4, 16 and 32, each a distinct single bit. Host and User are
		/// always present; DeviceNet and EtherCAT are added only when their feature flags are set.
		/// With both flags set the table holds four entries; with neither it holds two.
		/// </summary>
		protected virtual void SetupControlModes()
		{
			ControlModes.Clear();
			ControlModes.Add((byte)2, "Host");
			ControlModes.Add((byte)4, "User");
			if (Features.DeviceNet) {
					ControlModes.Add((byte)16, "DeviceNet");
				}
			if (Features.EtherCAT) {
					ControlModes.Add((byte)32, "EtherCAT");
				}
		}

		/// <summary>
		/// Modes 0 to 2 are always listed, and mode 3 is added only when Features.FastIgnition is
		/// set. Keys stay contiguous, running 0..2 or 0..3.
		/// </summary>
		protected virtual void SetupIgnitionModes()
		{
			IgnitionModes.Clear();
			IgnitionModes.Add(0, "Fixed");
			IgnitionModes.Add(1, "Variable");
			IgnitionModes.Add(2, "Scan");
			if (Features.FastIgnition) {
					IgnitionModes.Add(3, "Fast");
				}
		}

		/// <summary>
		/// Fills latch labels by indexed assignment, so unlisted bit positions have no entry. For
		/// example, '5' sets only input 6 and outputs 0 to 2. A PIN character 8 that matches none
		/// of the branches, including '8', leaves both tables empty after the clears.
		/// </summary>
		protected virtual void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();
			// The '2' and '9' branches share inputs 1, 2 and 6 and outputs 0 to 2. They differ
			// only at output 3: CEX_LOCK for '2', RF_ON_STATUS for '9'.
			if (PIN[8] == '2') {
					InputLatchEntries[1] = "BIAS_PWR_REG";
					InputLatchEntries[2] = "FWD_LOAD_REG";
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "OUT_OF_SETPOINT";
					OutputLatchEntries[1] = "OVERTEMP";
					OutputLatchEntries[2] = "FAULT";
					OutputLatchEntries[3] = "CEX_LOCK";
				}
			else if (PIN[8] == '3') {
					InputLatchEntries[2] = "FWD_LOAD_REG";
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "OUT_OF_SETPOINT";
					OutputLatchEntries[1] = "OVERTEMP";
					OutputLatchEntries[2] = "FAULT";
					OutputLatchEntries[3] = "CEX_LOCK";
					OutputLatchEntries[4] = "RF_ON_STATUS";
				}
			else if (PIN[8] == '5') {
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "FAULT";
					OutputLatchEntries[1] = "RF_ON_STATUS";
					OutputLatchEntries[2] = "OVERTEMP";
				}
			else if (PIN[8] == '9') {
					InputLatchEntries[1] = "BIAS_PWR_REG";
					InputLatchEntries[2] = "FWD_LOAD_REG";
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "OUT_OF_SETPOINT";
					OutputLatchEntries[1] = "OVERTEMP";
					OutputLatchEntries[2] = "FAULT";
					OutputLatchEntries[3] = "RF_ON_STATUS";
				}
			else if (PIN[8] == 'C') {
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
					OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
					OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
					OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
					OutputLatchEntries[4] = "RF_ON_STATUS";
				}
			else if (PIN[8] == 'D') {
					InputLatchEntries[1] = "VAR_FIXED_FREQ";
					InputLatchEntries[6] = "RF On Status";
					OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
					OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
					OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
					OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
					OutputLatchEntries[4] = "RF_ON_STATUS";
				}
		}

		/// <summary>
		/// Maps register base addresses to display names. The five motherboard FPGA entries, the
		/// user card PLD and the CPU module FPGA are always present; insertion order is not address
		/// order, since 0x60020000 is added after 0x60070000.
		/// </summary>
		protected virtual void SetupLogicRegisters()
		{
			LogicRegisters.Clear();
			LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
			LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
			LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000u, "User Card PLD");
			LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
			// Adds the two com slot entries when either PIN character 5 or 6 is not '0'. With "00"
			// at those positions the table has 7 entries; with "10" or "01" it has 9.
			if ((PIN[5] != '0') || (PIN[6] != '0')) {
					LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
					LogicRegisters.Add(0x60058000u, "Com Slot PLD");
				}
		}

		#endregion

		#region Types


		#endregion
	}
}
