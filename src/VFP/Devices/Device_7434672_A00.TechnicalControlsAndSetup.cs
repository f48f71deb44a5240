/*
 * Builds the operator windows and the tabbed technical page for this device, and fills the
 * device's lookup tables during feature setup. Each form or control is created with this device
 * instance as its constructor argument, and the class declares a long list of form-facing
 * interfaces. GetTechnicalForm calls one builder per tab and adds the LED Panel, CEX and Pulsing
 * tabs only when the matching Features flag is set. SetupDeviceFeatures runs the base setup first
 * and then a fixed chain of setup steps. The configuration step fills the control mode, ignition
 * mode, latch label and logic register tables, and the latch and register tables depend on single
 * characters of PIN.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical;


namespace VFP.Devices
{
	internal partial class Device_7434672_A00 : AEDevice
						, VFP.Forms.Main.Input.IPowerOnOff
						, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
						, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing
						, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing
						, VFP.Forms.Main.Input.IRegulationMode
						, VFP.Forms.Main.Input.IControlMode
						, VFP.Forms.Main.Input.ISetpoint
						, VFP.Forms.Main.Input.ISetpointDualLevelPulsing
						, VFP.Forms.Main.Readout.IExternalReadbackBias
						, VFP.Forms.Main.Info.IUnitInfo
						, VFP.Forms.Main.Info.IGeneratorReadings
						, VFP.Forms.Main.Info.IFenneRo
						, VFP.Forms.Main.Info.IProcessStatus
						, VFP.Forms.Main.Info.IFaultsWarnings
						, VFP.Forms.Main.IBasicViewDualPulsing
						, VFP.Forms.Main.IBasicViewStandard
						, VFP.Forms.Configuration.SerialPort.ISerialPort
						, VFP.Forms.Configuration.Network.INetwork
						, VFP.Forms.Configuration.Watchdog.IWatchdog
						, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode
						, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
						, VFP.Forms.Configuration.Limits.IPowerLimits
                        , VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing
						, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode
 						, VFP.Forms.Configuration.RTC.IRealTimeClock
						, VFP.Forms.Configuration.Recipe.IRecipe
						, VFP.Forms.Configuration.IEditRecipeDualPulsing
						, VFP.Forms.Configuration.IEditRecipe
						, VFP.Forms.Configuration.PIN.IPINReadOnly
						, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly

						, VFP.Forms.Configuration.ArcManagement.IArcConfiguration
						, VFP.Forms.Configuration.ArcManagement.IArcStatus

						, VFP.Forms.Configuration.CEX.ICexControl
						, VFP.Forms.Configuration.Pulsing.IPulsingMode
						, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend
						, VFP.Forms.Configuration.Pulsing.IPulsingParameters
						, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing
						, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing
						, VFP.Forms.Configuration.Pulsing.IPulsingOutput
						, VFP.Forms.Configuration.Pulsing.IPulsingRamp
						, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier
						, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays
						, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities
						, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters
						, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
						, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus
						, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState
						, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
						, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds
						, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning
						, VFP.Forms.Configuration.Frequency.IFastIgnition
						, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IFrequencyBasic
						, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
						, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IIgnitionMode
						, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.IFrequencyStep
						, VFP.Forms.Configuration.Frequency.IFrequencyStepGain
						, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo
						, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode
						, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
						, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask
						, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
						, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig
						, VFP.Forms.Configuration.UserCard.IUserCardLowScale
						, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime
						, VFP.Forms.Configuration.General.ISetpointChangeMaskTime
						, VFP.Forms.Configuration.General.IUnlockedFaultLatchState

						, VFP.Forms.SmithChart.ISmithChart

						, VFP.Forms.Logging.ILogging
                    
						, VFP.Forms.Monitor.IMonitor

						, VFP.Forms.Statistics.IStatisticsDisplay
						, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
						, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode

						, VFP.Forms.FastDAQ.IFastDAQ
						
						, VFP.Forms.Technical.PIN.IPINEdit
						, VFP.Forms.Technical.PIN.IExtendedPINEdit
						, VFP.Forms.Technical.ControlLoop.ILoopOperation
						, VFP.Forms.Technical.ControlLoop.IDACSlider
						, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
						, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC
						, VFP.Forms.Technical.Measurement.IMeasurementData
						, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
						, VFP.Forms.Technical.UserCard.IUserCardBase
						, VFP.Forms.Technical.UserCard.IInputLatchData
						, VFP.Forms.Technical.UserCard.IOutputLatchData
						, VFP.Forms.Technical.UserCard.IUserCardSetpointInput
						, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput
						, VFP.Forms.Technical.UserCard.IForwardPowerDAC
						, VFP.Forms.Technical.UserCard.IReflectedPowerDAC
						, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
						, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor
						, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor
						, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave
						, VFP.Forms.Technical.Thermistor.IAuxControlThermistor
						, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing
						, VFP.Forms.Technical.DMA.IDCSectionFPGA
						, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
						, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV
						, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
						, VFP.Forms.Technical.Fan.IFanOperation4
						, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand
						, VFP.Forms.Technical.Fan.IFanAirFlow
						, VFP.Forms.Technical.LEDPanel.ILEDPanel
						, VFP.Forms.Technical.DCSection.IACLine3Phase
						, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration
						, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor
						, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue
						, VFP.Forms.Technical.DCFaultLog.IDCFaultLog
                    
						, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing

						, VFP.Forms.EEPROM.IEEPROMDigitalSignature
						, VFP.Forms.EEPROM.IEEPROM

						, VFP.Forms.TuningLog.ITuningLogDualPulsing
						, VFP.Forms.TuningLog.ITuningLog

						, VFP.Forms.SweepLog.ISweepLog

						, VFP.Forms.ResetStatistics.IResetStatistics

						, VFP.Forms.DataLogging.IDataLogging
						, VFP.Forms.DataLogging.IInternalLogging
						, VFP.Forms.DataLogging.ILoggingEvent
						, VFP.Forms.DataLogging.ICommunicationLogging

						, VFP.Forms.AutoRun.IAutoRunDualPulsing
						, VFP.Forms.AutoRun.IAutoRun
						
                        , VFP.Forms.EasyButton.IEasyButton
	{
		//=====================================================================
		// Forms
		//=====================================================================

        protected override ElvoZo GetLoggingForm()
		{
			// A new LoggingForm is built on every call, with this device as its only argument, so
			// no form instance is cached here.
			return new LoggingForm(this);
		}

        protected override ElvoZo GetMonitorForm()
        {
            // As with the logging form, each call returns a fresh MonitorForm bound to this
            // device.
            return new MonitorForm(this);
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics window is assembled from two separately built controls, both tied to
            // this device: a dual-pulsing display control and a parameters control for acquisition
            // percent mode with a time window.
            StatisticsDisplayDualPulsingControl StatisticsDisplayDualPulsingUserControl = new StatisticsDisplayDualPulsingControl(this);
            StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowUserControl = new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this);
            // StatisticsForm receives the display control first and the parameters control second,
            // so swapping these two arguments would hand each control to the wrong slot.
            return new StatisticsForm(StatisticsDisplayDualPulsingUserControl, StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowUserControl);
        }

        protected override ElvoZo GetFastDAQForm()         
        {
            // A fresh FastDAQForm is built per call; the class lists IFastDAQ among its
            // interfaces, and that is the role this instance fills for the form.
            return new FastDAQForm(this);
        }

		protected override ElvoZo GetTechnicalForm()
		{
			// The tab order on the technical page matches the order of the AddTab calls below,
			// with the conditional tabs falling into their fixed positions when present.
			TechnicalForm TechnicalFormInstance = new TechnicalForm();

			// Each tab's content comes from its own overridable Get...TechnicalControl method, and
			// the third AddTab argument is passed per tab exactly as written (true for Control
			// Loop, Masked Faults, Performance Monitor, LED Panel, DC Section, DC Fault Log and
			// Pulsing).
			TechnicalFormInstance.AddTab("PIN", this.GetPINTechnicalControl(), false);
			TechnicalFormInstance.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
			TechnicalFormInstance.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
			TechnicalFormInstance.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
			TechnicalFormInstance.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
			TechnicalFormInstance.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
			TechnicalFormInstance.AddTab("DMA", this.GetDMATechnicalControl(), false);
			TechnicalFormInstance.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
			TechnicalFormInstance.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl(), true);
			TechnicalFormInstance.AddTab("Fan", this.GetFanTechnicalControl(), false);

			// The LED Panel tab is added only when Features.LED is set, so on a device without it
			// the DC Section tab follows Fan directly.
			if (Features.LED)
			{
				TechnicalFormInstance.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
			}

			TechnicalFormInstance.AddTab("DC Section", this.GetDCSectionTechnicalControl(), true);

			// The CEX tab, and the CEX controls GetCEXTechnicalControl would build, appear only
			// when Features.CEX is set; otherwise DC Fault Log follows DC Section.
			if (Features.CEX)
			{
				TechnicalFormInstance.AddTab("CEX", this.GetCEXTechnicalControl(), false);
			}

			TechnicalFormInstance.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl(), true);

			// Pulsing is the last tab and is present only when Features.Pulsing is set; with every
			// flag set the page has 14 tabs, and with none it has 11.
			if (Features.Pulsing)
			{
				TechnicalFormInstance.AddTab("Pulsing", this.GetPulsingTechnicalControl(), true);
			}
			// The form is returned unshown, and tab content is built eagerly, since every builder
			// above has already run by this point.
			return TechnicalFormInstance;
		}

		protected override Control GetPINTechnicalControl()
		{
			// The PIN tab is itself a sub-tabbed control holding two pages, Primary PIN and then
			// Extended PIN.
			TechnicalSubTabControl PINTechnicalControl = new TechnicalSubTabControl();

			// Both PIN pages receive this device; the class declares IPINEdit and IExtendedPINEdit
			// as well as the read-only PIN interfaces.
			PINControl PrimaryPINControl = new PINControl(this);
			PINTechnicalControl.AddTab("Primary PIN", PrimaryPINControl, false);
			ExtendedPINControl ExtendedPINControl = new ExtendedPINControl(this);
			PINTechnicalControl.AddTab("Extended PIN", ExtendedPINControl, false);

			return PINTechnicalControl;
		}

		protected override Control GetControlLoopTechnicalControl()
		{
			// The loop operation control is the container, and the two DAC sliders are added into
			// it, state 1 first and state 0 second.
			LoopOperationControl ControlLoopTechnicalControl = new LoopOperationControl(this);

			// This slider is configured with DACDevice 1, Channel 1 and the state 1 label.
			DACSliderBaseControl Channel1SliderControl = new DACSliderBaseControl(this);
			Channel1SliderControl.DACDevice = 1;
			Channel1SliderControl.Channel = 1;
			Channel1SliderControl.DACName = "Power Control DAC State 1";
			ControlLoopTechnicalControl.AddControl(Channel1SliderControl);

			// This slider also uses DACDevice 1 but never assigns Channel, so it keeps whatever
			// default DACSliderBaseControl provides; only its label marks it as state 0.
			DACSliderBaseControl Channel0SliderControl = new DACSliderBaseControl(this);
			Channel0SliderControl.DACDevice = 1;
			Channel0SliderControl.DACName = "Power Control DAC State 0";
			ControlLoopTechnicalControl.AddControl(Channel0SliderControl);

			return ControlLoopTechnicalControl;
		}

		protected override Control GetSPIBusDataTechnicalControl()
		{
			// The SPI bus page uses the auto-refresh flow layout and holds the motherboard onboard
			// ADC panel followed by the main boost ADC panel, both at their natural width
			// (WidthAdjust.None).
			AutoRefreshFlowLayoutBase SPIBusADCDataTechnicalControl = new AutoRefreshFlowLayoutBase();

			MotherboardOnboardADCControl MotherboardADCUserControl = new MotherboardOnboardADCControl(this);
			SPIBusADCDataTechnicalControl.AddControl(MotherboardADCUserControl, WidthAdjust.None);
			MainBoostADCControl MainBoostADCUserControl = new MainBoostADCControl(this);
			SPIBusADCDataTechnicalControl.AddControl(MainBoostADCUserControl, WidthAdjust.None);

			return SPIBusADCDataTechnicalControl;
		}

		protected override Control GetMeasurementTechnicalControl()
		{
			// The measurement page is centred and shows the live measurement data panel ahead of
			// the correction factors panel, neither one width-adjusted.
			TechnicalPageFlowLayout MeasurementTechnicalControl = new TechnicalPageFlowLayout();
            MeasurementTechnicalControl.Alignment = PanelAlignment.Center;
			MeasurementDataControl MeasurementDataUserControl = new MeasurementDataControl(this);
			MeasurementTechnicalControl.AddControl(MeasurementDataUserControl, WidthAdjust.None);
			MeasurementCorrectionFactorsControl MeasurementCorrectionFactorsUserControl = new MeasurementCorrectionFactorsControl(this);
			MeasurementTechnicalControl.AddControl(MeasurementCorrectionFactorsUserControl, WidthAdjust.None);

			return MeasurementTechnicalControl;
		}

		protected override Control GetUserCardTechnicalControl()
		{
			// The user card base control groups its children into three areas, latched, input and
			// output, through separate Add methods, so the choice of method decides where a
			// control lands.
			UserCardBaseControl UserCardTechnicalControl = new UserCardBaseControl(this);

			// The input and output latch panels are each added at half width, so the two of them
			// share one row's worth of width.
			InputLatchDataControl InputLatchControlInstance = new InputLatchDataControl(this);
			UserCardTechnicalControl.AddLatchedControl(InputLatchControlInstance, WidthAdjust.HalfWidth);
			OutputLatchDataControl OutputLatchControlInstance = new OutputLatchDataControl(this);
			UserCardTechnicalControl.AddLatchedControl(OutputLatchControlInstance, WidthAdjust.HalfWidth);

			// The setpoint and DC bias input panels are added at full width into the input area.
			UserCardSetpointInputControl UserCardSetpointInputControlInstance = new UserCardSetpointInputControl(this);
			UserCardTechnicalControl.AddInputControl(UserCardSetpointInputControlInstance, WidthAdjust.FullWidth);
			UserCardDCBiasInputControl UserCardDCBiasInputControlInstance = new UserCardDCBiasInputControl(this);
			UserCardTechnicalControl.AddInputControl(UserCardDCBiasInputControlInstance, WidthAdjust.FullWidth);

			// Forward and reflected power DAC panels are always added to the output area, and the
			// delivered panel, when present, comes after them.
			ForwardPowerDACControl ForwardPowerDACControlInstance = new ForwardPowerDACControl(this);
			UserCardTechnicalControl.AddOutputControl(ForwardPowerDACControlInstance, WidthAdjust.FullWidth);
			ReflectedPowerDACControl ReflectedPowerDACControlInstance = new ReflectedPowerDACControl(this);
			UserCardTechnicalControl.AddOutputControl(ReflectedPowerDACControlInstance, WidthAdjust.FullWidth);
			// 8 in PIN[8] is DELIVERED.
			if (PIN[8] == '8')
			{
				DeliveredPowerDACControl DeliveredPowerDACControlInstance = new DeliveredPowerDACControl(this);
				UserCardTechnicalControl.AddOutputControl(DeliveredPowerDACControlInstance, WidthAdjust.FullWidth);
			}

			return UserCardTechnicalControl;
		}

		protected override Control GetThermistorTechnicalControl()
		{
			// The thermistor page uses a top-down flow, centred, unlike the default flow direction
			// the other pages keep.
			TechnicalPageFlowLayout ThermistorTechnicalControl = new TechnicalPageFlowLayout();
			ThermistorTechnicalControl.Alignment = PanelAlignment.Center;
			ThermistorTechnicalControl.FlowDirection = FlowDirection.TopDown;

			ColdplateWaterThermistorControl ColdplateWaterThermistorUserControl = new ColdplateWaterThermistorControl(this);
			ThermistorTechnicalControl.AddControl(ColdplateWaterThermistorUserControl, WidthAdjust.None);
			HalfBridgeMasterSlaveThermistorControl HalfBridgeMasterSlaveThermistorUserControl = new HalfBridgeMasterSlaveThermistorControl(this);
			ThermistorTechnicalControl.AddControl(HalfBridgeMasterSlaveThermistorUserControl, WidthAdjust.None);
			// The flow-break dummy sits between the coldplate/half-bridge pair and the boost/aux
			// pair, so the four thermistor panels split into two groups of two; moving this call
			// regroups them.
			ThermistorTechnicalControl.AddFlowBreakDummy();
			BoostIPEM5To10ThermistorControl BoostIPEM5To10ThermistorUserControl = new BoostIPEM5To10ThermistorControl(this);
			ThermistorTechnicalControl.AddControl(BoostIPEM5To10ThermistorUserControl, WidthAdjust.None);
			AuxThermistorControl AuxThermistorUserControl = new AuxThermistorControl(this);
			ThermistorTechnicalControl.AddControl(AuxThermistorUserControl, WidthAdjust.None);

			return ThermistorTechnicalControl;
		}

		protected override Control GetDMATechnicalControl()
		{
			// The DMA page is centred and holds the dual-pulsing register editor followed by the
			// DC section FPGA panel built from DCSectionFPGAMainOnlyControl.
			TechnicalPageFlowLayout DMATechnicalControl = new TechnicalPageFlowLayout();
			DMATechnicalControl.Alignment = PanelAlignment.Center;

			RegisterEditorControlDualPulsing RegisterEditorControlDualPulsingUserControl = new RegisterEditorControlDualPulsing(this);
			DMATechnicalControl.AddControl(RegisterEditorControlDualPulsingUserControl, WidthAdjust.None);
			DCSectionFPGAMainOnlyControl DCSectionFPGAMainOnlyControlUserControl = new DCSectionFPGAMainOnlyControl(this);
			DMATechnicalControl.AddControl(DCSectionFPGAMainOnlyControlUserControl, WidthAdjust.None);

			return DMATechnicalControl;
		}

		protected override Control GetMaskedFaultsTechnicalControl()
		{
			// The masked-faults tab is a single control with no wrapper, built on this device
			// through its declared IMaskedFaultsNVSetState and IMaskedFaultsNV interfaces.
			MaskedFaultsNVSetStateControl MaskedFaultsTechnicalControl = new MaskedFaultsNVSetStateControl(this);
			return MaskedFaultsTechnicalControl;
		}

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            // The performance monitor tab is likewise a single statistics control returned
            // directly.
            PerformanceMonitorStatisticsControl PerformanceMonitorTechnicalControl = new PerformanceMonitorStatisticsControl(this);
            return PerformanceMonitorTechnicalControl;
        }

		protected override Control GetFanTechnicalControl()
		{
			// The fan page flows top-down and centred, and each child has Anchor set to None
			// below.
			TechnicalPageFlowLayout FanTechnicalControl = new TechnicalPageFlowLayout();
            FanTechnicalControl.FlowDirection = FlowDirection.TopDown;
            FanTechnicalControl.Alignment = PanelAlignment.Center;

			// The fan operation panel goes first, added directly to the page at its natural width.
			FanOperation4Control FanOperation4UserControl = new FanOperation4Control(this);
            FanOperation4UserControl.Anchor = AnchorStyles.None;
            FanTechnicalControl.AddControl(FanOperation4UserControl, WidthAdjust.None);
			// The fan speed and air flow panels are not added to the page themselves; they go into
			// an auto-refresh group, and that group is added as the second item on the page.
			AutoRefreshGroupBase FanSpeedGroup = new AutoRefreshGroupBase();
            FanSpeedGroup.Anchor = AnchorStyles.None;
			FanSpeed4SingleCommandControl FanSpeed4SingleCommandUserControl = new FanSpeed4SingleCommandControl(this);
			FanSpeedGroup.AddControl(FanSpeed4SingleCommandUserControl);
			FanAirFlowControl FanAirFlowUserControl = new FanAirFlowControl(this);
			FanSpeedGroup.AddControl(FanAirFlowUserControl);
            FanTechnicalControl.AddControl(FanSpeedGroup, WidthAdjust.None);

			return FanTechnicalControl;
		}

		protected override Control GetLEDPanelTechnicalControl()
		{
			// The LED panel tab is one control built on this device; GetTechnicalForm calls this
			// builder only when Features.LED is set.
			LEDPanelControl LEDPanelTechnicalControl = new LEDPanelControl(this);

			return LEDPanelTechnicalControl;
		}

		protected override Control GetDCSectionTechnicalControl()
		{
			// The DC section tab wraps its single three-phase AC line panel in an auto-refresh
			// group rather than returning the panel itself.
			AutoRefreshGroupBase DCSectionTechnicalControl = new AutoRefreshGroupBase();

			ACLine3PhaseControl ACLine3PhaseUserControl = new ACLine3PhaseControl(this);
			DCSectionTechnicalControl.AddControl(ACLine3PhaseUserControl);

			return DCSectionTechnicalControl;
		}

		protected override Control GetCEXTechnicalControl()
		{
			// The CEX page is centred and shows the phase offset calibration, output amplitude
			// scale factor and output phase calibration value panels in that order.
			TechnicalPageFlowLayout CEXTechnicalControl = new TechnicalPageFlowLayout();
			CEXTechnicalControl.Alignment = PanelAlignment.Center;

			PhaseOffsetCalibrationControl PhaseOffsetCalibrationUserControl = new PhaseOffsetCalibrationControl(this);
			CEXTechnicalControl.AddControl(PhaseOffsetCalibrationUserControl, WidthAdjust.None);
			OutputAmplitudeScaleFactorControl OutputAmplitudeScaleFactorUserControl = new OutputAmplitudeScaleFactorControl(this);
			CEXTechnicalControl.AddControl(OutputAmplitudeScaleFactorUserControl, WidthAdjust.None);
			OutputPhaseCalibrationValueControl OutputPhaseCalibrationValueUserControl = new OutputPhaseCalibrationValueControl(this);
			CEXTechnicalControl.AddControl(OutputPhaseCalibrationValueUserControl, WidthAdjust.None);

			return CEXTechnicalControl;
		}

		protected override Control GetDCFaultLogTechnicalControl()
		{
			// The DC fault log tab is one control built on this device and returned without a
			// wrapper.
			DCFaultLogControl DCFaultLogTechnicalControl = new DCFaultLogControl(this);

			return DCFaultLogTechnicalControl;
		}

		protected override Control GetPulsingTechnicalControl()
		{
			// The pulsing tab holds only the dual-pulsing measurement delay time control;
			// GetTechnicalForm calls this builder only when Features.Pulsing is set.
			MeasurementDelayTimeDualPulsingControl MeasurementDelayTimeDualPulsingTechnicalControl = new MeasurementDelayTimeDualPulsingControl(this);

			return MeasurementDelayTimeDualPulsingTechnicalControl;
		}

		//=====================================================================
		// Logging IAE forms
		//=====================================================================

		protected override ElvoZo GetEEPROMForm()
		{
			// The EEPROM form is built with Endian.Big, which sets how that form treats multi-byte
			// values for this device.
			return new EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetTuningLogForm()
		{
			// The tuning log form is chosen at call time from Features.DualPulsing: the
			// dual-pulsing variant when the flag is set, the standard TuningLogForm otherwise.
			if (Features.DualPulsing)
			{
				return new VFP.Forms.TuningLog.TuningLogDualPulsingForm(this);
			}
			else
			{
				return new VFP.Forms.TuningLog.TuningLogForm(this);
			}
		}

		protected override ElvoZo GetSweepLogForm()
		{
			// The sweep log form is built on this device with no variant selection.
			return new VFP.Forms.SweepLog.SweepLogForm(this);
		}

		protected override ElvoZo GetResetStatisticsForm()
		{
			// The reset statistics form is built on this device with no variant selection.
			return new VFP.Forms.ResetStatistics.ResetStatisticsForm(this);
		}

		protected override ElvoZo GetDataLoggingForm()
		{
			// The data logging form and its two child controls are all built on this device before
			// the children are wired into the form.
			DataLoggingForm DataLogForm = new DataLoggingForm(this);
			InternalDataLoggingControl InternalDataLogControl = new InternalDataLoggingControl(this);
			CommunicationDataLoggingControl CommunicationDataLogControl = new CommunicationDataLoggingControl(this);

			// The internal log control and the communication log control are handed to the form
			// through separate setters, so each one lands in its own slot on the form.
			DataLogForm.SetInternalLogControl(InternalDataLogControl);
			DataLogForm.SetCommunicationLogControl(CommunicationDataLogControl);

			return DataLogForm;
		}

		protected override ElvoZo GetAutoRunForm()
		{
			// Unlike the tuning log, the auto-run form is always the dual-pulsing variant here,
			// with no Features.DualPulsing check.
			return new VFP.Forms.AutoRun.AutoRunDualPulsingForm(this);
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			// As with the EEPROM form, the easy button form is built with Endian.Big.
			return new VFP.Forms.EasyButton.EasyButtonForm(this, Endian.Big);
		}

        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, before any of this device's tables are filled, and the
            // steps after it run in the order shown.
            base.SetupDeviceFeatures();
            // The configuration step fills the control modes, ignition modes, latch labels and
            // logic registers; the last two read PIN, so PIN must be readable at indices 5, 6 and
            // 8 by the time this runs.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        protected override void SetupConfigurationVariables()
        {
            // The four table setups are independent of one another; each is virtual and clears its
            // own table before filling it, so an override can replace a single table alone.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated setup rebuilds the table from scratch instead of
            // adding entries on top of the previous ones.
            this.ControlModes.Clear();
            this.ControlModes.Add(2, "Host");
            this.ControlModes.Add(4, "User");
            // Host (2) and User (4) are always present, and DeviceNet (16) and EtherCAT (32) are
            // added only when their feature flags are set, so a device with neither has exactly
            // two modes.
            if (this.Features.DeviceNet)
            {
                this.ControlModes.Add(16, "DeviceNet");
            }
            if (this.Features.EtherCAT)
            {
                this.ControlModes.Add(32, "EtherCAT");
            }
        }

        protected virtual void SetupIgnitionModes()
        {
            // Fixed, Variable and Scan are always listed under keys 0 to 2 after the clear.
            this.IgnitionModes.Clear();
            this.IgnitionModes.Add(0, "Fixed");
            this.IgnitionModes.Add(1, "Variable");
            this.IgnitionModes.Add(2, "Scan");
            // Key 3 for Fast exists only when Features.FastIgnition is set, so the set of keys is
            // either 0 to 2 or 0 to 3.
            if (this.Features.FastIgnition)
            {
                this.IgnitionModes.Add(3, "Fast");
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Both latch tables are emptied up front, so a PIN[8] value that matches none of the
            // branches below, such as '8', leaves both tables empty.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // PIN[8] == '2' -> Burr Brown IPDAC
            if (PIN[8] == '2')
            {
                // Entries are set through the indexer at fixed slots, so any slot not named stays
                // absent; every branch sets input slot 6 to "RF On Status".
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            // PIN[8] == '5' -> Simple DC
            else if (PIN[8] == '5')
            {
                // This branch sets only input slot 6, plus three output slots (0 to 2), one fewer
                // output than the '2' and '9' branches.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            // PIN[8] == '9' -> Burr Brown IPOP
            else if (PIN[8] == '9')
            {
                // These inputs match the '2' branch exactly; the only difference between the two
                // branches is output slot 3, which is "RF_ON_STATUS" here and "CEX_LOCK" there.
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
                // The 'C' and 'D' branches set the same five output slots (0 to 4) with module and
                // network status labels, and they differ only in input slot 1, which only 'D'
                // sets.
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // Input slot 1 is labelled "VAR_FIXED_FREQ" only for this PIN[8] value.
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
            // Seven entries are always present after the clear, each keyed by a fixed address and
            // given a display label.
            this.LogicRegisters.Clear();
            this.LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            this.LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            this.LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");
            this.LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
            this.LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            this.LogicRegisters.Add(0x60020000, "User Card PLD");
            // This entry's key is written as 0xf0000000, which is above int.MaxValue, so the
            // LogicRegisters key type has to accept that value.
            this.LogicRegisters.Add(0xf0000000, "CPU Module FPGA");
            // The two Com Slot entries are added when either PIN[5] or PIN[6] differs from '0':
            // "00" gives 7 entries, while "10", "01" or "11" gives 9.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                this.LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                this.LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }
        /// <summary>
        /// If true, take snapshot two commands before logging interval is ready. Default is snapshot will be taken BEFORE logging interval is reached.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
	}
}
