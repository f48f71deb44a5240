/*
 * Builds the configuration pages and advanced tool list for this device class as Windows Forms
 * controls. Each tab or sub-tab getter here creates new controls on every call and passes the
 * device itself to them, so each control works against the interfaces this class implements. Flags
 * on Features and one character of PIN decide which tabs and controls are added, so the same class
 * can produce different pages. GetConfigurationForm calls the tab getters one after another, and
 * the Pulsing and Frequency tab getters in turn call sub-tab getters to fill nested tab controls.
 * Several getters are virtual or overrides, so a derived device can replace any single page
 * without rebuilding the whole form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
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
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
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
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;

namespace VFP.Devices
{
    /// <summary>
    /// The device described by 7434761_A00.
    /// </summary>
    internal partial class Device_7434761_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode,
                                        IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
                                        IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl,
                                        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
                                        ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, 
                                        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, 
                                        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
                                        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
                                        ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
                                        IRealTimeClock,
                                        IRecipe, IEditRecipeDualPulsing,
                                        IPINReadOnly,
                                        IArcConfiguration, IArcStatus,
                                        ICexControl,
                                        IIMDControl,
                                        ICurrentRegModeIgnition,
                                        ILowRealImpedance,
                                        IPulsingMode, IPulsingParametersSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
                                        IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
                                        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
                                        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
                                        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
                                        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, 
                                        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
                                        IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing,
                                        IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
                                        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
                                        IDualPulsingParamConsolidated, 
                                        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
                                        IDeviceConfig,
                                        ISyncTech,
                                        ISmithChart,
                                        ILogging,
                                        IMonitor,
                                        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        IFastDAQ,
                                        ITemporaryPINEdit, IPINEdit,
                                        ILoopOperation, IDACSlider,
                                        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
                                        IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET,
                                        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
                                        IRegisterEditorDualPulsing, IDCSectionFPGA,
                                        IMaskedFaultsNVSetState, IMaskedFaultsNV,
                                        IPerformanceMonitorStatistics,
                                        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                                        ILEDPanel,
                                        IACLine3Phase, IDCVoltageCurrent,
                                        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                        IDCFaultLog,
                                        IEEPROMDigitalSignature, IEEPROM,
                                        ISweepLog,
                                        IResetStatistics,
                                        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                        IConfigFile,
                                        IEasyButtonConfigFile, IEasyButton,
                                        IAutoRunDualPulsing, IAutoRun
    {
        /// <inheritdoc />
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // A new list of seven entries is built on each call, in this fixed sequence, and each
            // entry comes from calling its getter at that moment.
            return new List<ElvoZo>
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()
            };
        }

        /// <inheritdoc />
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands() => new List<Tuple<string, Func<int>, Image, Image>>();

        /// <summary>
        /// Gets the ALTEVEL Bus Log form.
        /// </summary>
        /// <returns>The form.</returns>
        protected override ElvoZo GetAEBusLogForm()
        {
            // The form is constructed with this device instance, so a new form object is returned
            // per call rather than a cached one.
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// Gets the ALTEVEL Bus Command form.
        /// </summary>
        /// <returns>The form.</returns>
        protected override ElvoZo GetAEBusCmdForm()
        {
            // As with the bus log form, the device passes itself in, and a separate form instance
            // is created per call.
            return new AEBusCmdForm(this);
        }
        
        /// <summary>
        /// Gets the configuration form.
        /// </summary>
        /// <returns>The form.</returns>
        protected virtual ElvoZo GetConfigurationForm()
        {
            // Tabs are added in the sequence of these calls. The fixed tabs are added
            // unconditionally, while Arc Management, CEX, Pulsing, Dual Pulsing, IMD and SyncTech
            // depend on the checks beside them. Some calls pass false as a third argument and
            // others use the two-argument form. That split is kept per tab and should be preserved
            // when moving or adding tabs.
            ConfigurationForm form = new ConfigurationForm();
            // Each tab getter is evaluated before AddTab runs, so any control construction cost is
            // paid here even for tabs the user never opens.
            form.AddTab("Serial Port", GetSerialPortTabControl());
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            form.AddTab("RTC", GetRTCTabControl());
            // The tab getter is only called when the flag is set. With ArcManagement off, no arc
            // controls are constructed at all.
            if (Features.ArcManagement) form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX) form.AddTab("CEX", GetCexTabControl());
            if (Features.Pulsing) form.AddTab("Pulsing", GetPulsingTabControl(), false);
            // The Dual Pulsing tab is gated on the character at index 14 of PIN being '2', not on
            // a Features flag. PIN must therefore be at least 15 characters long when this runs,
            // or the indexer will fail before the form is returned.
            if (PIN[14] == '2') form.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            // Frequency is added regardless of features. Its own getter decides which sub-tabs
            // appear from Tuning, FastIgnition and TuningAlgorithm8.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl());
            form.AddTab("User Card", GetUserCardTabControl());
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("General", GetGeneralTabControl());
            form.AddTab("Config File", GetConfigFileTabControl());
            if (Features.IMD) form.AddTab("IMD", GetIMDTabControl());
            if (Features.SyncTech) form.AddTab("SyncTech", GetSyncTechTabControl());
            // The last two tabs are added unconditionally and, like Frequency, PIN and Pulsing,
            // use the three-argument AddTab with false.
            form.AddTab("Current Regulation Mode", GetCurrentRegModeTabControl(), false);
            form.AddTab("Low Real Impedance", GetLowRealImpedanceTabControl(), false);
            return form;
        }

        /// <summary>
        /// Gets the Serial Port tab control.
        /// </summary>
        protected override Control GetSerialPortTabControl()
        {
            // The MicroUSB flag selects between two control types. Any device with that flag gets
            // the USB variant, and every other device falls back to the standard serial port
            // control.
            if (Features.MicroUSB) return new SerialPortUSBControl(this);
            return new SerialPortControl(this);
        }

        /// <summary>
        /// Gets the Network tab control.
        /// </summary>
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        /// <summary>
        /// Gets the watch dog tab control.
        /// </summary>
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        /// <summary>
        /// Gets the power limits tab control.
        /// </summary>
        protected override Control GetPowerLimitsTabControl()
        {
            // A single control covers the whole Power Limits tab, matching the combined power
            // limits interface this class implements.
            return new PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl(this);
        }

        /// <summary>
        /// Gets the setpoint ramping tab control.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            // Controls flow left to right at half width, so two controls share a row before
            // wrapping.
            ConfigurationPageFlowLayout group = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            // This first ramping control is always added. Its State is only set when dual pulsing
            // is available; otherwise it keeps whatever default the control has.
            SetpointRampingMLPCurrentRegModeControl basic = new SetpointRampingMLPCurrentRegModeControl(this);
            group.AddControl(basic, WidthAdjust.HalfWidth);

            // With DualPulsing on, the page holds two instances of the same control type, told
            // apart only by State: the first is set to 1 and the second to 0. Example: DualPulsing
            // on gives three controls (State 1, State 0, memory mode); off gives two (default
            // State, memory mode).
            if (Features.DualPulsing)
            {
                basic.State = 1;

                // The second instance is added after the first, so with left-to-right flow the
                // State 1 control sits left of the State 0 control.
                SetpointRampingMLPCurrentRegModeControl basiclp = new SetpointRampingMLPCurrentRegModeControl(this);
                basiclp.State = 0;
                group.AddControl(basiclp, WidthAdjust.HalfWidth);
            }

            // The memory configuration control is added in every case, after the ramping controls.
            RampingMemoryConfigurationModeControl memoryModeControl = new RampingMemoryConfigurationModeControl(this);
            group.AddControl(memoryModeControl, WidthAdjust.HalfWidth);

            return group;
        }

        /// <summary>
        /// Gets the RTC tab control.
        /// </summary>
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        /// <summary>
        /// Gets the arc management tab control.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            // Center alignment is set here but not on the other flow layouts in this class, so
            // only this page changes alignment from the layout's default.
            ConfigurationPageFlowLayout group = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };

            // The configuration and status controls are added as a half-width pair, so with
            // left-to-right flow they share one row.
            ArcConfigurationControl config = new ArcConfigurationControl(this);
            group.AddControl(config, WidthAdjust.HalfWidth);

            ArcStatusControl status = new ArcStatusControl(this);
            group.AddControl(status, WidthAdjust.HalfWidth);

            return group;
        }

        /// <summary>
        /// Gets the CEX tab control.
        /// </summary>
        protected override Control GetCexTabControl()
        {
            // The namespace is spelled out in full on the type, unlike the other tab controls
            // here.
            return new Forms.Configuration.CEX.CexControl(this);
        }

        /// <summary>
        /// Gets the Pulsing tab control.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            // Three sub-tabs are always added, each through its own getter and each with false as
            // the third AddTab argument. Whether pulsing pages appear at all is decided earlier by
            // the Features.Pulsing check in GetConfigurationForm.
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            tabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            tabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            tabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return tabControl;
        }

        /// <summary>
        /// Gets the Pulsing Configuration sub-tab control.
        /// </summary>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Top-down flow stacks controls in a column. The flow break dummy below splits the
            // seven controls into a first column of four and a second column of three.
            ConfigurationPageFlowLayout pulsingConfiguration = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            // Every pulsing configuration control receives this device, and they are all added at
            // half width so two columns fit side by side.
            PulsingModeControl pulsingMode = new PulsingModeControl(this);
            pulsingConfiguration.AddControl(pulsingMode, WidthAdjust.HalfWidth);

            PulsingParametersSimultaneousSendControl pulsingParameters = new PulsingParametersSimultaneousSendControl(this);
            pulsingConfiguration.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelay = new SyncDelayDualPulsingControl(this);
            pulsingConfiguration.AddControl(syncDelay, WidthAdjust.HalfWidth);

            PulsingRampControl pulsingRamp = new PulsingRampControl(this);
            pulsingConfiguration.AddControl(pulsingRamp, WidthAdjust.HalfWidth);

            // Without this dummy, the slave, output and measurement delay controls would continue
            // in the first column instead of starting the second.
            pulsingConfiguration.AddFlowBreakDummy();

            SlaveDualPulsingControl slave = new SlaveDualPulsingControl(this);
            pulsingConfiguration.AddControl(slave, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingControl = new PulsingOutputControl(this);
            pulsingConfiguration.AddControl(pulsingControl, WidthAdjust.HalfWidth);

            // Unlike the other controls here, this one is created inline because nothing else in
            // the method refers to it after it is added.
            pulsingConfiguration.AddControl(new PulseMeasurementDelaysControl(this), WidthAdjust.HalfWidth);

            return pulsingConfiguration;
        }

        /// <summary>
        /// Gets the Pulsing Status sub-tab control.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status page uses a different layout base whose direction property is Flow rather
            // than FlowDirection. Controls still stack top down with a flow break splitting them
            // into two columns of two.
            ConfigurationAutoRefreshFlowLayoutBase pulsingStatus = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };
            pulsingStatus.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            pulsingStatus.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            // The break puts the fault status and capabilities controls into a second column
            // beside the threshold and measured-parameter controls.
            pulsingStatus.AddFlowBreakDummy();
            pulsingStatus.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            pulsingStatus.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);
            return pulsingStatus;
        }

        /// <summary>
        /// Gets the pulse shaping sub-tab control.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            // The two edge-ramping controls are always present. With PulseModulation on, a third
            // half-width control follows and wraps to a new row under left-to-right flow.
            ConfigurationPageFlowLayout pulseShaping = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            PowerEdgeRampingDualPulsingControl pulsing = new PowerEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(pulsing, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl freq = new FrequencyEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(freq, WidthAdjust.HalfWidth);

            // Only the modulation control depends on a feature flag here. The power and frequency
            // edge-ramping controls do not check DualPulsing even though their types carry that
            // name.
            if (Features.PulseModulation)
            {
                PulseModulationControl modulation = new PulseModulationControl(this);
                pulseShaping.AddControl(modulation, WidthAdjust.HalfWidth);
            }

            return pulseShaping;
        }

        /// <summary>
        /// Gets the frequency tab control.
        /// </summary>
        protected override Control GetFrequencyTabControl()
        {
            // The Basic sub-tab is added for every device. The other three sub-tabs are only
            // considered when Tuning is set.
            ConfigurationSubTabControl tabControl = new ConfigurationSubTabControl();
            tabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            // FastIgnition and TuningAlgorithm8 are checked only inside this block. Example:
            // FastIgnition on with Tuning off yields just the Basic sub-tab.
            if (Features.Tuning)
            {
                tabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                // The Fast Ignition sub-tab is a single control passed directly, not a layout, and
                // it uses the two-argument AddTab.
                if (Features.FastIgnition) tabControl.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this));
                // The model-based sub-tab getter is only called when TuningAlgorithm8 is set, so
                // none of its controls are built otherwise.
                if (Features.TuningAlgorithm8) tabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl());
            }

            return tabControl;
        }

        /// <summary>
        /// Gets the frequency basic sub-tab control.
        /// </summary>
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // Two layout paths are used depending on whether pulsing is available. Both always add
            // one high-precision frequency control and add the tuning and gamma controls only when
            // Tuning is set.
            if (Features.Pulsing)
            {
                // The constructor gets true when dual pulsing is not available. Example: Pulsing
                // on and DualPulsing off passes true, adds one control with State 1, then a flow
                // break, then the tuning pair if Tuning is set.
                var basic = new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing) { Flow = FlowDirection.LeftToRight };

                // In the pulsing path this control's State is set to 1 even without dual pulsing,
                // unlike the setpoint ramping page, which leaves State untouched in that case.
                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl basichp = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                basichp.State = 1;
                basic.AddControl(basichp, WidthAdjust.HalfWidth);

                // With dual pulsing, a second instance with State 0 fills the other half of the
                // first row. Without it, a flow break is inserted instead, so the tuning controls
                // still start on a new row.
                if (Features.DualPulsing)
                {
                    FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl basicLowHigh = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                    basicLowHigh.State = 0;
                    basic.AddControl(basicLowHigh, WidthAdjust.HalfWidth);
                }
                else basic.AddFlowBreakDummy();

                // The tuning and gamma controls are added as a half-width pair, after the
                // frequency control or controls and any flow break.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuning = new TuningParametersDualLevelPulsingControl(this);
                    basic.AddControl(tuning, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    basic.AddControl(gamma, WidthAdjust.HalfWidth);
                }

                return basic;
            }
            else
            {
                // Without pulsing, a plain page layout is used and State is never set on the
                // frequency control.
                ConfigurationPageFlowLayout basic = new ConfigurationPageFlowLayout();

                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl basichp = new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                basic.AddControl(basichp, WidthAdjust.HalfWidth);

                // Flow direction is switched to left to right only when tuning controls follow,
                // and only after the frequency control has already been added. Without Tuning, the
                // layout keeps its default direction and holds just one control.
                if (Features.Tuning)
                {
                    basic.FlowDirection = FlowDirection.LeftToRight;
                    // The break keeps the tuning pair on its own row below the frequency control,
                    // matching the row layout of the pulsing path.
                    basic.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuning = new TuningParametersDualLevelPulsingControl(this);
                    basic.AddControl(tuning, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    basic.AddControl(gamma, WidthAdjust.HalfWidth);
                }

                // Both paths return a layout filled here. Without Tuning, the non-pulsing page
                // holds only the high-precision frequency control.
                return basic;
            }
        }
    }
}
