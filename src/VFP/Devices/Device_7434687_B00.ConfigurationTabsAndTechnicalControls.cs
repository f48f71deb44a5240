/*
 * Builds the Windows Forms controls and forms that this device shows on its configuration subtabs
 * and in its technical form. Most factory methods create fresh control instances and pass the
 * device itself (this) to each one. The methods choose which controls appear based on the Features
 * flags (DualPulsing, Tuning, LED, CEX) and on single characters of PIN. GetTechnicalForm calls
 * the technical getters in a fixed order, and that order becomes the tab order. The methods are
 * virtual or overrides, so a subclass can replace one page without rebuilding the others.
 */
using VFP.Forms.Configuration.SetpointRamping;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.Thermistor;

namespace VFP.Devices
{
    partial class Device_7434687_B00: AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
		/// <summary>
		/// Subtab of the 'Frequency' main tab
		/// </summary>
		protected virtual Control GetFrequencyBasicSubTabControl()
		{
			// With dual pulsing, the page shows one frequency control per pulse state inside a
			// state-dependent layout. That layout's direction is set through its Flow property.
			// The other branch uses a different container and sets the standard FlowDirection
			// instead.
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase flowLayoutPanel = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				flowLayoutPanel.Flow = FlowDirection.LeftToRight;
	
				var freqBasicStateOn = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
				// The same control type is built twice and told apart only by State. State 1 is
				// created and added first, so it comes before state 0 in the layout.
				freqBasicStateOn.State = 1;
				var freqBasicStateOff = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
				freqBasicStateOff.State = 0;
	
				// Both state controls are added at half width, in the order state 1 and then state
				// 0.
				flowLayoutPanel.AddControl(freqBasicStateOn, WidthAdjust.HalfWidth);
				flowLayoutPanel.AddControl(freqBasicStateOff, WidthAdjust.HalfWidth);
	
				// Tuning parameters and gamma threshold controls appear only when Features.Tuning
				// is set. Unlike the non-dual branch, no flow-break dummy is inserted before them,
				// so they follow straight after the two state controls.
				if (Features.Tuning)
				{
					var tuningParametersControl = new TuningParametersDualLevelPulsingControl(this);
					flowLayoutPanel.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);
	
					var gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
					flowLayoutPanel.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
				}
				
				return flowLayoutPanel;
			}
			else
			{
				// Non-dual branch: a single frequency control with no State assigned, so it keeps
				// whatever default State the control has.
				ConfigurationPageFlowLayout flowLayoutPanel = new ConfigurationPageFlowLayout();
				flowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
				var freqBasicState = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
				flowLayoutPanel.AddControl(freqBasicState, WidthAdjust.HalfWidth);

				if (Features.Tuning)
				{
					// Add dummy to advance current column
					flowLayoutPanel.AddFlowBreakDummy();

					// With tuning enabled, these two controls sit after the flow break, so they
					// start in the next column rather than under the frequency control.
					var tuningParametersControl = new TuningParametersDualLevelPulsingControl(this);
					flowLayoutPanel.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);

					var gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
					flowLayoutPanel.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
				}
            
				return flowLayoutPanel;
			}
		}

		/// <summary>
		/// Subtab of the 'Frequency' main tab
		/// </summary>
		protected virtual Control GetFrequencyAdvancedSubTabControl() 
		{
			// Both branches add the same four controls in the same order, with a flow break after
			// the second one. Only the container type, and how its direction is set, differs. With
			// top-down flow, ignition mode and frequency step stack in the first column, and step
			// gain and tuning mode fill the next one.
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase flowLayoutPanel = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				flowLayoutPanel.Flow = FlowDirection.TopDown;
				var ignitionModeControl = new IgnitionModeControl(this);
				flowLayoutPanel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

				var frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
				flowLayoutPanel.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

				// Add dummy to advance current column
				flowLayoutPanel.AddFlowBreakDummy();

				var freqStepGainControl = new FrequencyStepGainControl(this);
				flowLayoutPanel.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

				var freqTuningModeVarToFixedSoloControl = new FrequencyTuningModeVarToFixedSoloControl(this);
				flowLayoutPanel.AddControl(freqTuningModeVarToFixedSoloControl, WidthAdjust.HalfWidth);

				return flowLayoutPanel;
			}
			else
			{
				ConfigurationPageFlowLayout flowLayoutPanel = new ConfigurationPageFlowLayout();
				flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
				var ignitionModeControl = new IgnitionModeControl(this);
				flowLayoutPanel.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

				// The non-dual branch still uses the multi-level pulsing frequency step control,
				// the same type as the dual branch.
				var frequencyStepControl = new FrequencyStepMultiLevelPulsingControl(this);
				flowLayoutPanel.AddControl(frequencyStepControl, WidthAdjust.HalfWidth);

				// Add dummy to advance current column
				flowLayoutPanel.AddFlowBreakDummy();

				var freqStepGainControl = new FrequencyStepGainControl(this);
				flowLayoutPanel.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

				var freqTuningModeVarToFixedSoloControl = new FrequencyTuningModeVarToFixedSoloControl(this);
				flowLayoutPanel.AddControl(freqTuningModeVarToFixedSoloControl, WidthAdjust.HalfWidth);
			

				return flowLayoutPanel;
			}
		}

		/// <summary>
		/// Subtab of the 'Recipe' main tab
		/// </summary>
		protected virtual Control GetRecipeTabControl() 
		{
			// The recipe control receives the form that GetEditRecipeForm returns. Overriding that
			// method therefore also changes the edit form this tab opens.
			return new RecipeControl(this, GetEditRecipeForm());
		}

		/// <summary>
		/// Configuration main tab.
		/// The panel for setup of the user card.
		/// </summary>
		protected override Control GetUserCardTabControl() 
		{
			// User card configuration page: two controls stacked top-down, each kept at its own
			// width (WidthAdjust.None).
			ConfigurationPageFlowLayout flowLayoutPanel = new ConfigurationPageFlowLayout();
			flowLayoutPanel.FlowDirection = FlowDirection.TopDown;

			var userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
			flowLayoutPanel.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

			var bias2LowScaleControl = new UserCardLowScaleControl(this);
			flowLayoutPanel.AddControl(bias2LowScaleControl, WidthAdjust.None);

			return flowLayoutPanel;
		}

        /// <summary>
        /// The form for the Recipe edit screen
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            // Returns the dual-pulsing recipe editor without checking Features.DualPulsing.
            // GetRecipeTabControl gets this same form type in both modes.
            return new EditRecipeDualPulsingForm(this);
        }


		/// <summary>
		/// Configuration main tab.
		/// </summary>
		protected virtual Control GetDualPulsingTabControl()
		{
			// A single consolidated control holds the whole dual pulsing configuration tab.
			return new DualPulsingParamConsolidatedControl(this);
		}


		/// <summary>
		/// Subclass extension point for the PIN configuration tab
		/// </summary>
		protected override Control GetPINTabControl() 
        {
            // The configuration tab shows PINs read-only. The editable PINControl is only
            // reachable through the technical form's PIN tab.
            return new PINReadOnlyControl(this);
        }

		/// <summary>
		///  Smith Chart form
		/// </summary>
		protected override ElvoZo GetSmithChartForm() 
        {
			// The Smith chart form gets the device plus two fixed numeric arguments, 50.0 and 0.0,
			// which are not configurable here.
			return new SmithChartForm(this, 50.0, 0.0);
        }

		/// <summary>
		/// The logging form
		/// </summary>
		protected override ElvoZo GetLoggingForm() 
		{
			return new LoggingForm(this);
		}


		/// <summary>
		/// The monitor form
		/// </summary>
		protected override ElvoZo GetMonitorForm()
		{
			return new MonitorForm(this);
		}

		/// <summary>
		/// The statistics form
		/// </summary>
		protected override ElvoZo GetStatisticsForm() 
		{
			// The statistics form is built from two dual-pulsing controls: one for the display and
			// one for the time-window parameters. Both share this device.
			return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingTimeWindowControl(this));
		}

		/// <summary>
		/// FastDAQ
		/// </summary>
		protected override ElvoZo GetFastDAQForm() 
		{ 
			return new FastDAQForm(this);
		}


		/// <summary>
		/// Form for the 'Technical' form button click event handler: A form with several panels
		/// users to debug and maintain the generator.
		/// </summary>
		protected override ElvoZo GetTechnicalForm()
		{
			// Tabs appear in the order of these AddTab calls. Some calls pass true as a third
			// argument, and the rest use the two-argument form. To move a tab, reorder its call.
			TechnicalForm form = new TechnicalForm();
			form.AddTab("PIN", GetPINTechnicalControl());
			form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
			form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
			form.AddTab("Measurement", GetMeasurementTechnicalControl());
            form.AddTab("User Card", GetUserCardTechnicalControl());
			form.AddTab("Thermistor", GetThermistorTechnicalControl());
			form.AddTab("DMA", GetDMATechnicalControl());
			form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
			form.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
			form.AddTab("Fan", GetFanTechnicalControl());

			// The LED Panel tab is added only when Features.LED is set. When present, it sits
			// between Fan and DC Section.
			if (Features.LED)
			{
				form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
			}


            form.AddTab("DC Section", GetDCSectionTechnicalControl());
            
			// The CEX tab is added only when Features.CEX is set. When present, it sits just
			// before DC Fault Log, which is always the last tab.
			if (Features.CEX)
			{
				form.AddTab("CEX", GetCEXTechnicalControl());
			}

			form.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
			return form;
		}


		/// <summary>
		/// Technical main tab
		/// Panel to inspect/modify the PINs.
		/// </summary>
		protected override Control GetPINTechnicalControl() 
		{
			// Editable PIN panel for the technical form, in contrast to the read-only
			// configuration tab.
			return new PINControl(this);
		}




		/// <summary>
		/// Technical form 'Control Loop' tab
		/// </summary>
		protected override Control GetControlLoopTechnicalControl()
		{
			// The loop operation control hosts two DAC sliders, both on DAC device 1.
			LoopOperationControl controlloop = new LoopOperationControl(this);
			var dacControl0 = new DACSliderBaseControl(this);
			dacControl0.DACDevice = 1;
			// Only the first slider sets Channel, to 1. The second slider, labelled for state 0,
			// leaves Channel at whatever DACSliderBaseControl starts with.
			dacControl0.Channel = 1;
			dacControl0.DACName = "Power Control DAC State 1";
			// Sliders are added in the order state 1, then state 0, matching their creation order.
			controlloop.AddControl(dacControl0);
			var dacControl1 = new DACSliderBaseControl(this);
			dacControl1.DACDevice = 1;
			dacControl1.DACName = "Power Control DAC State 0";
			controlloop.AddControl(dacControl1);
			return controlloop;
		}


		/// <summary>
		/// Technical form 'SPI Bus ADC Data' tab
		/// </summary>
		protected override Control GetSPIBusDataTechnicalControl()
		{
			// An auto-refresh layout holds four ADC panels, in this order: motherboard onboard,
			// buck, RF control, main boost.
			AutoRefreshFlowLayoutBase flowLayoutPanel = new AutoRefreshFlowLayoutBase();
			var motherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
			flowLayoutPanel.AddControl(motherboardOnboardADCControl);
            var buckADCControl = new BuckADCControl(this);
            flowLayoutPanel.AddControl(buckADCControl);
            var rFControlADCControl = new RFControlADCControl(this);
            flowLayoutPanel.AddControl(rFControlADCControl);
			var mainBoostADCControl = new MainBoostADCControl(this);
			flowLayoutPanel.AddControl(mainBoostADCControl);
			return flowLayoutPanel;
		}


		/// <summary>
		/// Technical form 'Measurement' tab
		/// </summary>
		protected override Control GetMeasurementTechnicalControl()
		{
			// The measurement readings and correction factors panels are placed side by side in a
			// centred technical layout.
			TechnicalPageFlowLayout flowLayoutPanel = new TechnicalPageFlowLayout();
			flowLayoutPanel.Alignment = PanelAlignment.Center;
			var measurementDataControl = new MeasurementDataControl(this);
			flowLayoutPanel.AddControl(measurementDataControl);
			var measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
			flowLayoutPanel.AddControl(measurementCorrectionFactorsControl);
			return flowLayoutPanel;
		}

        /// <summary>
		/// Technical form 'User Card' tab
		/// </summary>
		protected override Control GetUserCardTechnicalControl()
		{
            // base for sequential-latch control
			UserCardBaseControl userCardControl = new UserCardBaseControl(this);

			// input memory group
			var inputLatchDataControl = new InputLatchDataControl(this);
			// The two latched groups, input and output, are added at half width. The single-shot
			// input and output controls below are added at full width.
			userCardControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth); 

			// output memory group
			var OutputLatchDataControl = new OutputLatchDataControl(this);
            userCardControl.AddLatchedControl(OutputLatchDataControl, WidthAdjust.HalfWidth); 

            // Input single shot Group 
            var setpointInput = new UserCardSetpointInputControl(this);
            // Setpoint and DC bias inputs both go into the input single-shot group, in that order.
            userCardControl.AddInputControl(setpointInput, WidthAdjust.FullWidth); 
            var dcBiasInput = new UserCardDCBiasInputControl(this);
            userCardControl.AddInputControl(dcBiasInput, WidthAdjust.FullWidth); 

            // Output single shot group
            var forwardPowerDAC = new ForwardPowerDACControl(this);
            // Forward and reflected power DACs are always present in the output single-shot group.
            userCardControl.AddOutputControl(forwardPowerDAC, WidthAdjust.FullWidth); 
            var reflectPowerDAC = new ReflectedPowerDACControl(this);
            userCardControl.AddOutputControl(reflectPowerDAC, WidthAdjust.FullWidth); 
            // delivered power dac
            if (PIN[8] == '8')
            {
                // This control is added only when the character at index 8 of PIN is '8'.
                // Otherwise the output group holds just the forward and reflected DACs.
                var deliveredPowerDAC = new DeliveredPowerDACControl(this);
                userCardControl.AddOutputControl(deliveredPowerDAC, WidthAdjust.FullWidth); 
            }

            return userCardControl;
		}

		/// <summary>
		/// Thermistor Technical tab
		/// </summary>
		protected override Control GetThermistorTechnicalControl()
		{
			// Centred top-down layout. The coldplate water thermistor comes first in both branches
			// below.
			TechnicalPageFlowLayout flowLayoutPanel = new TechnicalPageFlowLayout();
			flowLayoutPanel.Alignment = PanelAlignment.Center;
			flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			var coldplateWaterThermistorControl = new ColdplateWaterThermistorControl(this);
			flowLayoutPanel.AddControl(coldplateWaterThermistorControl);

			// When the first character of PIN is 'B', the boost, buck and RF control thermistors
			// use their …6 variant types. Otherwise the plain types are used. Both branches keep
			// the same order and the same flow break, so only the control types differ.
			if (PIN[0] == 'B')
			{
				var boostThermistor6HalfBridge3Control = new BoostThermistor6HalfBridge3Control(this);
				flowLayoutPanel.AddControl(boostThermistor6HalfBridge3Control);
	
				// Add dummy to advance current column
				flowLayoutPanel.AddFlowBreakDummy();

				var buckThermistor6Control = new BuckThermistor6Control(this);
				flowLayoutPanel.AddControl(buckThermistor6Control);
	
				var rFControlThermistor6Control = new RFControlThermistor6Control(this);
				flowLayoutPanel.AddControl(rFControlThermistor6Control);
			}
			else
			{
				var boostThermistorControl = new BoostThermistorControl(this);
				flowLayoutPanel.AddControl(boostThermistorControl);
	
				// Add dummy to advance current column
				flowLayoutPanel.AddFlowBreakDummy();

				var buckThermistorControl = new BuckThermistorControl(this);
				flowLayoutPanel.AddControl(buckThermistorControl);
	
				var rFControlThermistorControl = new RFControlThermistorControl(this);
				flowLayoutPanel.AddControl(rFControlThermistorControl);
			}

			return flowLayoutPanel;
		}
        
		/// <summary>
		/// DMA Technical tab
		/// </summary>
		protected override Control GetDMATechnicalControl()
		{
			// The DMA tab pairs a register editor with the DC section FPGA RF control in a centred
			// layout.
			TechnicalPageFlowLayout flowLayoutPanel = new TechnicalPageFlowLayout();
			flowLayoutPanel.Alignment = PanelAlignment.Center;
			var registerEditorControl = new RegisterEditorControl(this);
			flowLayoutPanel.AddControl(registerEditorControl);
			var dCSectionFPGARFControl = new DCSectionFPGARFControl(this);
			flowLayoutPanel.AddControl(dCSectionFPGARFControl);
			return flowLayoutPanel;
		}

		/// <summary>
		/// MaskedFaults Technical main tab
		/// </summary>
		protected override Control GetMaskedFaultsTechnicalControl() 
		{
			// The masked faults tab is a single control built on this device.
			return new MaskedFaultsNVControl(this);
		}

		/// <summary>
		/// PerformanceMonitor Technical Group
		/// </summary>
		protected override Control GetPerformanceMonitorTechnicalControl() 
		{
			// The performance monitor tab is a single statistics control built on this device.
			return new PerformanceMonitorStatisticsControl(this);
		}

        /// <summary>
		/// Fan Technical tab
		/// </summary>
		protected override Control GetFanTechnicalControl()
		{
            // Support control
            var flowLayoutPanel = new TechnicalPageFlowLayout();
            // Top-down flow with centre alignment. The two children below also set Anchor to None.
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.Alignment = PanelAlignment.Center;

            // Add the max speed control
            var fanOperationControl = new FanOperation4Control(this);
			// Anchor None on both the operation control and the group keeps them from stretching
			// to the panel edges.
			fanOperationControl.Anchor = AnchorStyles.None;

            // Group for fan speeds and air flow
            var group = new AutoRefreshGroupBase();
			group.Anchor = AnchorStyles.None;

            // Add fan speed control
            var fanSpeed24Control = new FanSpeed4SingleCommandControl(this);
            group.AddControl(fanSpeed24Control);
            // Add forced air flow control
            var fanAirFlowControl = new FanAirFlowControl(this);
            group.AddControl(fanAirFlowControl);

            // Add the group to the support control
            flowLayoutPanel.AddControl(fanOperationControl);
            flowLayoutPanel.AddControl(group);


            return flowLayoutPanel;
		}

		/// <summary>
		/// LED Panel Technical Group
		/// </summary>
		protected override Control GetLEDPanelTechnicalControl() 
		{
			// The LED panel tab is a single control. GetTechnicalForm reaches it only when
			// Features.LED is set.
			return new LEDPanelControl(this);
		}

	}
}
