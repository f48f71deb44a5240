/*
 * Builds the Windows Forms control trees for this device's Frequency and Pulsing configuration
 * tabs, choosing sub-tabs and controls from the Features flags and, on the Model Based page, from
 * the application mode. The two tab builders call the sub-tab builders, and each sub-tab builder
 * creates a fresh layout and fresh controls on every call, passing this device instance to each
 * control. When Features.DualPulsing is set, the frequency pages use the pulse-state dependent
 * layout class; otherwise they use the plain page flow layout. The pulsing pages do not check
 * DualPulsing and use the same layouts in both cases.
 */
using System.Windows.Forms;

using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, Forms.Configuration.Pulsing.IPulsingCapabilities, IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.Recipe.IRecipeOperation, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration, Forms.Configuration.CEX.ICexControl, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.PIN.IPINReadOnly, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.ITemporaryPINEdit, Forms.Technical.PIN.IExtendedTemporaryPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanSmokeDetector2, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditor32BitDLP, Forms.Technical.DMA.IZynqRegisterSection, Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.Monitor.IMonitor, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.ICustomerInternalDataLogging, Forms.SweepLog.ISweepLogWithPSync, Forms.SweepLog.ISweepLog, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ, Forms.ResetStatistics.IResetStatistics, Forms.AutoRun.IAutoRun, Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        // Assembles the Frequency tab from sub-tabs in a fixed order. Basic is always present.
        // Every other sub-tab depends on Features.Tuning, so with Tuning false the tab holds only
        // Basic, even when FastIgnition or TuningAlgorithm8 is set. For example, with Tuning true,
        // FastIgnition false and TuningAlgorithm8 true, the tabs are Basic, Advanced, Model Based,
        // Tuning Delay Event.
        protected override Control GetFrequencyTabControl()
        {
            Forms.Configuration.ConfigurationSubTabControl frequencyTabControl = new Forms.Configuration.ConfigurationSubTabControl();

            // Basic is added first, so it comes first in tab order. Its builder runs its own
            // Features.Tuning check for the tuning controls it holds.
            frequencyTabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            // This one flag gates the Advanced, Fast Ignition, Model Based and Tuning Delay Event
            // sub-tabs. Their relative order does not change when some of them are skipped.
            if (Features.Tuning)
            {
                frequencyTabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                // Fast Ignition needs both Tuning and FastIgnition. This control is built inline,
                // not through an overridable builder, so a derived device cannot swap it out
                // without overriding this whole method.
                if (Features.FastIgnition)
                {
                    frequencyTabControl.AddTab("Fast Ignition", new Forms.Configuration.Frequency.FastIgnitionTuningControl(this), true);
                }
                // The Model Based page is built through a virtual method. A derived device can
                // change its contents without touching this tab order.
                if (Features.TuningAlgorithm8)
                {
                    frequencyTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
                // Tuning Delay Event has no flag of its own and is always the last tab whenever
                // Tuning is set.
                frequencyTabControl.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), true);
            }

            return frequencyTabControl;
        }

        // Builds the Basic frequency page. With DualPulsing, it shows two copies of the same
        // frequency control that differ only in their State value. Without it, only the State 1
        // copy is shown. In both branches, the tuning-parameter and gamma-threshold controls are
        // appended only when Features.Tuning is set.
        protected override Control GetBasicFrequencySubTab()
        {
            // The pulse-state dependent layout sets its direction through Flow, while the plain
            // layout in the other branch uses FlowDirection.
            if (Features.DualPulsing)
            {
                Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase basicFrequencySubTab = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                basicFrequencySubTab.Flow = FlowDirection.LeftToRight;

                Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicControl = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // State 1 is assigned before the control is added to the layout. The non-dual
                // branch uses the same value for its single copy.
                frequencyBasicControl.State = 1;
                // This second copy gets State 0, so the page carries one frequency control for
                // each of the two State values.
                Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl basicFrequencyControlForOffState = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                basicFrequencyControlForOffState.State = 0;
                // The State 1 control is added before the State 0 one, and the left-to-right flow
                // shows them in that order.
                basicFrequencySubTab.AddControl(frequencyBasicControl, Forms.Common.WidthAdjust.HalfWidth);
                basicFrequencySubTab.AddControl(basicFrequencyControlForOffState, Forms.Common.WidthAdjust.HalfWidth);

                // Under DualPulsing the tuning controls follow the two frequency controls in the
                // same left-to-right flow, with no flow break between them, unlike the non-dual
                // branch.
                if (Features.Tuning)
                {
                    Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl tuningParametersDualLevelDecoupledMinMaxControl = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    basicFrequencySubTab.AddControl(tuningParametersDualLevelDecoupledMinMaxControl, Forms.Common.WidthAdjust.HalfWidth);

                    Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl gammaThresholdModeControl = new Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl(this);
                    basicFrequencySubTab.AddControl(gammaThresholdModeControl, Forms.Common.WidthAdjust.HalfWidth);
                }

                return basicFrequencySubTab;
            }
            else
            {
                // Non-dual path. The direction of the plain layout is left at its own default
                // unless the Tuning block below changes it.
                Forms.Configuration.ConfigurationPageFlowLayout basicFrequencySubTab = new Forms.Configuration.ConfigurationPageFlowLayout();
                Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicControl = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // It gets the same State 1 that the first copy in the dual branch uses. No State 0
                // copy is created here.
                frequencyBasicControl.State = 1;
                basicFrequencySubTab.AddControl(frequencyBasicControl, Forms.Common.WidthAdjust.HalfWidth);

                // When Tuning is false, the page holds only the single frequency control, and its
                // flow direction is never set in this method.
                if (Features.Tuning)
                {
                    // The direction is switched to left-to-right only when tuning controls follow,
                    // after the first control has already been added.
                    basicFrequencySubTab.FlowDirection = FlowDirection.LeftToRight;
                    // The break placeholder sits between the frequency control and the tuning
                    // controls, so those two tuning controls are placed after it rather than
                    // continuing in line with the frequency control.
                    basicFrequencySubTab.AddFlowBreakDummy();
                    Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl tuningParametersDualLevelDecoupledMinMaxControl = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    basicFrequencySubTab.AddControl(tuningParametersDualLevelDecoupledMinMaxControl, Forms.Common.WidthAdjust.HalfWidth);

                    Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl gammaThresholdModeControl = new Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl(this);
                    basicFrequencySubTab.AddControl(gammaThresholdModeControl, Forms.Common.WidthAdjust.HalfWidth);
                }

                return basicFrequencySubTab;
            }
        }

        // Builds the Advanced frequency page as a top-down flow of nine half-width controls, with
        // a break placeholder after the fifth. The dual and non-dual branches add the same
        // controls in the same order except for the eighth one, the configurable-ignition
        // tune-delay control, which has a separate class in each branch.
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase advancedFrequencySubTab = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Top-down flow, set through the Flow property of the pulse-state dependent
                // layout.
                advancedFrequencySubTab.Flow = FlowDirection.TopDown;

                Forms.Configuration.Frequency.IgnitionModeControl ignitionModeControl = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                advancedFrequencySubTab.AddControl(ignitionModeControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl frequencyStepControl = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(frequencyStepControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyStepGainControl frequencyStepGain = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                advancedFrequencySubTab.AddControl(frequencyStepGain, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningModeControl frequencyTuningModeControl = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningModeControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMasterControl = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningMaskTimeMasterControl, Forms.Common.WidthAdjust.HalfWidth);

                // The five controls above form the first run of the top-down flow. The placeholder
                // separates them from the four controls below, so moving it changes how the page
                // is grouped.
                advancedFrequencySubTab.AddFlowBreakDummy();

                Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl sweepControl = new Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(sweepControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencySkipControl frequencySkipControl = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                advancedFrequencySubTab.AddControl(frequencySkipControl, Forms.Common.WidthAdjust.HalfWidth);

                // This is the only control that differs from the non-dual branch: here the dynamic
                // tune-delay modes variant is used.
                Forms.Configuration.Frequency.ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl configurableIgnitionDymanicTuneDelayMLP = new Forms.Configuration.Frequency.ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(configurableIgnitionDymanicTuneDelayMLP, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningMaxTimeMLPControl frequencyTuningMaxTimeMLP = new Forms.Configuration.Frequency.FrequencyTuningMaxTimeMLPControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningMaxTimeMLP, Forms.Common.WidthAdjust.HalfWidth);

                return advancedFrequencySubTab;
            }
            else
            {
                // Same layout as the Model Based non-dual page, but docking is not changed here,
                // so the layout keeps its own default Dock.
                Forms.Configuration.ConfigurationPageFlowLayout advancedFrequencySubTab = new Forms.Configuration.ConfigurationPageFlowLayout();
                advancedFrequencySubTab.FlowDirection = FlowDirection.TopDown;

                Forms.Configuration.Frequency.IgnitionModeControl ignitionModeControl = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                advancedFrequencySubTab.AddControl(ignitionModeControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl frequencyStepControl = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(frequencyStepControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyStepGainControl frequencyStepGain = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                advancedFrequencySubTab.AddControl(frequencyStepGain, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningModeControl frequencyTuningModeControl = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningModeControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMasterControl = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningMaskTimeMasterControl, Forms.Common.WidthAdjust.HalfWidth);

                advancedFrequencySubTab.AddFlowBreakDummy();

                Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl sweepControl = new Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(sweepControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencySkipControl frequencySkipControl = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                advancedFrequencySubTab.AddControl(frequencySkipControl, Forms.Common.WidthAdjust.HalfWidth);

                // Non-dual counterpart of the dynamic tune-delay control used in the DualPulsing
                // branch. It sits in the same eighth position, so both pages keep the same shape.
                Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionTuneDelayModeMLPControl = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                advancedFrequencySubTab.AddControl(configurableIgnitionTuneDelayModeMLPControl, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Configuration.Frequency.FrequencyTuningMaxTimeMLPControl frequencyTuningMaxTimeMLP = new Forms.Configuration.Frequency.FrequencyTuningMaxTimeMLPControl(this);
                advancedFrequencySubTab.AddControl(frequencyTuningMaxTimeMLP, Forms.Common.WidthAdjust.HalfWidth);

                return advancedFrequencySubTab;
            }
        }

        // Returns the Tuning Delay Event page. Under DualPulsing, the control is placed inside a
        // centred pulse-state dependent layout. Otherwise the bare control is returned with no
        // layout around it. The method is virtual, so a derived device may replace the whole page.
        protected virtual Control GetTuningDelayEventControl()
        {
            // Only the DualPulsing path builds a layout, so only that path applies centring or any
            // layout-level behaviour to the control.
            if (Features.DualPulsing)
            {
                Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase tuningDelayEventControlLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Centring is set before the control is added. The control uses WidthAdjust.None
                // rather than HalfWidth, unlike most controls in this file.
                tuningDelayEventControlLayout.Alignment = Forms.Common.PanelAlignment.Center;

                tuningDelayEventControlLayout.AddControl(new Forms.Configuration.Frequency.TuningDelayEventControl(this), Forms.Common.WidthAdjust.None);
                return tuningDelayEventControlLayout;
            }
            // Non-dual path: the tab receives the control itself as its page, with no flow layout
            // and no width adjustment applied here.
            return new Forms.Configuration.Frequency.TuningDelayEventControl(this);
        }

        // Builds the Model Based page. The second-state control is always shown. The ALTEVEL
        // control is added after it only when the application runs in ALTEVEL mode, and this is
        // checked once when the page is built.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Both branches add the same controls in the same order, each with WidthAdjust.None.
            // Only the container type and its settings differ.
            if (Features.DualPulsing)
            {
                Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase modelBasedFrequencySubTab = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();

                Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSecondStateControl modelBasedMultiLevelPulsingSecondStateControl = new Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSecondStateControl(this);
                modelBasedFrequencySubTab.AddControl(modelBasedMultiLevelPulsingSecondStateControl, Forms.Common.WidthAdjust.None);

                // The comparison is against Lib.VFPMode.AE, and it is read only once, while this
                // page is built.
                if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
                {
                    modelBasedFrequencySubTab.AddControl(new Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }
                
                return modelBasedFrequencySubTab;
            }
            else
            {
                Forms.Configuration.ConfigurationPageFlowLayout modelBasedFrequencySubTab = new Forms.Configuration.ConfigurationPageFlowLayout();
                // Docking is turned off for the non-dual layout before it is filled, and the flow
                // is set to top-down so the second control, when present, goes below the first.
                modelBasedFrequencySubTab.Dock = DockStyle.None;
                modelBasedFrequencySubTab.FlowDirection = FlowDirection.TopDown;

                Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSecondStateControl modelBasedMultiLevelPulsingSecondStateControl = new Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingSecondStateControl(this);
                modelBasedFrequencySubTab.AddControl(modelBasedMultiLevelPulsingSecondStateControl, Forms.Common.WidthAdjust.None);

                // Same mode check as in the DualPulsing branch. In both branches the
                // mode-dependent control is created inline and added after the second-state
                // control.
                if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
                {
                    modelBasedFrequencySubTab.AddControl(new Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }

                return modelBasedFrequencySubTab;
            }
        }

        // Assembles the Pulsing tab from three sub-tabs that are always present, in a fixed order,
        // without checking any Features flag.
        protected override Control GetPulsingTabControl()
        {
            Forms.Configuration.ConfigurationSubTabControl pulsingTabControl = new Forms.Configuration.ConfigurationSubTabControl();

            // Pulsing Configuration is added first, then Pulsing Status, then Pulse Shaping. Each
            // builder is called once per tab build, so each call creates new page instances.
            pulsingTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            pulsingTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            pulsingTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return pulsingTabControl;
        }

        // Builds the Pulsing Configuration page as a top-down flow of seven half-width controls,
        // split by a break placeholder into a run of four and a run of three. The same controls
        // are used whether or not DualPulsing is set.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout pulsingConfigurationSubTabControlLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            // Top-down is set through FlowDirection, because this is the plain page flow layout
            // rather than the pulse-state dependent one.
            pulsingConfigurationSubTabControlLayout.FlowDirection = FlowDirection.TopDown;

            Forms.Configuration.Pulsing.PulsingModeControl pulsingModeControl = new Forms.Configuration.Pulsing.PulsingModeControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(pulsingModeControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.PulsingParametersTenthsSimultaneousSendControl pulsingParametersControl = new Forms.Configuration.Pulsing.PulsingParametersTenthsSimultaneousSendControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(pulsingParametersControl, Forms.Common.WidthAdjust.HalfWidth);

            // This dual-pulsing sync delay control is added unconditionally, without the
            // Features.DualPulsing check used on the frequency pages.
            Forms.Configuration.Pulsing.SyncDelayDualPulsingControl syncDelayControl = new Forms.Configuration.Pulsing.SyncDelayDualPulsingControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(syncDelayControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.PulsingRampControl pulsingRampControl = new Forms.Configuration.Pulsing.PulsingRampControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(pulsingRampControl, Forms.Common.WidthAdjust.HalfWidth);

            // The break placeholder ends the first run after the mode, parameters, sync delay and
            // ramp controls. The slave, output and measurement-delay controls follow after it.
            pulsingConfigurationSubTabControlLayout.AddFlowBreakDummy();

            Forms.Configuration.Pulsing.SlaveDualPulsingControl slaveSyncControl = new Forms.Configuration.Pulsing.SlaveDualPulsingControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(slaveSyncControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.PulsingOutputControl pulsingOutputControl = new Forms.Configuration.Pulsing.PulsingOutputControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(pulsingOutputControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new Forms.Configuration.Pulsing.PulseMeasurementDelaysControl(this);
            pulsingConfigurationSubTabControlLayout.AddControl(pulseMeasurementDelaysControl, Forms.Common.WidthAdjust.HalfWidth);

            return pulsingConfigurationSubTabControlLayout;
        }

        // Builds the Pulsing Status page in the auto-refresh flow layout, whose direction is set
        // through Flow. It holds two controls, then a break placeholder, then two more, all
        // half-width.
        protected override Control GetPulsingStatusSubTabControl()
        {
            // This page uses the auto-refresh layout class rather than the page flow layout used
            // for Pulsing Configuration.
            Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase pulsingStatusFlowLayout = new Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase();
            pulsingStatusFlowLayout.Flow = FlowDirection.TopDown;

            Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl pulseWarningErrorThresholdControl = new Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl(this);
            pulsingStatusFlowLayout.AddControl(pulseWarningErrorThresholdControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.MeasuredPulsingParametersOutputDelaysFormat2Control measuredPulsingParametersOutputDelayControl = new Forms.Configuration.Pulsing.MeasuredPulsingParametersOutputDelaysFormat2Control(this);
            pulsingStatusFlowLayout.AddControl(measuredPulsingParametersOutputDelayControl, Forms.Common.WidthAdjust.HalfWidth);

            // The threshold and measured-parameter controls come before the break placeholder, and
            // the warning/fault status and capabilities controls come after it.
            pulsingStatusFlowLayout.AddFlowBreakDummy();

            Forms.Configuration.Pulsing.PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new Forms.Configuration.Pulsing.PulseWarningFaultStatusControl(this);
            pulsingStatusFlowLayout.AddControl(pulseWarningFaultStatusControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Pulsing.PulsingCapabilitiesControl pulsingCapabilitiesControl = new Forms.Configuration.Pulsing.PulsingCapabilitiesControl(this);
            pulsingStatusFlowLayout.AddControl(pulsingCapabilitiesControl, Forms.Common.WidthAdjust.HalfWidth);

            return pulsingStatusFlowLayout;
        }
    }
}
