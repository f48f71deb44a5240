/*
 * Builds the technical-page user interface for this device. GetTechnicalForm creates a tabbed
 * TechnicalForm and fills each tab by calling one of the per-area factory overrides below. Each
 * factory constructs new controls, hands each one this device instance, and arranges them in
 * layout containers. The Features flags LED, CEX, Pulsing, TwoInverters and DualPulsing decide
 * which tabs exist and whether single- or dual-inverter control variants are built, and one
 * user-card output depends on the PIN. The remaining overrides return the EEPROM, config file
 * editor, sweep log and tuning log forms, each also bound to this device.
 */
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms;
using VFP.Forms.Common;

namespace VFP.Devices
{
	partial class Device_7434746_A00 :
		AEDevice,
		IPowerOnOff,
		IControlMode,
		ISetpointDualLevelPulsing,
		ISetpoint,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing,
		IExternalReadbackBias,
		IUnitInfo,
		IGeneratorReadings,
		IFenneRo,
		IProcessStatus,
		IFaultsWarnings,
		IBasicViewDualPulsing,
		IBasicViewStandard,
		IWatchdog,
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		INetwork,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		IFrequencyBasicMemoryAndRampTime,
		IFrequencyBasicAndMemoryMode,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersMultiLevelPulsing,
		IFrequencySkip,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing,
		IContinuousSweep,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IModelBasedMultiLevelPulsingSteadyStateThreshold,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,
		IPulsingMode,
		IPulsingParametersTenthsSimultaneousSend,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulseSyncOutputDelay3,
		IPulseSyncOutputDelay1,
		IPulsingRamp,
		IPulseWarningErrorThresholdPSyncBurst,
		IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus,
		IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
		IMeasuredPulsingParameters,
		IPulseWarningFaultStatusPsyncBurst,
		IPulseMeasurementDelaysFreqMode,
		IPulsingCapabilities,
		IPSyncExpectedParameters,
		IPowerEdgeRampingDualPulsing,
		IFrequencyEdgeRampingDualPulsing,
		IPulseModulation,
		IPulseBoost,
		IPINReadOnly,
		IExtendedPINReadOnly,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode,
		IRampingMemoryMode,
		ISerialPort,
		IAutoStabilityExtendedMinusDAC,
		IAutoStability,
		IRecipe,
		IEditRecipeDualPulsingFinalOutput,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IIMDControl,
		IArcConfigurationReflectedPowerThreshold,
		IArcConfiguration,
		IArcStatus,
		IArcConfigurationCustomExtendedBeforeFault,
		IArcConfigurationCustomExtended,
		IArcConfigurationCustom,
		IArcStatusCumulativeBeforeFault,
		IArcStatusCumulativeOnly,
		IRealTimeClock,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IReflectedPowerTimer,
		ICexControl,
		IDeviceConfig,
		IUnlockedFaultLatchState,
		ISetpointConfigDualPulsingControl,
		IStateControlMethodOverride,
		IDualPulsingParamConsolidatedState0MaxOnTime,
		IReflectionCoefficient,
		ISyncTech,
		ILogging,
		ISmithChart,
		IMonitor,
		ICustomerInternalDataLogging,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQThresholdTriggersDebug,
		IFastDAQThresholdTriggers,
		IFastDAQ,
		IPINEdit,
		IExtendedPINEdit,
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
		IUserCardBase,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IOutputLatchData,
		IInputLatchData,
		IThermistorResistanceCorrection,
		IThermistorDeltaTemperature,
		IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
		IThermistorDCRFColdplateHeatedAmbientCombiner,
		IAirFlowCFM,
		IPerformanceMonitorStatistics,
		IFanSpeed4SingleCommand,
		IFanOperation4,
		ILEDPanel,
		IDCVoltageOffsetCalibration,
		IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IMeasurementDelayTimeDualPulsing,
		IEEPROMDigitalSignature,
		IEEPROM,
		IConfigFile,
		ITuningLogDualPulsing,
		ITuningLog,
		ISweepLog,
		IResetStatistics,
		IInternalLoggingWithStatus,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		IDataLogging,
		IAutoRunDualPulsing,
		IAutoRun,
		IEasyButtonConfigFile,
		IEasyButton
	{
		// Tabs are added in the order written here, so reordering these calls reorders the page.
		// The third AddTab argument is true for Control Loop, Masked Faults, Performance Monitor,
		// LED Panel, DC Section and Pulsing, and false for the other tabs. Every factory is called
		// each time this method runs, so each form gets its own control instances.
		protected override ElvoZo GetTechnicalForm()
		{
			TechnicalForm form = new TechnicalForm();

			form.AddTab("PIN", this.GetPINTechnicalControl(), false);
			form.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
			form.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
			form.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
			form.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
			form.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
			form.AddTab("DMA", this.GetDMATechnicalControl(), false);
			form.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
			form.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl(), true);
			form.AddTab("Fan", this.GetFanTechnicalControl(), false);
			// The LED Panel, CEX and Pulsing tabs are conditional. When their flag is false, the
			// matching factory is never called and none of its controls are constructed. The DC
			// Section tab keeps its place between LED Panel and CEX whichever flags are set.
			if (Features.LED)
			{
				form.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
			}
			form.AddTab("DC Section", this.GetDCSectionTechnicalControl(), true);
			if (Features.CEX)
			{
				form.AddTab("CEX", this.GetCEXTechnicalControl(), false);
			}
			if (Features.Pulsing)
			{
				form.AddTab("Pulsing", this.GetPulsingTechnicalControl(), true);
			}

			return form;
		}

		// Two sub-tabs are built, Primary PIN first and Extended PIN second. Each has its own
		// control constructed with this device, and both are passed false as the third AddTab
		// argument.
		protected override System.Windows.Forms.Control GetPINTechnicalControl()
		{
			TechnicalSubTabControl control = new TechnicalSubTabControl();
			PINControl pinControl = new PINControl(this);

			control.AddTab("Primary PIN", pinControl, false);
			ExtendedPINControl extPinControl = new ExtendedPINControl(this);

			control.AddTab("Extended PIN", extPinControl, false);

			return control;
		}

		// With two inverters, the early return means only the secondary-loop layout is built.
		// Otherwise execution falls through to the drive-loop layout below. In both layouts the DC
		// Rail DAC slider is configured identically, as DAC device 1, channel 0.
		protected override System.Windows.Forms.Control GetControlLoopTechnicalControl()
		{
			if (Features.TwoInverters)
			{
				LoopOperationRFBiasSecondaryControl loopControl = new LoopOperationRFBiasSecondaryControl(this);

				// The triple slider drives three channels of DAC device 0. Channel, Channel2 and
				// Channel3 (values 1, 2 and 3) pair by position with InvertLabel, Invert2Label and
				// Invert3Label, so the third channel carries the manual low-state value label.
				DACSliderTripleControl rfBias = new DACSliderTripleControl(this);

				rfBias.DACDevice = 0;
				rfBias.Channel = 1;
				rfBias.Channel2 = 2;
				rfBias.Channel3 = 3;
				rfBias.InvertLabel = "Primary";
				rfBias.Invert2Label = "Secondary";
				rfBias.Invert3Label = "Manual Value (Low State)";
				rfBias.DACName = "RF Bias DAC";
				loopControl.AddControl(rfBias);

				DACSliderBaseControl dcRail = new DACSliderBaseControl(this);

				dcRail.DACDevice = 1;
				dcRail.Channel = 0;
				dcRail.DACName = "DC Rail DAC";
				loopControl.AddControl(dcRail);

				return loopControl;
			}

			// Single-inverter path: the RF Bias DAC uses one slider on DAC device 0, channel 1,
			// the same device and first channel as the "Primary" entry of the dual-inverter triple
			// slider.
			LoopOperationRFBiasDriveControl control = new LoopOperationRFBiasDriveControl(this);

			DACSliderBaseControl rfBias2 = new DACSliderBaseControl(this);

			rfBias2.DACDevice = 0;
			rfBias2.Channel = 1;
			rfBias2.InvertLabel = "Inverter 1";
			rfBias2.DACName = "RF Bias DAC";
			control.AddControl(rfBias2);

			DACSliderBaseControl dcRail2 = new DACSliderBaseControl(this);

			dcRail2.DACDevice = 1;
			dcRail2.Channel = 0;
			dcRail2.DACName = "DC Rail DAC";
			control.AddControl(dcRail2);

			return control;
		}

		// The three board-level ADC panels are added before AddFlowBreakDummy and the two DC
		// section panels after it. Moving a control across that call therefore changes which group
		// it appears with. Every panel is added with WidthAdjust.None.
		protected override System.Windows.Forms.Control GetSPIBusDataTechnicalControl()
		{
			AutoRefreshFlowLayoutBase control = new AutoRefreshFlowLayoutBase();

			MotherboardOnboardADCControl board = new MotherboardOnboardADCControl(this);

			control.AddControl(board, WidthAdjust.None);

			UserCardADCControl userCard = new UserCardADCControl(this);

			control.AddControl(userCard, WidthAdjust.None);

			RFCBoardADCControl rfc = new RFCBoardADCControl(this);

			control.AddControl(rfc, WidthAdjust.None);
			control.AddFlowBreakDummy();
			// Exactly two DC section ADC panels are added in either branch, numbered 1 then 2. The
			// flag only chooses between the dual-inverter and single-inverter variants, so both
			// branches must be kept in step when panels are added or removed.
			if (Features.TwoInverters)
			{
				DCSectionADC1DualInverterControl dc1 = new DCSectionADC1DualInverterControl(this);

				control.AddControl(dc1, WidthAdjust.None);
				DCSectionADC2DualInverterControl dc2 = new DCSectionADC2DualInverterControl(this);

				control.AddControl(dc2, WidthAdjust.None);
			}
			else
			{
				DCSectionADC1Control dc1 = new DCSectionADC1Control(this);

				control.AddControl(dc1, WidthAdjust.None);
				DCSectionADC2Control dc2 = new DCSectionADC2Control(this);

				control.AddControl(dc2, WidthAdjust.None);
			}

			return control;
		}

		// Measurement data is placed before the correction factors in a centred flow layout, both
		// at their own width.
		protected override System.Windows.Forms.Control GetMeasurementTechnicalControl()
		{
			TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();

			control.Alignment = PanelAlignment.Center;

			MeasurementDataControl data = new MeasurementDataControl(this);

			control.AddControl(data, WidthAdjust.None);

			MeasurementCorrectionFactorsControl factors = new MeasurementCorrectionFactorsControl(this);

			control.AddControl(factors, WidthAdjust.None);

			return control;
		}

		// Masked Faults is returned as a single control with no layout wrapper, unlike most other
		// tabs.
		protected override System.Windows.Forms.Control GetMaskedFaultsTechnicalControl()
		{
			return new MaskedFaultsNVControl(this);
		}

		// FlowDirection is set to TopDown before the register editor is added. The register editor
		// is the page's only child.
		protected override System.Windows.Forms.Control GetDMATechnicalControl()
		{
			TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();

			control.Alignment = PanelAlignment.Center;
			control.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			RegisterEditorControlDualPulsing editor = new RegisterEditorControlDualPulsing(this);

			control.AddControl(editor, WidthAdjust.None);

			return control;
		}

		// Controls go into three separate groups through AddLatchedControl, AddInputControl and
		// AddOutputControl. The two latch views are half width, so they can share a row, and the
		// input and output controls are full width. Within each group, the order of the calls sets
		// the order of the controls.
		protected override System.Windows.Forms.Control GetUserCardTechnicalControl()
		{
			UserCardBaseControl control = new UserCardBaseControl(this);

			InputLatchDataControl preLatch = new InputLatchDataControl(this);

			control.AddLatchedControl(preLatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

			OutputLatchDataControl postLatch = new OutputLatchDataControl(this);

			control.AddLatchedControl(postLatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

			UserCardSetpointInputControl setpoint = new UserCardSetpointInputControl(this);

			control.AddInputControl(setpoint, VFP.Forms.Common.WidthAdjust.FullWidth);

			UserCardDCBiasInputControl bias = new UserCardDCBiasInputControl(this);

			control.AddInputControl(bias, VFP.Forms.Common.WidthAdjust.FullWidth);

			ForwardPowerDACControl forward = new ForwardPowerDACControl(this);

			control.AddOutputControl(forward, VFP.Forms.Common.WidthAdjust.FullWidth);

			ReflectedPowerDACControl reflected = new ReflectedPowerDACControl(this);

			control.AddOutputControl(reflected, VFP.Forms.Common.WidthAdjust.FullWidth);
			// PIN[8] is the ninth position, because indexing is zero-based. For example, a PIN
			// whose ninth character is '8' gets three output controls (forward, reflected and
			// delivered power DACs), and any other PIN gets only the first two.
			if (this.PIN[8] == '8')
			{
				DeliveredPowerDACControl delivered = new DeliveredPowerDACControl(this);

				control.AddOutputControl(delivered, VFP.Forms.Common.WidthAdjust.FullWidth);
			}

			return control;
		}

		protected override System.Windows.Forms.Control GetThermistorTechnicalControl()
		{
			TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();

			layout.Alignment = PanelAlignment.Center;
			layout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			AutoRefreshGroupBase group1 = new AutoRefreshGroupBase();

			// control2 and control3 are declared before the branch but assigned after it, because
			// both correction controls are the same for single- and dual-inverter units.
			ThermistorResistanceCorrectionControl control2;
			ThermistorDeltaTemperatureCorrectionControl control3;

			// The flag only chooses the inverter-specific combiner-thermistor and air-flow
			// controls. Both variants go into the same auto-refresh group, combiner first and air
			// flow second.
			if (Features.TwoInverters)
			{
				ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl control = new ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(this);

				group1.AddControl(control);

				AirFlowCFMDualInverterControl airFlow = new AirFlowCFMDualInverterControl(this);

				group1.AddControl(airFlow);
			}
			else
			{
				ThermistorDCRFColdplateHeatedAmbientCombinerControl control = new ThermistorDCRFColdplateHeatedAmbientCombinerControl(this);

				group1.AddControl(control);

				AirFlowCFMControl airFlow = new AirFlowCFMControl(this);

				group1.AddControl(airFlow);
			}
			control2 = new ThermistorResistanceCorrectionControl(this);
			control3 = new ThermistorDeltaTemperatureCorrectionControl(this);
			// Because the layout flows top-down, the order of these three AddControl calls is the
			// vertical order on the page: the auto-refresh group first, then resistance
			// correction, then delta-temperature correction.
			layout.AddControl(group1, WidthAdjust.None);
			layout.AddControl(control2, WidthAdjust.None);
			layout.AddControl(control3, WidthAdjust.None);

			return layout;
		}

		protected override System.Windows.Forms.Control GetPerformanceMonitorTechnicalControl()
		{
			return new PerformanceMonitorExtendedStatisticsControl(this);
		}

		// FanOperation4Control is added to the layout directly, while the fan speed control is
		// wrapped in an auto-refresh group. Both the operation control and the group have Anchor
		// set to None, and with the TopDown flow the operation control sits above the group.
		protected override System.Windows.Forms.Control GetFanTechnicalControl()
		{
			TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();

			layout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			layout.Alignment = PanelAlignment.Center;

			FanOperation4Control control = new FanOperation4Control(this);

			control.Anchor = System.Windows.Forms.AnchorStyles.None;
			AutoRefreshGroupBase group = new AutoRefreshGroupBase();

			group.Anchor = System.Windows.Forms.AnchorStyles.None;
			FanSpeed4SingleCommandControl fan = new FanSpeed4SingleCommandControl(this);

			group.AddControl(fan);
			layout.AddControl(control, WidthAdjust.None);
			layout.AddControl(group, WidthAdjust.None);

			return layout;
		}

		protected override System.Windows.Forms.Control GetLEDPanelTechnicalControl()
		{
			return new LEDPanelControl(this);
		}

		// The voltage offset calibration is added before the current offset calibration in a
		// centred layout, so it appears first.
		protected override System.Windows.Forms.Control GetDCSectionTechnicalControl()
		{
			TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();

			layout.Alignment = PanelAlignment.Center;
			DCVoltageOffsetCalibrationControl volt = new DCVoltageOffsetCalibrationControl(this);
			DCCurrentOffsetCalibrationControl curr = new DCCurrentOffsetCalibrationControl(this);

			layout.AddControl(volt, WidthAdjust.None);
			layout.AddControl(curr, WidthAdjust.None);

			return layout;
		}

		// Three CEX calibration controls are added in a fixed order: phase offset, output
		// amplitude scale factor, then output phase calibration value. This factory only runs when
		// Features.CEX is set.
		protected override System.Windows.Forms.Control GetCEXTechnicalControl()
		{
			TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout();

			layout.Alignment = PanelAlignment.Center;

			PhaseOffsetCalibrationControl phase = new PhaseOffsetCalibrationControl(this);

			layout.AddControl(phase, WidthAdjust.None);

			OutputAmplitudeScaleFactorControl amp = new OutputAmplitudeScaleFactorControl(this);

			layout.AddControl(amp, WidthAdjust.None);

			OutputPhaseCalibrationValueControl phaseAngleCal = new OutputPhaseCalibrationValueControl(this);

			layout.AddControl(phaseAngleCal, WidthAdjust.None);

			return layout;
		}

		// The Pulsing tab is a single dual-pulsing measurement-delay control with no layout
		// wrapper. This factory only runs when Features.Pulsing is set.
		protected override System.Windows.Forms.Control GetPulsingTechnicalControl()
		{
			MeasurementDelayTimeDualPulsingControl control = new MeasurementDelayTimeDualPulsingControl(this);

			return control;
		}

		protected override ElvoZo GetEEPROMForm()
		{
			// The EEPROM form is constructed with Endian.Big as its byte order, so any change to
			// this argument changes how that form is told to order bytes.
			return new VFP.Forms.EEPROM.EEPROMForm(this, Endian.Big);
		}

		protected override ElvoZo GetConfigFileEditorForm()
		{
			// Both unsigned constants are passed to the config file editor unchanged. The second,
			// 131072, is 0x20000.
			return new VFP.Forms.ConfigFileEditor.ConfigFileEditorForm(this, 0x90080000u, 131072u);
		}

		protected override ElvoZo GetSweepLogForm()
		{
			return new VFP.Forms.SweepLog.SweepLogForm(this);
		}

		// The Features.DualPulsing flag selects the tuning log form. Devices with dual pulsing get
		// the dual-pulsing form, and all others fall through to the standard form.
		protected override ElvoZo GetTuningLogForm()
		{
			if (Features.DualPulsing)
			{
				return new VFP.Forms.TuningLog.TuningLogDualPulsingForm(this);
			}

			return new VFP.Forms.TuningLog.TuningLogForm(this);
		}

	}
}
