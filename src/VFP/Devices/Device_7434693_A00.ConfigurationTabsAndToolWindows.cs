/*
 * Builds the configuration tabs and tool windows for this device as Windows Forms controls. Each
 * protected virtual factory method creates a new layout, sub-tab container or form and fills it
 * with controls that are given this device. Some choices are made at build time: Features flags,
 * the PIN character at index 8 and AppStatus.VFP_MODE decide which controls appear or which
 * variant is used. In every layout, the order of the AddControl and AddTab calls is the order in
 * which the controls appear. A subclass can override any single method to change one tab or window
 * without touching the rest.
 */
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EasyButton;
using VFP.Forms.Common;


namespace VFP.Devices
{
	partial class Device_7434693_A00 : AEDevice,
		// Control Forms
		IPowerOnOff,
		IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
		// Readout Forms
		IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing,
		IExternalReadbackBias,
		// Info
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		//Availability
		IBasicViewDualPulsing,
		IBasicViewStandard,
		//Configuration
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
		IMeasuredPulsingParametersPsyncBurstOutputDelays,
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
		IRealTimeClock,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IReflectedPowerTimer,
		ICexControl,
		IDeviceConfig,
		IUnlockedFaultLatchState,
		ISetpointConfigDualPulsingControl,
		IDualPulsingParamConsolidatedState0MaxOnTime,
		IReflectionCoefficient,
		ISyncTech,
		// Data Logging
		ILogging,
		// Utilities
		ISmithChart,
		IMonitor,
		ICustomerInternalDataLogging,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQThresholdTriggersDebug,
		IFastDAQThresholdTriggers,
		IFastDAQ,
		//Technical
		IPINEdit,
		IExtendedPINEdit,
		ILoopOperationRFBiasDrive,
		ILoopOperationRFBiasSecondary,
		IDACSlider,
		IMotherboardOnboardADC,
		IUserCardADC,
		IDCSectionADC2,
		IDCSectionADC1,
		IRFCBoardADCControl,
		IMeasurementData,
		IMeasurementCorrectionFactors,
		IMaskedFaultsNV,
		IMaskedFaultsNVSetState,
		IPerformanceMonitorStatistics,
		IFanSpeed4SingleCommand,
		IFanOperation4,
		ILEDPanel,
		IRegisterEditorDualPulsing,
		IUserCardBase,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IOutputLatchData,
		IInputLatchData,
		IDCVoltageOffsetCalibration,
		IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IMeasurementDelayTimeDualPulsing,
		IColdplateWaterThermistor,
		IRFControlThermistor,
		IAmbientControlThermistor,
		// Data Logging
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
		#region Protected members

		#region Create pulsing controls

		// Lays out the pulsing configuration page top-down. Every control takes half the width.
		// The controls are added in two groups of four, with the flow-break dummy between them.
		// The last slot of the second group depends on the PIN.
		protected virtual Control GetPulsingConfigurationSubTabControl()
		{
			ConfigurationPageFlowLayout pc = new ConfigurationPageFlowLayout();
			pc.FlowDirection = FlowDirection.TopDown;

			PulsingModeControl tPulsingModeControl = new PulsingModeControl(this);
			pc.AddControl(tPulsingModeControl, WidthAdjust.HalfWidth);

			PulsingParametersTenthsSimultaneousSendControl tPulsingParametersTenthsSimultaneousSendControl = new PulsingParametersTenthsSimultaneousSendControl(this);
			pc.AddControl(tPulsingParametersTenthsSimultaneousSendControl, WidthAdjust.HalfWidth);

			SyncDelayDualPulsingControl tSyncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
			pc.AddControl(tSyncDelayDualPulsingControl, WidthAdjust.HalfWidth);

			PulsingRampControl tPulsingRampControl = new PulsingRampControl(this);
			pc.AddControl(tPulsingRampControl, WidthAdjust.HalfWidth);

			// Splits the page so the four controls above are kept apart from the four added after
			// this call. Moving this call changes which controls share a group.
			pc.AddFlowBreakDummy();

			SlaveDualPulsingControl tSlaveDualPulsingControl = new SlaveDualPulsingControl(this);
			pc.AddControl(tSlaveDualPulsingControl, WidthAdjust.HalfWidth);

			PulsingOutputControl tPulsingOutputControl = new PulsingOutputControl(this);
			pc.AddControl(tPulsingOutputControl, WidthAdjust.HalfWidth);

			PulseMeasurementDelaysFreqModeControl tPulseMeasurementDelaysFreqModeControl = new PulseMeasurementDelaysFreqModeControl(this);
			pc.AddControl(tPulseMeasurementDelaysFreqModeControl, WidthAdjust.HalfWidth);

			// Reads the ninth PIN character. Exactly one delay control is added. An 'M' selects
			// the Delay3 control, and any other character, including a lowercase 'm', gets the
			// Delay1 control.
			if (PIN[8] == 'M')
			{
				PulseSyncOutputDelay3Control tPulseSyncOutputDelay3Control = new PulseSyncOutputDelay3Control(this);
				pc.AddControl(tPulseSyncOutputDelay3Control, WidthAdjust.HalfWidth);
			}
			else
			{
				PulseSyncOutputDelay1Control tPulseSyncOutputDelay1Control = new PulseSyncOutputDelay1Control(this);
				pc.AddControl(tPulseSyncOutputDelay1Control, WidthAdjust.HalfWidth);
			}

			return pc;
		}

		// Builds the pulsing status page on the auto-refresh layout base instead of
		// ConfigurationPageFlowLayout, so this page uses whatever refresh behaviour that base
		// gives. It holds three threshold and measurement controls, then a flow break, then three
		// status and capability controls. All six are half width.
		protected virtual Control GetPulsingStatusSubTabControl()
		{
			ConfigurationAutoRefreshFlowLayoutBase a = new ConfigurationAutoRefreshFlowLayoutBase()
			{
				Flow = FlowDirection.TopDown
			};
			
            // The first three controls show thresholds, the expected parameters and the measured
            // parameters. The flow break below sets them apart from the fault status and
            // capability controls.
            PulseWarningErrorThresholdPSyncBurstControl tPulseWarningErrorThresholdPSyncBurstControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
			a.AddControl(tPulseWarningErrorThresholdPSyncBurstControl, WidthAdjust.HalfWidth);
			
            PSyncExpectedParametersControl tPSyncExpectedParametersControl = new PSyncExpectedParametersControl(this);
			a.AddControl(tPSyncExpectedParametersControl, WidthAdjust.HalfWidth);
			
            MeasuredPulsingParametersPsyncBurstOutputDelaysControl tMeasuredPulsingParametersPsyncBurstOutputDelaysControl = new MeasuredPulsingParametersPsyncBurstOutputDelaysControl(this);
			a.AddControl(tMeasuredPulsingParametersPsyncBurstOutputDelaysControl, WidthAdjust.HalfWidth);
			
            a.AddFlowBreakDummy();
			
            PulseWarningFaultStatusControl tPulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
			a.AddControl(tPulseWarningFaultStatusControl, WidthAdjust.HalfWidth);
			
            PulseWarningFaultStatusPsyncBurstControl tPulseWarningFaultStatusPsyncBurstControl = new PulseWarningFaultStatusPsyncBurstControl(this);
			a.AddControl(tPulseWarningFaultStatusPsyncBurstControl, WidthAdjust.HalfWidth);

			PulsingCapabilitiesControl tPulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
			a.AddControl(tPulsingCapabilitiesControl, WidthAdjust.HalfWidth);

			return a;
		}

		// Pulse shaping flows left-to-right. The page always has the power and frequency
		// edge-ramping controls. Modulation and boost are added only when their feature flags are
		// set, so the page holds two to four controls. For example, with only PulseBoost set, it
		// shows power ramping, frequency ramping and boost, in that order.
		protected virtual Control GetPulseShapingSubTabControl()
		{
			ConfigurationPageFlowLayout pc = new ConfigurationPageFlowLayout();
			pc.FlowDirection = FlowDirection.LeftToRight;

			PowerEdgeRampingDualPulsingControl tPowerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
			pc.AddControl(tPowerEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

			FrequencyEdgeRampingDualPulsingControl tFrequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
			pc.AddControl(tFrequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

			// Modulation and boost are checked separately, and each can appear without the other.
			// When both appear, modulation comes before boost.
			if (Features.PulseModulation)
			{
				PulseModulationControl tPulseModulationControl = new PulseModulationControl(this);
				pc.AddControl(tPulseModulationControl, WidthAdjust.HalfWidth);
			}
			if (Features.PulseBoost)
			{
				PulseBoostControl tPulseBoostControl = new PulseBoostControl(this);
				pc.AddControl(tPulseBoostControl, WidthAdjust.HalfWidth);
			}

			return pc;
		}

		#endregion

		#region Create controls

		// Two sub-tabs hold the read-only views of the primary and extended PIN. Both pass false
		// as the third AddTab argument. The editable versions are built separately in
		// GetPINTechnicalControl.
		protected virtual Control GetPINTabControl()
		{
			ConfigurationSubTabControl scc = new ConfigurationSubTabControl();
			
            PINReadOnlyControl tPINReadOnlyControl = new PINReadOnlyControl(this);
			scc.AddTab("Primary PIN", tPINReadOnlyControl, false);
			
            ExtendedPINReadOnlyControl tExtendedPINReadOnlyControl = new ExtendedPINReadOnlyControl(this);
			scc.AddTab("Extended PIN", tExtendedPINReadOnlyControl, false);
			
            return scc;
		}

		// Builds a centred, left-to-right ramping page. The ramping control for state 1 is always
		// added first. The state 0 control follows only when dual pulsing is on. The
		// ramping-memory configuration control always comes last. Without dual pulsing, the page
		// holds two controls; with it, three.
		protected virtual Control GetSetpointRampingTabControl()
		{
			ConfigurationPageFlowLayout a = new ConfigurationPageFlowLayout();
			a.FlowDirection = FlowDirection.LeftToRight;
			a.Alignment = PanelAlignment.Center;

			SetPointRampingMultiLevelPulsingControl tSetPointRampingMultiLevelPulsingControl1 = new SetPointRampingMultiLevelPulsingControl(this);
            // The state is set before the control is added. The same control type is used for both
            // states and only this value tells them apart.
            tSetPointRampingMultiLevelPulsingControl1.State = 1;
			a.AddControl(tSetPointRampingMultiLevelPulsingControl1, WidthAdjust.HalfWidth);

			if (Features.DualPulsing)
			{
				SetPointRampingMultiLevelPulsingControl tSetPointRampingMultiLevelPulsingControl = new SetPointRampingMultiLevelPulsingControl(this);
				// State 0 is used only in dual pulsing. Its control goes after the state 1
				// control, so state 1 stays first on the page.
				tSetPointRampingMultiLevelPulsingControl.State = 0;
				a.AddControl(tSetPointRampingMultiLevelPulsingControl, WidthAdjust.HalfWidth);
			}

			RampingMemoryConfigurationModeControl tRampingMemoryConfigurationModeControl = new RampingMemoryConfigurationModeControl(this);
			a.AddControl(tRampingMemoryConfigurationModeControl, WidthAdjust.HalfWidth);

			return a;
		}

		// Returns one control, not a layout. The USB variant replaces the standard serial port
		// control when the MicroUSB feature is set.
		protected virtual Control GetSerialPortTabControl()
		{
			if (Features.MicroUSB)
			{
				return new SerialPortUSBControl(this);
			}
			return new SerialPortControl(this);
		}

		// The recipe control is given the edit form from GetEditRecipeForm at the moment it is
		// built. A subclass can change the recipe editor by overriding only that method.
		protected virtual Control GetRecipeTabControl()
		{
			return new RecipeControl(this, GetEditRecipeForm());
		}
        
        // Returns a new form on each call. By default this is the dual-pulsing final-output
        // editor.
        protected virtual ElvoZo GetEditRecipeForm()
		{
			return new EditRecipeDualPulsingFinalOutputForm(this);
		}

		protected virtual Control GetIMDTabControl()
		{
			return new IMDControl(this);
		}

		// Arc management is a centred, left-to-right page. The reflected-power threshold
		// configuration comes first, followed by the arc status readout.
		protected virtual Control GetArcManagementTabControl()
		{
			ConfigurationPageFlowLayout a = new ConfigurationPageFlowLayout()
			{
				FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
			};
						
            ArcConfigurationReflectedPowerThresholdControl tArcConfigurationReflectedPowerThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
			a.AddControl(tArcConfigurationReflectedPowerThresholdControl, WidthAdjust.HalfWidth);
			
            ArcStatusControl tArcStatusControl = new ArcStatusControl(this);
			a.AddControl(tArcStatusControl, WidthAdjust.HalfWidth);
			
            return a;
		}

		// The user card tab holds only the readback filter configuration control.
		protected virtual Control GetUserCardTabControl()
		{
			return new UserReadbackFilterConfigControl(this);
		}

		protected virtual Control GetReflectedPowerTabControl()
		{
			return new ReflectedPowerTimerControl(this);
		}

		protected virtual Control GetRTCTabControl()
		{
			return new RTCControl(this);
		}
		
        protected virtual Control GetCexTabControl()
		{
			return new CexControl(this);
		}

		// The dual pulsing tab is a single consolidated parameter control for state 0 with maximum
		// on-time, not a layout of several controls.
		protected virtual Control GetDualPulsingTabControl()
		{
			return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
		}

		protected virtual Control GetConfigFileTabControl()
		{
			return new DeviceConfigControl(this);
		}

		// The general tab always holds the dual-pulsing setpoint configuration. The unlocked fault
		// latch state control is added below it only when the UnlockedFaultSettings feature is
		// set.
		protected virtual Control GetGeneralTabControl()
		{
			ConfigurationPageFlowLayout a = new ConfigurationPageFlowLayout();
			a.FlowDirection = FlowDirection.TopDown;

			a.AddControl(new SetpointConfigDualPulsingControl(this), WidthAdjust.HalfWidth);
			if (Features.UnlockedFaultSettings)
			{
				a.AddControl(new UnlockedFaultLatchStateControl(this), WidthAdjust.HalfWidth);
			}

			return a;
		}
        
        protected virtual Control GetReflectionCoefficientTabControl()
		{
			return new ReflectionCoefficientControl(this);
		}
        
        protected virtual Control GetSyncTechTabControl()
		{
			return new SyncTechControl(this);
		}

		// The auto stability tab uses the extended minus-DAC control, which takes the place of a
		// basic auto stability control.
		protected virtual Control GetAutoStabilityTabControl()
		{
			return new AutoStabilityExtendedMinusDACControl(this);
		}

		#endregion

		#region Create tool windows

		// Each tool window factory below returns a new form bound to this device on every call.
		protected virtual ElvoZo GetLoggingForm()
		{
			return new LoggingForm(this);
		}

		// The two numeric arguments are fixed in this method. A subclass that needs other values
		// must override it.
		protected virtual ElvoZo GetSmithChartForm()
		{
			return new SmithChartForm(this, 50, 0);
		}

		protected virtual ElvoZo GetMonitorForm()
		{
			return new MonitorForm(this);
		}

		protected virtual ElvoZo GetCustomerDataLoggingForm()
		{
			return new CustomerInternalDataLoggingForm(this);
		}
        
		// Builds the statistics window from two new controls: the dual-pulsing display and the
		// acquisition-percent parameters. Both are bound to this device and handed to the form
		// together.
		protected virtual ElvoZo GetStatisticsForm()
		{
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
		}

		// In ALTEVEL mode the fast data capture window opens with the debug variant. Every other
		// mode gets the standard threshold trigger form.
		protected virtual ElvoZo GetFastDAQForm()
		{
			// The mode is read each time the window is requested. A change of mode affects only
			// windows created after that change.
			if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
			{
				return new FastDAQThresholdTriggersDebugForm(this);
			}
			else
			{
				return new FastDAQThresholdTriggersForm(this);
			}
		}

		// Assembles the technical window tab by tab, and the call order sets the tab order. Each
		// tab's content comes from its own virtual helper, so one tab can be replaced by
		// overriding only its helper. The third AddTab argument is true for Control Loop, Masked
		// Faults, Performance Monitor, LED Panel, DC Section and Pulsing, and false for the rest.
		protected virtual ElvoZo GetTechnicalForm()
		{
			TechnicalForm a = new TechnicalForm();

			a.AddTab("PIN", GetPINTechnicalControl(), false);
			a.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
			a.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
			a.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
			a.AddTab("User Card", GetUserCardTechnicalControl(), false);
			a.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
			a.AddTab("DMA", GetDMATechnicalControl(), false);
			a.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
			a.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
			a.AddTab("Fan", GetFanTechnicalControl(), false);
			// The LED, CEX and Pulsing tabs are optional but keep their positions relative to the
			// others. For example, with LED off, DC Section comes directly after Fan; with CEX
			// off, Pulsing comes directly after DC Section.
			if (Features.LED)
			{
				a.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
			}
			a.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
			if (Features.CEX)
			{
				a.AddTab("CEX", GetCEXTechnicalControl(), false);
			}
			if (Features.Pulsing)
			{
				a.AddTab("Pulsing", GetPulsingTechnicalControl(), true);
			}

			return a;
		}

		// Uses the same two PIN sub-tabs as the configuration PIN tab, with two differences: they
		// sit in a TechnicalSubTabControl, and they use PINControl and ExtendedPINControl instead
		// of the read-only controls.
		protected virtual Control GetPINTechnicalControl()
		{
			TechnicalSubTabControl scc = new TechnicalSubTabControl();
			
            PINControl tPINControl = new PINControl(this);
			scc.AddTab("Primary PIN", tPINControl, false);
			
            ExtendedPINControl tExtendedPINControl = new ExtendedPINControl(this);
			scc.AddTab("Extended PIN", tExtendedPINControl, false);
			
            return scc;
        }

		#endregion

		#endregion
	}
}
