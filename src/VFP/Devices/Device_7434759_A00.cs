/*
 * Builds the tool forms and configuration tab pages for one device model and implements the bus
 * commands behind them, on top of the Device_7434693_C00 base class. Each page builder constructs
 * its controls with this device, which implements the interfaces listed on the class. Most setters
 * send command 0x76 and their getters send 0xF8 with the same subcommand and the same leading
 * selector words, so a value written by one can be read back by its partner. Every command method
 * returns the result code from Comm.Execute, and every getter parses ReceivedData only when that
 * code equals Success.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Tools;
using Configuration = VFP.Forms.Configuration;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
	/// <summary>
	/// Device model that adds pulse-state frequency tracking, reflected power offset, pulse sync
	/// input inversion, extended PINs, split CW, model-based multi-level pulsing and
	/// pulse-synchronized statistics to its base device. Most features are a matching 0x76 setter
	/// and 0xF8 getter pair.
	/// </summary>
	internal class Device_7434759_A00 : Device_7434693_C00, IPulseStateFrequencyTracking, IReflectedPowerOffset, IPulseSyncInputSignal, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1, IDriveStateDetermination, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime, IPowerEdgeRampingDualPulsingOffState, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters
    {
		/// <summary>
		/// Code and label pairs for the drive track reference mode. The codes 0, 1 and 2 are the
		/// values SetDriveTrackReferenceMode writes and GetDriveTrackReferenceMode returns.
		/// </summary>
		public Tuple<ushort, string>[] DriveTrackReferenceModes { get; } = new Tuple<ushort, string>[] { new Tuple<ushort, string>(0, "Auto-Select"), new Tuple<ushort, string>(1, "Track State 1"), new Tuple<ushort, string>(2, "Track State 0") };

		/// <summary>
		/// Adds no state of its own; the bus connection and parameters go straight to the base
		/// device.
		/// </summary>
		public Device_7434759_A00(AEBusComm comm, CommunicationParams param) : base(comm, param)
		{
		}

		/// <summary>
		/// Builds a new list of tool forms on each call, in a fixed order: command, bus log,
		/// configuration, logging, Smith chart, monitor and auto-run first, then the feature-gated
		/// forms, with customer data logging always last.
		/// </summary>
		public override System.Collections.Generic.List<ElvoZo> GetStandardToolForms()
		{
			System.Collections.Generic.List<ElvoZo> forms = new System.Collections.Generic.List<ElvoZo>();
			forms.Add(GetAEBusCmdForm());
			forms.Add(GetAEBusLogForm());
			forms.Add(GetConfigurationForm());
			forms.Add(GetLoggingForm());
			forms.Add(GetSmithChartForm());
			forms.Add(GetMonitorForm());
			forms.Add(GetAutoRunForm());
			// The Statistics feature brings in two forms together: the general statistics form and
			// the pulse-synchronized data form built below.
			if (Features.Statistics)
			{
				forms.Add(GetStatisticsForm());
				forms.Add(GetPulseSynchronizedDataForm());
			}
			if (Features.FastDAQ)
			{
				forms.Add(GetFastDAQForm());
			}
			forms.Add(GetCustomerDataLoggingForm());
			return forms;
		}

		/// <summary>
		/// Both branches add the same nine controls in the same order. The only difference is the
		/// container: a dual-pulse state-dependent layout when the DualPulsing feature is on, and a
		/// plain page flow layout otherwise.
		/// </summary>
		protected override Control GetFrequencyAdvancedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				var flowLayout = new Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };
				IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
				flowLayout.AddControl(ignitionModeControl, Common.WidthAdjust.HalfWidth);
				FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
				flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, Common.WidthAdjust.HalfWidth);
				FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
				flowLayout.AddControl(frequencyStepGainControl, Common.WidthAdjust.HalfWidth);
				FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
				flowLayout.AddControl(frequencyTuningMode, Common.WidthAdjust.HalfWidth);
				FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimer = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				flowLayout.AddControl(frequencyTuningMaskTimer, Common.WidthAdjust.HalfWidth);
				// Breaks the flow after the first five controls, so the sweep, frequency skip,
				// ignition delay and state tracking controls start a new run in the layout.
				flowLayout.AddFlowBreakDummy();
				SweepParametersMultiLevelPulsingControl sweeping = new SweepParametersMultiLevelPulsingControl(this);
				flowLayout.AddControl(sweeping, Common.WidthAdjust.HalfWidth);
				FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
				flowLayout.AddControl(frequencySkip, Common.WidthAdjust.HalfWidth);
				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl ignitionModeDelay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				flowLayout.AddControl(ignitionModeDelay, Common.WidthAdjust.HalfWidth);
				PulseStateFrequencyTrackingControl frequencyStateTrackingControl = new PulseStateFrequencyTrackingControl(this);
				flowLayout.AddControl(frequencyStateTrackingControl, Common.WidthAdjust.HalfWidth);
				return flowLayout;
			}
			else
			{
				var flowLayout = new Configuration.ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

				IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
				flowLayout.AddControl(ignitionModeControl, Common.WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
				flowLayout.AddControl(frequencyStepMultiLevelPulsingControl, Common.WidthAdjust.HalfWidth);

				FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
				flowLayout.AddControl(frequencyStepGainControl, Common.WidthAdjust.HalfWidth);

				FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
				flowLayout.AddControl(frequencyTuningMode, Common.WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimer = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				flowLayout.AddControl(frequencyTuningMaskTimer, Common.WidthAdjust.HalfWidth);

				flowLayout.AddFlowBreakDummy();

				SweepParametersMultiLevelPulsingControl sweeping = new SweepParametersMultiLevelPulsingControl(this);
				flowLayout.AddControl(sweeping, Common.WidthAdjust.HalfWidth);

				FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
				flowLayout.AddControl(frequencySkip, Common.WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl ignitionModeDelay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				flowLayout.AddControl(ignitionModeDelay, Common.WidthAdjust.HalfWidth);

				PulseStateFrequencyTrackingControl frequencyStateTrackingControl = new PulseStateFrequencyTrackingControl(this);
				flowLayout.AddControl(frequencyStateTrackingControl, Common.WidthAdjust.HalfWidth);
				return flowLayout;
			}
		}

		/// <summary>
		/// Dual-pulsing devices get the state-dependent layout and all others get a plain page flow
		/// layout that is not docked. In both cases the fast steady-state threshold control is
		/// always added, and the model-based multi-level pulsing control is added only when the
		/// application runs in AE mode.
		/// </summary>
		protected override Control GetFrequencyModelBasedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				var flowLayout = new Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();

				ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl modelBasedMultiLevelPulsingSteadyStateThresholdFastControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
				flowLayout.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdFastControl, Common.WidthAdjust.None);

				if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
				{
					ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
					flowLayout.AddControl(modelBasedMultiLevelPulsingAEControl, Common.WidthAdjust.None);
				}
				return flowLayout;
			}
			else
			{
				var flowLayout = new Configuration.ConfigurationPageFlowLayout();
				flowLayout.Dock = DockStyle.None;
				flowLayout.FlowDirection = FlowDirection.TopDown;

				ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl modelBasedMultiLevelPulsingSteadyStateThresholdFastControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
				flowLayout.AddControl(modelBasedMultiLevelPulsingSteadyStateThresholdFastControl, Common.WidthAdjust.None);

				if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
				{
					ModelBasedMultiLevelPulsingAEControl modelBasedMultiLevelPulsingAEControl = new ModelBasedMultiLevelPulsingAEControl(this);
					flowLayout.AddControl(modelBasedMultiLevelPulsingAEControl, Common.WidthAdjust.None);
				}
				return flowLayout;
			}
		}

		/// <summary>
		/// Fixed page with two centred controls, the reflected power timer first and the offset
		/// control second. The offset control works through the 0x82 subcommand methods further
		/// down.
		/// </summary>
		protected override Control GetReflectedPowerTabControl()
		{
			Configuration.ConfigurationPageFlowLayout flowLayout = new Configuration.ConfigurationPageFlowLayout() { Dock = DockStyle.None, FlowDirection = FlowDirection.TopDown, Alignment = Common.PanelAlignment.Center };
			ReflectedPowerTimerControl reflectedPowerTimer = new ReflectedPowerTimerControl(this);
			flowLayout.AddControl(reflectedPowerTimer, Common.WidthAdjust.None);

			ReflectedPowerOffsetControl reflectedPowerOffsetControl = new ReflectedPowerOffsetControl(this);
			flowLayout.AddControl(reflectedPowerOffsetControl, Common.WidthAdjust.None);
			return flowLayout;
		}

		/// <summary>
		/// Extends the base pulsing configuration page instead of replacing it. The cast requires
		/// the base method to return a ConfigurationPageFlowLayout, otherwise it throws
		/// InvalidCastException.
		/// </summary>
		protected override Control GetPulsingConfigurationSubTabControl()
		{
			var p = (Configuration.ConfigurationPageFlowLayout)base.GetPulsingConfigurationSubTabControl();
			// The input-signal control appears only when the ninth character of the PIN is 'L', so
			// PIN must hold at least nine characters here.
			if (PIN[8] == 'L')
			{
				PulseSyncInputSignalControl pulseSyncInputSignal = new PulseSyncInputSignalControl(this);
				p.AddControl(pulseSyncInputSignal, Common.WidthAdjust.None);
			}
			return p;
		}

		/// <summary>
		/// Status page on an auto-refreshing layout. Thresholds, expected parameters and measured
		/// delay times come first, and after the break come warning/fault status, burst status and
		/// pulsing capabilities.
		/// </summary>
		protected override Control GetPulsingStatusSubTabControl()
		{
			var flowLayout = new VFP.Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };
			PulseWarningErrorThresholdPSyncBurstControl pulseWarningErrorThresholdPSyncBurstControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
			flowLayout.AddControl(pulseWarningErrorThresholdPSyncBurstControl, Common.WidthAdjust.HalfWidth);
			PSyncExpectedParametersControl pSyncExp = new PSyncExpectedParametersControl(this);
			flowLayout.AddControl(pSyncExp, Common.WidthAdjust.HalfWidth);
			VFP.Forms.Configuration.Pulsing.MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control measuredPulsingParamsDelayTimes = new Configuration.Pulsing.MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control(this);
			flowLayout.AddControl(measuredPulsingParamsDelayTimes, Common.WidthAdjust.HalfWidth);

			flowLayout.AddFlowBreakDummy();

			PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
			flowLayout.AddControl(pulseWarningFaultStatusControl, Common.WidthAdjust.HalfWidth);

			PulseWarningFaultStatusPsyncBurstControl pulseWarningFaultStatusPsyncBurstControl = new PulseWarningFaultStatusPsyncBurstControl(this);
			flowLayout.AddControl(pulseWarningFaultStatusPsyncBurstControl, Common.WidthAdjust.HalfWidth);

			PulsingCapabilitiesControl pulsingCaps = new PulsingCapabilitiesControl(this);
			flowLayout.AddControl(pulsingCaps, Common.WidthAdjust.HalfWidth);
			return flowLayout;

		}

		/// <summary>
		/// Replaces the base PIN page with two tabs: the primary temporary PIN and the extended
		/// temporary PIN.
		/// </summary>
		protected override Control GetPINTechnicalControl()
		{
			Forms.Technical.TechnicalSubTabControl tabControl = new Forms.Technical.TechnicalSubTabControl();
			TemporaryPINControl tempPIN = new TemporaryPINControl(this);
			tabControl.AddTab("Primary PIN", tempPIN, false);
			ExtendedTemporaryPINControl extTempPIN = new ExtendedTemporaryPINControl(this);
			tabControl.AddTab("Extended PIN", extTempPIN, false);
			return tabControl;
		}

		/// <summary>
		/// Lays the pulse shaping controls out left to right. The two edge ramping controls always
		/// lead, modulation, boost and split CW follow only when their features are on, and the
		/// four drive and state controls always close the page.
		/// </summary>
		protected override Control GetPulseShapingSubTabControl()
		{
			var flowLayout = new Configuration.ConfigurationPageFlowLayout();
			flowLayout.FlowDirection = FlowDirection.LeftToRight;

			PowerEdgeRampingDualPulsingOffStateControl powerEdgeRampingOffStateControl = new PowerEdgeRampingDualPulsingOffStateControl(this);
			flowLayout.AddControl(powerEdgeRampingOffStateControl, Common.WidthAdjust.HalfWidth);
			FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
			flowLayout.AddControl(frequencyEdgeRampingDualPulsingControl, Common.WidthAdjust.HalfWidth);
			if (Features.PulseModulation)
			{
				PulseModulationControl pulseModulationControl = new Configuration.Pulsing.PulseModulationControl(this);
				flowLayout.AddControl(pulseModulationControl, Common.WidthAdjust.HalfWidth);
			}
			if (Features.PulseBoost)
			{
				PulseBoostControl pulseBoostControl = new Configuration.Pulsing.PulseBoostControl(this);
				flowLayout.AddControl(pulseBoostControl, Common.WidthAdjust.HalfWidth);
			}
			if (Features.DualPulsing)
			{
				SplitCWControl splitCWControl = new SplitCWControl(this);
				flowLayout.AddControl(splitCWControl, Common.WidthAdjust.HalfWidth);
			}
			Configuration.Pulsing.AdjustedDriveStartControl adjustedDriveStartControl = new Configuration.Pulsing.AdjustedDriveStartControl(this);
			flowLayout.AddControl(adjustedDriveStartControl, Common.WidthAdjust.HalfWidth);
			Configuration.Pulsing.HoldFrequencyState1Control holdFrequencyState1Control = new Configuration.Pulsing.HoldFrequencyState1Control(this);
			flowLayout.AddControl(holdFrequencyState1Control, Common.WidthAdjust.HalfWidth);
			Configuration.Pulsing.SetpointStateSyncingControl setpointStateSyncingControl = new Configuration.Pulsing.SetpointStateSyncingControl(this);
			flowLayout.AddControl(setpointStateSyncingControl, Common.WidthAdjust.HalfWidth);
			Configuration.Pulsing.DriveStateDeterminationControl driveStateDeterminationControl = new Configuration.Pulsing.DriveStateDeterminationControl(this);
			flowLayout.AddControl(driveStateDeterminationControl, Common.WidthAdjust.HalfWidth);
			return flowLayout;
		}

		/// <summary>
		/// Pulse-synchronized statistics form combining a display control and a control for the
		/// averaging max time. The averaging time is read and written through subcommand 0xAD
		/// below.
		/// </summary>
		protected virtual ElvoZo GetPulseSynchronizedDataForm()
		{
			StatisticsForm pulseSynchronizedDataForm = new VFP.Forms.Statistics.StatisticsForm(new StatisticsDisplayPulseSyncControl(this), new StatisticsPulseSyncAverageingMaxTimeControl(this))
			{
				Text = "Pulse Synchronized Data",
				FormName = "Pulse Synchronized Data"
			};
			return pulseSynchronizedDataForm;
		}

		/// <summary>
		/// Rebuilds the FastDAQ variable list from scratch. It is cleared first so repeated calls
		/// do not add duplicates, then filled with power, frequency and gamma or debug channels.
		/// </summary>
		protected override void SetupFastDAQVariables()
		{
			FastDAQVariables.Clear();
			int powerIndex;
			// Picks the first scope level from 0 to 19 whose value times 10 reaches 120% of
			// MaxPower. For example, MaxPower 1000 needs a value of at least 120. If no level
			// qualifies, the loop ends with powerIndex at 20.
			for (powerIndex = 0; powerIndex < 20; powerIndex++)
			{
				if (ScopeTools.ScopeLevelToValue(powerIndex) * 10 >= MaxPower * 1.2)
				{
					break;
				}
			}

			int frequencyIndex;
			// Integer kHz span of the frequency range. The axis starts half a span below the
			// minimum, for example Min 12,000,000 and Max 14,000,000 give span 2000 and lower
			// bound 12000 - 1000 = 11000.
			UInt32 freqSpan = (MaxFrequency - MinFrequency) / 1000;
			UInt32 freqAxisLower = ((MinFrequency / 1000) - (freqSpan / 2));
			// Same search as for power, but the target is twice the span. With span 2000, this is
			// the first level whose value times 10 reaches 4000, or 20 if none does.
			for (frequencyIndex = 0; frequencyIndex < 20; frequencyIndex++)
			{
				if (ScopeTools.ScopeLevelToValue(frequencyIndex) * 10 >= freqSpan * 2)
				{
					break;
				}
			}

			// With HALO, the two power channels are read as float; otherwise they are read as
			// UInt32 with a different leading range argument. Colours, axis and upper limits are
			// the same in both cases.
			if (Features.HALO)
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerIndex,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(float), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left,
					0, 9, 0, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerIndex,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(float), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left,
					0, 9, 0, 10000));
			}
			else
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerIndex,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(UInt32), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left,
					-1, 9, 0, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerIndex,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(UInt32), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left,
					-1, 9, 0, 10000));
			}
			// The frequency channel is always added, in kHz, starting at freqAxisLower with the
			// level found above.
			FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", freqAxisLower, frequencyIndex,
				new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetFrequencyFastDAQ), typeof(UInt32), System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left,
				0, 12, 0, 100000));
			// AE mode registers debug channels that share the two gamma read functions on the
			// right axis. The channel numbers 1 and 2 and the sub-selectors 0, 1 and 3 are passed
			// to each debug variable. Other modes get only the plain gamma real and imaginary
			// channels.
			if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));

				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Current Meas.", "", true, 1, 0, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Setpoint Upper 16bits", "", true, 1, 1, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Control", "", true, 1, 3, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Meas.", "", true, 2, 0, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Setpoint Lower 16bits", "", true, 2, 1, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("RF Drive Control", "", true, 2, 3, -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
			}
			else
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2,
					new VFP.Forms.FastDAQ.FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right,
					-4, 0, -2, 2));
			}
		}

		public override int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
		{
			// Writes 0x57/0x4E with the channel followed by the variable code. The getter sends
			// 0xCF/0x4E with the same channel.
			AEBusCmdData cmd = new AEBusCmdData((byte)0x57);
			cmd.SubCommand = 0x4e;
			cmd.WriteUShort(channel);
			cmd.WriteUShort(variableSelect);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Writes a PIN to section 0x100, the same value the two-argument overload produces for
		/// section 0. After the string it adds zero filler of 32 minus the string length, so a
		/// 10-character PIN gets 22 filler bytes.
		/// </summary>
		public override int SetPINNumber(string PIN)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x63);
			cmd.WriteUShort((ushort)0x100);
			cmd.WriteString(PIN);
			cmd.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// The section is added to 0x100, so section 1 is sent as 0x101. The PIN field is padded
		/// the same way as in the single-argument overload. The cast is unchecked, so a sum above
		/// 0xFFFF would wrap.
		/// </summary>
		public override int SetPINNumber(UInt16 section, string PIN)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x63);
			cmd.WriteUShort((ushort)((ushort)0x100 + section));
			cmd.WriteString(PIN);
			cmd.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sends the three ramp times in the order state 1, state 0, off state.
		/// GetPowerEdgeRampTime reads them back at byte offsets 0, 2 and 4 in that same order.
		/// </summary>
		public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time, UInt16 offStateTime)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x3A;
			cmd.WriteUShort(state1Time);
			cmd.WriteUShort(state0Time);
			cmd.WriteUShort(offStateTime);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// The two bytes 0x08, 0x00 are a selector that GetModelBasedFastMode also sends. They come
		/// before the 32-bit mode value.
		/// </summary>
		public virtual int SetModelBasedFastMode(uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(0x08);
			cmd.WriteByte(0x00);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Subcommand 0x82 carries three settings chosen by the first word: 0 for the mode, 1 for
		/// the absolute offset and 2 for the percent offset. The getters send the same selector.
		/// </summary>
		public virtual int SetReflectedPowerOffsetMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(0);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Selector 1 of subcommand 0x82 sets the absolute reflected power offset.
		/// </summary>
		public virtual int SetReflectedPowerOffset(ushort offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(1);
			cmd.WriteUShort(offset);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Selector 2 of subcommand 0x82 sets the offset as a percentage.
		/// </summary>
		public virtual int SetReflectedPowerOffsetPercent(ushort offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(2);
			cmd.WriteUShort(offset);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Each of the one-word setters below writes a single ushort under its own subcommand and
		/// has a matching 0xF8 getter with the same subcommand.
		/// </summary>
		public virtual int SetPulseStateFrequencyTracking(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x8E;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetSetpointStateSyncing(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x91;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetAdjustedDriveStart(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x92;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetHoldFrequencyState1(ushort enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x93;
			cmd.WriteUShort(enabled);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseSyncInputSignalInversion(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0x9F;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetPulseSynchronizedAveragingMaxTime(ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0xAD;
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetSplitCWEnabled(ushort enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0xB7;
			cmd.WriteUShort(enabled);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// The valid values are the codes listed in DriveTrackReferenceModes.
		/// </summary>
		public virtual int SetDriveTrackReferenceMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
			cmd.SubCommand = 0xB9;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Reads the PIN of section 0 through the two-argument overload.
		/// </summary>
		public override int GetPINNumber(ref string pinNum)
		{
			return GetPINNumber(0, ref pinNum);
		}

		/// <summary>
		/// Reads a temporary PIN with command 0xDD, using the same 0x100 + section numbering as
		/// SetPINNumber. On failure, pinNum becomes 31 '0' characters. On success, the reply is
		/// decoded with the system default encoding, NUL bytes are removed and the result is
		/// right-padded with spaces to 31, so "ABC" followed by NULs becomes "ABC" plus 28 spaces.
		/// Longer replies are not truncated.
		/// </summary>
		public virtual int GetTemporaryPINNumber(UInt16 section, ref string pinNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0xDD);
			cmd.WriteUShort((ushort)((ushort)0x100 + section));
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				pinNum = new string('0', 31);
				return err;
			}

			pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
			return err;
		}

		/// <summary>
		/// Partner of SetFastDAQDebugChannelVariable: sends 0xCF/0x4E with the channel and reads
		/// the selected variable code from the first two reply bytes. On failure, the caller's
		/// variable is left unchanged.
		/// </summary>
		public override int GetFastDAQDebugChannelVariable(UInt16 channel, ref UInt16 variable)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
			cmd.SubCommand = 0x4E;
			cmd.WriteUShort(channel);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// All outputs are zeroed first, so a failed read returns zeros. The request carries the
		/// single byte 0x01, and the three times are little-endian words on a little-endian host
		/// such as Windows.
		/// </summary>
		public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time, out UInt16 offStateTime)
		{
			state1Time = 0;
			state0Time = 0;
			offStateTime = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x3A;
			cmd.WriteByte(0x01);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			return err;
		}

		/// <summary>
		/// The request words 0x04 and 0x01 select what subcommand 0x41 returns. The reply holds two
		/// 32-bit delays, state 1 at offset 0 and state 0 at offset 4.
		/// </summary>
		public virtual int GetMeasuredPulsingParametersStateRFOutputDelayTimes(out uint state1Delay, out uint state0Delay)
		{
			state1Delay = 0;
			state0Delay = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x41;
			cmd.WriteUShort(0x04);
			cmd.WriteUShort(0x01);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			state1Delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			state0Delay = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			return err;
		}

		/// <summary>
		/// Sends the same 0x08, 0x00 selector as the setter and reads the 32-bit mode from the
		/// start of the reply. It returns 0 in mode on failure.
		/// </summary>
		public virtual int GetModelBasedFastMode(out uint mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x59;
			cmd.WriteByte(0x08);
			cmd.WriteByte(0x00);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Selector 0 reads the offset mode. Mode is preset to 0 so it has a value even when the
		/// command fails.
		/// </summary>
		public virtual int GetReflectedPowerOffsetMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(0);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Selector 1 reads the absolute offset back. It returns 0 on failure.
		/// </summary>
		public virtual int GetReflectedPowerOffset(out ushort offset)
		{
			offset = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(1);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Selector 2 reads the percent offset back. It returns 0 on failure.
		/// </summary>
		public virtual int GetReflectedPowerOffsetPercent(out ushort offset)
		{
			offset = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x82;
			cmd.WriteUShort(2);
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Unlike the out-parameter getters, this one does not reset mode, so on failure the
		/// caller's previous value stays.
		/// </summary>
		public virtual int GetPulseStateFrequencyTracking(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x8E;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Sends no request data and reads a single word. It returns 0 on failure.
		/// </summary>
		public virtual int GetSetpointStateSyncing(out UInt16 enabled)
		{
			enabled = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x91;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		public virtual int GetAdjustedDriveStart(out UInt16 enabled)
		{
			enabled = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x92;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		public virtual int GetHoldFrequencyState1(out UInt16 enabled)
		{
			enabled = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x93;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		public virtual int GetPulseSyncInputSignalInversion(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0x9F;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// The time is reset to 0 before the command, so on failure the ref value is cleared rather
		/// than left as passed in.
		/// </summary>
		public virtual int GetPulseSynchronizedAveragingMaxTime(ref UInt16 time)
		{
			time = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0xAD;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Copies the raw statistics reply into the caller's buffer, which must not be null. A
		/// smaller buffer is replaced by one of exactly the received length. A larger one is
		/// reused, and bytes past the received length keep their old contents, so the array length
		/// does not show how much data arrived.
		/// </summary>
		public virtual int GetPulseSynchronizedStatisticsData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0xAE;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			if (data.Length < cmd.ReceivedDataLength)
			{
				data = new byte[cmd.ReceivedDataLength];
			}
			Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
			return err;
		}

		public virtual int GetSplitCWEnabled(out ushort enabled)
		{
			enabled = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0xB7;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>
		/// Despite the output's name, this returns the mode code, one of the values in
		/// DriveTrackReferenceModes. It returns 0 on failure.
		/// </summary>
		public virtual int GetDriveTrackReferenceMode(out ushort enabled)
		{
			enabled = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
			cmd.SubCommand = 0xB9;
			int err = Comm.Execute(cmd, true);
			if (err != (int)AEBusComm.ResultCodes.Success)
			{
				return err;
			}
			enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}
	}
}
