/*
 * Builds this device's technical pages, auxiliary forms and lookup tables for the user interface.
 * Every control and form is constructed with this device instance, which implements the long list
 * of form interfaces below. The overridden page methods nest controls inside flow layouts or
 * auto-refresh groups and return one root control per page. The form methods return ready-built
 * windows. Feature flags (two inverters, dual pulsing, DeviceNet, EtherCAT, fast ignition) and
 * single characters of PIN choose which variants are built and which table entries are added.
 * SetupConfigurationVariables refills the control-mode, ignition-mode and logic-register tables on
 * each call, replacing their earlier contents.
 */
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {

		// Builds the fan page as a top-down, centred column. The operation control is added
		// directly to the layout. The speed and smoke-detector controls share one auto-refresh
		// group, so grouping follows what is refreshed together rather than what is shown
		// together.
		protected override Control GetFanTechnicalControl()
		{
			var layout = new Forms.Technical.TechnicalPageFlowLayout
			{
				FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
				 Alignment = Forms.Common.PanelAlignment.Center
			};

			// Anchor None leaves the control attached to no edge of its container, so it is not
			// stretched when the layout resizes.
			var fanOperationControl = new Forms.Technical.Fan.FanOperation4Control(this) { Anchor = AnchorStyles.None };

            var autoRefreshGroup = new Forms.Technical.AutoRefreshGroupBase { Anchor = AnchorStyles.None };
			var fanSpeedControl = new Forms.Technical.Fan.FanSpeed4SingleCommandControl(this);
			autoRefreshGroup.AddControl(fanSpeedControl);
			var fanSmokeDetectorControl = new Forms.Technical.Fan.FanSmokeDetector2Control(this);
			autoRefreshGroup.AddControl(fanSmokeDetectorControl);

			// The order of AddControl calls sets the stacking order: the operation control comes
			// first, above the refreshing group.
			layout.AddControl(fanOperationControl);
			layout.AddControl(autoRefreshGroup);

			return layout;
		}

		// The LED panel page is a single control with no wrapping layout.
		protected override Control GetLEDPanelTechnicalControl()
		{
			return new Forms.Technical.LEDPanel.LEDPanelControl(this);
		}

		// Stacks the DC voltage and DC current offset calibration controls in a centred flow
		// layout, voltage first. This page does not depend on the two-inverter feature.
		protected override Control GetDCSectionTechnicalControl()
		{
			var layout = new Forms.Technical.TechnicalPageFlowLayout { Alignment = Forms.Common.PanelAlignment.Center };

			var dcVoltageOffsetCalibrationControl = new Forms.Technical.DCSection.DCVoltageOffsetCalibrationControl(this);
			layout.AddControl(dcVoltageOffsetCalibrationControl);

			var dcCurrentOffsetCalibrationControl = new Forms.Technical.DCSection.DCCurrentOffsetCalibrationControl(this);
			layout.AddControl(dcCurrentOffsetCalibrationControl);

			return layout;
		}

		// Shows the three CEX calibration controls in a centred layout, in this order: phase
		// offset, output amplitude scale factor, then output phase calibration value.
		protected override Control GetCEXTechnicalControl()
		{
			var layout = new Forms.Technical.TechnicalPageFlowLayout { Alignment = Forms.Common.PanelAlignment.Center};

			var phaseOffsetCalibrationControl = new Forms.Technical.CEX.PhaseOffsetCalibrationControl(this);
			layout.AddControl(phaseOffsetCalibrationControl);

			var outputAmplitudeScaleFactorControl = new Forms.Technical.CEX.OutputAmplitudeScaleFactorControl(this);
			layout.AddControl(outputAmplitudeScaleFactorControl);

			var outputPhaseCalibrationValueControl = new Forms.Technical.CEX.OutputPhaseCalibrationValueControl(this);
			layout.AddControl(outputPhaseCalibrationValueControl);

			return layout;
		}

		// Returns the loop-operation control itself as the page root, with two DAC sliders added
		// to it. Each call builds a new set of controls.
		protected override Control GetControlLoopTechnicalControl()
		{
			// With two inverters, the RF bias slider is a double-lock control that drives two
			// channels of DAC device 0, one per inverter. Otherwise a single slider drives only
			// channel 1.
			if (Features.TwoInverters)
			{
				var loopOperationRFBiasControl = new Forms.Technical.ControlLoop.LoopOperationRFBiasSecondaryControl(this);

				// Channel and Channel2 pair each inverter label with its channel: channel 1 with
				// Inverter 1 and channel 2 with Inverter 2.
				var rfBiasDacSliderControl = new Forms.Technical.ControlLoop.DACSliderDoubleLockControl(this)
				{
					DACDevice = 0,
					Channel = 1,
					Channel2 = 2,
					InvertLabel = "Inverter 1",
					Invert2Label = "Inverter 2",
					DACName = "RF Bias DAC"
				};
				loopOperationRFBiasControl.AddControl(rfBiasDacSliderControl);

				// The DC rail slider uses DAC device 1, channel 0 in both branches. Only the RF
				// bias slider and the host control type differ between them.
				var dcBusDacSliderControl = new Forms.Technical.ControlLoop.DACSliderBaseControl(this)
				{
					DACDevice = 1,
					Channel = 0,
					DACName = "DC Rail DAC"
				};
				loopOperationRFBiasControl.AddControl(dcBusDacSliderControl);

				return loopOperationRFBiasControl;
			}
			else
			{
				// The single-inverter branch uses the drive variant of the loop-operation control
				// instead of the secondary variant.
				var loopOperationRFBiasControl = new Forms.Technical.ControlLoop.LoopOperationRFBiasDriveControl(this);

				var rfBiasDacSliderControl = new Forms.Technical.ControlLoop.DACSliderBaseControl(this)
				{
					DACDevice = 0,
					Channel = 1,
					InvertLabel = "Inverter 1",
					DACName = "RF Bias DAC"
				};
				loopOperationRFBiasControl.AddControl(rfBiasDacSliderControl);

				var dcBusDacSliderControl = new Forms.Technical.ControlLoop.DACSliderBaseControl(this)
				{
					DACDevice = 1, 
					Channel = 0,
					DACName = "DC Rail DAC"
				};
				loopOperationRFBiasControl.AddControl(dcBusDacSliderControl);

				return loopOperationRFBiasControl;
			}
		}

		// Lays out the SPI bus ADC readouts in an auto-refresh flow layout. The three board-level
		// ADC controls come first, followed by a DC section pair that depends on the inverter
		// count.
		protected override Control GetSPIBusDataTechnicalControl()
		{
			var layout = new Forms.Technical.AutoRefreshFlowLayoutBase();

			var motherboardAdcControl = new Forms.Technical.SPIBusADCData.HFMotherboardOnboardADCControl(this);
            layout.AddControl(motherboardAdcControl);
			var userCardAdcControl = new Forms.Technical.SPIBusADCData.UserCardADCControl(this);
			layout.AddControl(userCardAdcControl);
			var rfcBoardAdcControl = new Forms.Technical.SPIBusADCData.RFCBoardADCControl(this);
			layout.AddControl(rfcBoardAdcControl);
            // Inserted after the three board ADC controls and before the DC section pair,
            // separating the two sets in the flow.
            layout.AddFlowBreakDummy();

			// The two-inverter case swaps in the dual-inverter variants of both DC section ADC
			// controls. The order stays ADC1 then ADC2 either way.
			if (Features.TwoInverters)
			{
				var dcSectionAdc1Control = new Forms.Technical.SPIBusADCData.DCSectionADC1DualInverterControl(this);
				layout.AddControl(dcSectionAdc1Control);
				var dcSectionAdc2Control = new Forms.Technical.SPIBusADCData.DCSectionADC2DualInverterControl(this);
				layout.AddControl(dcSectionAdc2Control);
			}
			else
			{
				var dcSectionAdc1Control = new Forms.Technical.SPIBusADCData.DCSectionADC1Control(this);
                layout.AddControl(dcSectionAdc1Control);
				var dcSectionAdc2Control = new Forms.Technical.SPIBusADCData.DCSectionADC2Control(this);
                layout.AddControl(dcSectionAdc2Control);
			}

			return layout;
		}

		// Puts the measurement data control before the correction factors control in a centred
		// layout.
		protected override Control GetMeasurementTechnicalControl()
		{
			var layout = new Forms.Technical.TechnicalPageFlowLayout { Alignment = Forms.Common.PanelAlignment.Center};

			var measurementControl = new Forms.Technical.Measurement.MeasurementDataControl(this);
			layout.AddControl(measurementControl);

			var correctionFactorsControl = new Forms.Technical.Measurement.MeasurementCorrectionFactorsControl(this);
			layout.AddControl(correctionFactorsControl);

			return layout;
		}

		// The masked faults page uses the control that can set state, not a read-only view.
		protected override Control GetMaskedFaultsTechnicalControl()
		{
			return new Forms.Technical.MaskedFaults.MaskedFaultsNVSetStateControl(this);
		}

		// The register editor is always the dual-pulsing variant here; Features.DualPulsing is not
		// checked.
		protected override Control GetDMATechnicalControl()
		{
			return new Forms.Technical.DMA.RegisterEditorControlDualPulsing(this);
		}

		// Builds the thermistor page as a centred top-down column. Only the temperature and
		// airflow readouts go inside the auto-refresh group; the two correction controls are added
		// beside it.
		protected override Control GetThermistorTechnicalControl()
		{
			var layout = new Forms.Technical.TechnicalPageFlowLayout {
				 Alignment = Forms.Common.PanelAlignment.Center,
				 FlowDirection = System.Windows.Forms.FlowDirection.TopDown
			};

			var autoRefreshGroup = new Forms.Technical.AutoRefreshGroupBase();
			// With two inverters, both the temperature readout and the airflow readout switch to
			// their dual-inverter variants together.
			if (Features.TwoInverters)
			{
				var thermistorDCRFColdplateHeatedAmbientControl = new Forms.Technical.Thermistor.ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
				autoRefreshGroup.AddControl(thermistorDCRFColdplateHeatedAmbientControl);
				var airFlowCFMControl = new Forms.Technical.Thermistor.AirFlowCFMDualInverterControl(this);
				autoRefreshGroup.AddControl(airFlowCFMControl);
			}
			else
			{
				var thermistorDCRFColdplateHeatedAmbientControl = new Forms.Technical.Thermistor.ThermistorDCRFColdplateHeatedAmbientControl(this);
				autoRefreshGroup.AddControl(thermistorDCRFColdplateHeatedAmbientControl);
				var airFlowCFMControl = new Forms.Technical.Thermistor.AirFlowCFMControl(this);
				autoRefreshGroup.AddControl(airFlowCFMControl);
			}

			// The resistance and delta-temperature correction controls are the same in both
			// branches. They sit outside the auto-refresh group, below it in the column.
			var thermistorResistanceCorrectionControl = new Forms.Technical.Thermistor.ThermistorResistanceCorrectionControl(this);
			var thermistorDeltaTemperatureCorrectionControl = new Forms.Technical.Thermistor.ThermistorDeltaTemperatureCorrectionControl(this);

			layout.AddControl(autoRefreshGroup);
			layout.AddControl(thermistorResistanceCorrectionControl);
			layout.AddControl(thermistorDeltaTemperatureCorrectionControl);

			return layout;
		}

		// The user card page is a UserCardBaseControl that sorts its children into latched, input
		// and output sections. Each Add call sets a half-width or full-width slot.
		protected override Control GetUserCardTechnicalControl()
		{
			var layout = new Forms.Technical.UserCard.UserCardBaseControl(this);

			var inputLatchDataControl = new Forms.Technical.UserCard.InputLatchDataControl(this);
			// The input and output latch controls each take half width, so they can sit side by
			// side.
			layout.AddLatchedControl(inputLatchDataControl, Forms.Common.WidthAdjust.HalfWidth);

			var outputLatchDataControl = new Forms.Technical.UserCard.OutputLatchDataControl(this);
			layout.AddLatchedControl(outputLatchDataControl, Forms.Common.WidthAdjust.HalfWidth);

			var setpointInputUnsignedControl = new Forms.Technical.UserCard.UserCardSetpointInputUnsignedGainControl(this);
			// The setpoint and DC bias gain controls go in the input section at full width, in
			// that order.
			layout.AddInputControl(setpointInputUnsignedControl, Forms.Common.WidthAdjust.FullWidth);

			var dcBiasInputUnsignedControl = new Forms.Technical.UserCard.UserCardDCBiasInputUnsignedGainControl(this);
			layout.AddInputControl(dcBiasInputUnsignedControl, Forms.Common.WidthAdjust.FullWidth);

			var forwardPowerDACControl = new Forms.Technical.UserCard.ForwardPowerDACControl(this);
			// The forward and reflected power DAC controls are always added to the output section.
			layout.AddOutputControl(forwardPowerDACControl, Forms.Common.WidthAdjust.FullWidth);

			var reflectedPowerDACControl = new Forms.Technical.UserCard.ReflectedPowerDACControl(this);
			layout.AddOutputControl(reflectedPowerDACControl, Forms.Common.WidthAdjust.FullWidth);

			// The delivered power DAC control is added only when the ninth character of PIN is
			// '8'. Otherwise the output section holds only the forward and reflected DAC controls.
			if (PIN[8] == '8')
			{
				var deliveredPowerDACControl = new Forms.Technical.UserCard.DeliveredPowerDACControl(this);
				layout.AddOutputControl(deliveredPowerDACControl, Forms.Common.WidthAdjust.FullWidth);
			}

			return layout;
		}

		// Every form method below creates a new form instance on each call and passes this device
		// in.
		protected override Forms.ElvoZo GetResetStatisticsForm()
		{
			return new Forms.ResetStatistics.ResetStatisticsForm(this);
		}

		// The EEPROM form is given big-endian byte order. The easy button form further down
		// receives the same setting.
		protected override Forms.ElvoZo GetEEPROMForm()
		{
			return new Forms.EEPROM.EEPROMForm(this, Forms.EEPROM.Endian.Big);
		}

		protected override Forms.ElvoZo GetLoggingForm()
		{
			return new Forms.Logging.LoggingForm(this);
		}

		// The Smith chart form receives the fixed arguments 50.0 and 0.0 along with the device.
		protected override Forms.ElvoZo GetSmithChartForm()
		{
			return new Forms.SmithChart.SmithChartForm(this, 50.0, 0.0);
		}

		protected override Forms.ElvoZo GetMonitorForm()
		{
			return new Forms.Monitor.MonitorForm(this);
		}

		// Builds the data logging form, then creates the internal and communication logging
		// controls and attaches them through setters. The caller receives the form with both
		// controls already in place.
		protected override Forms.ElvoZo GetDataLoggingForm()
		{
			Forms.DataLogging.DataLoggingForm form = new Forms.DataLogging.DataLoggingForm(this);

			Forms.DataLogging.InternalDataLoggingControl internalLogControl = new Forms.DataLogging.InternalDataLoggingControl(this);
			Forms.DataLogging.CommunicationDataLoggingControl communicationLogControl = new Forms.DataLogging.CommunicationDataLoggingControl(this);

			form.SetInternalLogControl(internalLogControl);
			form.SetCommunicationLogControl(communicationLogControl);

			return form;
		}

		// The sweep log is always the PSync input-trigger variant, whatever feature flags are set.
		protected override Forms.ElvoZo GetSweepLogForm() 
		{
            return new Forms.SweepLog.SweepLogWithPSyncInputTrigger(this);
		}
		// Features.DualPulsing picks the dual-pulsing tuning log. Without it, the standard tuning
		// log form is returned.
		protected override Forms.ElvoZo GetTuningLogForm()
		{
            if (Features.DualPulsing)
            {
                return new Forms.TuningLog.TuningLogDualPulsingForm(this);
            }
            return new Forms.TuningLog.TuningLogForm(this);
		}

		// The statistics form is made from a display control and a parameters control. Both are
		// dual-pulsing variants, and Features.DualPulsing is not consulted.
		protected override Forms.ElvoZo GetStatisticsForm()
		{
			return new Forms.Statistics.StatisticsForm(new Forms.Statistics.StatisticsDisplayDualPulsingControl(this),
													   new Forms.Statistics.StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
		}

		protected override Forms.ElvoZo GetFastDAQForm()
		{
			return new Forms.FastDAQ.FastDAQForm(this);
		}

		protected override Forms.ElvoZo GetAutoRunForm()
		{
			return new Forms.AutoRun.AutoRunForm(this);
		}

		protected override Forms.ElvoZo GetEasyButtonForm()
		{
			// Uses the same big-endian setting as the EEPROM form.
			return new Forms.EasyButton.EasyButtonForm(this, Forms.EEPROM.Endian.Big);
		}

		// Fills the device's configuration tables in a fixed order. Control modes, ignition modes
		// and logic registers each clear their own table first, so calling this again rebuilds
		// them instead of adding to the old entries.
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLogicRegisters();
			SetupLatchEntries();
			SetupThermistors();
		}

        // The control-mode table always holds Host (2) and User (4). DeviceNet (16) and EtherCAT
        // (32) are added only when their feature flags are set, so with both flags set the table
        // has four entries.
        protected virtual void SetupControlModes()
        {
			// Clearing first keeps a second call from adding the same keys again on top of the
			// earlier entries.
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

        // Fixed, Variable and Scan (0, 1, 2) are always present. Fast (3) is added only when
        // Features.FastIgnition is set, giving either three or four entries.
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
        }

        // Maps each register base value to the display name of the logic device behind it. Five
        // entries are always present, and two Com Slot entries are added when the PIN condition
        // below holds.
        protected virtual void SetupLogicRegisters()
        {
			LogicRegisters.Clear();

			LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000, "User Card PLD");
			LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

			// The Com Slot FPGA and PLD entries are added when either the sixth or the seventh PIN
			// character is not '0'. When both are '0', the table keeps only its five fixed
			// entries.
			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000, "Com Slot FPGA");
				LogicRegisters.Add(0x60058000, "Com Slot PLD");
			}
		}
	}
}
