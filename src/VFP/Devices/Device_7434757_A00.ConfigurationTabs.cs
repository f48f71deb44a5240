/*
 * Builds the configuration-tab pages of this device's user interface. Each method creates a layout
 * container or sub-tab control, adds panel controls that are each constructed with the device
 * itself, and returns the result. The flags on Features and the value of AppStatus.VFP_MODE decide
 * which panels and sub-tabs are added. The Pulsing and Frequency tab methods call their sub-tab
 * builders at once, so a whole tab is built in one call. The order of the AddControl and AddTab
 * calls sets the order in which panels and sub-tabs appear. Every call builds new control
 * instances, and no state is shared between calls.
 */
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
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
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
	internal partial class Device_7434757_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{
		#region Tab Page Controls

		// SetpointRamping:

		protected virtual Control GetSetpointRampingTabControl()
		{
			// The setpoint ramping page flows left to right, so the panels appear in the order
			// they are added: the state panels first, then the memory configuration panel.
			ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout();
			ctrl_page.FlowDirection = FlowDirection.LeftToRight;

			SetPointRampingMultiLevelPulsingControl ctrl_spr = new SetPointRampingMultiLevelPulsingControl(this);
			// The first ramping panel is bound to state 1. The frequency page uses the same 1/0
			// numbering for the panels it holds in variables named high and low.
			ctrl_spr.State = 1;
			ctrl_page.AddControl(ctrl_spr, WidthAdjust.HalfWidth);

			// Without dual pulsing, only the state-1 ramping panel is added, so the page holds two
			// panels instead of three.
			if (Features.DualPulsing)
			{
				SetPointRampingMultiLevelPulsingControl ctrl_spr_low = new SetPointRampingMultiLevelPulsingControl(this);
				ctrl_spr_low.State = 0;
				ctrl_page.AddControl(ctrl_spr_low, WidthAdjust.HalfWidth);
			}

			// The memory configuration panel is added whatever the flags say, and it always comes
			// after the state panels.
			RampingMemoryConfigurationModeControl ctrl_rmemc = new RampingMemoryConfigurationModeControl(this);
			ctrl_page.AddControl(ctrl_rmemc, WidthAdjust.HalfWidth);

			return ctrl_page;
		}

		// RTC:

		protected override Control GetRTCTabControl()
		{
			// The RTC tab is the single panel itself, with no layout container around it.
			return new RTCControl(this);
		}

		// Arc Management:

		protected override Control GetArcManagementTabControl()
		{
			// This is the only page here that sets Alignment to Center. The configuration panel is
			// added before the status panel, so it comes first in the left-to-right flow.
			ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };

			ArcConfigurationControl ctrl_config = new ArcConfigurationControl(this);
			ctrl_page.AddControl(ctrl_config, WidthAdjust.HalfWidth);

			ArcStatusControl ctrl_status = new ArcStatusControl(this);
			ctrl_page.AddControl(ctrl_status, WidthAdjust.HalfWidth);

			return ctrl_page;
		}

		// CEX:

		protected override Control GetCexTabControl()
		{
			// The CEX tab is a single panel returned directly, like the RTC tab.
			return new CexControl(this);
		}

		// Pulsing:

		protected override Control GetPulsingTabControl()
		{
			// The three sub-tabs appear in the order added. All of them pass false as the third
			// AddTab argument, while the Frequency tab passes true for its Fast Ignition and Model
			// Based sub-tabs.
			ConfigurationSubTabControl ctrl_sub = new ConfigurationSubTabControl();
			// Each sub-tab builder runs here, before AddTab, so all three pulsing pages are built
			// together with the tab.
			ctrl_sub.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
			ctrl_sub.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
			ctrl_sub.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
			return ctrl_sub;
		}

		// Builds a top-down page in two groups. Mode, parameters and ramp come first; sync delay,
		// slave, output and measurement delays follow the break.
		protected override Control GetPulsingConfigurationSubTabControl()
		{
			ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

			PulsingModeControl ctrl_m = new PulsingModeControl(this);
			ctrl_page.AddControl(ctrl_m, WidthAdjust.HalfWidth);

			PulsingParametersSimultaneousSendControl ctrl_pr = new PulsingParametersSimultaneousSendControl(this);
			ctrl_page.AddControl(ctrl_pr, WidthAdjust.HalfWidth);

			ctrl_page.AddControl(new PulsingRampControl(this), WidthAdjust.HalfWidth);

			// The dummy break splits the first three panels from the last four. Moving this call
			// changes which group a panel lands in.
			ctrl_page.AddFlowBreakDummy();

			SyncDelayDualPulsingControl ctrl_sy = new SyncDelayDualPulsingControl(this);
			ctrl_page.AddControl(ctrl_sy, WidthAdjust.HalfWidth);

			SlaveDualPulsingControl ctrl_sl = new SlaveDualPulsingControl(this);
			ctrl_page.AddControl(ctrl_sl, WidthAdjust.HalfWidth);

			PulsingOutputControl ctrl_o = new PulsingOutputControl(this);
			ctrl_page.AddControl(ctrl_o, WidthAdjust.HalfWidth);

			PulseMeasurementDelaysControl ctrl_pmd = new PulseMeasurementDelaysControl(this);
			ctrl_page.AddControl(ctrl_pmd, WidthAdjust.HalfWidth);

			return ctrl_page;
		}

		// The status page uses ConfigurationAutoRefreshFlowLayoutBase rather than
		// ConfigurationPageFlowLayout, and it sets its direction through Flow instead of
		// FlowDirection.
		protected override Control GetPulsingStatusSubTabControl()
		{
			ConfigurationAutoRefreshFlowLayoutBase ctrl_page = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

			ctrl_page.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
			ctrl_page.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);

			// The break puts the two threshold and measured panels in one group and the fault
			// status and capabilities panels in the other.
			ctrl_page.AddFlowBreakDummy();

			ctrl_page.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
			ctrl_page.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

			return ctrl_page;
		}

		// The pulse shaping page places the power edge ramping panel before the frequency edge
		// ramping panel, flowing left to right.
		protected override Control GetPulseShapingSubTabControl()
		{
			ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

			PowerEdgeRampingDualPulsingControl ctrl_per = new PowerEdgeRampingDualPulsingControl(this);
			ctrl_page.AddControl(ctrl_per, WidthAdjust.HalfWidth);

			FrequencyEdgeRampingDualPulsingControl ctrl_fer = new FrequencyEdgeRampingDualPulsingControl(this);
			ctrl_page.AddControl(ctrl_fer, WidthAdjust.HalfWidth);

			return ctrl_page;
		}

		// Frequency Tuning:

		protected override Control GetFrequencyTabControl()
		{
			ConfigurationSubTabControl ctrl_sub = new ConfigurationSubTabControl();
			ctrl_sub.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

			// Basic is always present. Advanced, Fast Ignition and Model Based are added only
			// under Features.Tuning. For example, if Tuning is false and FastIgnition is true, the
			// tab still holds only Basic.
			if (Features.Tuning)
			{
				ctrl_sub.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

				if (Features.FastIgnition)
				{
					// The Fast Ignition sub-tab is a single panel constructed inline rather than
					// through a builder method.
					ctrl_sub.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this), true);
				}

				// Model Based is checked after Fast Ignition, so when both flags are on it is the
				// last sub-tab.
				if (Features.TuningAlgorithm8)
				{
					ctrl_sub.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
				}
			}

			return ctrl_sub;
		}

		// The two branches differ in container type and in how many frequency panels they add.
		// With dual pulsing there are two panels, bound to states 1 and 0; without it there is one
		// panel whose State is not set. Both branches add the tuning and gamma panels only under
		// Features.Tuning.
		protected virtual Control GetFrequencyBasicSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// Dual pulsing uses ConfigurationDualPulseStateDependentFlowLayoutBase, and its
				// direction is set through Flow.
				ConfigurationDualPulseStateDependentFlowLayoutBase ctrl_page = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				ctrl_page.Flow = FlowDirection.LeftToRight;

				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl ctrl_f_high = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				ctrl_f_high.State = 1;
				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl ctrl_f_low = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				ctrl_f_low.State = 0;

				// The state-1 panel is added before the state-0 panel, so it comes first in the
				// left-to-right flow.
				ctrl_page.AddControl(ctrl_f_high, WidthAdjust.HalfWidth);
				ctrl_page.AddControl(ctrl_f_low, WidthAdjust.HalfWidth);

				if (Features.Tuning)
				{
					TuningParametersDualLevelPulsingControl ctrl_tr = new TuningParametersDualLevelPulsingControl(this);
					ctrl_page.AddControl(ctrl_tr, WidthAdjust.HalfWidth);

					GammaThresholdMultiLevelPulsingControl ctrl_gt = new GammaThresholdMultiLevelPulsingControl(this);
					ctrl_page.AddControl(ctrl_gt, WidthAdjust.HalfWidth);
				}

				return ctrl_page;
			}
			else
			{
				ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout();

				// The State of this single panel is left at whatever value the control starts
				// with.
				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl ctrl_f = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_f, WidthAdjust.HalfWidth);

				if (Features.Tuning)
				{
					// Only the single-level branch puts a break before the tuning panels. The dual
					// branch flows them straight after the two frequency panels.
					ctrl_page.AddFlowBreakDummy();

					TuningParametersDualLevelPulsingControl ctrl_tr = new TuningParametersDualLevelPulsingControl(this);
					ctrl_page.AddControl(ctrl_tr, WidthAdjust.HalfWidth);

					GammaThresholdMultiLevelPulsingControl ctrl_gt = new GammaThresholdMultiLevelPulsingControl(this);
					ctrl_page.AddControl(ctrl_gt, WidthAdjust.HalfWidth);
				}

				return ctrl_page;
			}
		}

		// Both branches add the same eight panels in the same order, with a break after the fifth.
		// Only the container type differs, so a panel added to or removed from one branch should
		// be matched in the other.
		protected virtual Control GetFrequencyAdvancedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// The dual pulsing branch sets top-down flow through Flow, while the other branch
				// uses FlowDirection.
				ConfigurationDualPulseStateDependentFlowLayoutBase ctrl_page = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

				IgnitionModeControl ctrl_i = new IgnitionModeControl(this);
				ctrl_page.AddControl(ctrl_i, WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl ctrl_f = new FrequencyStepMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_f, WidthAdjust.HalfWidth);

				FrequencyStepGainControl ctrl_fg = new FrequencyStepGainControl(this);
				ctrl_page.AddControl(ctrl_fg, WidthAdjust.HalfWidth);

				FrequencyTuningModeControl ctrl_t = new FrequencyTuningModeControl(this);
				ctrl_page.AddControl(ctrl_t, WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl ctrl_ft = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_ft, WidthAdjust.HalfWidth);

				// The break separates ignition mode, frequency step, step gain, tuning mode and
				// mask time from sweep, skip and ignition tune delay.
				ctrl_page.AddFlowBreakDummy();

				SweepParametersFreqStepDirectionMultiLevelPulsingControl ctrl_s = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_s, WidthAdjust.HalfWidth);

				FrequencySkipControl ctrl_skp = new FrequencySkipControl(this);
				ctrl_page.AddControl(ctrl_skp, WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl ctrl_cit = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_cit, WidthAdjust.HalfWidth);

				return ctrl_page;
			}
			else
			{
				ConfigurationPageFlowLayout ctrl_page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

				IgnitionModeControl ctrl_i = new IgnitionModeControl(this);
				ctrl_page.AddControl(ctrl_i, WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl ctrl_f = new FrequencyStepMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_f, WidthAdjust.HalfWidth);

				FrequencyStepGainControl ctrl_fg = new FrequencyStepGainControl(this);
				ctrl_page.AddControl(ctrl_fg, WidthAdjust.HalfWidth);

				FrequencyTuningModeControl ctrl_t = new FrequencyTuningModeControl(this);
				ctrl_page.AddControl(ctrl_t, WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl ctrl_ft = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_ft, WidthAdjust.HalfWidth);

				ctrl_page.AddFlowBreakDummy();

				SweepParametersFreqStepDirectionMultiLevelPulsingControl ctrl_s = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_s, WidthAdjust.HalfWidth);

				FrequencySkipControl ctrl_skp = new FrequencySkipControl(this);
				ctrl_page.AddControl(ctrl_skp, WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl ctrl_cit = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				ctrl_page.AddControl(ctrl_cit, WidthAdjust.HalfWidth);

				return ctrl_page;
			}
		}

		// The ALTEVEL-only panel is added after the main model-based panel in either branch, so it
		// always follows it.
		protected virtual Control GetFrequencyModelBasedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase ctrl_page_mb = new ConfigurationDualPulseStateDependentFlowLayoutBase();

				ModelBasedMultiLevelPulsingControl ctrl_mb = new ModelBasedMultiLevelPulsingControl(this);
				// The model-based panels are added with WidthAdjust.None, unlike the HalfWidth
				// used on the other pages here.
				ctrl_page_mb.AddControl(ctrl_mb, WidthAdjust.None);

				// The extra model-based panel is shown only when the application runs in ALTEVEL
				// mode.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					// The extra panel is added after the main model-based panel, so it comes
					// second in the flow.
					ctrl_page_mb.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
				}

				return ctrl_page_mb;
			}
			else
			{
				ConfigurationPageFlowLayout ctrl_page_mb = new ConfigurationPageFlowLayout();
				// Only this container sets Dock to None and an explicit top-down direction. The
				// dual pulsing branch leaves both at what its layout class uses.
				ctrl_page_mb.Dock = DockStyle.None;
				ctrl_page_mb.FlowDirection = FlowDirection.TopDown;

				ModelBasedMultiLevelPulsingControl ctrl_mb = new ModelBasedMultiLevelPulsingControl(this);
				ctrl_page_mb.AddControl(ctrl_mb, WidthAdjust.None);

				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					ctrl_page_mb.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
				}

				return ctrl_page_mb;
			}
		}

		// Recipe:

		protected virtual Control GetRecipeTabControl()
		{
			// A new edit form is created on each call, because GetEditRecipeForm constructs one
			// every time, and it is handed to the recipe panel.
			return new RecipeControl(this, GetEditRecipeForm());
		}

		// Returns the dual pulsing edit form for this device whatever the value of
		// Features.DualPulsing, unlike most of the page builders above, which branch on that flag.
		protected override ElvoZo GetEditRecipeForm()
		{
			return new EditRecipeDualPulsingForm(this);
		}

		#endregion
	}
}
