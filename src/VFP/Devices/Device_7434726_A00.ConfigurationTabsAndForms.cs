/*
 * Builds this device's configuration pages and tool forms. Each method creates a new container or
 * form, fills it with controls that each receive this device instance, and returns it. The
 * Features flags and the application mode decide which tabs and controls appear. Whether dual
 * pulsing is on decides whether the frequency pages use a dual-pulse state-dependent container or
 * a plain flow layout. GetFrequencyTabControl, GetRecipeTabControl and GetTechnicalForm build
 * their contents by calling other builders, so the order of their AddTab calls is the tab order.
 */
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Lib;
using VFP.Forms.Common;
using VFP.Forms.EEPROM;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    partial class Device_7434726_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPSyncInMultiplier, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostIPEMThermistor, IHalfBridgeMasterSlave, IAuxControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton, IConfigFile
    {
        // Builds the pulsing status page in an auto-refreshing top-down layout. The flow-break
        // dummy between the two pairs of half-width controls keeps the threshold and
        // measured-parameter pair apart from the fault-status and capabilities pair. Moving a
        // control across the break changes which group it joins.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase pulsingStatus = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown};
            pulsingStatus.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            pulsingStatus.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            pulsingStatus.AddFlowBreakDummy();
            pulsingStatus.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            pulsingStatus.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);
            return pulsingStatus;
        }

        // Builds the pulse shaping page with the power edge-ramping and frequency edge-ramping
        // controls side by side. Each takes half the width, so the left-to-right flow fits both in
        // one row.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout pulsingRamp = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };
            PowerEdgeRampingDualPulsingOffStateControl powerRampTime = new PowerEdgeRampingDualPulsingOffStateControl(this);
            pulsingRamp.AddControl(powerRampTime, WidthAdjust.HalfWidth);
            FrequencyEdgeRampingDualPulsingControl freqRampTime = new FrequencyEdgeRampingDualPulsingControl(this);
            pulsingRamp.AddControl(freqRampTime, WidthAdjust.HalfWidth);
            return pulsingRamp;
        }

        // The Basic tab is always added. Advanced, Fast Ignition and Model Based are nested under
        // Features.Tuning. If Tuning is off, neither of the last two appears, even when
        // Features.FastIgnition or Features.TuningAlgorithm8 is set. Example: with Tuning,
        // FastIgnition and TuningAlgorithm8 all on, the tabs are Basic, Advanced, Fast Ignition,
        // Model Based. With only Tuning on, the tabs are Basic, Advanced. The third AddTab
        // argument is false for the first two tabs and true for the last two.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subTab = new ConfigurationSubTabControl();
            subTab.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                subTab.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    subTab.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    subTab.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            return subTab;
        }

        // Returns a different container type depending on Features.DualPulsing. Both branches add
        // the same tuning controls when Features.Tuning is set.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // Dual-pulse path: uses the state-dependent container, which holds one frequency
                // memory-and-ramp control per pulse state.
                ConfigurationDualPulseStateDependentFlowLayoutBase freqDualPulse = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                freqDualPulse.Flow = FlowDirection.LeftToRight;
                // The two instances differ only in their State value: 1 here and 0 for rampLow.
                // Both are added, so the page shows both levels side by side.
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl rampT = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                rampT.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl rampLow = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                rampLow.State = 0;
                freqDualPulse.AddControl(rampT, WidthAdjust.HalfWidth);
                freqDualPulse.AddControl(rampLow, WidthAdjust.HalfWidth);
                // The tuning parameters and gamma threshold controls exist only when the device
                // supports tuning. Without tuning, the page holds just the two per-state ramp
                // controls.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParams = new TuningParametersDualLevelPulsingControl(this);
                    freqDualPulse.AddControl(tuningParams, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresh = new GammaThresholdMultiLevelPulsingControl(this);
                    freqDualPulse.AddControl(gammaThresh, WidthAdjust.HalfWidth);
                }
                return freqDualPulse;
            }
            else // fall through if DualPulsing isn't enabled.
            {
                // Single-level path: only one ramp control is created and its State is never set.
                // In this branch the layout's default flow direction applies unless tuning is
                // enabled.
                ConfigurationPageFlowLayout freqDefault = new ConfigurationPageFlowLayout();
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl rampT = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                freqDefault.AddControl(rampT, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // The flow direction is switched to left-to-right only here, after the ramp
                    // control is already added. The break dummy then puts the two tuning controls
                    // on the row after the ramp control.
                    freqDefault.FlowDirection = FlowDirection.LeftToRight;
                    freqDefault.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tuningParams = new TuningParametersDualLevelPulsingControl(this);
                    freqDefault.AddControl(tuningParams, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gammaThresh = new GammaThresholdMultiLevelPulsingControl(this);
                    freqDefault.AddControl(gammaThresh, WidthAdjust.HalfWidth);
                }
                return freqDefault;
            }
        }

        // Both branches add the same seven controls in the same order, with a flow-break dummy
        // after the mask-time control. The only difference is the container: the dual-pulse
        // state-dependent layout or a plain top-down page layout. A control added to one branch
        // also needs adding to the other to keep the pages matching.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase freqAdvDualPulse = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown};
                IgnitionModeControl ignMode = new IgnitionModeControl(this);
                freqAdvDualPulse.AddControl(ignMode, WidthAdjust.HalfWidth);
                FrequencyStepMultiLevelPulsingControl stepIgn = new FrequencyStepMultiLevelPulsingControl(this);
                freqAdvDualPulse.AddControl(stepIgn, WidthAdjust.HalfWidth);
                FrequencyStepGainControl ignGain = new FrequencyStepGainControl(this);
                freqAdvDualPulse.AddControl(ignGain, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedRampOptionControl tuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                freqAdvDualPulse.AddControl(tuningMode, WidthAdjust.HalfWidth);
                FrequencyTuningMaskTimeMultiLevelPulsingControl maskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                freqAdvDualPulse.AddControl(maskTime, WidthAdjust.HalfWidth);
                // Everything added after this break, the sweep and configurable-ignition controls,
                // is laid out apart from the first five controls.
                freqAdvDualPulse.AddFlowBreakDummy();
                SweepParametersGammaAvgMaskControl sweep = new SweepParametersGammaAvgMaskControl(this);
                freqAdvDualPulse.AddControl(sweep, WidthAdjust.HalfWidth);
                ConfigurableIgnitionMultiLevelPulsingControl configIgn = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                freqAdvDualPulse.AddControl(configIgn, WidthAdjust.HalfWidth);
                return freqAdvDualPulse;
            }
            else 
            {
                ConfigurationPageFlowLayout freqAdv = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown};
                IgnitionModeControl ignMode = new IgnitionModeControl(this);
                freqAdv.AddControl(ignMode, WidthAdjust.HalfWidth);
                FrequencyStepMultiLevelPulsingControl stepIgn = new FrequencyStepMultiLevelPulsingControl(this);
                freqAdv.AddControl(stepIgn, WidthAdjust.HalfWidth);
                FrequencyStepGainControl ignGain = new FrequencyStepGainControl(this);
                freqAdv.AddControl(ignGain, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedRampOptionControl tuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                freqAdv.AddControl(tuningMode, WidthAdjust.HalfWidth);
                FrequencyTuningMaskTimeMultiLevelPulsingControl maskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                freqAdv.AddControl(maskTime, WidthAdjust.HalfWidth);
                freqAdv.AddFlowBreakDummy();
                SweepParametersGammaAvgMaskControl sweep = new SweepParametersGammaAvgMaskControl(this);
                freqAdv.AddControl(sweep, WidthAdjust.HalfWidth);
                ConfigurableIgnitionMultiLevelPulsingControl configIgn = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                freqAdv.AddControl(configIgn, WidthAdjust.HalfWidth);
                return freqAdv;
            }
        }

        // With dual pulsing, the fast-ignition bounds control is wrapped in a centred
        // state-dependent container. Without it, the control itself is returned as the whole page,
        // with no surrounding layout.
        protected virtual Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase freqFast = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center};
                FastIgnitionTuningStepBoundsMultiLevelPulsingControl fastBoundsML = new FastIgnitionTuningStepBoundsMultiLevelPulsingControl(this);
                freqFast.AddControl(fastBoundsML, WidthAdjust.None);
                return freqFast;
            }
            else 
            {
                FastIgnitionTuningStepBoundsMultiLevelPulsingControl fastBoundsML = new FastIgnitionTuningStepBoundsMultiLevelPulsingControl(this);
                return fastBoundsML;
            }
        }

        // Builds the model-based page. The common model-based control is always added first. The
        // second control is added after it only under the mode check described below.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase freqModel = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ModelBasedMultiLevelPulsingControl modelML = new ModelBasedMultiLevelPulsingControl(this);
                freqModel.AddControl(modelML, WidthAdjust.None);
                // The ALTEVEL-specific model based control is added only when the application runs
                // in ALTEVEL mode. In any other mode the page holds just the common model based
                // control. The same check appears in both branches.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    freqModel.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return freqModel;
            }
            else
            {
                // Single-level path: docking is turned off and the flow is top-down. The page
                // therefore keeps its own size and stacks the two possible controls vertically.
                ConfigurationPageFlowLayout freqModel = new ConfigurationPageFlowLayout();
                freqModel.Dock = DockStyle.None;
                freqModel.FlowDirection = FlowDirection.TopDown;
                ModelBasedMultiLevelPulsingControl modelML = new ModelBasedMultiLevelPulsingControl(this);
                freqModel.AddControl(modelML, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    freqModel.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return freqModel;
            }
        }

        // Calls GetEditRecipeForm once per call and hands the result to the recipe control. Each
        // recipe tab built this way gets its own new edit form.
        protected virtual Control GetRecipeTabControl()
        {
            RecipeControl recipeSet = new RecipeControl(this, GetEditRecipeForm());
            return recipeSet;
        }

        // Returns a new dual-pulsing recipe edit form for this device on each call. It is the form
        // that GetRecipeTabControl passes to RecipeControl.
        protected override ElvoZo GetEditRecipeForm()
        {
            EditRecipeDualPulsingForm editRecipeForm = new EditRecipeDualPulsingForm(this);
            return editRecipeForm;
        }

		// The dual pulsing tab is a single control, returned directly with no surrounding layout.
		protected virtual Control GetDualPulsingTabControl()
		{
			DualPulsingParamConsolidatedState0MaxOnTimeControl control = new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
			return control;
		}
		
        // Both PIN tabs here use the read-only controls. The technical form's PIN page in
        // GetPINTechnicalControl uses PINControl and ExtendedPINControl instead.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl pinPanel = new ConfigurationSubTabControl();
            var primaryTab = new PINReadOnlyControl(this);
            pinPanel.AddTab("Primary PIN", primaryTab, false);
            var secondaryTab = new ExtendedPINReadOnlyControl(this);
            pinPanel.AddTab("Extended PIN", secondaryTab, false);
            return pinPanel;
        }

        // Stacks the readback filter and low-scale controls top-down at their natural width, since
        // WidthAdjust.None is used for both.
        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout userCardPanel = new ConfigurationPageFlowLayout();
            userCardPanel.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl userReadbackConfig = new UserReadbackFilterConfigControl(this);
            userCardPanel.AddControl(userReadbackConfig, WidthAdjust.None);
            UserCardLowScaleControl flowLowPanel = new UserCardLowScaleControl(this);
            userCardPanel.AddControl(flowLowPanel, WidthAdjust.None);
            return userCardPanel;
        }

        // The general tab consists only of the setpoint change mask time control, returned without
        // a container.
        protected override Control GetGeneralTabControl()
        {
            SetpointChangeMaskTimeControl setpointChangeMaskCtrl = new SetpointChangeMaskTimeControl(this);
            return setpointChangeMaskCtrl;
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // Creates the Smith chart form for this device. The two numeric arguments are passed
            // to its constructor as they stand.
            var smithChartForm = new SmithChartForm(this, 50, 0);
            return smithChartForm;
        }

        protected override ElvoZo GetLoggingForm()
        {
            var loggingForm = new LoggingForm(this);
            return loggingForm;
        }

        protected override ElvoZo GetMonitorForm()
        {
            var monitorForm = new MonitorForm(this);
            return monitorForm;
        }

        // The statistics form is built from two controls created here: the dual-pulsing display
        // and the acquisition-percent-mode time-window parameters. The form receives them instead
        // of the device itself.
        protected override ElvoZo GetStatisticsForm()
        {
            var displayStatisticsControl = new StatisticsDisplayDualPulsingControl(this);
            var parameterStatisticsControl = new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this);
            var statisticsForm = new StatisticsForm(displayStatisticsControl, parameterStatisticsControl);
            return statisticsForm;
        }


        protected override ElvoZo GetFastDAQForm()
        {
            var fastDAQForm = new FastDAQForm(this);
            return fastDAQForm;
        }

        // Adds twelve tabs every time, plus LED Panel, CEX and Pulsing when Features.LED,
        // Features.CEX and Features.Pulsing are set, so the form has between 12 and 15 tabs. The
        // conditional tabs sit at fixed places in the sequence. Example: with only Features.CEX
        // set, the CEX tab comes between DC Section and DC Fault Log.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), false);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);
            // LED Panel is the only optional tab placed before DC Section. Without Features.LED,
            // DC Section follows Fan directly.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            technicalForm.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            if (Features.Pulsing)
            {
                technicalForm.AddTab("Pulsing", GetPulsingTechnicalControl(), true);
            }
            return technicalForm;
        }

        // Builds the technical PIN page as a sub-tab control with the primary and extended PIN
        // controls, in that order. Both are created new for this device on each call.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl pinPanel = new TechnicalSubTabControl();
            PINControl primaryTab = new PINControl(this);
            pinPanel.AddTab("Primary PIN", primaryTab, false);
            ExtendedPINControl secondaryTab = new ExtendedPINControl(this);
            pinPanel.AddTab("Extended PIN", secondaryTab, false);
            return pinPanel;
        }
    }
}
