/*
 * Assembles the device's configuration window from tab pages and the panels inside them.
 * GetConfigurationForm adds the top-level tabs one at a time, each built by a Get...TabControl
 * method. Some tabs are always added; others depend on Features flags or on one character of PIN.
 * Every control is constructed with this device as its argument, and the class implements the many
 * interfaces those controls are named after. Composite pages nest a ConfigurationSubTabControl or
 * a flow-layout panel, and several hold two copies of the same control with State set to 1 and 0,
 * the second copy only when Features.DualPulsing is set.
 */
#region Using directives

using System.IO;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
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

using VFP.Forms.DataLogging;

using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

using VFP.Forms.SmithChart;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;

using VFP.Forms.Logging;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.Statistics;

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434752_A00 
        : AEDevice
		, IPowerOnOff
		, IFrequencyReadoutSingleDualPulsing
		, IPhaseReadoutSingleDualPulsing
        , IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation
		, IPowerReadoutDualPulsingDeliveredOnly
		, IOutputVoltageCurrentDualPulsingControl
		, IRegulationModeMultiLevelPulsing
		, IRegulationMode
		, IControlMode
		, ISetpoint
		, ISetpointDualLevelPulsingCurrentRegulation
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
		, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent
		, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode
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
		, IPulseModulation
		, IFastIgnitionTuningStepBounds
		, IFastIgnitionTuning
		, IFastIgnition
		, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing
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
        , IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle
        , IModelBasedMultiLevelPulsingDetuneTenthsIgnition
        , IModelBasedMultiLevelPulsingDetuneTenths
        , IModelBasedMultiLevelPulsing
		, IModelBasedPhaseAngleThreshold
		, IModelBasedMultiLevelPulsingAE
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
		, IRegisterEditorDualPulsing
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
    {
		// Builds a new ConfigurationForm on every call and returns it as ElvoZo, so any state
		// lives in the new form and its controls rather than in the device. Every tab's content is
		// built eagerly by calling its Get...TabControl method before AddTab runs. The third
		// AddTab argument differs from tab to tab, so keep each value when reordering or adding
		// tabs.
		protected virtual ElvoZo GetConfigurationForm()
		{
			ConfigurationForm config = new ConfigurationForm();

			// Serial Port
			config.AddTab("Serial Port", GetSerialPortTabControl(), true);
			// Network
			config.AddTab("Network", GetNetworkTabControl(), true);
			// Watchdog
			config.AddTab("Watchdog", GetWatchDogTabControl(), true);
			// Power Limits
			config.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
			// Setpoint Ramping
			config.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
			// RTC
			config.AddTab("RTC", GetRTCTabControl(), true);
			// ARC Management
			if (Features.ArcManagement)
				config.AddTab("Arc Management", GetArcManagementTabControl(), false);
			// Like Arc Management, IMD and SyncTech, the CEX tab is present only when its Features
			// flag is set. Without the flag, GetCexTabControl is never called and no CexControl is
			// created.
			if (Features.CEX)
				config.AddTab("CEX", GetCexTabControl(), true);
			// Pulsing
			if (Features.Pulsing)
				config.AddTab("Pulsing", GetPulsingTabControl(), false);
			// Unlike the other optional tabs, Dual Pulsing is gated on the character at index 14
			// of PIN rather than on a Features flag. For example, a '2' at that position adds the
			// tab, and any other character skips it and never calls GetDualPulsingTabControl.
			if (this.PIN[14] == '2')
				config.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
			// Frequency
			config.AddTab("Frequency", GetFrequencyTabControl(), false);
			// Recipe
			config.AddTab("Recipe", GetRecipeTabControl(), true);
			// User Card
			config.AddTab("User Card", GetUserCardTabControl(), true);
			// PIN
			config.AddTab("PIN", GetPINTabControl(), false);
			// General
			config.AddTab("General", GetGeneralTabControl(), true);
			// Configuration File
			config.AddTab("Config File", GetConfigFileTabControl(), true);
			// IMD
			if (Features.IMD)
				config.AddTab("IMD", GetIMDTabControl(), true);
			// Sync Technology
			if (Features.SyncTech)
				config.AddTab("SyncTech", GetSyncTechTabControl(), true);

			// Twelve AddTab calls always run and six are conditional, so the returned form
			// receives between 12 and 18 tabs.
			return config;
		}
		// Serial Port page: one SerialPortControl bound to this device, with no layout panel
		// around it.
		protected override Control GetSerialPortTabControl()
		{
			return new SerialPortControl(this);
		}
		protected override Control GetNetworkTabControl()
		{
			return new NetworkControl(this);
		}
		// Watchdog page: one WatchdogControl bound to this device.
		protected override Control GetWatchDogTabControl()
		{
			return new WatchdogControl(this);
		}
		// Uses the power-limits control named after the longest power-limits interface this class
		// implements, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent.
		protected override Control GetPowerLimitsTabControl()
		{
            return new PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl(this);
		}
		// Declared virtual rather than override, unlike most of the builders here. It lays out
		// half-width panels left to right: a State 1 ramping control, an optional State 0 copy,
		// then the ramping memory control. Without dual pulsing this gives 2 panels, and with it
		// 3.
		protected virtual Control GetSetpointRampingTabControl()
		{
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl setpointRampingDualLevelPulsingControl
                = new SetPointRampingMultiLevelPulsingControl(this);
            // State is set before AddControl so that this copy is the State 1 one. The copy added
            // under Features.DualPulsing gets State 0.
            setpointRampingDualLevelPulsingControl.State = 1;
            panel.AddControl(setpointRampingDualLevelPulsingControl, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                // Reassigning the variable does not affect the control already added; the panel
                // keeps both instances.
                setpointRampingDualLevelPulsingControl = new SetPointRampingMultiLevelPulsingControl(this);
                setpointRampingDualLevelPulsingControl.State = 0;
                panel.AddControl(setpointRampingDualLevelPulsingControl, WidthAdjust.HalfWidth);
            }

            // Added last and unconditionally, so it follows one or two ramping controls depending
            // on Features.DualPulsing.
            RampingMemoryConfigurationModeControl rampingMemoryControl = new RampingMemoryConfigurationModeControl(this);
            panel.AddControl(rampingMemoryControl, WidthAdjust.HalfWidth);

			return panel;
		}
        protected override Control GetRTCTabControl()
		{
			return new RTCControl(this);
		}
		// Arc Management page: configuration and status side by side as two half-width panels,
		// left to right and centred. It is only reached when Features.ArcManagement is set.
		protected override Control GetArcManagementTabControl()
		{
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };

            ArcConfigurationControl arcConfigControl = new ArcConfigurationControl(this);
            panel.AddControl(arcConfigControl, WidthAdjust.HalfWidth);

            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            panel.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return panel;
		}
        // CEX page: one CexControl bound to this device.
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }
		// Pulsing tab holds three sub-tabs, configuration, status and shaping, each built by its
		// own method in that order. All three pass false as the third AddTab argument.
		protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl pages = new ConfigurationSubTabControl();

            pages.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
			pages.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
			pages.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return pages;
		}
		// Top-down layout of seven half-width controls. The first four are separated from the last
		// three by AddFlowBreakDummy.
		protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

			PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
			panel.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);
			PulsingParametersSimultaneousSendControl pulsingParamControl = new PulsingParametersSimultaneousSendControl(this);
			panel.AddControl(pulsingParamControl, WidthAdjust.HalfWidth);
			// The sync-delay control here, and the slave control below, are added whether or not
			// Features.DualPulsing is set. Only Features.Pulsing, checked by the caller, decides
			// whether this page exists.
			SyncDelayDualPulsingControl syncDelayControl = new SyncDelayDualPulsingControl(this);
			panel.AddControl(syncDelayControl, WidthAdjust.HalfWidth);
			PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
			panel.AddControl(pulsingRampControl, WidthAdjust.HalfWidth);
            
            // Splits the page into two groups: mode, parameters, sync delay and ramp before the
            // break; slave, output and measurement delays after it.
            panel.AddFlowBreakDummy();

			SlaveDualPulsingControl slaveControl = new SlaveDualPulsingControl(this);
			panel.AddControl(slaveControl, WidthAdjust.HalfWidth);
            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            panel.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

			panel.AddControl(new PulseMeasurementDelaysControl(this), WidthAdjust.HalfWidth);

			return panel;
		}
		protected override Control GetPulsingStatusSubTabControl()
        {
            // Uses ConfigurationAutoRefreshFlowLayoutBase, whose direction property is Flow rather
            // than the FlowDirection used by ConfigurationPageFlowLayout. The page holds threshold
            // and measured parameters, then after a break the warning/fault status and
            // capabilities, four half-width controls in all.
            ConfigurationAutoRefreshFlowLayoutBase panel = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            panel.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            panel.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            panel.AddFlowBreakDummy();
            panel.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            panel.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);
            return panel;
		}
		// Edge ramping for power and for frequency is always shown. A third half-width control for
		// pulse modulation is added only when Features.PulseModulation is set, giving 2 or 3
		// panels.
		protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl pulseEdgeRampingControl = new PowerEdgeRampingDualPulsingControl(this);
			panel.AddControl(pulseEdgeRampingControl, WidthAdjust.HalfWidth);
			FrequencyEdgeRampingDualPulsingControl freqEdgeRampingControl = new FrequencyEdgeRampingDualPulsingControl(this);
			panel.AddControl(freqEdgeRampingControl, WidthAdjust.HalfWidth);
			if (Features.PulseModulation)
			{
				PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                panel.AddControl(pulseModulationControl, WidthAdjust.HalfWidth);
			}

            return panel;
		}
        // Basic is always the first sub-tab. Advanced, Fast Ignition and Model Based are nested
        // inside the Features.Tuning check, so FastIgnition or TuningAlgorithm8 have no effect
        // without Tuning. For example, Tuning true, FastIgnition false and TuningAlgorithm8 true
        // gives Basic, Advanced and Model Based.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl pages = new ConfigurationSubTabControl();

            pages.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                pages.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                    pages.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this), true);
                if (Features.TuningAlgorithm8)
                    pages.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
            }

            return pages;
        }
        // Virtual builder with two branches chosen by Features.Pulsing. The pulsing branch uses a
        // dual-pulse-state-dependent layout with State 1 and optional State 0 frequency controls.
        // The other branch uses a plain page with one frequency control and no State set. Both
        // branches append the tuning and gamma-threshold controls when Features.Tuning is set.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.Pulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase panel = 
                    new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing);
                panel.Flow = FlowDirection.LeftToRight;

                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl freqBasicControl = 
                    new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                // Marks this copy as State 1. It is added whether or not dual pulsing is present.
                freqBasicControl.State = 1;
                panel.AddControl(freqBasicControl, WidthAdjust.HalfWidth);
                // With dual pulsing, a second State 0 copy fills the slot beside the first.
                // Without it, a flow break takes that place, so the tuning controls still start
                // after the single frequency control.
                if (Features.DualPulsing)
                {
                    freqBasicControl = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                    freqBasicControl.State = 0;
                    panel.AddControl(freqBasicControl, WidthAdjust.HalfWidth);
                }
                else
                    panel.AddFlowBreakDummy();

                // The tuning and gamma-threshold controls follow the frequency controls in both
                // branches, but only when Features.Tuning is set. For example, Pulsing and
                // DualPulsing without Tuning leaves just the two frequency controls.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParamControl = new TuningParametersDualLevelPulsingControl(this);
                    panel.AddControl(tuningParamControl, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
                    panel.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
                }

                return panel;
            }
            else
            {
                // The non-pulsing page keeps the layout's default FlowDirection unless Tuning is
                // set.
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();

                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl freqBasicControl =
                    new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                panel.AddControl(freqBasicControl, WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    // The direction is switched and a break inserted only when tuning controls
                    // follow, which puts them after the lone frequency control. Without Tuning the
                    // page holds just that one control.
                    panel.FlowDirection = FlowDirection.LeftToRight;
                    panel.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuningParamControl = new TuningParametersDualLevelPulsingControl(this);
                    panel.AddControl(tuningParamControl, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresholdControl = new GammaThresholdMultiLevelPulsingControl(this);
                    panel.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
                }

                // Returns a page of one control when Tuning is off and three controls plus a break
                // when it is on.
                return panel;
            }

        }


}
}
