/*
 * Builds the WinForms content for this device's frequency, pulsing, setpoint-ramping, PIN, IMD,
 * serial-port, recipe and CEX configuration tabs. Each builder creates new controls and passes the
 * device itself to every constructor, so a control reads and writes its settings through the
 * matching interface this class implements. Most frequency builders branch on
 * Features.DualPulsing. When it is set they use a
 * ConfigurationDualPulseStateDependentFlowLayoutBase container, otherwise a plain
 * ConfigurationPageFlowLayout. Features.Tuning and AppStatus.VFP_MODE decide whether some optional
 * controls are added. The builders keep no fields, so each call returns a new control tree that
 * shares nothing with earlier calls apart from the device.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
    partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        // Builds the basic frequency sub-tab. The result differs by feature set: with dual pulsing
        // it holds two memory/ramp-time controls (State 1, then State 0), and without dual pulsing
        // only the State 1 one; the tuning pair is appended in both cases when Features.Tuning is
        // set.
        protected override System.Windows.Forms.Control GetBasicFrequencySubTab()
        {
            // Dual-pulsing branch: the container is set to flow left to right before anything is
            // added, so half-width children sit side by side in the order they are added.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase basicFrequency = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                basicFrequency.Flow = FlowDirection.LeftToRight;
                {
                    // The two instances are identical apart from State, which is assigned before
                    // each one is added. The State 1 instance is added first, so it precedes the
                    // State 0 instance in the flow.
                    FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicMemoryAndRampTime = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                    frequencyBasicMemoryAndRampTime.State = 1;
                    FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicMemoryAndRampTime1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                    frequencyBasicMemoryAndRampTime1.State = 0;
                    basicFrequency.AddControl(frequencyBasicMemoryAndRampTime, Common.WidthAdjust.HalfWidth);
                    basicFrequency.AddControl(frequencyBasicMemoryAndRampTime1, Common.WidthAdjust.HalfWidth);
                }
                // The tuning controls go into the same container after the two memory controls, so
                // they keep the same left-to-right flow. Without Features.Tuning the sub-tab holds
                // only the two frequency controls.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    basicFrequency.AddControl(tuningParameters, Common.WidthAdjust.HalfWidth);
                    GammaThresholdModeMultiLevelPulsingControl gammaThresholdModeMultiLevelPulsing = new GammaThresholdModeMultiLevelPulsingControl(this);
                    basicFrequency.AddControl(gammaThresholdModeMultiLevelPulsing, Common.WidthAdjust.HalfWidth);
                }
                return basicFrequency;
            }
            else
            {
                // Single-level branch: only the State 1 memory/ramp-time control exists here, so
                // the sub-tab never shows a State 0 copy when dual pulsing is off.
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicMemoryAndRampTime = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                frequencyBasicMemoryAndRampTime.State = 1;
                panel.AddControl(frequencyBasicMemoryAndRampTime, Common.WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // FlowDirection is changed only when tuning controls follow. AddFlowBreakDummy
                    // then sits between the frequency control and the tuning pair, which separates
                    // the two groups. If tuning is off, the panel keeps its default direction and
                    // holds a single control.
                    panel.FlowDirection = FlowDirection.LeftToRight;
                    panel.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuningParameters = new TuningParametersDualLevelPulsingControl(this);
                    panel.AddControl(tuningParameters, Common.WidthAdjust.HalfWidth);
                    GammaThresholdModeMultiLevelPulsingControl gammaThresholdModeMultiLevelPulsing = new GammaThresholdModeMultiLevelPulsingControl(this);
                    panel.AddControl(gammaThresholdModeMultiLevelPulsing, Common.WidthAdjust.HalfWidth);
                }

                return panel;
            }
        }

        // Builds the advanced frequency sub-tab. Both branches add the same eight controls in the
        // same order, all at half width: ignition mode, frequency step, step gain, tuning mode,
        // tuning mask time, sweep parameters, frequency skip and configurable ignition tune-delay
        // modes. When one list is edited, the other must be edited the same way, or single- and
        // dual-pulsing devices will show different advanced settings.
        protected override System.Windows.Forms.Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                // In the dual-pulsing case the container flows top-down, so the eight controls
                // stack vertically in the order they are added.
                var advancedFrequency = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                advancedFrequency.AddControl(ignitionMode, Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
                advancedFrequency.AddControl(frequencyStep, Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGain = new FrequencyStepGainControl(this);
                advancedFrequency.AddControl(frequencyStepGain, Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningMode = new FrequencyTuningModeControl(this);
                advancedFrequency.AddControl(frequencyTuningMode, Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                advancedFrequency.AddControl(frequencyTuningMaskTime, Common.WidthAdjust.HalfWidth);

                SweepParametersMultiLevelPulsingControl sweepParameters = new SweepParametersMultiLevelPulsingControl(this);
                advancedFrequency.AddControl(sweepParameters, Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
                advancedFrequency.AddControl(frequencySkip, Common.WidthAdjust.HalfWidth);

                // This is the last control in the dual-pulsing list. There is no Features.Tuning
                // check in this method, so tuning-related controls such as tuning mode and mask
                // time are always present on this sub-tab.
                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableIgnitionDynamicTuneDelayModes = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                advancedFrequency.AddControl(configurableIgnitionDynamicTuneDelayModes, Common.WidthAdjust.HalfWidth);

                return advancedFrequency;
            }
            else
            {
                // In the single-level case no flow direction is set, so the panel uses whatever
                // ConfigurationPageFlowLayout defaults to. The result may therefore lay out
                // differently from the top-down dual-pulsing container, even though the controls
                // are the same.
                ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout();

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                panel.AddControl(ignitionMode, Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStep = new FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(frequencyStep, Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGain = new FrequencyStepGainControl(this);
                panel.AddControl(frequencyStepGain, Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningMode = new FrequencyTuningModeControl(this);
                panel.AddControl(frequencyTuningMode, Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTime = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(frequencyTuningMaskTime, Common.WidthAdjust.HalfWidth);

                SweepParametersMultiLevelPulsingControl sweepParameters = new SweepParametersMultiLevelPulsingControl(this);
                panel.AddControl(sweepParameters, Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencySkip = new FrequencySkipControl(this);
                panel.AddControl(frequencySkip, Common.WidthAdjust.HalfWidth);

                // This matches the last control in the dual-pulsing list, which keeps both
                // branches' contents aligned.
                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableIgnitionDynamicTuneDelayModes = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                panel.AddControl(configurableIgnitionDynamicTuneDelayModes, Common.WidthAdjust.HalfWidth);

                return panel;
            }
        }


        // Virtual, so a derived device can replace it. With dual pulsing, the single
        // TuningDelayEventControl is wrapped in a centered state-dependent container at its
        // natural width (WidthAdjust.None). Without dual pulsing, the bare control is returned
        // with no layout around it, so the caller receives a TuningDelayEventControl instead of a
        // panel.
        protected virtual System.Windows.Forms.Control GetTuningDelayEventControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase tuningDelayEvent = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = Common.PanelAlignment.Center };

                TuningDelayEventControl tuningDelayEventControl = new TuningDelayEventControl(this);
                tuningDelayEvent.AddControl(tuningDelayEventControl, Common.WidthAdjust.None);
                return tuningDelayEvent;
            }
            else
            {
                TuningDelayEventControl tuningDelayEventControl = new TuningDelayEventControl(this);
                return tuningDelayEventControl;
            }
        }

        // Builds the model-based frequency sub-tab. ModelBasedMultiLevelPulsingControl is always
        // included. The AE variant is appended after it only when AppStatus.VFP_MODE equals
        // VFPMode.AE, so in any other mode each branch holds one control.
        protected virtual System.Windows.Forms.Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase modelBased = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                ModelBasedMultiLevelPulsingControl modelBasedControl = new ModelBasedMultiLevelPulsingControl(this);
                modelBased.AddControl(modelBasedControl, Common.WidthAdjust.None);

                // The mode check runs each time the sub-tab is built, so the result reflects
                // AppStatus.VFP_MODE at that moment and not at device construction.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    modelBased.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Common.WidthAdjust.None);
                }

                return modelBased;
            }
            else
            {
                // Dock is cleared and the direction set to top-down explicitly, so when the AE
                // control is present it stacks below the base control at natural width instead of
                // filling the page.
                ConfigurationPageFlowLayout modelBased = new ConfigurationPageFlowLayout();
                modelBased.Dock = DockStyle.None;
                modelBased.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingControl modelBasedControl = new ModelBasedMultiLevelPulsingControl(this);
                modelBased.AddControl(modelBasedControl, Common.WidthAdjust.None);

                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    modelBased.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Common.WidthAdjust.None);
                }

                return modelBased;
            }
        }

        // Assembles the pulsing tab from three sub-tabs in a fixed order: configuration, status,
        // shaping. Each sub-tab getter is called here, so all three control trees are built as
        // soon as the pulsing tab is built. A derived class that overrides a getter changes only
        // that sub-tab.
        protected override System.Windows.Forms.Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            subTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return subTabControl;
        }

        // Pulsing configuration does not branch on Features.DualPulsing. The dual-pulsing
        // sync-delay and slave controls are added on every build of this page, whatever the
        // feature set.
        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // The page flows top-down. AddFlowBreakDummy splits it into two groups of three
            // half-width controls: mode, parameters and sync delay, then slave, output and ramp.
            ConfigurationPageFlowLayout pulsingConfiguration = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
            PulsingModeControl pulsingMode = new PulsingModeControl(this);
            pulsingConfiguration.AddControl(pulsingMode, Common.WidthAdjust.HalfWidth);

            // This is the simultaneous-send variant of the pulsing parameters control, which
            // matches the IPulsingParametersSimultaneousSend interface this class implements.
            PulsingParametersSimultaneousSendControl pulsingParameters = new PulsingParametersSimultaneousSendControl(this);
            pulsingConfiguration.AddControl(pulsingParameters, Common.WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
            pulsingConfiguration.AddControl(syncDelay, Common.WidthAdjust.HalfWidth);

            pulsingConfiguration.AddFlowBreakDummy();
            SlaveDualPulsingControl slave = new SlaveDualPulsingControl(this);
            pulsingConfiguration.AddControl(slave, Common.WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutput = new PulsingOutputControl(this);
            pulsingConfiguration.AddControl(pulsingOutput, Common.WidthAdjust.HalfWidth);

            PulsingRampControl pulsingRamp = new PulsingRampControl(this);
            pulsingConfiguration.AddControl(pulsingRamp, Common.WidthAdjust.HalfWidth);

            return pulsingConfiguration;
        }

        // The status page uses ConfigurationAutoRefreshFlowLayoutBase rather than the plain page
        // layout that the configuration and shaping sub-tabs use. It holds the warning/error
        // thresholds and measured parameters, then a flow break, then fault status and
        // capabilities.
        protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase pulsingStatus = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            PulseWarningErrorThresholdControl pulseWarningErrorThreshold = new PulseWarningErrorThresholdControl(this);
            pulsingStatus.AddControl(pulseWarningErrorThreshold, Common.WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParameters = new MeasuredPulsingParametersControl(this);
            pulsingStatus.AddControl(measuredPulsingParameters, Common.WidthAdjust.HalfWidth);

            // The break divides the four half-width controls into two pairs, which mirrors the
            // two-group structure of the configuration page.
            pulsingStatus.AddFlowBreakDummy();
            PulseWarningFaultStatusControl pulseWarningFaultStatus = new PulseWarningFaultStatusControl(this);
            pulsingStatus.AddControl(pulseWarningFaultStatus, Common.WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilities = new PulsingCapabilitiesControl(this);
            pulsingStatus.AddControl(pulsingCapabilities, Common.WidthAdjust.HalfWidth);

            return pulsingStatus;
        }

        // Pulse shaping holds the dual-pulsing power and frequency edge-ramping controls side by
        // side in a left-to-right page. As on the configuration page, there is no
        // Features.DualPulsing check.
        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout pulseShaping = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            PowerEdgeRampingDualPulsingControl powerEdgeRampingControl = new PowerEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(powerEdgeRampingControl, Common.WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgerampingPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(frequencyEdgerampingPulsingControl, Common.WidthAdjust.HalfWidth);

            return pulseShaping;
        }

        // The PIN tab uses the read-only control only. IPINEdit is also implemented by this class,
        // but no edit control is placed on this tab.
        protected override System.Windows.Forms.Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        protected override System.Windows.Forms.Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Virtual builder for setpoint ramping. The State 1 ramping control is always added. The
        // State 0 copy is added only with dual pulsing, and the memory-mode control is always
        // last. Example: with dual pulsing the order is State 1, State 0, memory mode (three
        // controls); without it, State 1 then memory mode (two controls).
        protected virtual System.Windows.Forms.Control GetSetpointRampingTabControl()
        {
            // The direction and centering are set before any child is added, so every child uses
            // the centered left-to-right layout.
            ConfigurationPageFlowLayout setPointRampingConfiguration = new ConfigurationPageFlowLayout();
            setPointRampingConfiguration.FlowDirection = FlowDirection.LeftToRight;
            setPointRampingConfiguration.Alignment = Common.PanelAlignment.Center;

            {
                // The braces only scope this setPointRamping variable, which lets the dual-pulsing
                // block below declare a second variable with the same name.
                SetPointRampingMultiLevelPulsingControl setPointRamping = new SetPointRampingMultiLevelPulsingControl(this);
                setPointRamping.State = 1;
                setPointRampingConfiguration.AddControl(setPointRamping, Common.WidthAdjust.HalfWidth);
            }
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setPointRamping = new SetPointRampingMultiLevelPulsingControl(this);
                // This instance differs from the one above only in State, the same State 1/State 0
                // pairing used on the basic frequency sub-tab.
                setPointRamping.State = 0;
                setPointRampingConfiguration.AddControl(setPointRamping, Common.WidthAdjust.HalfWidth);
            }

            RampingMemoryModeControl memoryMode = new RampingMemoryModeControl(this);
            setPointRampingConfiguration.AddControl(memoryMode, Common.WidthAdjust.HalfWidth);

            return setPointRampingConfiguration;
        }

        protected override System.Windows.Forms.Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        // Virtual. GetEditRecipeForm is called each time the recipe tab is built, and its result
        // is passed into RecipeControl together with the device. A derived class can supply a
        // different edit form by overriding that method, without changing this one.
        protected virtual System.Windows.Forms.Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // The CEX tab is a single CexControl bound to this device, with no surrounding layout and
        // no feature-dependent content.
        protected override System.Windows.Forms.Control GetCexTabControl()
        {
            return new CexControl(this);
        }
    }
}
