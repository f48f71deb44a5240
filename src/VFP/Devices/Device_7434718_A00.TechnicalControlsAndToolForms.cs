/*
 * Builds the Windows Forms controls and windows this device shows for its configuration tabs,
 * technical pages and tool windows. Each method constructs new objects on every call and caches
 * nothing, passing the device itself into each control so the control can work through the
 * interfaces the class implements. Composite pages are built by creating child controls and adding
 * them to a layout or container one by one, so the order of the add calls is the order on screen.
 * Some pages change with the device's feature flags or with single characters of PIN, so what a
 * page shows is settled when it is built.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Properties;

namespace VFP.Devices
{
	internal partial class Device_7434718_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{
		// Returns the consolidated dual-pulsing parameter control as the whole dual-pulsing tab.
		// Unlike the other tab builders here, this method is declared virtual, not override, so a
		// subclass can replace it.
		protected virtual Control GetDualPulsingTabControl()
		{
			return new DualPulsingParamConsolidatedControl(this);
		}

		protected override Control GetPINTabControl()
		{
			return new PINReadOnlyControl(this);
		}

		// Stacks three user-card controls in a top-down flow: readback filter, low scale, then
		// configuration. Reordering the AddControl calls reorders them on screen, and
		// WidthAdjust.None is passed for each one.
		protected override Control GetUserCardTabControl()
		{
			ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout
			{
				FlowDirection = FlowDirection.TopDown
			};
			UserReadbackFilterConfigControl value = new UserReadbackFilterConfigControl(this);
			configurationPageFlowLayout.AddControl(value, WidthAdjust.None);
			UserCardLowScaleControl value2 = new UserCardLowScaleControl(this);
			configurationPageFlowLayout.AddControl(value2, WidthAdjust.None);
			UserCardConfigurationControl value3 = new UserCardConfigurationControl(this);
			configurationPageFlowLayout.AddControl(value3, WidthAdjust.None);
			return configurationPageFlowLayout;
		}

		protected override Control GetGeneralTabControl()
		{
			return new SetpointChangeMaskTimeControl(this);
		}

		protected override Control GetConfigFileTabControl()
		{
			return new DeviceConfigControl(this);
		}

		protected override Control GetSyncTechTabControl()
		{
			return new SyncTechControl(this);
		}

		protected override Control GetIMDTabControl()
		{
			return new IMDControl(this);
		}

		// The two numeric arguments are passed to the Smith chart form exactly as written here.
		protected override ElvoZo GetSmithChartForm()
		{
			return new SmithChartForm(this, 50.0, 0.0);
		}

		protected override ElvoZo GetLoggingForm()
		{
			return new LoggingForm(this);
		}

		protected override ElvoZo GetMonitorForm()
		{
			return new MonitorForm(this);
		}

		// The statistics window is put together from two parts built here: a display control and a
		// parameters control. Both are the dual-pulsing variants, and this method does not check
		// Features.DualPulsing.
		protected override ElvoZo GetStatisticsForm()
		{
			return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
		}

		protected override ElvoZo GetFastDAQForm()
		{
			return new FastDAQForm(this);
		}

		// Tabs appear in the order of the AddTab calls. Twelve are always added; LED Panel is
		// inserted after Fan only when Features.LED is set, and CEX after DC Section only when
		// Features.CEX is set, so the form has 12 to 14 tabs. Each tab's content comes from the
		// matching Get...TechnicalControl method, so a new TechnicalForm gets newly built
		// controls.
		protected override ElvoZo GetTechnicalForm()
		{
			TechnicalForm technicalForm = new TechnicalForm();
			technicalForm.AddTab("PIN", GetPINTechnicalControl());
			technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl());
			technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
			technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl());
			technicalForm.AddTab("User Card", GetUserCardTechnicalControl());
			technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl());
			technicalForm.AddTab("DMA", GetDMATechnicalControl());
			technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl());
			technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl());
			technicalForm.AddTab("Fan", GetFanTechnicalControl());
			if (Features.LED)
			{
				technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl());
			}
			technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl());
			if (Features.CEX)
			{
				technicalForm.AddTab("CEX", GetCEXTechnicalControl());
			}
			technicalForm.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl());
			return technicalForm;
		}

		protected override Control GetPINTechnicalControl()
		{
			return new PINControl(this);
		}

		// Builds the control-loop page from one loop-operation control plus three DAC sliders, in
		// the order they are added. Each slider is identified by its DACDevice, Channel and
		// DACName.
		protected override Control GetControlLoopTechnicalControl()
		{
			LoopOperationControl loopOperationControl = new LoopOperationControl(this);
			DACSliderBaseControl value = new DACSliderBaseControl(this)
			{
				DACDevice = 1,
				Channel = 1,
				DACName = "Power Control DAC State 1"
			};
			loopOperationControl.AddControl(value);
			// This slider sets DACDevice and DACName but not Channel, so Channel keeps whatever
			// value DACSliderBaseControl starts with. It sits between the State 1 slider and the
			// DC rail slider.
			DACSliderBaseControl value2 = new DACSliderBaseControl(this)
			{
				DACDevice = 1,
				DACName = "Power Control DAC State 0"
			};
			loopOperationControl.AddControl(value2);
			// The DC rail slider uses device 4, channel 0, while both power-control sliders use
			// device 1.
			DACSliderBaseControl value3 = new DACSliderBaseControl(this)
			{
				DACDevice = 4,
				Channel = 0,
				DACName = "DC Rail DAC"
			};
			loopOperationControl.AddControl(value3);
			return loopOperationControl;
		}

		// Four ADC readout controls go into an auto-refresh flow layout in this order: motherboard
		// onboard, buck, RF control, main boost. None of them is resized.
		protected override Control GetSPIBusDataTechnicalControl()
		{
			AutoRefreshFlowLayoutBase autoRefreshFlowLayoutBase = new AutoRefreshFlowLayoutBase();
			MotherboardOnboardADCControl value = new MotherboardOnboardADCControl(this);
			autoRefreshFlowLayoutBase.AddControl(value, WidthAdjust.None);
			BuckADCControl value2 = new BuckADCControl(this);
			autoRefreshFlowLayoutBase.AddControl(value2, WidthAdjust.None);
			RFControlADCControl value3 = new RFControlADCControl(this);
			autoRefreshFlowLayoutBase.AddControl(value3, WidthAdjust.None);
			MainBoostADCControl value4 = new MainBoostADCControl(this);
			autoRefreshFlowLayoutBase.AddControl(value4, WidthAdjust.None);
			return autoRefreshFlowLayoutBase;
		}

		// Puts measurement data and then measurement correction factors side by side in a centred
		// technical page. No FlowDirection is set here, unlike the thermistor and DMA pages.
		protected override Control GetMeasurementTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout
			{
				Alignment = PanelAlignment.Center
			};
			MeasurementDataControl value = new MeasurementDataControl(this);
			technicalPageFlowLayout.AddControl(value, WidthAdjust.None);
			MeasurementCorrectionFactorsControl value2 = new MeasurementCorrectionFactorsControl(this);
			technicalPageFlowLayout.AddControl(value2, WidthAdjust.None);
			return technicalPageFlowLayout;
		}

		// Fills the user-card technical page in three groups. The input and output latch views go
		// in at half width so they can share a row. The setpoint and DC-bias inputs, and the
		// output DAC views, go in at full width.
		protected override Control GetUserCardTechnicalControl()
		{
			UserCardBaseControl userCardBaseControl = new UserCardBaseControl(this);
			InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth);
			OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(outputLatchDataControl, WidthAdjust.HalfWidth);
			UserCardSetpointInputControl inputControl = new UserCardSetpointInputControl(this);
			userCardBaseControl.AddInputControl(inputControl, WidthAdjust.FullWidth);
			UserCardDCBiasInputControl inputControl2 = new UserCardDCBiasInputControl(this);
			userCardBaseControl.AddInputControl(inputControl2, WidthAdjust.FullWidth);
			ForwardPowerDACControl outputControl = new ForwardPowerDACControl(this);
			userCardBaseControl.AddOutputControl(outputControl, WidthAdjust.FullWidth);
			ReflectedPowerDACControl outputControl2 = new ReflectedPowerDACControl(this);
			userCardBaseControl.AddOutputControl(outputControl2, WidthAdjust.FullWidth);
			// The delivered-power DAC view is added only when PIN's ninth character (index 8) is
			// '8'. Otherwise only the forward and reflected power DACs appear. PIN must be long
			// enough to index position 8.
			if (PIN[8] == '8')
			{
				DeliveredPowerDACControl outputControl3 = new DeliveredPowerDACControl(this);
				userCardBaseControl.AddOutputControl(outputControl3, WidthAdjust.FullWidth);
			}
			return userCardBaseControl;
		}

		// Sets Alignment and FlowDirection through plain assignments rather than an object
		// initializer. The effect is the same as in the other page builders.
		protected override Control GetThermistorTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout();
			technicalPageFlowLayout.Alignment = PanelAlignment.Center;
			technicalPageFlowLayout.FlowDirection = FlowDirection.TopDown;
			ColdplateWaterThermistorControl value = new ColdplateWaterThermistorControl(this);
			technicalPageFlowLayout.AddControl(value, WidthAdjust.None);
			// When PIN's first character is 'B', the "6" thermistor control classes are used (the
			// boost one is BoostThermistor6HalfBridge3Control). Any other first character selects
			// the plain classes. Both branches keep the same sequence: boost control, flow-break
			// dummy, buck, RF control. The coldplate water control is already placed ahead of
			// both.
			if (PIN[0] == 'B')
			{
				BoostThermistor6HalfBridge3Control value2 = new BoostThermistor6HalfBridge3Control(this);
				technicalPageFlowLayout.AddControl(value2, WidthAdjust.None);
				technicalPageFlowLayout.AddFlowBreakDummy();
				BuckThermistor6Control value3 = new BuckThermistor6Control(this);
				technicalPageFlowLayout.AddControl(value3, WidthAdjust.None);
				RFControlThermistor6Control value4 = new RFControlThermistor6Control(this);
				technicalPageFlowLayout.AddControl(value4, WidthAdjust.None);
			}
			else
			{
				BoostThermistorControl value5 = new BoostThermistorControl(this);
				technicalPageFlowLayout.AddControl(value5, WidthAdjust.None);
				technicalPageFlowLayout.AddFlowBreakDummy();
				BuckThermistorControl value6 = new BuckThermistorControl(this);
				technicalPageFlowLayout.AddControl(value6, WidthAdjust.None);
				RFControlThermistorControl value7 = new RFControlThermistorControl(this);
				technicalPageFlowLayout.AddControl(value7, WidthAdjust.None);
			}
			return technicalPageFlowLayout;
		}

		// The DMA page stacks the register editor above the DC-section FPGA RF control in a
		// centred top-down flow.
		protected override Control GetDMATechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout
			{
				Alignment = PanelAlignment.Center,
				FlowDirection = FlowDirection.TopDown
			};
			RegisterEditorControl value = new RegisterEditorControl(this);
			technicalPageFlowLayout.AddControl(value, WidthAdjust.None);
			DCSectionFPGARFControl value2 = new DCSectionFPGARFControl(this);
			technicalPageFlowLayout.AddControl(value2, WidthAdjust.None);
			return technicalPageFlowLayout;
		}

		protected override Control GetMaskedFaultsTechnicalControl()
		{
			return new MaskedFaultsNVSetStateControl(this);
		}

		protected override Control GetPerformanceMonitorTechnicalControl()
		{
			return new PerformanceMonitorStatisticsControl(this);
		}

		// The fan page has two items: the fan-operation control, and below it one auto-refresh
		// group holding fan speed and then air flow. Both get AnchorStyles.None before they are
		// added to the top-down, centred page.
		protected override Control GetFanTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout
			{
				FlowDirection = FlowDirection.TopDown,
				Alignment = PanelAlignment.Center
			};
			FanOperation4Control fanOperation4Control = new FanOperation4Control(this);
			fanOperation4Control.Anchor = AnchorStyles.None;
			AutoRefreshGroupBase autoRefreshGroupBase = new AutoRefreshGroupBase();
			autoRefreshGroupBase.Anchor = AnchorStyles.None;
			FanSpeed4SingleCommandControl value = new FanSpeed4SingleCommandControl(this);
			autoRefreshGroupBase.AddControl(value);
			FanAirFlowControl value2 = new FanAirFlowControl(this);
			autoRefreshGroupBase.AddControl(value2);
			// Both are added only after they are fully built; the group already holds its two
			// children at this point.
			technicalPageFlowLayout.AddControl(fanOperation4Control, WidthAdjust.None);
			technicalPageFlowLayout.AddControl(autoRefreshGroupBase, WidthAdjust.None);
			return technicalPageFlowLayout;
		}

		protected override Control GetLEDPanelTechnicalControl()
		{
			return new LEDPanelControl(this);
		}

		// The DC-section page shows three-phase AC line readings followed by DC voltage and
		// current, inside an auto-refresh flow layout like the SPI bus page.
		protected override Control GetDCSectionTechnicalControl()
		{
			AutoRefreshFlowLayoutBase autoRefreshFlowLayoutBase = new AutoRefreshFlowLayoutBase();
			ACLine3PhaseControl value = new ACLine3PhaseControl(this);
			autoRefreshFlowLayoutBase.AddControl(value, WidthAdjust.None);
			DCVoltageCurrentControl value2 = new DCVoltageCurrentControl(this);
			autoRefreshFlowLayoutBase.AddControl(value2, WidthAdjust.None);
			return autoRefreshFlowLayoutBase;
		}

		// The CEX page groups three calibration controls in this order: phase offset, output
		// amplitude scale factor, output phase calibration value. GetTechnicalForm asks for this
		// page only when Features.CEX is set.
		protected override Control GetCEXTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout
			{
				Alignment = PanelAlignment.Center
			};
			PhaseOffsetCalibrationControl value = new PhaseOffsetCalibrationControl(this);
			technicalPageFlowLayout.AddControl(value, WidthAdjust.None);
			OutputAmplitudeScaleFactorControl value2 = new OutputAmplitudeScaleFactorControl(this);
			technicalPageFlowLayout.AddControl(value2, WidthAdjust.None);
			OutputPhaseCalibrationValueControl value3 = new OutputPhaseCalibrationValueControl(this);
			technicalPageFlowLayout.AddControl(value3, WidthAdjust.None);
			return technicalPageFlowLayout;
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			return new DCFaultLogControl(this);
		}

		// Opens the EEPROM form with Endian.Big as the byte-order argument.
		protected override ElvoZo GetEEPROMForm()
		{
			return new EEPROMForm(this, Endian.Big);
		}

		// The two unsigned constants are handed to the config-file editor unchanged. This method
		// gives no other meaning to them.
		protected override ElvoZo GetConfigFileEditorForm()
		{
			return new ConfigFileEditorForm(this, 2416443392u, 131072u);
		}

		// Features.DualPulsing chooses between the dual-pulsing tuning log and the standard one.
		// The flag is read every time the form is requested, so each request reflects its current
		// value.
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

		// Wires the internal and communication logging controls into the data-logging form after
		// it is constructed. The internal control is set first, then the communication one, and
		// the form is returned with both in place.
		protected override ElvoZo GetDataLoggingForm()
		{
			DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
			InternalDataLoggingControl value = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl value2 = new CommunicationDataLoggingControl(this);
			dataLoggingForm.SetInternalLogControl(value);
			dataLoggingForm.SetCommunicationLogControl(value2);
			return dataLoggingForm;
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			return new EasyButtonConfigFileForm(this);
		}

		// Unlike the tuning log, no feature flag is checked here; the dual-pulsing auto-run form
		// is returned in every case.
		protected override ElvoZo GetAutoRunForm()
		{
			return new AutoRunDualPulsingForm(this);
		}
	}
}
