/*
 * Builds this device's configuration pages, tab sets and tool forms by putting together shared
 * controls, each constructed with the device itself so it can reach it. Most frequency pages
 * branch on Features.DualPulsing: dual-pulsing devices get a dual-pulse state-dependent layout,
 * others a plain page flow layout, with near-identical control lists in the same order.
 * AppStatus.VFP_MODE adds an extra model-based control and swaps the fast DAQ form. The technical
 * form gathers its tabs from per-area builder methods, two of which are defined here. Every method
 * constructs fresh instances on each call; nothing is cached or shared between calls.
 */
using System.Windows.Forms;

using VFP.Lib;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;

using Configuration = VFP.Forms.Configuration;
using Frequency = VFP.Forms.Configuration.Frequency;
using UserCard = VFP.Forms.Configuration.UserCard;

namespace VFP.Devices
{
	partial class Device_7434763_A00
	{
		/// <summary>
		/// Both branches add nine half-width controls in the same order, except the eighth: dual
		/// pulsing adds the dynamic-tune-delay-modes configurable ignition control, the other
		/// branch the plain configurable ignition control. A control added to one branch has to be
		/// added to the other at the same position to keep the two layouts aligned.
		/// </summary>
		protected virtual Control GetFrequencyAdvancedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// The dual-pulse layout takes its direction through Flow, while the plain layout
				// in the other branch uses FlowDirection; both end up top-down.
				ConfigurationDualPulseStateDependentFlowLayoutBase pageIgnition = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

				Frequency.IgnitionModeControl igniModeControl = new Frequency.IgnitionModeControl(this);
				pageIgnition.AddControl(igniModeControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyStepMultiLevelPulsingControl freqStepControl = new Frequency.FrequencyStepMultiLevelPulsingControl(this);
				pageIgnition.AddControl(freqStepControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyStepGainControl freqStepGainControl = new Frequency.FrequencyStepGainControl(this);
				pageIgnition.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningModeVarToFixedRampOptionControl freqTuningMode = new Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
				pageIgnition.AddControl(freqTuningMode, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl tuningMaskMLControl = new Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				pageIgnition.AddControl(tuningMaskMLControl, WidthAdjust.HalfWidth);
				// In both branches this call sits after the fifth control, so whatever break it
				// places falls between the tuning mask control and the sweep control; moving a
				// control across it changes which group it lands in.
				pageIgnition.AddFlowBreakDummy();

				Frequency.SweepParametersMultiLevelPulsingControl sweepMultiLevelPulsingControl = new Frequency.SweepParametersMultiLevelPulsingControl(this);
				pageIgnition.AddControl(sweepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

				Frequency.FrequencySkipControl freqSkipControl = new Frequency.FrequencySkipControl(this);
				pageIgnition.AddControl(freqSkipControl, WidthAdjust.HalfWidth);

				Frequency.ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableControl = new Frequency.ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
				pageIgnition.AddControl(configurableControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningMaxTimeMLPControl tuningMaxTimeMLPControl = new Frequency.FrequencyTuningMaxTimeMLPControl(this);
				pageIgnition.AddControl(tuningMaxTimeMLPControl, WidthAdjust.HalfWidth);

				return pageIgnition;
			}
			else
			{
				ConfigurationPageFlowLayout pageIgnition = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

				Frequency.IgnitionModeControl igniModeControl = new Frequency.IgnitionModeControl(this);
				pageIgnition.AddControl(igniModeControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyStepMultiLevelPulsingControl freqStepControl = new Frequency.FrequencyStepMultiLevelPulsingControl(this);
				pageIgnition.AddControl(freqStepControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyStepGainControl freqStepGainControl = new Frequency.FrequencyStepGainControl(this);
				pageIgnition.AddControl(freqStepGainControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningModeVarToFixedRampOptionControl freqTuningMode = new Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
				pageIgnition.AddControl(freqTuningMode, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl tuningMaskMLControl = new Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				pageIgnition.AddControl(tuningMaskMLControl, WidthAdjust.HalfWidth);
				pageIgnition.AddFlowBreakDummy();

				Frequency.SweepParametersMultiLevelPulsingControl sweepMultiLevelPulsingControl = new Frequency.SweepParametersMultiLevelPulsingControl(this);
				pageIgnition.AddControl(sweepMultiLevelPulsingControl, WidthAdjust.HalfWidth);

				Frequency.FrequencySkipControl freqSkipControl = new Frequency.FrequencySkipControl(this);
				pageIgnition.AddControl(freqSkipControl, WidthAdjust.HalfWidth);

				Frequency.ConfigurableIgnitionMultiLevelPulsingControl configurableControl = new Frequency.ConfigurableIgnitionMultiLevelPulsingControl(this);
				pageIgnition.AddControl(configurableControl, WidthAdjust.HalfWidth);

				Frequency.FrequencyTuningMaxTimeMLPControl tuningMaxTimeMLPControl = new Frequency.FrequencyTuningMaxTimeMLPControl(this);
				pageIgnition.AddControl(tuningMaxTimeMLPControl, WidthAdjust.HalfWidth);

				return pageIgnition;
			}
		}

		/// <summary>
		/// The page holds one half-width control; the branches differ only in the container and its
		/// layout: centered for dual pulsing, undocked top-down flow otherwise.
		/// </summary>
		protected virtual Control GetFrequencyFastIgnitionSubTabControl()
		{
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase page = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };

				Frequency.FastIgnitionTuningStepBoundsControl fastIgnitionStepBounds = new Frequency.FastIgnitionTuningStepBoundsControl(this);
				page.AddControl(fastIgnitionStepBounds, WidthAdjust.HalfWidth);

				return page;
			}
			else
			{
				// With DockStyle.None the page keeps its own size instead of being stretched to
				// fill its parent.
				ConfigurationPageFlowLayout page = new ConfigurationPageFlowLayout() { Dock = DockStyle.None, FlowDirection = FlowDirection.TopDown };

				Frequency.FastIgnitionTuningStepBoundsControl fastIgnitionStepBounds = new Frequency.FastIgnitionTuningStepBoundsControl(this);
				page.AddControl(fastIgnitionStepBounds, WidthAdjust.HalfWidth);

				return page;
			}
		}

		/// <summary>
		/// The second-state control is always added first, and both controls use WidthAdjust.None;
		/// the dual-pulsing container keeps its default settings, while the plain one is undocked
		/// and set to top-down flow.
		/// </summary>
		protected virtual Control GetFrequencyModelBasedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase pageModelBased = new ConfigurationDualPulseStateDependentFlowLayoutBase();

				Frequency.ModelBasedMultiLevelPulsingSecondStateControl modelSecondState = new Frequency.ModelBasedMultiLevelPulsingSecondStateControl(this);
				pageModelBased.AddControl(modelSecondState, WidthAdjust.None);
				// The extra model-based control is added only in ALTEVEL mode, so other modes see
				// the second-state control alone.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					pageModelBased.AddControl(new Frequency.ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
				}

				return pageModelBased;
			}
			else
			{
				ConfigurationPageFlowLayout pageModelBased = new ConfigurationPageFlowLayout();
				pageModelBased.Dock = DockStyle.None;
				pageModelBased.FlowDirection = FlowDirection.TopDown;

				Frequency.ModelBasedMultiLevelPulsingSecondStateControl modelSecondState = new Frequency.ModelBasedMultiLevelPulsingSecondStateControl(this);
				pageModelBased.AddControl(modelSecondState, WidthAdjust.None);
				// Same ALTEVEL-only addition as in the dual-pulsing branch, so the two layouts
				// offer the same controls in each mode.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					pageModelBased.AddControl(new Frequency.ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
				}

				return pageModelBased;
			}
		}

		/// <summary>
		/// Both branches center a single tuning delay event control; only the plain branch also
		/// turns docking off.
		/// </summary>
		protected virtual Control GetTuningDelayEventControl()
		{
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase pageTuningDelay = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };

				Frequency.TuningDelayEventControl tuningDelayEvent = new Frequency.TuningDelayEventControl(this);
				pageTuningDelay.AddControl(tuningDelayEvent, WidthAdjust.None);

				return pageTuningDelay;
			}
			else
			{
				ConfigurationPageFlowLayout page = new ConfigurationPageFlowLayout() { Dock = DockStyle.None, Alignment = PanelAlignment.Center };

				Frequency.TuningDelayEventControl tuningDelayEvent = new Frequency.TuningDelayEventControl(this);
				page.AddControl(tuningDelayEvent, WidthAdjust.None);

				return page;
			}
		}

		/// <summary>
		/// The edit form comes from the overridable GetEditRecipeForm, so a derived device that
		/// overrides it changes the form this recipe control receives; a new form is built on each
		/// call.
		/// </summary>
		protected virtual Control GetRecipeTabControl()
		{
			return new Configuration.Recipe.RecipeOperationControl(this, GetEditRecipeForm());
		}

		/// <summary>
		/// Returns the dual-pulsing recipe editor with no check of Features.DualPulsing, unlike the
		/// frequency page builders above.
		/// </summary>
		protected override ElvoZo GetEditRecipeForm()
		{
			return new Configuration.Recipe.EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm(this);
		}

		/// <summary>
		/// The dual pulsing tab is a single consolidated control and, like the recipe editor, is
		/// built without a feature check.
		/// </summary>
		protected virtual Control GetDualPulsingTabControl()
		{
			return new Configuration.DualPulsing.DualPulsingParamConsolidatedControl(this);
		}

		/// <summary>
		/// The configuration PIN tab shows the primary and extended PIN through read-only controls;
		/// the technical form's PIN tab uses the temporary PIN controls in the same two-tab order.
		/// </summary>
		protected override Control GetPINTabControl()
		{
			ConfigurationSubTabControl tabs = new ConfigurationSubTabControl();

			Configuration.PIN.PINReadOnlyControl pinPin = new Configuration.PIN.PINReadOnlyControl(this);
			tabs.AddTab("Primary PIN", pinPin, false);

			Configuration.PIN.ExtendedPINReadOnlyControl pinExtendedPin = new Configuration.PIN.ExtendedPINReadOnlyControl(this);
			tabs.AddTab("Extended PIN", pinExtendedPin, false);

			return tabs;
		}

		protected override Control GetUserCardTabControl()
		{
			// The filter configuration control is stacked above the low-scale control in a
			// top-down flow, both at their natural width.
			ConfigurationPageFlowLayout page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
			
			UserCard.UserReadbackFilterConfigControl filterConfigControl = new UserCard.UserReadbackFilterConfigControl(this);
			page.AddControl(filterConfigControl, WidthAdjust.None);

			UserCard.UserCardLowScaleControl lowScaleControl = new UserCard.UserCardLowScaleControl(this);
			page.AddControl(lowScaleControl, WidthAdjust.None);

			return page;
		}

		protected override Control GetConfigFileTabControl()
		{
			return new Configuration.ConfigFile.DeviceConfigControl(this);
		}

		protected override Control GetSyncTechTabControl()
		{
			return new Configuration.SyncTech.SyncTechControl(this);
		}

		protected override Control GetIMDTabControl()
		{
			return new Configuration.IMD.IMDControl(this);
		}

		protected override ElvoZo GetSmithChartForm()
		{
			return new Forms.SmithChart.SmithChartForm(this, 50d, 0d);
		}

		protected override ElvoZo GetLoggingForm()
		{
			return new Forms.Logging.LoggingForm(this);
		}

		protected override ElvoZo GetMonitorForm()
		{
			return new Forms.Monitor.MonitorForm(this);
		}

		/// <summary>
		/// The statistics form is assembled from a display control and a parameters control, both
		/// bound to this device, so either half can be swapped without touching the other.
		/// </summary>
		protected override ElvoZo GetStatisticsForm()
		{
			return new Forms.Statistics.StatisticsForm(new Forms.Statistics.StatisticsDisplayGammaSquaredDualPulsingControl(this),
														new Forms.Statistics.StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
		}

		protected override ElvoZo GetFastDAQForm()
		{
			// ALTEVEL mode opens the debug variant of the fast acquisition form; every other mode
			// gets the standard threshold-trigger form.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				return new Forms.FastDAQ.FastDAQThresholdTriggersDebugForm(this);
			}
			else
			{
				return new Forms.FastDAQ.FastDAQThresholdTriggersForm(this);
			}
		}

		/// <summary>
		/// Tabs appear in the order they are added. LED Panel and CEX are added only when their
		/// feature flags are set, so the tabs after them shift position when a flag is off. The
		/// third argument is chosen per tab (true for Control Loop, Masked Faults, Performance
		/// Monitor, LED Panel and DC Fault Log) and should stay with its tab when tabs are
		/// reordered.
		/// </summary>
		protected override ElvoZo GetTechnicalForm()
		{
			Forms.Technical.TechnicalForm form = new Forms.Technical.TechnicalForm();

			form.AddTab("PIN", GetPINTechnicalControl(), false);
			form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
			form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
			form.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
			form.AddTab("User Card", GetUserCardTechnicalControl(), false);
			form.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
			form.AddTab("DMA", GetDMATechnicalControl(), false);
			form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
			form.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
			form.AddTab("Fan", GetFanTechnicalControl(), false);
			if (Features.LED) { form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true); }
			form.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
			if (Features.CEX) { form.AddTab("CEX", GetCEXTechnicalControl(), false); }
			form.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);

			return form;
		}

		protected override Control GetPINTechnicalControl()
		{
			Forms.Technical.TechnicalSubTabControl tabs = new Forms.Technical.TechnicalSubTabControl();

			Forms.Technical.PIN.TemporaryPINControl pinTemporary = new Forms.Technical.PIN.TemporaryPINControl(this);
			tabs.AddTab("Primary PIN", pinTemporary, false);

			Forms.Technical.PIN.ExtendedTemporaryPINControl extendedTemporaryPIN = new Forms.Technical.PIN.ExtendedTemporaryPINControl(this);
			tabs.AddTab("Extended PIN", extendedTemporaryPIN, false);

			return tabs;
		}

		/// <summary>
		/// The loop operation control hosts DAC sliders added through AddControl; the State 1
		/// slider is added before the State 0 slider, so that is their order inside the loop
		/// control.
		/// </summary>
		protected override Control GetControlLoopTechnicalControl()
		{
			Forms.Technical.ControlLoop.LoopOperationControl controlLoop = new Forms.Technical.ControlLoop.LoopOperationControl(this);

			Forms.Technical.ControlLoop.DACSliderBaseControl powerDAC1 = new Forms.Technical.ControlLoop.DACSliderBaseControl(this);
			// Device and channel are passed as enum values cast to byte; together with DACName
			// they tell the slider which DAC output it drives and how it is labelled.
			powerDAC1.DACDevice = (byte)DACDevice.Power_Control_DAC;
			powerDAC1.Channel = (byte)Power_Control_DAC_Channel.State_1;
			powerDAC1.DACName = "Power Control DAC State 1";
			controlLoop.AddControl(powerDAC1);

			Forms.Technical.ControlLoop.DACSliderBaseControl powerDAC0 = new Forms.Technical.ControlLoop.DACSliderBaseControl(this);
			// Unlike the State 1 slider, no Channel is assigned here, so this slider keeps the
			// channel value DACSliderBaseControl holds after construction.
			powerDAC0.DACDevice = (byte)DACDevice.Power_Control_DAC;
			powerDAC0.DACName = "Power Control DAC State 0";
			controlLoop.AddControl(powerDAC0);

			return controlLoop;
		}
	}
}
