/*
 * Builds this device model's configuration window. GetConfigurationForm creates a
 * ConfigurationForm and adds tabs in a fixed sequence, and each tab's content comes from a factory
 * method whose name starts with Get and ends with TabControl. Several tabs are added only when a
 * Features flag is set, and the Dual Pulsing tab instead depends on one character of PIN.
 * Composite tabs are built from flow-layout panels or a ConfigurationSubTabControl, and every
 * control receives this device instance through its constructor. Controls that depend on the pulse
 * state are created twice, with State 1 and State 0, when dual pulsing is enabled; the methods
 * shown build new controls on every call.
 */
using System.Windows.Forms;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, 

                                        VFP.Forms.Main.Input.IPowerOnOff,
                                        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,

                                        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                        VFP.Forms.Main.Input.IRegulationMode,                                        
                                        VFP.Forms.Main.Input.IControlMode,
                                        VFP.Forms.Main.Input.ISetpoint,
                                        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,

                                        VFP.Forms.Main.Readout.IExternalReadbackBias,

                                        VFP.Forms.Main.Info.IUnitInfo,
                                        VFP.Forms.Main.Info.IGeneratorReadings,
                                        VFP.Forms.Main.Info.IFenneRo,
                                        VFP.Forms.Main.Info.IProcessStatus,
                                        VFP.Forms.Main.Info.IFaultsWarnings,

                                        VFP.Forms.Main.IBasicViewDualPulsing,
                                        VFP.Forms.Main.IBasicViewStandard,

                                        VFP.Forms.Configuration.SerialPort.ISerialPort,
                                        VFP.Forms.Configuration.Network.INetwork,
                                        VFP.Forms.Configuration.Watchdog.IWatchdog,
                                        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
                                        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                        VFP.Forms.Configuration.Limits.IPowerLimits,
                                        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                        VFP.Forms.Configuration.RTC.IRealTimeClock,
                                        VFP.Forms.Configuration.Recipe.IRecipeOperation,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
                                        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
                                        VFP.Forms.Configuration.IEditRecipeDualPulsing,
                                        VFP.Forms.Configuration.IEditRecipe,
                                        VFP.Forms.Configuration.PIN.IPINReadOnly,
                                        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
                                        VFP.Forms.Configuration.ArcManagement.IArcStatus,
                                        VFP.Forms.Configuration.CEX.ICexControl,
                                        VFP.Forms.Configuration.Pulsing.IPulsingMode,
                                        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
                                        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                                        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                                        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
                                        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                                        VFP.Forms.Configuration.Frequency.IFastIgnition,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                                        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencySkip,
                                        VFP.Forms.Configuration.Frequency.IIgnitionMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStep,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                                        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
                                        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                                        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
                                        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
                                        VFP.Forms.Configuration.IMD.IIMDControl,
                                        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
                                        VFP.Forms.Configuration.SyncTech.ISyncTech,

                                        VFP.Forms.SmithChart.ISmithChart,
                                        VFP.Forms.Logging.ILogging,
                                        VFP.Forms.Monitor.IMonitor,
                                        VFP.Forms.Statistics.IStatisticsDisplay,
                                        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
                                        VFP.Forms.FastDAQ.IFastDAQ,

                                        VFP.Forms.Technical.PIN.IPINEdit,
                                        VFP.Forms.Technical.PIN.IExtendedPINEdit,
                                        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
                                        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
                                        VFP.Forms.Technical.ControlLoop.ILoopOperation,
                                        VFP.Forms.Technical.ControlLoop.IDACSlider,
                                        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
                                        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
                                        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
                                        VFP.Forms.Technical.Measurement.IMeasurementData,
                                        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                        VFP.Forms.Technical.UserCard.IUserCardBase,
                                        VFP.Forms.Technical.UserCard.IInputLatchData,
                                        VFP.Forms.Technical.UserCard.IOutputLatchData,
                                        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                                        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                                        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                                        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
                                        VFP.Forms.Technical.Thermistor.IBoostThermistor,
                                        VFP.Forms.Technical.Thermistor.IBuckThermistor,
                                        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
                                        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
                                        VFP.Forms.Technical.DMA.IDCSectionFPGA,
                                        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                                        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                        VFP.Forms.Technical.Fan.IFanOperation4,
                                        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
                                        VFP.Forms.Technical.LEDPanel.ILEDPanel,
                                        VFP.Forms.Technical.DCSection.IACLine3Phase,
                                        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
                                        VFP.Forms.Technical.DCSection.IBuckLEM,
                                        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
                                        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                                        VFP.Forms.EEPROM.IEEPROM,
                                        VFP.Forms.TuningLog.ITuningLogDualPulsing,
                                        VFP.Forms.TuningLog.ITuningLog,
                                        VFP.Forms.SweepLog.ISweepLog,
                                        VFP.Forms.ResetStatistics.IResetStatistics,
                                        VFP.Forms.DataLogging.IDataLogging,
                                        VFP.Forms.DataLogging.IInternalLogging,
                                        VFP.Forms.DataLogging.ILoggingEvent,
                                        VFP.Forms.DataLogging.ICommunicationLogging,
                                        VFP.Forms.ConfigFileEditor.IConfigFile,
                                        VFP.Forms.EasyButton.IEasyButtonConfigFile,
                                        VFP.Forms.EasyButton.IEasyButton,
                                        VFP.Forms.AutoRun.IAutoRunDualPulsing,
                                        VFP.Forms.AutoRun.IAutoRun
    {
        // Declared virtual, so a derived device can replace the whole tab set. The result is a
        // ConfigurationForm returned as VFP.Forms.ElvoZo, so ConfigurationForm must be assignable
        // to that type. Tabs are added in exactly the order written, and each tab's control is
        // built eagerly while the form is assembled, even for tabs the user never opens.
        protected virtual VFP.Forms.ElvoZo GetConfigurationForm()
        {
            // A new form is created on each call, so two calls give two independent windows, each
            // with its own set of controls bound to the same device.
            Forms.Configuration.ConfigurationForm form = new Forms.Configuration.ConfigurationForm();

            // These first six tabs are always present. Only the content of the Serial Port tab
            // varies, by Features.MicroUSB. The third AddTab argument is true for some tabs and
            // false for others, so keep the existing value when moving a tab.
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);

            // Optional tabs are checked one after another. For example, if only ArcManagement and
            // Pulsing are set, the sequence is the six fixed tabs, Arc Management, Pulsing,
            // Frequency, Recipe, User Card, PIN, Config File.
            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl(), true);
            }

            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }

            // This gate reads the character at index 14 of PIN and adds the tab only when it
            // equals '2'. Other dual-pulsing choices in this file test Features.DualPulsing
            // instead, so the two conditions are evaluated independently and need not agree.
            if (PIN[14] == '2')
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }

            // Frequency is always added, even when Features.Tuning is false, because its Basic
            // sub-tab is unconditional; the tuning-related sub-tabs are decided inside
            // GetFrequencyTabControl.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);

            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }

            // PIN and Config File are always added and follow the optional IMD tab, so their
            // position shifts by one depending on Features.IMD.
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Config File", GetConfigFileTabControl(), true);

            // SyncTech is the last tab when present, because it is the final AddTab before the
            // return.
            if (Features.SyncTech)
            {
                form.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }

            // The caller receives the fully populated form; no tabs are added after this point.
            return form;
        }

        // Chooses between two serial port editors by Features.MicroUSB: the USB variant when the
        // flag is set, otherwise the standard SerialPortControl. Both receive this device, which
        // implements ISerialPort.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB)
            {
                return new VFP.Forms.Configuration.SerialPort.SerialPortUSBControl(this);
            }
            else
            {
                return new VFP.Forms.Configuration.SerialPort.SerialPortControl(this);
            }
        }

        // Always the same network control, with no feature checks; the device is passed so the
        // control can work through the INetwork members this class implements.
        protected override Control GetNetworkTabControl()
        {
            return new VFP.Forms.Configuration.Network.NetworkControl(this);
        }

        // Single watchdog control, bound to this device through its IWatchdog implementation.
        protected override Control GetWatchDogTabControl()
        {
            return new VFP.Forms.Configuration.Watchdog.WatchdogControl(this);
        }

        // Uses the correction-coefficient variant of the power-limits editor. This class
        // implements IPowerLimitsCorrectionCoeff and IPowerLimitsCorrectionCoeffUserMemoryMode
        // alongside IPowerLimits.
        protected override Control GetPowerLimitsTabControl()
        {
            return new VFP.Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl(this);
        }

        // Declared virtual here rather than overriding a base method, so derived devices can
        // change the ramping layout. Without dual pulsing the panel holds two half-width controls
        // (State 1 ramping, memory mode); with dual pulsing it holds three (State 1, State 0,
        // memory mode), laid out left to right.
        protected virtual Control GetSetpointRampingTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout panel = new Forms.Configuration.ConfigurationPageFlowLayout();
            panel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;

            VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl controlSetpointRamping0 = new VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
            // The State 1 control is always added first, so it keeps the leading position whether
            // or not the State 0 copy follows.
            controlSetpointRamping0.State = 1;
            panel.AddControl(controlSetpointRamping0, VFP.Forms.Common.WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                // A second instance of the same control type, distinguished only by State = 0. It
                // exists only when Features.DualPulsing is set, and it is added directly after the
                // State 1 control.
                VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl controlSetpointRamping1 = new VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
                controlSetpointRamping1.State = 0;
                panel.AddControl(controlSetpointRamping1, VFP.Forms.Common.WidthAdjust.HalfWidth);
            }

            // The memory-mode control is added once, after the per-state ramping controls,
            // regardless of the dual-pulsing flag.
            VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl controlRampingMemoryMode = new VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl(this);
            panel.AddControl(controlRampingMemoryMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        // Real-time clock tab content; one control bound to this device.
        protected override Control GetRTCTabControl()
        {
            return new VFP.Forms.Configuration.RTC.RTCControl(this);
        }

        // Builds the arc tab's panel, centred and flowing left to right. With
        // Features.CustomArcManagement it holds only the custom configuration control; otherwise
        // it holds the standard configuration control followed by the arc status control. This
        // method does not check Features.ArcManagement itself; GetConfigurationForm applies that
        // gate before calling it.
        protected override Control GetArcManagementTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout panel = new Forms.Configuration.ConfigurationPageFlowLayout();
            panel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            // Among the panels built in this file, only this one sets Alignment, so the arc
            // controls are centred while the other pages keep their default alignment.
            panel.Alignment = VFP.Forms.Common.PanelAlignment.Center;

            if (Features.CustomArcManagement)
            {
                VFP.Forms.Configuration.ArcManagement.ArcConfigurationCustomControl controlArcConfiguration = new VFP.Forms.Configuration.ArcManagement.ArcConfigurationCustomControl(this);
                panel.AddControl(controlArcConfiguration, VFP.Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                // In the standard path two half-width controls sit side by side: configuration on
                // the left, then status, following the LeftToRight flow.
                VFP.Forms.Configuration.ArcManagement.ArcConfigurationControl controlArcConfiguration = new VFP.Forms.Configuration.ArcManagement.ArcConfigurationControl(this);
                panel.AddControl(controlArcConfiguration, VFP.Forms.Common.WidthAdjust.HalfWidth);

                VFP.Forms.Configuration.ArcManagement.ArcStatusControl controlArcStatus = new VFP.Forms.Configuration.ArcManagement.ArcStatusControl(this);
                panel.AddControl(controlArcStatus, VFP.Forms.Common.WidthAdjust.HalfWidth);
            }

            return panel;
        }

        // CEX tab content; a single control, added only when Features.CEX is set.
        protected override Control GetCexTabControl()
        {
            return new VFP.Forms.Configuration.CEX.CexControl(this);
        }

        // Composes the Pulsing tab from three sub-tabs, each produced by its own method. All three
        // sub-tab controls are built immediately, so constructing this tab constructs every
        // pulsing control listed in the next three methods.
        protected override Control GetPulsingTabControl()
        {
            Forms.Configuration.ConfigurationSubTabControl subTabControl = new Forms.Configuration.ConfigurationSubTabControl();
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            subTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return subTabControl;
        }

        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Top-down page with seven half-width controls. The first four are mode, parameters,
            // sync delay and ramp. AddFlowBreakDummy is then called before slave, output and
            // measurement delays, so reordering these calls changes which controls fall on each
            // side of that break.
            Forms.Configuration.ConfigurationPageFlowLayout panel = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            VFP.Forms.Configuration.Pulsing.PulsingModeControl controlPulsingMode = new VFP.Forms.Configuration.Pulsing.PulsingModeControl(this);
            panel.AddControl(controlPulsingMode, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // The parameters control is the tenths simultaneous-send variant, matching the
            // IPulsingParametersTenthsSimultaneousSend interface in this class's declaration.
            VFP.Forms.Configuration.Pulsing.PulsingParametersTenthsSimultaneousSendControl controlPulsingParameters = new VFP.Forms.Configuration.Pulsing.PulsingParametersTenthsSimultaneousSendControl(this);
            panel.AddControl(controlPulsingParameters, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.SyncDelayDualPulsingControl controlSyncDelayDualPulsing = new VFP.Forms.Configuration.Pulsing.SyncDelayDualPulsingControl(this);
            panel.AddControl(controlSyncDelayDualPulsing, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingRampControl controlPulsingRamp = new VFP.Forms.Configuration.Pulsing.PulsingRampControl(this);
            panel.AddControl(controlPulsingRamp, VFP.Forms.Common.WidthAdjust.HalfWidth);
            // The break is placed after the ramp control, between the fourth and fifth controls on
            // this page.
            panel.AddFlowBreakDummy();

            VFP.Forms.Configuration.Pulsing.SlaveDualPulsingControl controlPulsingSlave = new VFP.Forms.Configuration.Pulsing.SlaveDualPulsingControl(this);
            panel.AddControl(controlPulsingSlave, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingOutputControl controlPulsingOutput = new VFP.Forms.Configuration.Pulsing.PulsingOutputControl(this);
            panel.AddControl(controlPulsingOutput, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulseMeasurementDelaysControl controlPulseMeasurementDelays = new VFP.Forms.Configuration.Pulsing.PulseMeasurementDelaysControl(this);
            panel.AddControl(controlPulseMeasurementDelays, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status page uses ConfigurationAutoRefreshFlowLayoutBase rather than
            // ConfigurationPageFlowLayout, and sets its direction through Flow instead of
            // FlowDirection. The four controls here report thresholds, measured parameters, fault
            // status and capabilities.
            Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase panel = new VFP.Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };

            VFP.Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl controlPulseWarningErrorThreshold = new VFP.Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl(this);
            panel.AddControl(controlPulseWarningErrorThreshold, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // Uses the OutputDelaysFormat2 variant of the measured-parameters control, which
            // matches IMeasuredPulsingParametersOutputDelaysFormat2 in the interface list.
            VFP.Forms.Configuration.Pulsing.MeasuredPulsingParametersOutputDelaysFormat2Control controlMeasuredPulsingParametersOutputDelaysFormat2 = new VFP.Forms.Configuration.Pulsing.MeasuredPulsingParametersOutputDelaysFormat2Control(this);
            panel.AddControl(controlMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Common.WidthAdjust.HalfWidth);
            // The break separates the first pair (threshold, measured parameters) from the second
            // pair (fault status, capabilities).
            panel.AddFlowBreakDummy();

            VFP.Forms.Configuration.Pulsing.PulseWarningFaultStatusControl controlPulseWarningFaultStatus = new VFP.Forms.Configuration.Pulsing.PulseWarningFaultStatusControl(this);
            panel.AddControl(controlPulseWarningFaultStatus, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingCapabilitiesControl controlPulsingCapabilities = new VFP.Forms.Configuration.Pulsing.PulsingCapabilitiesControl(this);
            panel.AddControl(controlPulsingCapabilities, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        protected override Control GetPulseShapingSubTabControl()
        {
            // The pulse-shaping page holds two half-width controls laid out left to right, power
            // edge ramping (off-state variant) followed by frequency edge ramping. The page has no
            // feature checks and no flow break.
            Forms.Configuration.ConfigurationPageFlowLayout panel = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };

            VFP.Forms.Configuration.Pulsing.PowerEdgeRampingDualPulsingOffStateControl controlPowerEdgeRampingDualPulsinOffState = new VFP.Forms.Configuration.Pulsing.PowerEdgeRampingDualPulsingOffStateControl(this);
            panel.AddControl(controlPowerEdgeRampingDualPulsinOffState, VFP.Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.FrequencyEdgeRampingDualPulsingControl controlFrequencyEdgeRampingDualPulsing = new VFP.Forms.Configuration.Pulsing.FrequencyEdgeRampingDualPulsingControl(this);
            panel.AddControl(controlFrequencyEdgeRampingDualPulsing, VFP.Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        // Basic is always the first sub-tab. The other sub-tabs appear only under Features.Tuning,
        // and two of them also need their own flags. For example, with Tuning and TuningAlgorithm8
        // set but FastIgnition clear, the sub-tabs are Basic, Advanced, Model Based, Tuning Delay
        // Event; with Tuning clear, the only sub-tab is Basic.
        protected override Control GetFrequencyTabControl()
        {
            Forms.Configuration.ConfigurationSubTabControl subTabControl = new Forms.Configuration.ConfigurationSubTabControl();
            subTabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);


            // The nested checks mean FastIgnition and TuningAlgorithm8 have no effect when Tuning
            // is false.
            if (Features.Tuning)
            {
                subTabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                {
                    subTabControl.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }

                if (Features.TuningAlgorithm8)
                {
                    subTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }

                // Tuning Delay Event is added last in the Tuning block whenever Tuning is set,
                // independent of the two nested flags. Its content comes from
                // GetTuningDelayEventControl, whose name does not end in SubTabControl like the
                // other sub-tab builders here.
                subTabControl.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), false);
            }

            return subTabControl;
        }

        // Declared virtual so derived devices can change the Basic frequency page.
        // Features.DualPulsing picks between two layouts: a state-dependent panel with per-state
        // frequency controls, or a plain page with a single frequency control. Under
        // Features.Tuning, each layout then appends its own tuning-parameter and gamma-threshold
        // controls.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // The dual-pulsing branch uses ConfigurationDualPulseStateDependentFlowLayoutBase
                // and sets its direction through Flow, as the auto-refresh layout does.
                Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase panel = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                panel.Flow = System.Windows.Forms.FlowDirection.LeftToRight;

                // Two instances of the same frequency control are created, one for State 1 and one
                // for State 0. Both are created before either is added, and they are added in the
                // same State 1 then State 0 order used on the setpoint ramping page.
                VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl controlFrequencyBasicMemoryAndRampTimeState1 = new VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                controlFrequencyBasicMemoryAndRampTimeState1.State = 1;
                VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl controlFrequencyBasicMemoryAndRampTimeState0 = new VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                controlFrequencyBasicMemoryAndRampTimeState0.State = 0;

                panel.AddControl(controlFrequencyBasicMemoryAndRampTimeState1, VFP.Forms.Common.WidthAdjust.HalfWidth);
                panel.AddControl(controlFrequencyBasicMemoryAndRampTimeState0, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // In dual-pulsing mode the tuning controls follow the two state controls directly,
                // with no flow break, and the gamma control is the threshold-mode variant.
                if (Features.Tuning)
                {
                    VFP.Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl controlMixTuningParametersDualLevelPulsing = new VFP.Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    panel.AddControl(controlMixTuningParametersDualLevelPulsing, VFP.Forms.Common.WidthAdjust.HalfWidth);

                    VFP.Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl controlGammaThresholdMode = new VFP.Forms.Configuration.Frequency.GammaThresholdModeMultiLevelPulsingControl(this);
                    panel.AddControl(controlGammaThresholdMode, VFP.Forms.Common.WidthAdjust.HalfWidth);
                }

                return panel;
            }
            else
            {
                // No flow direction is set on this page, so it keeps the layout's default, unlike
                // the dual-pulsing branch, which sets LeftToRight explicitly.
                Forms.Configuration.ConfigurationPageFlowLayout panel = new VFP.Forms.Configuration.ConfigurationPageFlowLayout();

                // Only one frequency control is created here and State is not assigned, so it runs
                // with whatever State value the control starts with.
                VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl controlFrequencyBasicMemoryAndRampTimeState0 = new VFP.Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                panel.AddControl(controlFrequencyBasicMemoryAndRampTimeState0, VFP.Forms.Common.WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    // When tuning controls follow in this branch, a flow break is inserted first,
                    // which the dual-pulsing branch does not do.
                    panel.AddFlowBreakDummy();
                    VFP.Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl controlMixTuningParametersDualLevelPulsing = new VFP.Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    panel.AddControl(controlMixTuningParametersDualLevelPulsing, VFP.Forms.Common.WidthAdjust.HalfWidth);

                    // This branch uses GammaThresholdMultiLevelPulsingControl, while the
                    // dual-pulsing branch uses GammaThresholdModeMultiLevelPulsingControl. The
                    // decoupled min/max tuning-parameters control is the same type in both
                    // branches.
                    VFP.Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl controlGammaThreshold = new VFP.Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl(this);
                    panel.AddControl(controlGammaThreshold, VFP.Forms.Common.WidthAdjust.HalfWidth);
                }

                return panel;
            }
        }
    }
}
