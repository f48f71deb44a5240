/*
 * Builds the Windows Forms pages that make up this device's configuration tabs: setpoint ramping,
 * real-time clock, arc management, CEX, pulsing, frequency and recipe. Each builder creates a
 * layout container, fills it with panels that each receive the device itself cast to one of the
 * interfaces it declares, and returns the container as a plain Control. Composite tabs such as
 * pulsing and frequency call the sub-tab builders below them, and the Features flags decide which
 * panels and sub-tabs are built at all. No state is kept between calls, so every call builds a
 * fresh set of controls bound to the same device.
 */
using System.Windows.Forms;
using System.IO.Ports;

using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;

namespace VFP.Devices
{
	internal partial class Device_7434771_A00 : AEDevice  
	#region Forms
		, IPowerOnOff
		, IFrequencyReadoutSingleDualPulsing
		, IPowerReadoutSingleDualPulsing
		, IRegulationModeMultiLevelPulsing
		, IRegulationMode
		, IControlMode
		, ISetpoint
		, ISetpointDualLevelPulsing
		, IExternalReadbackBias
		, IUnitInfo
		, IGeneratorReadings
		, IFenneRo
		, IProcessStatus
		, IFaultsWarnings
		, IBasicViewDualPulsing
		, IBasicViewStandard
		, ISerialPort
		, INetwork
		, IWatchdog
		, IPowerLimitsCorrectionCoeffUserMemoryMode
		, IPowerLimitsCorrectionCoeff
		, IPowerLimits
		, ISetPointRampingMultiLevelPulsing
		, IRampingMemoryConfigurationMode
		, IRampingMemoryMode
		, IRealTimeClock
		, IRecipe
		, IEditRecipeDualPulsing
		, IEditRecipe
		, IPINReadOnly
		, IArcConfiguration
		, IArcStatus
		, ICexControl
		, IIMDControl
		, IPulsingMode
		, IPulsingParametersSimultaneousSend
		, IPulsingParameters
		, ISyncDelayDualPulsing
		, ISlaveDualPulsing
		, IPulsingOutput
		, IPulsingRamp
		, IPulseMeasurementDelays
		, IPulsingCapabilities
		, IMeasuredPulsingParameters
		, IPulseWarningErrorThreshold
		, IPulseWarningFaultStatus
		, IPowerEdgeRampingDualPulsing
		, IFrequencyEdgeRampingDualPulsing
		, IFastIgnitionTuningStepBounds
		, IFastIgnitionTuning
		, IFastIgnition
		, IModelBasedMultiLevelPulsing
		, IModelBasedMultiLevelPulsingAE
		, IFrequencyBasicMemoryAndRampingMultiLevelPulsing
		, IFrequencyBasicAndMemoryModeMultiLevelPulsing
		, IFrequencyBasicMultiLevelPulsing
		, IFrequencyBasic
		, ITuningParametersDualLevelPulsing
		, IGammaThresholdMultiLevelPulsing
		, IIgnitionMode
		, IFrequencyStepMultiLevelPulsing
		, IFrequencyStep
		, IFrequencyStepGain
		, IFrequencyTuningModeVarToFixedSolo
		, IFrequencyTuningMode
		, IFrequencyTuningMaskTimeMultiLevelPulsing
		, ISweepParametersFreqStepDirectionMultiLevelPulsing
		, IFrequencySkip
		, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
		, IConfigurableIgnitionMultiLevelPulsing
		, IUserReadbackFilterConfig
		, IUserCardLowScale
		, IUserCardConfiguration
		, IDualPulsingParamConsolidated
		, ISetpointChangeMaskTime
		, IUnlockedFaultLatchState
		, IDeviceConfig
		, ISyncTech
		, ISmithChart
		, ILogging
		, IMonitor
		, IStatisticsDisplay
		, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
		, IStatisticsParametersDualPulsingAcquisitionPercentMode
		, IFastDAQ
		, IPINEdit
		, ILoopOperation
		, IDACSlider
		, IMotherboardOnboardADC
		, IMainBoostADC
		, IBuckADC
		, IRFControlADC
		, IMeasurementData
		, IMeasurementCorrectionFactors
		, IUserCardBase
		, IInputLatchData
		, IOutputLatchData
		, IUserCardSetpointInput
		, IUserCardDCBiasInput
		, IForwardPowerDAC
		, IReflectedPowerDAC
		, IDeliveredPowerDAC
		, IColdplateWaterThermistor
		, IBoostThermistor
		, IBuckThermistor
		, IRFControlThermistor
		, IRegisterEditor
		, IDCSectionFPGA
		, IMaskedFaultsNVSetState
		, IMaskedFaultsNV
		, IPerformanceMonitorStatistics
		, IFanOperation4
		, IFanSpeed4SingleCommand
		, IFanAirFlow
		, ILEDPanel
		, IACLine3Phase
		, IDCVoltageCurrent
		, IPhaseOffsetCalibration
		, IOutputAmplitudeScaleFactor
		, IOutputPhaseCalibrationValue
		, IDCFaultLog
		, IEEPROMDigitalSignature
		, IEEPROM
		, ITuningLogDualPulsing
		, ITuningLog
		, ISweepLog
		, IResetStatistics
		, IDataLogging
		, IInternalLogging
		, ILoggingEvent
		, ICommunicationLogging
		, IConfigFile
		, IEasyButtonConfigFile
		, IEasyButton
		, IAutoRunDualPulsing
		, IAutoRun
	#endregion
	{
		#region Internal Forms

		#region Configuration
		// Declared virtual here rather than overriding, so subclasses of this device can replace
		// the ramping page. The first panel is always built with State 1; a second one with State
		// 0 is added only for dual pulsing, so a single-level unit sees just the State 1 panel.
		protected virtual Control GetSetpointRampingTabControl()
		{
			// Left-to-right flow with half-width panels places the ramping panels side by side,
			// and the memory configuration panel follows after them.
			ConfigurationPageFlowLayout lAll = new ConfigurationPageFlowLayout();
			lAll.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;


			// The cast to ISetPointRampingMultiLevelPulsing cannot fail at run time because the
			// class lists that interface in its declaration; the same holds for every interface
			// cast in this file.
			SetPointRampingMultiLevelPulsingControl lRampingControl0 =
				new SetPointRampingMultiLevelPulsingControl((ISetPointRampingMultiLevelPulsing)this);
			// State must be set before the panel is added; this value picks which pulse level the
			// panel edits, and the dual pulsing branch below uses 0 for the other level.
			lRampingControl0.State = 1;
			lAll.AddControl(lRampingControl0, WidthAdjust.HalfWidth);
			

			if (Features.DualPulsing)
			{
				SetPointRampingMultiLevelPulsingControl lRampingControl1 =
				new SetPointRampingMultiLevelPulsingControl((ISetPointRampingMultiLevelPulsing)this);
				lRampingControl1.State = 0;
				lAll.AddControl(lRampingControl1, WidthAdjust.HalfWidth);
			}


			// Added in both single and dual pulsing cases, after the ramping panels, so it ends up
			// last in the flow.
			RampingMemoryConfigurationModeControl lRampingConfigMode =
				new RampingMemoryConfigurationModeControl((IRampingMemoryConfigurationMode)this);
			lAll.AddControl(lRampingConfigMode, WidthAdjust.HalfWidth);

			return lAll;
		}

		// The real-time clock tab is a single panel with no layout wrapper.
		protected override Control GetRTCTabControl()
		{
			return new RTCControl((IRealTimeClock)this);
		}

		// Two half-width panels in a centered left-to-right flow, so arc configuration and arc
		// status sit next to each other in the middle of the page.
		protected override Control GetArcManagementTabControl()
		{
			ConfigurationPageFlowLayout lAll = new ConfigurationPageFlowLayout()
			{
				FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight,
				Alignment = PanelAlignment.Center
			};

			ArcConfigurationControl lArcConfiguration = new ArcConfigurationControl((IArcConfiguration)this);
			lAll.AddControl(lArcConfiguration, WidthAdjust.HalfWidth);

			ArcStatusControl lArcStatus = new ArcStatusControl((IArcStatus)this);
			lAll.AddControl(lArcStatus, WidthAdjust.HalfWidth);
			return lAll;
		}

		// Like the RTC tab, CEX is one panel returned directly.
		protected override Control GetCexTabControl()
		{
			return new CexControl((ICexControl)this);
		}

		// The three sub-tabs are built eagerly here, so every pulsing panel is created when the
		// tab is built, not when a sub-tab is opened. Sub-tabs appear in the order added; all
		// three pass false as the last AddTab argument, unlike the Fast Ignition and Model Based
		// frequency sub-tabs.
		protected override Control GetPulsingTabControl()
		{
			ConfigurationSubTabControl lPulsingControls = new ConfigurationSubTabControl();
			lPulsingControls.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
			lPulsingControls.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
			lPulsingControls.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
			return lPulsingControls;
		}

		// The top-down flow stacks panels into a column; the flow break after the ramp panel
		// starts a second column, so mode, simultaneous send and ramp form the first column and
		// the dual pulsing sync, slave, output and measurement delay panels form the second.
		protected override Control GetPulsingConfigurationSubTabControl()
		{
			ConfigurationPageFlowLayout lPulsingParams = new ConfigurationPageFlowLayout()
			{
				FlowDirection = FlowDirection.TopDown
			};

			PulsingModeControl lPulsingMode = new PulsingModeControl((IPulsingMode)this);
			lPulsingParams.AddControl(lPulsingMode, WidthAdjust.HalfWidth);

			PulsingParametersSimultaneousSendControl lPulsingParametersSimultaneousSend =
				new PulsingParametersSimultaneousSendControl((IPulsingParametersSimultaneousSend)this);
			lPulsingParams.AddControl(lPulsingParametersSimultaneousSend, WidthAdjust.HalfWidth);

			PulsingRampControl lPulsingRamp = new PulsingRampControl((IPulsingRamp)this);
			lPulsingParams.AddControl(lPulsingRamp, WidthAdjust.HalfWidth);
			// Moving a panel across this break moves it to the other column; keep the order of
			// AddControl calls in step with the intended layout.
			lPulsingParams.AddFlowBreakDummy();

			SyncDelayDualPulsingControl lSyncDelayDualPulsing = new SyncDelayDualPulsingControl((ISyncDelayDualPulsing)this);
			lPulsingParams.AddControl(lSyncDelayDualPulsing, WidthAdjust.HalfWidth);

			SlaveDualPulsingControl lSlaveDualPulsing = new SlaveDualPulsingControl((ISlaveDualPulsing)this);
			lPulsingParams.AddControl(lSlaveDualPulsing, WidthAdjust.HalfWidth);

			PulsingOutputControl lPulsingOutput = new PulsingOutputControl((IPulsingOutput)this);
			lPulsingParams.AddControl(lPulsingOutput, WidthAdjust.HalfWidth);

			PulseMeasurementDelaysControl lPulseMeasurementDelays = new PulseMeasurementDelaysControl((IPulseMeasurementDelays)this);
			lPulsingParams.AddControl(lPulseMeasurementDelays, WidthAdjust.HalfWidth);

			return lPulsingParams;
		}

		// Uses the auto-refresh layout, whose direction is set through Flow rather than
		// FlowDirection, unlike the configuration page layout used by the other pulsing sub-tabs.
		// Threshold and measured parameters fill the first column, the break starts a second with
		// fault status and capabilities.
		protected override Control GetPulsingStatusSubTabControl()
		{
			ConfigurationAutoRefreshFlowLayoutBase lPulsingSubTab = new ConfigurationAutoRefreshFlowLayoutBase()
			{
				Flow = FlowDirection.TopDown
			};

			PulseWarningErrorThresholdControl lPulseWarningErrorThreshold = new PulseWarningErrorThresholdControl((IPulseWarningErrorThreshold)this);
			lPulsingSubTab.AddControl(lPulseWarningErrorThreshold, WidthAdjust.HalfWidth);

			MeasuredPulsingParametersControl lMeasuredPulsingParameters = new MeasuredPulsingParametersControl((IMeasuredPulsingParameters)this);
			lPulsingSubTab.AddControl(lMeasuredPulsingParameters, WidthAdjust.HalfWidth);

			lPulsingSubTab.AddFlowBreakDummy();

			PulseWarningFaultStatusControl lPulsWarningFaultStatus = new PulseWarningFaultStatusControl((IPulseWarningFaultStatus)this);
			lPulsingSubTab.AddControl(lPulsWarningFaultStatus, WidthAdjust.HalfWidth);

			PulsingCapabilitiesControl lPulsingCapabilities = new PulsingCapabilitiesControl((IPulsingCapabilities)this);
			lPulsingSubTab.AddControl(lPulsingCapabilities, WidthAdjust.HalfWidth);

			return lPulsingSubTab;
		}

		// Two dual pulsing edge ramping panels, power then frequency, side by side in a
		// left-to-right flow.
		protected override Control GetPulseShapingSubTabControl()
		{
			ConfigurationPageFlowLayout lPulseShaping = new ConfigurationPageFlowLayout()
			{
				FlowDirection = FlowDirection.LeftToRight
			};

			PowerEdgeRampingDualPulsingControl lPowerEdgeRampingDualPulsing =
				new PowerEdgeRampingDualPulsingControl((IPowerEdgeRampingDualPulsing)this);
			lPulseShaping.AddControl(lPowerEdgeRampingDualPulsing, WidthAdjust.HalfWidth);

			FrequencyEdgeRampingDualPulsingControl lFrequencyEdgeRampingDualPulsing =
				new FrequencyEdgeRampingDualPulsingControl((IFrequencyEdgeRampingDualPulsing)this);
			lPulseShaping.AddControl(lFrequencyEdgeRampingDualPulsing, WidthAdjust.HalfWidth);

			return lPulseShaping;
		}

		// Basic is always present. Advanced, Fast Ignition and Model Based depend on
		// Features.Tuning, so with Tuning off the flags FastIgnition and TuningAlgorithm8 have no
		// effect. For example, Tuning on, FastIgnition off and TuningAlgorithm8 on yields Basic,
		// Advanced, Model Based in that order.
		protected override Control GetFrequencyTabControl()
		{
			ConfigurationSubTabControl lFreqCtrlSubtab = new ConfigurationSubTabControl();
			lFreqCtrlSubtab.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
			if (Features.Tuning)
			{
				lFreqCtrlSubtab.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(),false);
				if (Features.FastIgnition)
				{
					// Fast Ignition is a single panel passed straight in, with true as the last
					// argument, whereas Basic and Advanced pass false.
					lFreqCtrlSubtab.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl((IFastIgnitionTuningStepBounds)this), true);
				}
				if (Features.TuningAlgorithm8)
				{
					lFreqCtrlSubtab.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(),true);
				}
			}
			return lFreqCtrlSubtab;
		}

		// Virtual, so subclasses may replace the basic frequency page. The dual pulsing branch
		// returns early; the single-level page is built only when DualPulsing is off.
		protected virtual Control GetFrequencyBasicSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// The dual-pulse state dependent layout is used only when dual pulsing is on; it
				// holds one memory and ramp time panel per pulse level.
				ConfigurationDualPulseStateDependentFlowLayoutBase lFreqBasicSubtab = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				lFreqBasicSubtab.Flow = FlowDirection.LeftToRight;

				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl lFreqBasicMemControl =
					new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl((IFrequencyBasicMemoryAndRampingMultiLevelPulsing)this);
				// State 1 and State 0 give two panels of the same type, each bound to one pulse
				// level, added in that order so the State 1 panel comes first.
				lFreqBasicMemControl.State = 1;

				FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl lFreqBasicMemControl_OFF =
					new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl((IFrequencyBasicMemoryAndRampingMultiLevelPulsing)this);
				lFreqBasicMemControl_OFF.State = 0;

				lFreqBasicSubtab.AddControl(lFreqBasicMemControl, WidthAdjust.HalfWidth);
				lFreqBasicSubtab.AddControl(lFreqBasicMemControl_OFF, WidthAdjust.HalfWidth);

				// Tuning panels follow directly in the same flow here, with no flow break, unlike
				// the single-level branch below.
				if (Features.Tuning)
				{
					TuningParametersDualLevelPulsingControl lTuningParam =
						new TuningParametersDualLevelPulsingControl((ITuningParametersDualLevelPulsing)this);
					lFreqBasicSubtab.AddControl(lTuningParam, WidthAdjust.HalfWidth);

					GammaThresholdMultiLevelPulsingControl lGammaThresholdControl =
						new GammaThresholdMultiLevelPulsingControl((IGammaThresholdMultiLevelPulsing)this);
					lFreqBasicSubtab.AddControl(lGammaThresholdControl, WidthAdjust.HalfWidth);
				}

				return lFreqBasicSubtab;
			}

			// Single-level page: one memory and ramp time panel whose State is not set here, so it
			// keeps whatever the control sets by default.
			ConfigurationPageFlowLayout lFreqBasicSubtab_OFF = new ConfigurationPageFlowLayout();
			FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl lFreqBasicMemControlSingle =
					new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl((IFrequencyBasicMemoryAndRampingMultiLevelPulsing)this);
			lFreqBasicSubtab_OFF.AddControl(lFreqBasicMemControlSingle, WidthAdjust.HalfWidth);


			if (Features.Tuning)
			{
				// The break pushes the tuning panels after the memory panel into their own column
				// or row, which the dual pulsing branch does not do.
				lFreqBasicSubtab_OFF.AddFlowBreakDummy();

				TuningParametersDualLevelPulsingControl lTuningParam =
					new TuningParametersDualLevelPulsingControl((ITuningParametersDualLevelPulsing)this);
				lFreqBasicSubtab_OFF.AddControl(lTuningParam, WidthAdjust.HalfWidth);

				GammaThresholdMultiLevelPulsingControl lGammaThresholdControl =
					new GammaThresholdMultiLevelPulsingControl((IGammaThresholdMultiLevelPulsing)this);
				lFreqBasicSubtab_OFF.AddControl(lGammaThresholdControl, WidthAdjust.HalfWidth);
			}

			return lFreqBasicSubtab_OFF;
		}

		// Both branches add the same eight panels in the same order, with one flow break after the
		// mask time panel; only the container type differs. A change to one branch needs the same
		// change in the other or the two modes will show different pages.
		protected virtual Control GetFrequencyAdvancedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// State dependent container for dual pulsing, flowing top-down so the panels form
				// columns.
				ConfigurationDualPulseStateDependentFlowLayoutBase lFreqAdvancedSubtab = new ConfigurationDualPulseStateDependentFlowLayoutBase()
				{
					Flow = FlowDirection.TopDown
				};

				IgnitionModeControl lIgnitionMode = new IgnitionModeControl((IIgnitionMode)this);
				lFreqAdvancedSubtab.AddControl(lIgnitionMode, WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl lFreqTuneStepControl =
					new FrequencyStepMultiLevelPulsingControl((IFrequencyStepMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneStepControl, WidthAdjust.HalfWidth);

				FrequencyStepGainControl lFreqTuneGainControl = new FrequencyStepGainControl((IFrequencyStepGain)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneGainControl, WidthAdjust.HalfWidth);

				FrequencyTuningModeControl lFreqTuneModeControl = new FrequencyTuningModeControl((IFrequencyTuningMode)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneModeControl, WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl lMaskTimeControl =
					new FrequencyTuningMaskTimeMultiLevelPulsingControl((IFrequencyTuningMaskTimeMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lMaskTimeControl, WidthAdjust.HalfWidth);

				// Ignition mode, step, step gain, tuning mode and mask time form the first column;
				// the break starts a second column with sweep, skip and ignition delay panels.
				lFreqAdvancedSubtab.AddFlowBreakDummy();
				/**************** two line *****************/

				SweepParametersFreqStepDirectionMultiLevelPulsingControl lFreqSweepParameterControl =
					new SweepParametersFreqStepDirectionMultiLevelPulsingControl((ISweepParametersFreqStepDirectionMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lFreqSweepParameterControl, WidthAdjust.HalfWidth);

				FrequencySkipControl lFreqSteppingControl = new FrequencySkipControl((IFrequencySkip)this);
				lFreqAdvancedSubtab.AddControl(lFreqSteppingControl, WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl lConfigIgnitionControl =
					new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl((IConfigurableIgnitionTuneDelayModeMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lConfigIgnitionControl, WidthAdjust.HalfWidth);

				return lFreqAdvancedSubtab;
			}
			else
			{
				// Plain configuration page for single-level operation, with the same top-down flow
				// as the dual pulsing container.
				ConfigurationPageFlowLayout lFreqAdvancedSubtab = new ConfigurationPageFlowLayout()
				{
					FlowDirection = FlowDirection.TopDown
				};

				IgnitionModeControl lIgnitionMode = new IgnitionModeControl((IIgnitionMode)this);
				lFreqAdvancedSubtab.AddControl(lIgnitionMode, WidthAdjust.HalfWidth);

				FrequencyStepMultiLevelPulsingControl lFreqTuneStepControl =
					new FrequencyStepMultiLevelPulsingControl((IFrequencyStepMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneStepControl, WidthAdjust.HalfWidth);

				FrequencyStepGainControl lFreqTuneGainControl = new FrequencyStepGainControl((IFrequencyStepGain)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneGainControl, WidthAdjust.HalfWidth);

				FrequencyTuningModeControl lFreqTuneModeControl = new FrequencyTuningModeControl((IFrequencyTuningMode)this);
				lFreqAdvancedSubtab.AddControl(lFreqTuneModeControl, WidthAdjust.HalfWidth);

				FrequencyTuningMaskTimeMultiLevelPulsingControl lMaskTimeControl =
					new FrequencyTuningMaskTimeMultiLevelPulsingControl((IFrequencyTuningMaskTimeMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lMaskTimeControl, WidthAdjust.HalfWidth);

				// Same split as the dual pulsing branch: the first five panels above the break,
				// the last three after it.
				lFreqAdvancedSubtab.AddFlowBreakDummy();
				/**************** two line *****************/

				SweepParametersFreqStepDirectionMultiLevelPulsingControl lFreqSweepParameterControl =
					new SweepParametersFreqStepDirectionMultiLevelPulsingControl((ISweepParametersFreqStepDirectionMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lFreqSweepParameterControl, WidthAdjust.HalfWidth);

				FrequencySkipControl lFreqSteppingControl = new FrequencySkipControl((IFrequencySkip)this);
				lFreqAdvancedSubtab.AddControl(lFreqSteppingControl, WidthAdjust.HalfWidth);

				ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl lConfigIgnitionControl =
					new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl((IConfigurableIgnitionTuneDelayModeMultiLevelPulsing)this);
				lFreqAdvancedSubtab.AddControl(lConfigIgnitionControl, WidthAdjust.HalfWidth);

				return lFreqAdvancedSubtab;
			}
		}

		// Reached only from GetFrequencyTabControl when both Tuning and TuningAlgorithm8 are set.
		// The model based panels are added with WidthAdjust.None, so they keep their own width
		// instead of being fitted to half the page.
		protected virtual Control GetFrequencyModelBasedSubTabControl()
		{
			if (Features.DualPulsing)
			{
				// Dual pulsing uses the state dependent container with its default flow; no flow
				// direction or dock style is set in this branch.
				ConfigurationDualPulseStateDependentFlowLayoutBase lFreqModelBasedSubtab = new ConfigurationDualPulseStateDependentFlowLayoutBase();
				ModelBasedMultiLevelPulsingControl lModelBasedControl = new ModelBasedMultiLevelPulsingControl((IModelBasedMultiLevelPulsing)this);
				lFreqModelBasedSubtab.AddControl(lModelBasedControl, WidthAdjust.None);

				// The extra ALTEVEL model based panel appears only when the application runs in
				// ALTEVEL mode, whichever branch builds the page.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					lFreqModelBasedSubtab.AddControl(new ModelBasedMultiLevelPulsingAEControl((IModelBasedMultiLevelPulsingAE)this), WidthAdjust.None);
				}

				return lFreqModelBasedSubtab;
			}


			// The single-level container is undocked and flows top-down, so the model based panels
			// stack vertically at their own size rather than filling the tab.
			ConfigurationPageFlowLayout lFreqModelBasedSubtab_OFF = new ConfigurationPageFlowLayout();
			lFreqModelBasedSubtab_OFF.Dock = DockStyle.None;
			lFreqModelBasedSubtab_OFF.FlowDirection = FlowDirection.TopDown;
			ModelBasedMultiLevelPulsingControl lModelBasedControl_OFF = new ModelBasedMultiLevelPulsingControl((IModelBasedMultiLevelPulsing)this);
			lFreqModelBasedSubtab_OFF.AddControl(lModelBasedControl_OFF, WidthAdjust.None);

			// Same ALTEVEL mode condition as in the dual pulsing branch above.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				// Added after the standard model based panel, so when present it appears below it.
				lFreqModelBasedSubtab_OFF.AddControl(new ModelBasedMultiLevelPulsingAEControl((IModelBasedMultiLevelPulsingAE)this), WidthAdjust.None);
			}

			return lFreqModelBasedSubtab_OFF;
		}

		// Virtual like the ramping and basic frequency builders. The recipe panel is given the
		// edit form from GetEditRecipeForm, so overriding that method changes which editor the
		// recipe tab opens.
		protected virtual Control GetRecipeTabControl()
		{
			return new RecipeControl((IRecipe)this, GetEditRecipeForm());
		}

		// Overrides the base to return the dual pulsing recipe editor, typed as ElvoZo; a new
		// instance is created on each call, including each time GetRecipeTabControl runs.
		protected override ElvoZo GetEditRecipeForm()
		{
			return new EditRecipeDualPulsingForm((IEditRecipeDualPulsing)this);
		}
		#endregion

		#endregion
	}
}
