/*
 * Builds the Windows Forms controls and windows that this device shows: the configuration sub-tabs
 * for frequency, recipe, dual pulsing, PIN, user card, general, config file, SyncTech and IMD,
 * plus the Smith chart, logging, monitor, statistics, fast DAQ and technical windows. Every
 * builder creates new controls on each call and passes this device instance to them, so each
 * control works with the device object that built it. Several frequency builders branch on
 * Features.DualPulsing. In both branches they add the same child controls in the same order, and
 * only the container class and its layout settings differ. GetTechnicalForm puts its tabs together
 * by calling the Get...TechnicalControl methods of this class. It adds some of those tabs only
 * when the LED, CEX or Pulsing feature flags are set. All builders are virtual or override, so a
 * subclass can swap any single tab or window without touching the rest.
 */
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;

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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;

using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly,
        IArcConfiguration, IArcConfigurationCustom, IArcStatus,
        ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow, IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        // Builds the advanced frequency sub-tab. Both branches add seven half-width controls:
        // ignition mode, frequency step, step gain, tuning-mode ramp option and tuning mask time,
        // then a flow break, then sweep parameters and configurable ignition. The branches differ
        // only in the container class and in how its flow direction is set. A control added to one
        // branch and not the other makes the two layouts diverge.
        protected virtual System.Windows.Forms.Control GetFrequencyAdvancedSubTabControl()
        {
            // Features.DualPulsing picks the container. The dual-pulse container is
            // ConfigurationDualPulseStateDependentFlowLayoutBase, and the plain one is
            // ConfigurationPageFlowLayout. The child controls are the same either way.
            if (Features.DualPulsing)
            {
                var dualPulseLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The dual-pulse container exposes its direction through a Flow property, while
                // the page layout uses FlowDirection. Top-down stacks the controls vertically in
                // the order they are added below.
                dualPulseLayout.Flow = FlowDirection.TopDown;

                // Ignition Mode
                IgnitionModeControl ignitionModeLayout = new IgnitionModeControl(this);
                // Half width lets two of these panels sit side by side in the container. It is
                // used for every panel on this sub-tab.
                dualPulseLayout.AddControl(ignitionModeLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step
                FrequencyStepMultiLevelPulsingControl frequencyStepLayout = new FrequencyStepMultiLevelPulsingControl(this);
                dualPulseLayout.AddControl(frequencyStepLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step Gain
                FrequencyStepGainControl frequencyStepGainLayout = new FrequencyStepGainControl(this);
                dualPulseLayout.AddControl(frequencyStepGainLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mode VarToFixedRampOption
                FrequencyTuningModeVarToFixedRampOptionControl configurableIgnitionLayout = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                // This variable holds the frequency tuning mode ramp-option control despite its
                // name. Its half-width add keeps the tuning controls grouped ahead of the flow
                // break.
                dualPulseLayout.AddControl(configurableIgnitionLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mask Time
                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeLayout = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                // This is the last control before the flow break, so it closes the first group of
                // five.
                dualPulseLayout.AddControl(frequencyTuningMaskTimeLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Add flow break
                dualPulseLayout.AddFlowBreakDummy();

                // Sweep Parameters
                SweepParametersGammaAvgMaskControl sweepParametersLayout = new SweepParametersGammaAvgMaskControl(this);
                // The sweep parameters control is added after the flow break, so the break
                // separates it and the configurable ignition control from the five tuning controls
                // above.
                dualPulseLayout.AddControl(sweepParametersLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Configurable Ignition
                ConfigurableIgnitionMultiLevelPulsingControl configurableIgnitionLayout2 = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                // The configurable ignition control uses its own variable,
                // configurableIgnitionLayout2, because configurableIgnitionLayout is already taken
                // in this scope by the ramp-option control.
                dualPulseLayout.AddControl(configurableIgnitionLayout2, Forms.Common.WidthAdjust.HalfWidth);

                // The method returns the container as a plain Control, so callers can place it in
                // a tab without knowing which of the two layout types was chosen.
                return dualPulseLayout;
            }
            else
            {
                // Advanced setting sub tab
                ConfigurationPageFlowLayout advancedFlowLayout = new ConfigurationPageFlowLayout();
                // The non-dual-pulsing page sets FlowDirection directly. The order and widths of
                // its children match the dual-pulse branch exactly.
                advancedFlowLayout.FlowDirection = FlowDirection.TopDown;

                // Ignition Mode
                IgnitionModeControl ignitionModeLayout = new IgnitionModeControl(this);
                advancedFlowLayout.AddControl(ignitionModeLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step
                FrequencyStepMultiLevelPulsingControl frequencyStepLayout = new FrequencyStepMultiLevelPulsingControl(this);
                advancedFlowLayout.AddControl(frequencyStepLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Step Gain
                FrequencyStepGainControl frequencyStepGainLayout = new FrequencyStepGainControl(this);
                advancedFlowLayout.AddControl(frequencyStepGainLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mode VarToFixedRampOption
                FrequencyTuningModeVarToFixedRampOptionControl configurableIgnitionLayout = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                advancedFlowLayout.AddControl(configurableIgnitionLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Frequency Tuning Mask Time
                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeLayout = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                // The mask time control is again the fifth and last control before the flow break
                // in this branch.
                advancedFlowLayout.AddControl(frequencyTuningMaskTimeLayout, Forms.Common.WidthAdjust.HalfWidth);
                
                // Add flow break
                advancedFlowLayout.AddFlowBreakDummy();

                // Sweep Parameters
                SweepParametersGammaAvgMaskControl sweepParametersLayout = new SweepParametersGammaAvgMaskControl(this);
                advancedFlowLayout.AddControl(sweepParametersLayout, Forms.Common.WidthAdjust.HalfWidth);

                // Configurable Ignition
                ConfigurableIgnitionMultiLevelPulsingControl configurableIgnitionLayout2 = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                advancedFlowLayout.AddControl(configurableIgnitionLayout2, Forms.Common.WidthAdjust.HalfWidth);

                // The method returns the page layout built for units without dual pulsing.
                return advancedFlowLayout;
            }
        }


        // Builds the fast ignition sub-tab from two half-width controls: fast ignition first, then
        // continuous sweep. Both controls are created before either is added, so display order
        // comes only from the order of the AddControl calls.
        protected virtual System.Windows.Forms.Control GetFrequencyFastIgnitionSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase dualPulseLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The dual-pulse branch centers its contents and leaves the flow direction at the
                // container's default.
                dualPulseLayout.Alignment = Forms.Common.PanelAlignment.Center;

                // Fast Ignition
                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl fastIgnitionLayout = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);

                // Continuous Sweep
                ContinuousSweepControl continuousSweepLayout = new ContinuousSweepControl(this);

                // Fast ignition is added before continuous sweep, so it appears first in both
                // branches.
                dualPulseLayout.AddControl(fastIgnitionLayout, Forms.Common.WidthAdjust.HalfWidth);
                dualPulseLayout.AddControl(continuousSweepLayout, Forms.Common.WidthAdjust.HalfWidth);

                return dualPulseLayout;
            }
            else
            {
                ConfigurationPageFlowLayout flowLayoutPanel2 = new ConfigurationPageFlowLayout();
                // DockStyle.None keeps the panel from filling its parent, so it keeps its own
                // size. The dual-pulse branch sets no Dock and keeps the container's default.
                flowLayoutPanel2.Dock = DockStyle.None;
                flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;

                // Fast Ignition
                FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl fastIgnitionLayout = new FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(this);

                // Continuous Sweep
                ContinuousSweepControl continuousSweepLayout = new ContinuousSweepControl(this);

                // In the non-dual-pulsing branch the two controls are added in the same order as
                // the dual-pulse branch, fast ignition and then continuous sweep.
                flowLayoutPanel2.AddControl(fastIgnitionLayout, Forms.Common.WidthAdjust.HalfWidth);
                flowLayoutPanel2.AddControl(continuousSweepLayout, Forms.Common.WidthAdjust.HalfWidth);

                return flowLayoutPanel2;
            }
        }

        // Builds the model-based sub-tab. The model-based multi-level pulsing control is always
        // added. A second AE control is added only when the application runs in AE mode. Both
        // controls use WidthAdjust.None, unlike the half-width panels on the other frequency
        // sub-tabs.
        protected virtual System.Windows.Forms.Control GetFrequencyModelBasedSubTabControl()
        {
            // The feature check again picks only the container class. The mode check inside each
            // branch is the same.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase aeFlowLayout = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                // Model Based Effect on Freq. and Tuning Time
                ModelBasedMultiLevelPulsingControl modelBasedLayout = new ModelBasedMultiLevelPulsingControl(this);
                aeFlowLayout.AddControl(modelBasedLayout, Forms.Common.WidthAdjust.None);

                // Model Based Effect on Freq. and Tuning Time for Arc Events configuration in AE
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // The extra AE control is added only when AppStatus.VFP_MODE equals
                    // VFPMode.AE. In any other mode the tab holds just the first control.
                    aeFlowLayout.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }

                return aeFlowLayout;
            }
            else
            {
                ConfigurationPageFlowLayout aeFlowLayout = new ConfigurationPageFlowLayout();
                // As on the fast ignition page, the non-dual-pulsing container is left undocked
                // and flows top-down.
                aeFlowLayout.Dock = DockStyle.None;
                aeFlowLayout.FlowDirection = FlowDirection.TopDown;

                // Model Based Effect on Freq. and Tuning Time
                ModelBasedMultiLevelPulsingControl modelBasedLayout = new ModelBasedMultiLevelPulsingControl(this);
                aeFlowLayout.AddControl(modelBasedLayout, Forms.Common.WidthAdjust.None);

                // Model Based Effect on Freq. and Tuning Time for Arc Events configuration in AE
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // This repeats the AE-mode check from the dual-pulse branch, so both layouts
                    // gain the same extra control in AE mode.
                    aeFlowLayout.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }

                return aeFlowLayout;
            }
        }

        // The recipe tab gets its edit form from GetEditRecipeForm at the time the tab is built.
        // That form is created right away, not when the user first edits a recipe.
        protected virtual System.Windows.Forms.Control GetRecipeTabControl()
        {
            // Recipe Tab
            RecipeControl recipeLayout = new RecipeControl(this, GetEditRecipeForm());
            return recipeLayout;
        }

        // This override always returns the dual-pulsing recipe editor, whether or not
        // Features.DualPulsing is set.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new Forms.Configuration.EditRecipeDualPulsingForm(this);
        }

        // The dual-pulsing tab holds a single consolidated parameter control, returned without a
        // layout container.
        protected virtual System.Windows.Forms.Control GetDualPulsingTabControl()
        {
            DualPulsingParamConsolidatedState0MaxOnTimeControl dualPulsingLayout = new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
            return dualPulsingLayout;
        }

        // The configuration PIN tab uses the read-only primary and extended PIN controls, each as
        // its own sub-tab with false as the third argument. The technical window builds the same
        // two sub-tabs from the non-read-only PIN controls.
        protected override System.Windows.Forms.Control GetPINTabControl()
        {
            ConfigurationSubTabControl PINTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl primaryPINLayout = new PINReadOnlyControl(this);
            // The sub-tab title is fixed text. The order of the AddTab calls sets the order of the
            // tabs, so Primary PIN comes before Extended PIN.
            PINTabControl.AddTab("Primary PIN", primaryPINLayout, false);

            ExtendedPINReadOnlyControl extendPINLayout = new ExtendedPINReadOnlyControl(this);
            PINTabControl.AddTab("Extended PIN", extendPINLayout, false);

            return PINTabControl;
        }

        // The user card tab stacks the readback filter configuration and the low-scale setting
        // top-down. Both use WidthAdjust.None.
        protected override System.Windows.Forms.Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout flowLayoutPanel7 = new ConfigurationPageFlowLayout();
            flowLayoutPanel7.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl userReadbackFilterConfigLayout = new UserReadbackFilterConfigControl(this);
            flowLayoutPanel7.AddControl(userReadbackFilterConfigLayout, Forms.Common.WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleLayout = new UserCardLowScaleControl(this);
            flowLayoutPanel7.AddControl(userCardLowScaleLayout, Forms.Common.WidthAdjust.None);

            return flowLayoutPanel7;
        }

        // The general tab holds only the setpoint change mask time control.
        protected override System.Windows.Forms.Control GetGeneralTabControl()
        {
            SetpointChangeMaskTimeControl generalLayout = new SetpointChangeMaskTimeControl(this);
            return generalLayout;
        }
        // The config file tab is a single device configuration control that receives this device.
        protected override System.Windows.Forms.Control GetConfigFileTabControl()
        {
            DeviceConfigControl configFileLayout = new DeviceConfigControl(this);
            return configFileLayout;
        }

        // The SyncTech tab is one control, returned directly without a container.
        protected override System.Windows.Forms.Control GetSyncTechTabControl()
        {
            SyncTechControl syncTechLayout = new SyncTechControl(this);
            return syncTechLayout;
        }
        // The IMD tab is one control, returned directly without a container.
        protected override System.Windows.Forms.Control GetIMDTabControl()
        {
            IMDControl iMDControl = new IMDControl(this);
            return iMDControl;
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form is created with this device and the fixed arguments 50.0 and
            // 0.0.
            return new Forms.SmithChart.SmithChartForm(this, 50.0, 0.0);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new Forms.Logging.LoggingForm(this);
        }
        protected override ElvoZo GetMonitorForm()
        {
            return new Forms.Monitor.MonitorForm(this);
        }

        // The statistics window is made from two controls built here: a dual-pulsing display
        // control and an acquisition time window parameters control. Both receive this device.
        protected override ElvoZo GetStatisticsForm()
        {
            return new Forms.Statistics.StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionTimeWindowControl(this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new Forms.FastDAQ.FastDAQForm(this);
        }

        // Puts the technical window together in a fixed tab order. Twelve tabs are always added.
        // LED Panel, CEX and Pulsing are added only when their feature flags are set, which gives
        // at most fifteen tabs. For example, with LED off, CEX on and Pulsing off there are
        // thirteen tabs, and CEX sits between DC Section and DC Fault Log. Every tab control is
        // built here, when the form is created.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm form = new TechnicalForm();
            form.AddTab("PIN", this.GetPINTechnicalControl(), false);
            // Control Loop passes true as the third argument, as do Masked Faults, Performance
            // Monitor, LED Panel, Pulsing and DC Fault Log. The other tabs pass false.
            form.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
            form.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
            form.AddTab("DMA", this.GetDMATechnicalControl(), false);
            form.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
            form.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl(), true);
            form.AddTab("Fan", this.GetFanTechnicalControl(), false);
            // The LED Panel tab follows Fan and precedes DC Section only when Features.LED is set.
            // When the flag is clear, GetLEDPanelTechnicalControl is never called.
            if (Features.LED)
            {
                form.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
            }
            form.AddTab("DC Section", this.GetDCSectionTechnicalControl(), false);
            // The CEX technical tab is built only for units with the CEX feature.
            if (Features.CEX)
            {
                form.AddTab("CEX", this.GetCEXTechnicalControl(), false);
            }
            // The Pulsing technical tab is built only when Features.Pulsing is set. It always sits
            // just before DC Fault Log.
            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", this.GetPulsingTechnicalControl(), true);
            }
            form.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl(), true);

            return form;
        }

        // The technical PIN tab mirrors GetPINTabControl but uses PINControl and
        // ExtendedPINControl instead of the ReadOnly variants. It uses TechnicalSubTabControl as
        // the container.
        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl PINTabControl = new TechnicalSubTabControl();

            PINControl primaryPINLayout = new PINControl(this);
            PINTabControl.AddTab("Primary PIN", primaryPINLayout, false);

            ExtendedPINControl extendPINLayout = new ExtendedPINControl(this);
            PINTabControl.AddTab("Extended PIN", extendPINLayout, false);

            return PINTabControl;
        }

        // The control loop page is a loop operation control holding two DAC sliders, both on DAC
        // device 1. The slider named for state 1 is added first, then the one for state 0.
        protected override System.Windows.Forms.Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl loopOperationLayout = new LoopOperationControl(this);

            // DAC Sliders
            DACSliderBaseControl powerSetpointControlSlider1 = new DACSliderBaseControl(this);
            powerSetpointControlSlider1.DACDevice = 1;
            // Only the state 1 slider sets Channel. The state 0 slider below keeps whatever
            // Channel value DACSliderBaseControl starts with.
            powerSetpointControlSlider1.Channel = 1;
            powerSetpointControlSlider1.DACName = "Power Control DAC State 1";
            // The slider is added after its DAC device, channel and name are set, so it is fully
            // configured before the loop control holds it.
            loopOperationLayout.AddControl(powerSetpointControlSlider1);
            DACSliderBaseControl powerSetpointControlSlider0 = new DACSliderBaseControl(this);
            powerSetpointControlSlider0.DACDevice = 1;
            powerSetpointControlSlider0.DACName = "Power Control DAC State 0";
            // The state 0 slider is added second, so it appears after the state 1 slider.
            loopOperationLayout.AddControl(powerSetpointControlSlider0);

            return loopOperationLayout;
        }

        // The SPI bus page puts the four ADC readout controls in an auto-refresh flow layout, in
        // this order: motherboard onboard, buck, RF control, then main boost. Each uses
        // WidthAdjust.None.
        protected override System.Windows.Forms.Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase flowLayoutPanel5 = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl motherboardOnboardADCLayout = new MotherboardOnboardADCControl(this);
            flowLayoutPanel5.AddControl(motherboardOnboardADCLayout, Forms.Common.WidthAdjust.None);

            BuckADCControl buckADCLayout = new BuckADCControl(this);
            flowLayoutPanel5.AddControl(buckADCLayout, Forms.Common.WidthAdjust.None);

            RFControlADCControl rfControlADCLayout = new RFControlADCControl(this);
            flowLayoutPanel5.AddControl(rfControlADCLayout, Forms.Common.WidthAdjust.None);

            MainBoostADCControl mainBoostADCLayout = new MainBoostADCControl(this);
            // The main boost ADC control is added last, even though the class lists its interface
            // before the buck and RF control ADC interfaces.
            flowLayoutPanel5.AddControl(mainBoostADCLayout, Forms.Common.WidthAdjust.None);

            return flowLayoutPanel5;
        }

        // The measurement page centers two controls: measurement data first, then measurement
        // correction factors. Both use WidthAdjust.None.
        protected override System.Windows.Forms.Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout flowLayoutPanel6 = new TechnicalPageFlowLayout();
            flowLayoutPanel6.Alignment = Forms.Common.PanelAlignment.Center;

            MeasurementDataControl measurementDataLayout = new MeasurementDataControl(this);
            flowLayoutPanel6.AddControl(measurementDataLayout, Forms.Common.WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsLayout = new MeasurementCorrectionFactorsControl(this);
            flowLayoutPanel6.AddControl(measurementCorrectionFactorsLayout, Forms.Common.WidthAdjust.None);

            return flowLayoutPanel6;
        }
    }
}
