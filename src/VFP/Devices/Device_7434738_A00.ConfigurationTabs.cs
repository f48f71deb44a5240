/*
 * Builds the Windows Forms configuration screens for this device and the form for AE bus commands.
 * GetConfigurationForm assembles a ConfigurationForm tab by tab, and each tab comes from its own
 * factory method, several of which nest sub-tab controls or flow layouts of half-width panels.
 * Every panel is constructed with the device itself (this) as its argument, which is why the class
 * implements the long list of readout, input, configuration and technical interfaces those
 * controls take. Flags on Features, plus one character of PIN, decide which tabs and panels exist,
 * and tabs and panels are added in the order of the calls. Each factory call creates new control
 * instances, so nothing is cached between calls.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.CSharp;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Info;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.General;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using System.Threading;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main;
using VFP.Forms.Technical.UserCard;


using System.IO.Compression;

namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
         Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {

        #region AEBusCmd

        // Returns a new AEBusCmdForm bound to this device as an ElvoZo, so every call yields a
        // separate form instance rather than a shared one.
        protected override ElvoZo GetAEBusCmdForm()
        {
            AEBusCmdForm form = new AEBusCmdForm(this);
            return form;
        }

        #endregion

        #region Configuration Form

        // Declared virtual, so a derived device class can override it to supply a different tab
        // set. Tabs are added in a fixed sequence, with optional tabs slotted in place only when
        // their condition holds. The third AddTab argument is true for some tabs and false for
        // others (Arc Management, Pulsing, Frequency, PIN, Current Regulation Mode and Low Real
        // Impedance pass false); its effect is defined by ConfigurationForm. Each tab's control is
        // built eagerly here, before AddTab is called.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm configForm = new ConfigurationForm();
            // These first six tabs are unconditional, so every device of this class shows Serial
            // Port, Network, Watchdog, Power Limits, Setpoint Ramping and RTC in that order.
            configForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configForm.AddTab("Network", GetNetworkTabControl(), true);
            configForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configForm.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                configForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configForm.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                configForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // Unlike the other optional tabs, this one is gated on the character at index 14 of
            // PIN being '2' rather than on a Features flag, so the Dual Pulsing tab can appear
            // independently of Features.DualPulsing.
            if (this.PIN[14] == '2')
            {
                configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            // From here the tabs are unconditional again except IMD and SyncTech, so Frequency,
            // Recipe, User Card, PIN, General, Config File, Current Regulation Mode and Low Real
            // Impedance are always present.
            configForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configForm.AddTab("Recipe", GetRecipeTabControl(), true);
            configForm.AddTab("User Card", GetUserCardTabControl(), true);
            configForm.AddTab("PIN", GetPINTabControl(), false);
            configForm.AddTab("General", GetGeneralTabControl(), true);
            configForm.AddTab("Config File", GetConfigFileTabControl(), true);
            if (Features.IMD)
            {
                configForm.AddTab("IMD", GetIMDTabControl(), true);
            }
            if (Features.SyncTech)
            {
                configForm.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }
            // These last two tabs are added after the conditional IMD and SyncTech tabs, so they
            // stay at the end whether or not those two appear.
            configForm.AddTab("Current Regulation Mode", GetCurrentRegModeTabControl(), false);
            configForm.AddTab("Low Real Impedance", GetLowRealImpedanceTabControl(), false);
            return configForm;
        }

        // Chooses the serial port panel by hardware: when Features.MicroUSB is set the USB variant
        // is shown, otherwise the standard SerialPortControl; exactly one of the two is returned.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }
            else
            {
                return new SerialPortControl(this);
            }
        }

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl()
        {
            // The Power Limits tab always uses the most extended limits control variant, which
            // includes correction coefficients, user memory mode, current regulation mode and
            // ignition overcurrent; the narrower limit interfaces the class also implements are
            // not chosen here.
            return new PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl(this);
        }

        // Virtual, so a derived device can replace the ramping page. Builds a left-to-right flow
        // of half-width panels: a ramping control with State 1 is always added first, a second one
        // with State 0 only when Features.DualPulsing is set, and the ramping memory configuration
        // panel last. With DualPulsing the page holds three panels; without it, two.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            SetPointRampingMultiLevelPulsingControl control = new SetPointRampingMultiLevelPulsingControl(this);
            // State is assigned before the control is added to the layout, so the panel already
            // knows which level it edits when the layout takes it.
            control.State = 1;
            layout.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);
            if (Features.DualPulsing)
            {
                // Reuses the variable for the second instance; the first control is already in the
                // layout, so overwriting the reference does not remove it.
                control = new SetPointRampingMultiLevelPulsingControl(this);
                control.State = 0;
                layout.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);
            }
            layout.AddControl(new RampingMemoryConfigurationModeControl(this), Forms.Common.WidthAdjust.HalfWidth);
            return layout;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        #region Arc Management

        // Places the arc configuration panel and the arc status panel side by side, each half
        // width, in a left-to-right flow centred on the page.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            ArcConfigurationControl configControl = new ArcConfigurationControl(this);
            layout.AddControl(configControl, Forms.Common.WidthAdjust.HalfWidth);
            ArcStatusControl statusControl = new ArcStatusControl(this);
            layout.AddControl(statusControl, Forms.Common.WidthAdjust.HalfWidth);
            return layout;
        }

        #endregion

        #region CEX

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        #endregion

        #region Pulsing

        // The Pulsing tab is itself a sub-tab control with three fixed pages, configuration,
        // status and pulse shaping, in that order, each added with false as the third argument.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl configSubTabs = new ConfigurationSubTabControl();

            configSubTabs.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            configSubTabs.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            configSubTabs.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return configSubTabs;
        }

        // Stacks pulsing settings top-down as half-width panels. Four panels (mode,
        // simultaneous-send parameters, dual-pulsing sync delay, ramp) come before the flow break
        // dummy and three (slave, output, measurement delays) after it, so the break splits the
        // page into two groups of four and three.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown
            };

            PulsingModeControl control = new PulsingModeControl(this);
            flow.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);
            PulsingParametersSimultaneousSendControl control2 = new PulsingParametersSimultaneousSendControl(this);
            flow.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);
            SyncDelayDualPulsingControl control3 = new SyncDelayDualPulsingControl(this);
            flow.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);
            PulsingRampControl control4 = new PulsingRampControl(this);
            flow.AddControl(control4, Forms.Common.WidthAdjust.HalfWidth);
            // Inserts a break in the flow so the slave, output and measurement delay panels begin
            // a new group instead of continuing the first one.
            flow.AddFlowBreakDummy();
            SlaveDualPulsingControl control5 = new SlaveDualPulsingControl(this);
            flow.AddControl(control5, Forms.Common.WidthAdjust.HalfWidth);
            PulsingOutputControl control6 = new PulsingOutputControl(this);
            flow.AddControl(control6, Forms.Common.WidthAdjust.HalfWidth);
            flow.AddControl(new PulseMeasurementDelaysControl(this), Forms.Common.WidthAdjust.HalfWidth);
            return flow;
        }

        // Uses ConfigurationAutoRefreshFlowLayoutBase rather than ConfigurationPageFlowLayout for
        // the status page, and sets its direction through the Flow property. Two panels, the
        // warning and error thresholds and the measured parameters, sit before the break, and two,
        // the warning and fault status and the capabilities, sit after it.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase flow = new ConfigurationAutoRefreshFlowLayoutBase
            {
                Flow = FlowDirection.TopDown
            };

            flow.AddControl(new PulseWarningErrorThresholdControl(this), Forms.Common.WidthAdjust.HalfWidth);
            flow.AddControl(new MeasuredPulsingParametersControl(this), Forms.Common.WidthAdjust.HalfWidth);
            flow.AddFlowBreakDummy();
            flow.AddControl(new PulseWarningFaultStatusControl(this), Forms.Common.WidthAdjust.HalfWidth);
            flow.AddControl(new PulsingCapabilitiesControl(this), Forms.Common.WidthAdjust.HalfWidth);
            return flow;
        }

        // Both edge ramping panels, power and frequency, are always shown left to right; the pulse
        // modulation panel is appended as a third half-width panel only when
        // Features.PulseModulation is set.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.LeftToRight;
            PowerEdgeRampingDualPulsingControl control = new PowerEdgeRampingDualPulsingControl(this);
            flow.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);
            FrequencyEdgeRampingDualPulsingControl control2 = new FrequencyEdgeRampingDualPulsingControl(this);
            flow.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);
            if (Features.PulseModulation)
            {
                PulseModulationControl control3 = new PulseModulationControl(this);
                flow.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);
            }
            return flow;
        }

        #endregion

        #region Frequency

        // Basic is always the first sub-tab. Advanced, Fast Ignition and Model Based are all
        // nested under Features.Tuning, so a device with FastIgnition or TuningAlgorithm8 but
        // without Tuning gets none of them. For example, Tuning on with FastIgnition on and
        // TuningAlgorithm8 off gives Basic, Advanced and Fast Ignition.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl configSubTabs = new ConfigurationSubTabControl();
            configSubTabs.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                configSubTabs.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    // The Fast Ignition sub-tab is a single control constructed inline rather than
                    // through a factory method, and it passes true as the third argument where the
                    // other Frequency sub-tabs pass false, except Model Based.
                    configSubTabs.AddTab("Fast Ignition", new FastIgnitionTuningStepBoundsControl(this), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    configSubTabs.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            return configSubTabs;
        }

        // Virtual, with two layouts chosen by Features.Pulsing. With pulsing, a state-dependent
        // flow holds one frequency panel per pulse level; without pulsing, a plain flow holds a
        // single frequency panel whose State is never set. In both branches the tuning parameter
        // and gamma threshold panels are appended only when Features.Tuning is set.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.Pulsing)
            {

                // The constructor argument is the inverse of Features.DualPulsing, so it is true
                // exactly when the device pulses on a single level.
                ConfigurationDualPulseStateDependentFlowLayoutBase flow =
                    new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing);

                flow.Flow = FlowDirection.LeftToRight;
                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl ctrl =
                    new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                // The first frequency panel always gets State 1; the State 0 panel below exists
                // only for dual pulsing.
                ctrl.State = 1;
                flow.AddControl(ctrl, Forms.Common.WidthAdjust.HalfWidth);
                if (Features.DualPulsing)
                {
                    FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl lCtrl =
                        new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                    lCtrl.State = 0;
                    flow.AddControl(lCtrl, Forms.Common.WidthAdjust.HalfWidth);
                }
                else
                {
                    // Without dual pulsing there is no second frequency panel, so a flow break is
                    // added in its place. This keeps the tuning panels that follow on the next
                    // row, matching the row they fill when the State 0 panel is present.
                    flow.AddFlowBreakDummy();
                }
                // With Pulsing and Tuning both on and DualPulsing on, this page ends up with four
                // half-width panels: State 1 frequency, State 0 frequency, tuning parameters and
                // gamma threshold.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl lCtrl = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(lCtrl, Forms.Common.WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(gamma, Forms.Common.WidthAdjust.HalfWidth);
                }
                return flow;
            }
            else
            {
                // In the non-pulsing branch the flow direction is left at the layout's default
                // unless Tuning is set, since only then are further panels added after the
                // frequency panel.
                ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
                FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl ctrl =
                    new FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                flow.AddControl(ctrl, Forms.Common.WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // The direction is switched to LeftToRight and a break is added before the
                    // tuning panels, so the single frequency panel stays on its own row and the
                    // tuning parameter and gamma threshold panels share the row below it.
                    flow.FlowDirection = FlowDirection.LeftToRight;
                    flow.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl lCtrl = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(lCtrl, Forms.Common.WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(gamma, Forms.Common.WidthAdjust.HalfWidth);
                }
                return flow;
            }
        }
        #endregion
    }
}
#endregion
