/*
 * Builds the Windows Forms control trees for this device's frequency, pulsing, PIN and IMD
 * configuration tabs. Each builder creates a fresh layout container, adds feature-specific
 * controls in a fixed order and returns the container. Every control is constructed with this
 * device instance, which implements the many interfaces listed on the class. When dual or
 * multi-level pulsing is enabled, most frequency pages use a pulse-state-dependent layout;
 * otherwise they use a plain configuration page flow layout. GetPulsingTabControl calls the three
 * pulsing sub-tab builders in turn, and since no state is kept between calls, every call yields
 * new controls.
 */
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    // declare as internal, in case anyone outside of this program makes a copy of this class with the same name as this one
    internal partial class Device_7434721_A00 : AEDevice

        , IPowerOnOff
        , IControlMode
        , IRegulationModeMultiLevelPulsing
        , IRegulationMode
        , ISetpointDualLevelPulsing
        , ISetpoint
        , ISetpointDurationTableMultiLevelPulsing
        , IPowerReadoutSingleDualPulsing
        , IPowerReadoutMultiLevelPulsing
        , IFrequencyReadoutSingleDualPulsing
        , IFrequencyReadoutQuadPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IFenneRo
        , IProcessStatus
        , IGeneratorReadings
        , IFaultsWarnings
        , IBasicViewDualPulsing
        , IBasicViewStandard

        // main tabs
        , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdModeMultiLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , ISweepAutoFrequency
        , IFrequencySkip
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , IFastIgnitionTuningStepBounds
        , IFastIgnitionTuning
        , IFastIgnition
        , IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing
        , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        , IConfigurableIgnitionMultiLevelPulsing
        , ITuningDelayEvent
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE // AE-ONLY
        , IPulsingMode
        , IPulsingParametersSimultaneousSend
        , IPulsingParameters
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulseMeasurementDelays
        , ISweepParametersMultiLevelPulsing
        , IPulsingRamp
        , IPulsingParametersMultiLevelConsolidated
        , IPulsingCapabilities
        , IPulseWarningFaultStatus
        , IMeasuredPulsingParameters
        , IPulseWarningErrorThreshold
        , IPowerEdgeRampingDualPulsing
        , IFrequencyEdgeRampingDualPulsing
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryMode 
        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , ISerialPort
        , INetwork
        , IRecipe
        , IEditRecipeDualPulsingFinalOutput
        , IEditRecipeDualPulsing
        , IEditRecipe
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IUserCardConfiguration
        , ICexControl
        , IRealTimeClock
        , IReflectedPowerTimer
        , IAutoStabilityExtended
        , IAutoStability
        , IDualPulsingParamConsolidated
        , IWatchdog
        , IIMDControl
        , IPINReadOnly
        , IPINEdit
        , IPerformanceMonitorStatistics
        , IFanOperation4
        , IFanSpeed4SingleCommand
        , IFanSmokeDetector2
        , ILEDPanel
        , IDCVoltageOffsetCalibration
        , IDCCurrentOffsetCalibration
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , ILoopOperationRFBiasDrive
        , IDACSlider
        , IMotherboardOnboardADC
        , IUserCardADC
        , IDCSectionADC2
        , IDCSectionADC1
        , IRFCBoardADCControl
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IRegisterEditorMultiLevelPulsing
        , IDCSectionFPGA
        , IControlLoopGain
        , IThermistorDCRFColdplateHeatedAmbient
        , IAirFlowCFM
        , IThermistorDeltaTemperature
        , IThermistorResistanceCorrection
        , IUserCardBase
        , IOutputLatchData
        , IInputLatchData
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
        , IEEPROMDigitalSignature
        , IEEPROM
        , ILogging
        , ISmithChart
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IMonitor
        , IDataLogging
        , IInternalLoggingWithStatus
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
        , ICustomerInternalDataLogging
        , ISweepLogWithPSync
        , ISweepLog
        , ITuningLog
        , IFastDAQ
        , IResetStatistics
        , IEasyButton
    {

        #region Overridden

        #region Frequency - Overridden

        // Returns the basic frequency page. With dual or multi-level pulsing, it holds two
        // FrequencyBasicMemoryAndRampTime controls, one with State 1 and one with State 0; without
        // either feature, only the State 1 control is shown. When Features.Tuning is set, both
        // branches append a tuning parameters control and a gamma threshold mode control after the
        // memory controls. Example: dual pulsing with tuning yields four half-width controls in
        // the order State 1, State 0, tuning parameters, gamma threshold mode.
        protected override Control GetBasicFrequencySubTab()
        {
            if (Features.DualPulsing || Features.MultiLevelPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationPage = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // The state-dependent container takes its direction through Flow, while the plain
                // container in the else branch uses FlowDirection, so the two container types are
                // set up through different properties.
                configurationPage.Flow = FlowDirection.LeftToRight;

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl onPage = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl( this );
                // State is assigned right after construction and before the control is added to
                // the page. It is the only difference between onPage and offPage.
                onPage.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl offPage = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl( this );
                offPage.State = 0;

                // Add order sets layout order: the State 1 control comes first, then State 0.
                configurationPage.AddControl( onPage, WidthAdjust.HalfWidth );
                configurationPage.AddControl( offPage, WidthAdjust.HalfWidth );

                // Unlike the memory controls, the tuning parameters and gamma threshold controls
                // are created once each, with no State assigned.
                if ( Features.Tuning )
                {
                    TuningParametersDualLevelPulsingControl onPageTuning = new TuningParametersDualLevelPulsingControl( this );
                    configurationPage.AddControl( onPageTuning, WidthAdjust.HalfWidth );

                    GammaThresholdModeMultiLevelPulsingControl offPageTuning = new GammaThresholdModeMultiLevelPulsingControl( this );
                    configurationPage.AddControl( offPageTuning, WidthAdjust.HalfWidth );
                }
                return configurationPage;
            }
            else
            {
                // Non-pulsing path: a plain flow layout with no per-state pages.
                ConfigurationPageFlowLayout freqBasic = new ConfigurationPageFlowLayout();


                // Only a State 1 instance is built here; without dual or multi-level pulsing, no
                // State 0 control appears on the page.
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memAndRampTime = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                memAndRampTime.State = 1;
                freqBasic.AddControl(memAndRampTime, WidthAdjust.HalfWidth);
                // FlowDirection becomes LeftToRight only when tuning is on. Without tuning, the
                // page keeps the container's default direction and holds just the memory control.
                if (Features.Tuning)
                {
                    freqBasic.FlowDirection = FlowDirection.LeftToRight;
                    // The break marker goes in before the tuning pair, so those two controls
                    // follow the marker rather than sitting directly after the memory control.
                    freqBasic.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    freqBasic.AddControl(tuningParameters, WidthAdjust.HalfWidth);
                    GammaThresholdModeMultiLevelPulsingControl threshMode = new GammaThresholdModeMultiLevelPulsingControl(this);
                    freqBasic.AddControl(threshMode, WidthAdjust.HalfWidth);
                }

                return freqBasic;
            }
        }

        // Returns the advanced frequency page. Both branches add the same eight half-width
        // controls in the same top-down order: ignition mode, frequency step, step gain, tuning
        // mode, tuning mask time, sweep parameters, frequency skip and configurable ignition
        // dynamic tune delay modes. Only the container type differs, chosen by dual or multi-level
        // pulsing. A control added, removed or reordered in one branch must be matched in the
        // other to keep both pages alike.
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing || Features.MultiLevelPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationPage = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // TopDown is set through Flow on the state-dependent container, before any control
                // is added.
                configurationPage.Flow = FlowDirection.TopDown;

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                configurationPage.AddControl( ignitionMode, WidthAdjust.HalfWidth );

                FrequencyStepMultiLevelPulsingControl freqStep = new FrequencyStepMultiLevelPulsingControl( this );
                configurationPage.AddControl( freqStep, WidthAdjust.HalfWidth );

                FrequencyStepGainControl freqStepGain = new FrequencyStepGainControl( this );
                configurationPage.AddControl( freqStepGain, WidthAdjust.HalfWidth );

                FrequencyTuningModeControl freqTuningMode = new FrequencyTuningModeControl( this );
                configurationPage.AddControl( freqTuningMode, WidthAdjust.HalfWidth );

                FrequencyTuningMaskTimeMultiLevelPulsingControl freqMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl( this );
                configurationPage.AddControl( freqMaskTime, WidthAdjust.HalfWidth );

                SweepParametersMultiLevelPulsingControl sweepParam = new SweepParametersMultiLevelPulsingControl( this );
                configurationPage.AddControl( sweepParam, WidthAdjust.HalfWidth );

                FrequencySkipControl skipFreqControl = new FrequencySkipControl( this );
                configurationPage.AddControl( skipFreqControl, WidthAdjust.HalfWidth );

                // The configurable ignition control is last in both branches, so it ends the page.
                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableIgnitionDynamicTuneDelayModes = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                configurationPage.AddControl( configurableIgnitionDynamicTuneDelayModes, WidthAdjust.HalfWidth );
                return configurationPage;
            }
            else
            {
                // Non-pulsing container: a plain flow layout whose direction is set through
                // FlowDirection.
                ConfigurationPageFlowLayout configurationPage = new ConfigurationPageFlowLayout();

                configurationPage.FlowDirection = FlowDirection.TopDown;
                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                configurationPage.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqStep = new FrequencyStepMultiLevelPulsingControl(this);
                configurationPage.AddControl(freqStep, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqStepGain = new FrequencyStepGainControl(this);
                configurationPage.AddControl(freqStepGain, WidthAdjust.HalfWidth);

                FrequencyTuningModeControl freqTuningMode = new FrequencyTuningModeControl(this);
                configurationPage.AddControl(freqTuningMode, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl freqMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                configurationPage.AddControl(freqMaskTime, WidthAdjust.HalfWidth);

                SweepParametersMultiLevelPulsingControl sweepParam = new SweepParametersMultiLevelPulsingControl(this);
                configurationPage.AddControl(sweepParam, WidthAdjust.HalfWidth);

                FrequencySkipControl skipFreqControl = new FrequencySkipControl(this);
                configurationPage.AddControl(skipFreqControl, WidthAdjust.HalfWidth);

                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableIgnitionDynamicTuneDelayModes = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                configurationPage.AddControl(configurableIgnitionDynamicTuneDelayModes, WidthAdjust.HalfWidth);
                return configurationPage;
            }
        }

        // Returns the model-based frequency page; the method is virtual, so a subclass can replace
        // it. Unlike the other frequency builders, only Features.DualPulsing selects the
        // state-dependent container, so a device with multi-level pulsing but not dual pulsing
        // takes the plain layout branch. Both branches add ModelBasedMultiLevelPulsingControl at
        // WidthAdjust.None. They add ModelBasedMultiLevelPulsingAEControl only when
        // AppStatus.VFP_MODE equals VFPMode.AE, so outside that mode the page holds a single
        // control.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase configurationPage = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ModelBasedMultiLevelPulsingControl freqModelBase = new ModelBasedMultiLevelPulsingControl(this);
                // WidthAdjust.None is used here rather than the HalfWidth used on the other
                // frequency pages.
                configurationPage.AddControl(freqModelBase, WidthAdjust.None);
                // The ALTEVEL control is added only when the application runs in ALTEVEL mode, so
                // other modes see just the base model-based control.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl freqModelBaseAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    configurationPage.AddControl(freqModelBaseAE, WidthAdjust.None);
                }
                return configurationPage;
            }
            else
            {
                ConfigurationPageFlowLayout configurationPage = new ConfigurationPageFlowLayout();
                // The plain layout is undocked and set top-down here. The dual-pulsing branch
                // leaves both settings at its container's defaults.
                configurationPage.Dock = System.Windows.Forms.DockStyle.None;
                configurationPage.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingControl freqModelBase = new ModelBasedMultiLevelPulsingControl(this);
                configurationPage.AddControl(freqModelBase, WidthAdjust.None);
                // Same mode test as the dual-pulsing branch, so this branch shows one or two
                // controls on the same condition.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl freqModelBaseAE = new ModelBasedMultiLevelPulsingAEControl(this);
                    configurationPage.AddControl(freqModelBaseAE, WidthAdjust.None);
                }
                return configurationPage;
            }
        }

        // Returns the tuning delay event page; the method is virtual. With dual or multi-level
        // pulsing, the control is wrapped in a state-dependent layout centered through
        // PanelAlignment.Center. Otherwise the bare TuningDelayEventControl is returned with no
        // container, so callers receive different control types depending on the features.
        protected virtual Control GetTuningDelayEventControl()
        {
            if (Features.DualPulsing || Features.MultiLevelPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Alignment = PanelAlignment.Center;
                TuningDelayEventControl tdec = new TuningDelayEventControl(this);
                // WidthAdjust.None keeps the control's own width inside the centered wrapper.
                flow.AddControl(tdec, WidthAdjust.None);
                return flow;
            }
            else
            {
                // No wrapper on this path: the control itself is the page.
                TuningDelayEventControl tdec = new TuningDelayEventControl(this);
                return tdec;
            }
        }

        #endregion

        #region Pulsing - Overridden

        // Builds the pulsing tab as a ConfigurationSubTabControl with three sub-tabs. Each sub-tab
        // builder runs right here, so all three control trees exist as soon as the tab is built.
        // Every call to this method creates new instances of all of them. The third AddTab
        // argument is false for all three tabs.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();

            // These strings are the visible sub-tab titles, and the order of the three calls sets
            // the tab order: configuration, status, pulse shaping.
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            subTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return subTabControl;
        }

        // Returns the pulsing configuration page, laid out top-down. Only
        // Features.MultiLevelPulsing picks the branch, so a dual-pulsing device without
        // multi-level pulsing gets the longer list of separate controls.
        // PulseMeasurementDelaysControl is added last in both branches, so it appears whichever
        // branch runs.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout configurationPage = new ConfigurationPageFlowLayout();
            configurationPage.FlowDirection = FlowDirection.TopDown;

            if (Features.MultiLevelPulsing)
            {
                // The consolidated multi-level control stands in place of the separate mode,
                // parameters, sync delay, ramp, slave and output controls of the other branch.
                PulsingParametersMultiLevelConsolidatedControl pulsingParametersMultiLevelConsolidated = new PulsingParametersMultiLevelConsolidatedControl(this);
                configurationPage.AddControl(pulsingParametersMultiLevelConsolidated, WidthAdjust.HalfWidth);

                PulseMeasurementDelaysControl pulseMeasurementDelays = new PulseMeasurementDelaysControl(this);
                configurationPage.AddControl(pulseMeasurementDelays, WidthAdjust.HalfWidth);
            }
            else
            {
                // Non-multi-level path: seven half-width controls, split by a break marker into a
                // group of four and a group of three.
                PulsingModeControl pulsingMode = new PulsingModeControl(this);
                configurationPage.AddControl(pulsingMode, WidthAdjust.HalfWidth);

                // The parameters control here is the simultaneous-send variant, one of the pulsing
                // interfaces the class implements.
                PulsingParametersSimultaneousSendControl pulsingParameters = new PulsingParametersSimultaneousSendControl(this);
                configurationPage.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

                SyncDelayDualPulsingControl syncDelayDualPulsing = new SyncDelayDualPulsingControl(this);
                configurationPage.AddControl(syncDelayDualPulsing, WidthAdjust.HalfWidth);

                PulsingRampControl pulsingRamp = new PulsingRampControl(this);
                configurationPage.AddControl(pulsingRamp, WidthAdjust.HalfWidth);

                // The break marker separates mode, parameters, sync delay and ramp from slave,
                // output and measurement delays. Moving it regroups the controls.
                configurationPage.AddFlowBreakDummy();

                SlaveDualPulsingControl slaveDualPulsing = new SlaveDualPulsingControl(this);
                configurationPage.AddControl(slaveDualPulsing, WidthAdjust.HalfWidth);

                PulsingOutputControl pulsingOutput = new PulsingOutputControl(this);
                configurationPage.AddControl(pulsingOutput, WidthAdjust.HalfWidth);

                PulseMeasurementDelaysControl pulseMeasurementDelays = new PulseMeasurementDelaysControl(this);
                configurationPage.AddControl(pulseMeasurementDelays, WidthAdjust.HalfWidth);
            }

            return configurationPage;
        }

        // Returns the pulsing status page inside a ConfigurationAutoRefreshFlowLayoutBase, laid
        // out top-down through its Flow property. No feature flag is checked, so every device gets
        // the same four half-width controls in two pairs. The first pair is error thresholds and
        // measured parameters; the second is warning/fault status and capabilities.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase pulsingStatus = new ConfigurationAutoRefreshFlowLayoutBase();
            pulsingStatus.Flow = FlowDirection.TopDown;

            // Thresholds come first, ahead of the measured values they are compared against on
            // screen.
            PulseWarningErrorThresholdControl pulseWarningErrorThreshold = new PulseWarningErrorThresholdControl(this);
            pulsingStatus.AddControl(pulseWarningErrorThreshold, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParameters = new MeasuredPulsingParametersControl(this);
            pulsingStatus.AddControl(measuredPulsingParameters, WidthAdjust.HalfWidth);

            // The break marker ends the first pair, so status and capabilities start after it.
            pulsingStatus.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatus = new PulseWarningFaultStatusControl(this);
            pulsingStatus.AddControl(pulseWarningFaultStatus, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilities = new PulsingCapabilitiesControl(this);
            pulsingStatus.AddControl(pulsingCapabilities, WidthAdjust.HalfWidth);

            return pulsingStatus;
        }

        // Returns the pulse shaping page: power edge ramping, then frequency edge ramping, left to
        // right, both half-width. No feature flag is checked, so both controls appear whenever the
        // pulsing tab is built, whichever pulsing features are set.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout configurationPage = new ConfigurationPageFlowLayout();
            configurationPage.FlowDirection = FlowDirection.LeftToRight;

            // The power edge control is added first, so it leads the left-to-right row.
            PowerEdgeRampingDualPulsingControl powerEdgeRampingOnPage = new PowerEdgeRampingDualPulsingControl(this);
            configurationPage.AddControl(powerEdgeRampingOnPage, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl freqEdgeRampingOnPage = new FrequencyEdgeRampingDualPulsingControl(this);
            configurationPage.AddControl(freqEdgeRampingOnPage, WidthAdjust.HalfWidth);

            return configurationPage;
        }

        // The PIN tab is a PINReadOnlyControl returned as the tab content itself, with no layout
        // container around it.
        protected override Control GetPINTabControl()
        {
            PINReadOnlyControl pinTabControl = new PINReadOnlyControl( this );
            return pinTabControl;
        }

        // The IMD tab is likewise a single IMDControl returned directly, without a wrapping
        // layout.
        protected override Control GetIMDTabControl()
        {
            IMDControl imdTabControl = new IMDControl( this );
            return imdTabControl;
        }

        #endregion

        #endregion
    }
}
