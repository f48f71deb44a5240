/*
 * Builds the device's Windows Forms tool and configuration screens. It returns the lists of
 * advanced tool forms and commands, and assembles a tabbed configuration form whose optional tabs
 * depend on Features flags. The Frequency tab is itself a set of sub-tabs. Each settings control
 * is constructed with this device, typed as one of the interfaces the class implements, and
 * reaches device settings through that interface. When Features.DualPulsing is set, sub-tab
 * contents go into a ConfigurationDualPulseStateDependentFlowLayoutBase with per-state controls;
 * otherwise they go into a plain ConfigurationPageFlowLayout holding the same kinds of controls.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ReflectedPower;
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
using VFP.Forms.Common;

namespace VFP.Devices
{
	internal partial class Device_7434762_A00 : AEDevice,
		//Main.Input
		IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
		//Main.Readout
		IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
		//Main.Info
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,IBasicViewStandard,
		//Configuration
		IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, 
		IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
		IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, 
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold,
		IModelBasedMultiLevelPulsing,IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, 
		ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst,
		IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,IMeasuredPulsingParameters,IPulseWarningFaultStatusPsyncBurst,
		IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState,
		IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,IDriveStateDetermination,ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart,IHoldFrequencyState1,
		IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing,IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, 
		IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, 
		IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold,IArcConfiguration, IArcStatus, 
		IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, 
		IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, 
		IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, 
		IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech,
		ILogging,
		ISmithChart,
		IMonitor,
		ICustomerInternalDataLogging,
		IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync,
		IStatisticsPulseSyncAveragingMaxTime,
		IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
		IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary,  ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
		IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase,
		IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature,
		IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
		IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand,
		IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature,
		IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus,
		IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun,
		IEasyButtonConfigFile, IEasyButton
	{
		// Each call builds a new list by calling seven form getters in the order written, so the
		// tool entries follow that order. The getters run every time the list is requested,
		// because this method keeps no list of its own.
		public override List<ElvoZo> GetAdvancedToolForms()
		{
			return new List<ElvoZo>()
			{
				GetTechnicalForm(),
				GetEEPROMForm(),
				GetConfigFileEditorForm(),
				GetSweepLogForm(),
				GetResetStatisticsForm(),
				GetDataLoggingForm(),
                GetEasyButtonForm()
            };
		}

		// Returns one command entry made of a label, a callback, and two images. Reset is passed
		// as a method group converted to Func<int>, so it must take no arguments and return an
		// int. The same Reset resource fills both image slots.
		public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
		{
			return new List<Tuple<string, Func<int>, Image, Image>>()
			{
				new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset),
			};
		}

        // Creates a new AEBusLogForm bound to this device on each call. The method is virtual, so
        // a derived device can substitute another form.
        public virtual ElvoZo GetAEBusLogForm()
        {
            return new VFP.Forms.AEBusLog.AEBusLogForm(this);
        }
        // Overrides the base getter so that each call returns a new AEBusCmdForm bound to this
        // device.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new VFP.Forms.AEBusCmd.AEBusCmdForm(this);
        }
		// Tabs appear in the order of the AddTab calls, with each optional tab inserted at a fixed
		// position among the fifteen unconditional ones. A configuration therefore has between 15
		// and 21 tabs. For example, with only ArcManagement and Pulsing enabled, Arc Management
		// and Pulsing land between RTC and Frequency, giving 17 tabs. The third AddTab argument is
		// false for Setpoint Ramping, Arc Management, Pulsing, Frequency and PIN, and true for
		// every other tab; ConfigurationForm decides what that flag does.
		protected virtual ElvoZo GetConfigurationForm()
		{
			ConfigurationForm configurationForm = new ConfigurationForm();
			configurationForm.AddTab("Serial Port", this.GetSerialPortTabControl(), true);
			configurationForm.AddTab("Network", this.GetNetworkTabControl(), true);
			configurationForm.AddTab("Watchdog", this.GetWatchDogTabControl(), true);
			configurationForm.AddTab("Power Limits", this.GetPowerLimitsTabControl(), true);
			configurationForm.AddTab("Setpoint Ramping", this.GetSetpointRampingTabControl(), false);
			configurationForm.AddTab("RTC", this.GetRTCTabControl(), true);
			// Arc Management is added only when its feature flag is set; it keeps its slot right
			// after RTC.
			if (Features.ArcManagement)
			{
				configurationForm.AddTab("Arc Management", this.GetArcManagementTabControl(), false);
			}
			if (Features.CEX)
			{
				configurationForm.AddTab("CEX", this.GetCexTabControl(), true);
			}
			// Pulsing and Dual Pulsing are checked independently, so both tabs appear when both
			// flags are set.
			if (Features.Pulsing)
			{
				configurationForm.AddTab("Pulsing", this.GetPulsingTabControl(), false);
			}
			if (Features.DualPulsing)
			{
				configurationForm.AddTab("Dual Pulsing", this.GetDualPulsingTabControl(), true);
			}
			configurationForm.AddTab("Frequency", this.GetFrequencyTabControl(), false);
			configurationForm.AddTab("Recipe", this.GetRecipeTabControl(), true);
			configurationForm.AddTab("User Card", this.GetUserCardTabControl(), true);
			configurationForm.AddTab("Auto Stability", this.GetAutoStabilityTabControl(), true);
			configurationForm.AddTab("Reflected Power", this.GetReflectedPowerTimerTabControl(), true);
			if (Features.IMD)
			{
				configurationForm.AddTab("IMD", this.GetIMDTabControl(), true);
			}
			// PIN is one of the unconditional tabs added with a false third argument.
			configurationForm.AddTab("PIN", this.GetPINTabControl(), false);
			configurationForm.AddTab("Config File", this.GetConfigFileTabControl(), true);
			if (Features.SyncTech)
			{
				configurationForm.AddTab("SyncTech", this.GetSyncTechTabControl(), true);
			}
			configurationForm.AddTab("General", this.GetGeneralTabControl(), true);
			configurationForm.AddTab("Reflection Coefficient", this.GetReflectionCoefficientTabControl(), true);

			// The built form is returned through the ElvoZo type, which is what the base device
			// works with.
			return (ElvoZo)configurationForm;
		}
		// The cast to IWatchdog cannot fail because this class lists IWatchdog among its
		// interfaces; WatchdogControl talks to the device only through that interface.
		protected override Control GetWatchDogTabControl()
		{
		 return (Control) new WatchdogControl((IWatchdog)this);

		}
		protected override Control GetPowerLimitsTabControl()
		{
			// The Power Limits tab uses the correction-coefficient variant of the control, passing
			// this device as IPowerLimitsCorrectionCoeff, even though the class also implements
			// the plainer IPowerLimits.
			return (Control)new PowerLimitsCorrectionCoeffControl((IPowerLimitsCorrectionCoeff) this);
		}
		protected override Control GetNetworkTabControl()
        {
			// Builds the Network tab's control over the INetwork interface of this device.
			return (Control)new NetworkControl((INetwork)this);
		}
		// Basic is the only sub-tab added unconditionally. Fast Ignition and Model Based are
		// checked inside the Features.Tuning block, so their flags have no effect when Tuning is
		// off. For example, with Tuning and FastIgnition on and TuningAlgorithm8 off, the sub-tabs
		// are Basic, Advanced and Fast Ignition.
		protected override Control GetFrequencyTabControl()
        {
			ConfigurationSubTabControl configurationSubTabControl = new ConfigurationSubTabControl();
			configurationSubTabControl.AddTab("Basic", this.GetFrequencyBasicSubTabControl(), false);
			if (Features.Tuning)
			{
				configurationSubTabControl.AddTab("Advanced", this.GetFrequencyAdvancedSubTabControl(), false);
				if (Features.FastIgnition)
				{
					// The true third argument here and on Model Based differs from the false used
					// for Basic and Advanced; ConfigurationSubTabControl decides what it means.
					configurationSubTabControl.AddTab("Fast Ignition", this.GetFrequencyFastIgnitionSubTabControl(), true);
				}
				if (Features.TuningAlgorithm8)
				{
					configurationSubTabControl.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
				}
			}
			return (Control)configurationSubTabControl;
		}
		// Both branches build the same kinds of controls, each at half width. The dual-pulsing
		// branch differs in two ways: it adds one memory-and-ramp-time control per pulse state,
		// and it uses the state-dependent layout instead of the page layout.
		protected virtual Control GetFrequencyBasicSubTabControl()
        {
			if (Features.DualPulsing)
			{
				ConfigurationDualPulseStateDependentFlowLayoutBase basicTabContents = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				// Left-to-right flow lets the half-width controls sit next to each other rather
				// than stacking.
				basicTabContents.Flow = FlowDirection.LeftToRight;

				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memoryAndRampTimeControl1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				// State ties each control instance to one pulsing state. The first control added
				// is given state 1 and the second state 0, so state 1 comes first in the flow.
				// State is set before AddControl is called.
				memoryAndRampTimeControl1.State = 1;
				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memoryAndRampTimeControl2 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				memoryAndRampTimeControl2.State = 0;
				basicTabContents.AddControl(memoryAndRampTimeControl1, WidthAdjust.HalfWidth);
				basicTabContents.AddControl(memoryAndRampTimeControl2, WidthAdjust.HalfWidth);

				// The tuning and gamma-threshold controls are added only with Tuning. They reuse
				// the dual-level and multi-level control types here and in the non-dual branch
				// alike.
				if (Features.Tuning)
				{
					TuningParametersDualLevelPulsingControl tuningParametersControl = new TuningParametersDualLevelPulsingControl(this);
					basicTabContents.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);
					GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
					basicTabContents.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
				}

				return basicTabContents;
			}
			else
			{
				// Without dual pulsing, a single memory-and-ramp-time control is shown, with no
				// State assigned.
				ConfigurationPageFlowLayout basicTabContents = new ConfigurationPageFlowLayout();

				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memoryAndRampTimeControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
				basicTabContents.AddControl(memoryAndRampTimeControl, WidthAdjust.HalfWidth);

				if (Features.Tuning)
				{
					// The flow direction changes to left-to-right only when tuning controls will
					// follow. Without Tuning the layout keeps its default direction and holds one
					// control.
					basicTabContents.FlowDirection = FlowDirection.LeftToRight;
					// The layout's flow-break placeholder sits between the memory control and the
					// tuning pair, so the two tuning controls follow it as their own group.
					basicTabContents.AddFlowBreakDummy();

					TuningParametersDualLevelPulsingControl tuningParametersControl = new TuningParametersDualLevelPulsingControl(this);
					basicTabContents.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);
					GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
					basicTabContents.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
				}

				return basicTabContents;
			}
		}

		// Both branches add the same eight controls in the same order; only the container type
		// differs. A change to one list needs the matching change in the other to keep the dual
		// and non-dual pages alike. Unlike the Basic sub-tab, no control here is given a State.
		protected virtual Control GetFrequencyAdvancedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// Top-down flow stacks the half-width controls in a column until the flow-break
				// placeholder is reached.
				ConfigurationDualPulseStateDependentFlowLayoutBase control = new ConfigurationDualPulseStateDependentFlowLayoutBase()
				{
					Flow = FlowDirection.TopDown
				};

				IgnitionModeControl igcontrol = new IgnitionModeControl(this);
				control.AddControl(igcontrol, WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl StepSize = new FrequencyStepMultiLevelPulsingControl(this);
				control.AddControl(StepSize, WidthAdjust.HalfWidth);

				FrequencyStepGainControl stepGainControl = new FrequencyStepGainControl(this);
				control.AddControl(stepGainControl, WidthAdjust.HalfWidth);

				FrequencyTuningModeVarToFixedRampOptionControl tuningControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
				control.AddControl(tuningControl, WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl tuningMaskTimeControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
				control.AddControl(tuningMaskTimeControl, WidthAdjust.HalfWidth);

				// The placeholder splits the page into two groups: the first five controls
				// (ignition mode, step, step gain, tuning mode, mask time), then sweep, frequency
				// skip and configurable ignition.
				control.AddFlowBreakDummy();

				SweepParametersMultiLevelPulsingControl sweepControl = new SweepParametersMultiLevelPulsingControl(this);
				control.AddControl(sweepControl, WidthAdjust.HalfWidth);

				FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
				control.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
				control.AddControl(configurableIgnitionControl, WidthAdjust.HalfWidth);

				return control;
			}

			// This non-dual path is reached only when Features.DualPulsing is false, because the
			// dual branch returns early.
			ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout()
			{
				FlowDirection = FlowDirection.TopDown
			};

			IgnitionModeControl igcontrol2 = new IgnitionModeControl(this);
			layout.AddControl(igcontrol2, WidthAdjust.HalfWidth);

			FrequencyStepMultiLevelPulsingControl StepSize2 = new FrequencyStepMultiLevelPulsingControl(this);
			layout.AddControl(StepSize2, WidthAdjust.HalfWidth);

			FrequencyStepGainControl stepGainControl2 = new FrequencyStepGainControl(this);
			layout.AddControl(stepGainControl2, WidthAdjust.HalfWidth);

			FrequencyTuningModeVarToFixedRampOptionControl tuningControl2 = new FrequencyTuningModeVarToFixedRampOptionControl(this);
			layout.AddControl(tuningControl2, WidthAdjust.HalfWidth);

			FrequencyTuningMaskTimeMultiLevelPulsingControl tuningMaskTimeControl2 = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
			layout.AddControl(tuningMaskTimeControl2, WidthAdjust.HalfWidth);

			// The break sits at the same point as in the dual branch, so both layouts group the
			// controls identically.
			layout.AddFlowBreakDummy();

			SweepParametersMultiLevelPulsingControl sweepControl2 = new SweepParametersMultiLevelPulsingControl(this);
			layout.AddControl(sweepControl2, WidthAdjust.HalfWidth);

			FrequencySkipControl frequencySkipControl2 = new FrequencySkipControl(this);
			layout.AddControl(frequencySkipControl2, WidthAdjust.HalfWidth);

			ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionControl2 = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
			layout.AddControl(configurableIgnitionControl2, WidthAdjust.HalfWidth);

			return layout;
		}


		// Both branches show the same two controls, the fast-ignition settings followed by
		// continuous sweep, each at half width. Only the container and its placement settings
		// differ.
		protected virtual Control GetFrequencyFastIgnitionSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// In the dual-pulsing layout the contents are centered through the Alignment
				// property, and no flow direction is set.
				ConfigurationDualPulseStateDependentFlowLayoutBase control = new ConfigurationDualPulseStateDependentFlowLayoutBase()
				{
					Alignment = PanelAlignment.Center,
				};
				control.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth);

				control.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
			
				return control;
			}
							
			// DockStyle.None leaves this layout undocked, so it does not stretch to fill the
			// sub-tab. Top-down flow stacks its two controls vertically.
			ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout()
			{
				Dock = DockStyle.None,
				FlowDirection = FlowDirection.TopDown				
			};
			layout.AddControl(new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this), WidthAdjust.HalfWidth);
			layout.AddControl(new ContinuousSweepControl(this), WidthAdjust.HalfWidth);
			// The layout is returned as a plain Control so the Frequency sub-tab container can
			// host it like the other pages.
			return layout;
		}

	}
}
