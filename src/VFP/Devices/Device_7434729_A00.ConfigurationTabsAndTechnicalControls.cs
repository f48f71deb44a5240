/*
 * Builds the Windows Forms screens for one generator device model: its configuration tabs, the
 * pages of its technical form and its standalone tool forms. Each screen is assembled from shared
 * controls that are handed this device object, which implements the matching interfaces listed on
 * the class declaration. Every factory method creates new controls each time it is called and
 * returns them to its caller. Flow layouts and auto-refresh groups fix where controls sit and
 * which of them refresh together. Feature flags and the PIN decide whether the LED, CEX and
 * delivered-power DAC controls appear, and feature setup runs the base setup before this device's
 * own tables.
 */
#region Using Directives

using System.Windows.Forms;

using VFP;
using VFP.Forms;

using VFP.Forms.Common;


using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

#endregion

namespace VFP.Devices
{
	partial class Device_7434729_A00 : AEDevice

		#region Generator Interface

		, IPowerOnOff
		, IControlMode
		, IRegulationModeMultiLevelPulsing
		, IRegulationMode
		, ISetpointDualLevelPulsing
		, ISetpoint
		, IPowerReadoutSingleDualPulsing
		, IFrequencyReadoutSingleDualPulsing
		, IExternalReadbackBias
		, IUnitInfo
		, IFenneRo
		, IProcessStatus
		, IGeneratorReadings
		, IFaultsWarnings
        , IBasicViewDualPulsing
		, IBasicViewStandard

		#endregion

		#region Configuration Interface

		, IFrequencyBasicMemoryAndRampingMultiLevelPulsing
		, IFrequencyBasicAndMemoryModeMultiLevelPulsing
		, IFrequencyBasicMultiLevelPulsing , IFrequencyBasic
		, ITuningParametersDualLevelPulsing
		, IGammaThresholdModeMultiLevelPulsing,	IGammaThresholdMultiLevelPulsing
		, IIgnitionMode
		, IFrequencyStepMultiLevelPulsing, IFrequencyStep
		, IFrequencyStepGain
		, ISweepAutoFrequency
		, IFrequencySkip
		, IFrequencyTuningMode
		, IFrequencyTuningMaskTimeMultiLevelPulsing
		, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
		, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent
		, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition
		, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE
		, IPulsingMode, IPulsingParametersSimultaneousSend
		, IPulsingParameters
		, ISyncDelayDualPulsing, ISlaveDualPulsing
		, IPulsingOutput, IPulseMeasurementDelays
		, ISweepParametersMultiLevelPulsing
		, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus
		, IMeasuredPulsingParameters
		, IPulseWarningErrorThreshold
		, IPowerEdgeRampingDualPulsing
		, IFrequencyEdgeRampingDualPulsing
		, IPowerLimitsCorrectionCoeff, IPowerLimits
		, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode
		, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus
		, ISerialPort
		, INetwork
		, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe
		, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration
		, ICexControl
		, IRealTimeClock
		, IReflectedPowerTimer
		, IAutoStabilityExtended, IAutoStability
		, IDualPulsingParamConsolidated
		, IWatchdog
		, IIMDControl
		, IPINReadOnly

		#endregion

		#region Technical Interface

		, IPINEdit
		, IPerformanceMonitorStatistics
		, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2
		, ILEDPanel
		, IACLine3Phase
		, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration
		, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue
		, ILoopOperationRFBiasDrive, IDACSlider
		, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl
		, IMeasurementData
		, IMeasurementCorrectionFactors
		, IMaskedFaultsNVSetState, IMaskedFaultsNV
		, IRegisterEditorDualPulsing
		, IDCSectionFPGA
		, IControlLoopGain
		, IThermistorDCRFColdplateHeatedAmbient
		, IAirFlowCFM
		, IThermistorDeltaTemperature
		, IThermistorResistanceCorrection
		, IUserCardBase
		, IOutputLatchData
		, IInputLatchData
		, IUserCardSetpointInput
		, IUserCardDCBiasInput
		, IForwardPowerDAC
		, IReflectedPowerDAC
		, IDeliveredPowerDAC

		#endregion

		#region Forms Interface

	    , IEEPROMDigitalSignature, IEEPROM
		, ILogging
		, ISmithChart
		, ICustomerInternalDataLogging
		, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode
		, IMonitor
		, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging
		, ISweepLogWithPSync, ISweepLog
		, ITuningLog
		, IFastDAQ
		, IResetStatistics
		, IAutoRun
		, IEasyButton

		#endregion

	{
		#region Configuration Forms

		protected override Control GetUserCardTabControl()
		{
			// Stacks the three user card configuration controls top to bottom in the order they
			// are added: readback filter, low scale, then card configuration. None of them gets a
			// width adjustment.
			var flowLayout = new ConfigurationPageFlowLayout() {FlowDirection = FlowDirection.TopDown};

			var userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
			flowLayout.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

			var userCardLowScaleControl = new UserCardLowScaleControl(this);
			flowLayout.AddControl(userCardLowScaleControl, WidthAdjust.None);

			var userCardConfigurationControl = new UserCardConfigurationControl(this);
			flowLayout.AddControl(userCardConfigurationControl, WidthAdjust.None);

			return flowLayout;
		}

		protected override Control GetRTCTabControl()
		{
			// The RTC page is a single control with no layout wrapper around it.
			return new RTCControl(this);
		}

		protected override ElvoZo GetEditRecipeForm()
		{
			// Uses the dual pulsing final-output recipe editor, which matches
			// IEditRecipeDualPulsingFinalOutput among the interfaces the class implements.
			return new EditRecipeDualPulsingFinalOutputForm(this);
		}

		protected override Control GetArcManagementTabControl()
		{
			// A centred left-to-right flow where both arc controls get HalfWidth, so the reflected
			// power threshold settings and the arc status share one row.
			var flowLayout = new ConfigurationPageFlowLayout()
			{
				FlowDirection = FlowDirection.LeftToRight,
				Alignment = PanelAlignment.Center
			};

			var arcConfigurationReflectedPowerThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
			flowLayout.AddControl(arcConfigurationReflectedPowerThresholdControl, WidthAdjust.HalfWidth);

			var arcStatusControl = new ArcStatusControl(this);
			flowLayout.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

			return flowLayout;
		}

		protected override Control GetControlLoopGainTabControl()
		{
			// Returned directly with no layout wrapper, like the reflected power timer page below.
			var controlLoopGainControl = new ControlLoopGainControl(this);
			return controlLoopGainControl;
		}

		protected override Control GetReflectedPowerTimerTabControl()
		{
			var control = new ReflectedPowerTimerControl(this);
			return control;
		}

		// Declared virtual rather than override, so a derived device can substitute its own dual
		// level pulsing page. It currently returns the single consolidated parameter control.
		protected virtual Control GetDualLevelPulsingTabControl()
		{
			var control = new DualPulsingParamConsolidatedControl(this);
			return control;
		}

		#endregion

		#region Technical Forms

		protected override ElvoZo GetTechnicalForm()
		{
			// Tabs appear in the order of these AddTab calls. The third argument differs from tab
			// to tab, so keep each value with its tab when reordering.
			TechnicalForm technicalForm = new TechnicalForm();

			technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
			technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
			technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
			technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
			technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
			technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
			technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
			technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
			technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
			technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);

			// The LED Panel tab is added only when Features.LED is set. When present it sits
			// between Fan and DC Section.
			if (Features.LED)
			{
				technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
			}

			technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);


			// The CEX tab is optional and always comes last. When present it holds the phase and
			// amplitude calibration controls built by GetCEXTechnicalControl.
			if (Features.CEX)
			{
				technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
			}
			

			return technicalForm;
		}

		protected override Control GetPINTechnicalControl()
		{
			return new PINControl(this);
		}

		// Virtual, so a derived device can swap in a different statistics control.
		// GetTechnicalForm picks up such an override through this call.
		protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
		{
			return new PerformanceMonitorExtendedStatisticsControl(this);
		}
		
		protected override Control GetFanTechnicalControl()
		{
			// A centred top-down page: the fan operation control goes above the auto-refresh
			// group.
			var technicalLayout = new TechnicalPageFlowLayout()
			{
				FlowDirection = FlowDirection.TopDown,
				Alignment = PanelAlignment.Center,
			};

			var fanOperation4Control = new FanOperation4Control(this)
			{
				Anchor = AnchorStyles.None
			};

			// Only the fan speed and smoke detector controls go inside this auto-refresh group.
			// The fan operation control stays outside it. Both top-level pieces use
			// AnchorStyles.None.
			var refreshGroup = new AutoRefreshGroupBase
			{
				Anchor = AnchorStyles.None
			};


			var fanSpeed4SingleCommandControl = new FanSpeed4SingleCommandControl(this);
			refreshGroup.AddControl(fanSpeed4SingleCommandControl);

			var fanSmokeDetectControl = new FanSmokeDetector2Control(this);
			refreshGroup.AddControl(fanSmokeDetectControl);

			// Added after the group has been filled. The order of these two calls sets the
			// vertical order on the page.
			technicalLayout.AddControl(fanOperation4Control, WidthAdjust.None);
			technicalLayout.AddControl(refreshGroup, WidthAdjust.None);

			return technicalLayout;
		}

		protected override Control GetLEDPanelTechnicalControl()
		{
			return new LEDPanelControl(this);
		}

		protected override Control GetDCSectionTechnicalControl()
		{
			// Centred page with the default flow direction, showing DC voltage offset calibration
			// first and then current offset calibration.
			var flowLayout = new TechnicalPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
			};

			var dcVoltageOffsetCalibrationControl = new DCVoltageOffsetCalibrationControl(this);
			var dcCurrentOffsetCalibrationControl = new DCCurrentOffsetCalibrationControl(this);

			flowLayout.AddControl(dcVoltageOffsetCalibrationControl, WidthAdjust.None);
			flowLayout.AddControl(dcCurrentOffsetCalibrationControl, WidthAdjust.None);

			return flowLayout;
		}

		protected override Control GetCEXTechnicalControl()
		{
			// Three CEX calibration controls in a centred flow: phase offset, output amplitude
			// scale factor, then output phase calibration value.
			var technicalCalibrationLayout = new TechnicalPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
			};

			var phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
			technicalCalibrationLayout.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

			var outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
			technicalCalibrationLayout.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);

			var outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
			technicalCalibrationLayout.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

			return technicalCalibrationLayout;
		}

		protected override Control GetControlLoopTechnicalControl()
        {
            // The loop operation control acts as a container. The two DAC sliders built below are
            // added into it, not into a separate layout.
            var loopOperation = new LoopOperationRFBiasDriveControl(this);

            // RF bias slider, addressed as DAC device 0, channel 1. It is the only slider given an
            // InvertLabel.
            var rfBiasDacSlider = new DACSliderBaseControl(this);
            rfBiasDacSlider.DACDevice = 0;
            rfBiasDacSlider.Channel = 1;
            rfBiasDacSlider.InvertLabel = "Inverter 1";
            rfBiasDacSlider.DACName = "RF Bias DAC";
            loopOperation.AddControl(rfBiasDacSlider);

            // DC rail slider, addressed as DAC device 1, channel 0. No InvertLabel is set, so the
            // slider keeps whatever default its class has.
            var dcRailDacSlider = new DACSliderBaseControl(this);
            dcRailDacSlider.DACDevice = 1;
            dcRailDacSlider.Channel = 0;
            dcRailDacSlider.DACName = "DC Rail DAC";
            loopOperation.AddControl(dcRailDacSlider);

			return loopOperation;
        }

		protected override Control GetSPIBusDataTechnicalControl()
		{
			// An auto-refresh flow holds all five ADC readouts. Every control is added without a
			// width adjustment.
			var flowLayout = new AutoRefreshFlowLayoutBase();

			var motherboardOnboardADCControl = new HFMotherboardOnboardADCControl(this);
			flowLayout.AddControl(motherboardOnboardADCControl, WidthAdjust.None);

			var userCardADCControl = new UserCardADCControl(this);
			flowLayout.AddControl(userCardADCControl, WidthAdjust.None);

			var rfcBoardADCControl = new RFCBoardADCControl(this);
			flowLayout.AddControl(rfcBoardADCControl, WidthAdjust.None);

			// Placed between the three board ADC controls (motherboard, user card, RFC board) and
			// the two DC section ADC controls, so the two sets are separated in the flow.
			flowLayout.AddFlowBreakDummy();

			var dcSectionADC1Control = new DCSectionADC1Control(this);
			flowLayout.AddControl(dcSectionADC1Control, WidthAdjust.None);

			var dcSectionADC2Control = new DCSectionADC2Control(this);
			flowLayout.AddControl(dcSectionADC2Control, WidthAdjust.None);

			return flowLayout;
		}

		protected override Control GetMeasurementTechnicalControl()
		{
			// Centred page: measurement data above or beside the correction factors, in the order
			// added.
			var flowLayout = new TechnicalPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
			};

			var measurementDataControl = new MeasurementDataControl(this);
			flowLayout.AddControl(measurementDataControl, WidthAdjust.None);

			var measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
			flowLayout.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

			return flowLayout;
		}

		protected override Control GetMaskedFaultsTechnicalControl()
		{
			// The masked faults page uses the variant that can also set the non-volatile mask
			// state, matching IMaskedFaultsNVSetState.
			return new MaskedFaultsNVSetStateControl(this);
		}

		protected override Control GetDMATechnicalControl()
        {
			// The tab titled "DMA" in GetTechnicalForm shows this dual pulsing register editor.
			return new RegisterEditorControlDualPulsing(this);
        }

		protected override Control GetThermistorTechnicalControl()
		{
			// Top-down centred page. Live thermistor and airflow readings share one auto-refresh
			// group. The two correction controls are placed below it, outside the group.
			var flowLayout = new TechnicalPageFlowLayout()
			{
				Alignment = PanelAlignment.Center,
				FlowDirection = FlowDirection.TopDown,
			};

			var refreshGroup = new AutoRefreshGroupBase();

			var dcrfColdplateHeatedAmbientControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
			refreshGroup.AddControl(dcrfColdplateHeatedAmbientControl);

			var airFlowCFMControl = new AirFlowCFMControl(this);
			refreshGroup.AddControl(airFlowCFMControl);

			var thermistorResistanceCorrectionControl = new ThermistorResistanceCorrectionControl(this);
			// Both correction controls are created here but are added to the page only after the
			// refresh group, which keeps them below it.
			var thermistorDeltaTemperatureCorrectionControl = new ThermistorDeltaTemperatureCorrectionControl(this);

			flowLayout.AddControl(refreshGroup, WidthAdjust.None);
			flowLayout.AddControl(thermistorResistanceCorrectionControl, WidthAdjust.None);
			flowLayout.AddControl(thermistorDeltaTemperatureCorrectionControl, WidthAdjust.None);

			return flowLayout;
		}

		protected override Control GetUserCardTechnicalControl()
		{
			// The user card base control has three areas. Latch controls go in at half width, so
			// input and output latches pair up. Input and output DAC controls go in at full width.
			var userCardBaseControl = new UserCardBaseControl(this);

			var inputLatchDataControl = new InputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth);

			var outputLatchDataControl = new OutputLatchDataControl(this);
			userCardBaseControl.AddLatchedControl(outputLatchDataControl, WidthAdjust.HalfWidth);

			var setpointInputControl = new UserCardSetpointInputControl(this);
			userCardBaseControl.AddInputControl(setpointInputControl, WidthAdjust.FullWidth);

			var dcBiasInputControl = new UserCardDCBiasInputControl(this);
			userCardBaseControl.AddInputControl(dcBiasInputControl, WidthAdjust.FullWidth);

			var forwardPowerDACControl = new ForwardPowerDACControl(this);
			userCardBaseControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);

			var reflectedPowerDACControl = new ReflectedPowerDACControl(this);
			userCardBaseControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);

			// The delivered power DAC output is added only when the element of PIN at index 8
			// equals '8'. Otherwise the output area lists only the forward and reflected power
			// DACs.
			if (PIN[8] == '8')
			{
				var deliveredPowerDACControl = new DeliveredPowerDACControl(this);
				userCardBaseControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
			}

			return userCardBaseControl;
		}
		
		#endregion

		#region Forms

		protected override ElvoZo GetResetStatisticsForm()
		{
			return new ResetStatisticsForm(this);
		}

		protected override ElvoZo GetEEPROMForm()
		{
			// The EEPROM form is given Endian.Big, the same byte order passed to the EasyButton
			// form below.
			return new EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetLoggingForm()
		{
			return new LoggingForm(this);
		}

		protected override ElvoZo GetSmithChartForm()
		{
			return new SmithChartForm(this, 50.0, 0.0);
		}

		protected override ElvoZo GetMonitorForm()
		{
			return new MonitorForm(this);
		}

		protected override ElvoZo GetDataLoggingForm()
		{
			// The data logging form is built from two separately created controls. The internal
			// log uses the variant that also shows status, matching IInternalLoggingWithStatus.
			var dataLoggingForm = new DataLoggingForm(this);
			
			var internalDataLoggingControl = new InternalDataLoggingWithStatusControl(this);
			var communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
			
			// Set the respective controls
			dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
			// Both setter calls must happen before the form is returned, or the corresponding part
			// of the form has no control.
			dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);
			
			// Return the completed form
			return dataLoggingForm;
		}

		protected override ElvoZo GetSweepLogForm()
		{
			// Uses the sweep log variant that takes a PSync input trigger, matching
			// ISweepLogWithPSync on the class.
			return new SweepLogWithPSyncInputTrigger(this);
		}

		protected override ElvoZo GetTuningLogForm()
		{
			return new TuningLogForm(this);
		}

		protected override ElvoZo GetStatisticsForm()
		{
			// Composes the statistics form from two controls built for this device: a
			// gamma-squared dual pulsing display and a dual pulsing parameters control with
			// acquisition percent mode.
			return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
		}

		protected override ElvoZo GetFastDAQForm()
		{
			return new FastDAQForm(this);
		}

		protected override ElvoZo GetAutoRunForm()
		{
			return new AutoRunForm(this);
		}

		protected override ElvoZo GetCustomerDataLoggingForm()
		{
			return new CustomerInternalDataLoggingForm(this);
		}

		protected override ElvoZo GetEasyButtonForm()
		{
			// Endian.Big, the same as the EEPROM form.
			var easyButtonForm = new EasyButtonForm(this, Endian.Big);
			return easyButtonForm;
		}

		#endregion

		#region Configurations

		protected override void SetupDeviceFeatures()
		{
			// Runs the base setup first, then this device's tables in a fixed order:
			// configuration, monitor, FastDAQ, Smith chart plots, then logging entries.
			base.SetupDeviceFeatures();
			// SetupConfigurationVariables is overridden just below, so this call runs that
			// override and not the base version.
			SetupConfigurationVariables();
			SetupMonitorVariables();
			SetupFastDAQVariables();
			SetupSmithChartPlots();
			SetupLoggingEntries();
		}

		/// <summary>
		/// Sets up the different configuration collections.
		/// </summary>
		protected override void SetupConfigurationVariables()
		{
			// Control modes, ignition modes, logic registers and latch entries are set up in this
			// order. All four setup steps run on every call.
			SetupControlModes();
			SetupIgnitionModes();
			SetupLogicRegisters();
			SetupLatchEntries();
		}
		#endregion
	}
}
