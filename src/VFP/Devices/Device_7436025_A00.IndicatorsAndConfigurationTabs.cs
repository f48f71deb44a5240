/*
 * Builds this device's main-view indicator boxes and its configuration form, choosing which
 * indicators, tabs and sub-tabs exist from the Features flags and the VFP mode. Each indicator
 * gets a delegate that reads one bit of the ProcessStatus or ControlLoopStatus snapshot byte
 * arrays. The delegate runs whenever the box invokes it, not when the box is built. The tab
 * builders are protected overrides or new virtuals that subclasses replace to change a page. Every
 * panel control is constructed with the device itself, whose declaration lists the interfaces
 * those controls work through.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using Configuration = VFP.Forms.Configuration;
using AEBusLog = VFP.Forms.AEBusLog;
using AEBusCmd = VFP.Forms.AEBusCmd;
using IMD = VFP.Forms.Configuration.IMD;

namespace VFP.Devices
{
    /// <summary>
    /// All changes relative to 7436025-A00 must be implemented in subclasses
    /// </summary>
    internal partial class Device_7436025_A00 : AEDevice,
                                IResetStatistics,
                                IPowerOnOff,
                                IControlMode,
                                IRegulationMode,
                                ISetpoint,
                                IPowerReadoutSingleDualPulsing,
                                IFrequencyReadoutSingleDualPulsing,
                                IExternalReadbackBias,
                                IUnitInfo,
                                IFenneRo,
                                IProcessStatus,
                                IGeneratorReadings,
                                IFaultsWarnings,
                                IBasicViewStandard,
                                // Configuration Form-related
                                IFrequencyBasicAndRampTime,
                                IFrequencyBasic,
                                ITuningParameters,
                                IGammaThreshold,
                                IIgnitionMode,
                                IFrequencyStep,
                                IFrequencyStepGain,
                                ISweepAutoFrequency,
                                ISweepParameters,
                                IFrequencySkip,
                                IFrequencyTuningMode,
                                IFrequencyTuningMaskTime,
                                IFastIgnitionTuning,
                                IFastIgnition,
                                IPulsingMode,
                                IPulsingParameters,
                                ISyncDelaySinglePulsing,
                                ISlaveSinglePulsing,
                                IPulsingOutput,
                                IPulseWarningErrorThreshold,
                                IPulseWarningFaultStatus,
                                IMeasuredPulsingParameters,
                                IPulsingCapabilities,
                                IPulseMeasurementDelays,
                                IPowerLimitsCorrectionCoeff,
                                IPowerLimits,
                                ISetPointRamping,
                                IAutoStabilityExtended,
                                IAutoStability,
                                IReflectedPowerTimer,
                                IControlLoopGain,
                                ISetpointChangeMaskTime,
                                IArcConfigurationReflectedPowerThreshold,
                                IArcConfiguration,
                                IArcStatus,
                                INetwork,
                                IWatchdog,
                                IPINReadOnly,
                                IExtendedPINReadOnly,
                                IPulsingRamp,
                                IAutoRun,
                                IPINEdit,
                                IExtendedPINEdit,
                                IPerformanceMonitorStatistics,
                                IFanOperation4,
                                IFanSpeed,
                                IFanSmokeDetector2,
                                ILEDPanel,
                                IDCVoltageOffsetCalibration,
                                IDCCurrentOffsetCalibration,
                                IPhaseOffsetCalibration,
                                IOutputAmplitudeScaleFactor,
                                IOutputPhaseCalibrationValue,
                                ILoopOperationRFBiasSecondary,
                                ILoopOperationRFBiasDrive,
                                IDACSlider,
                                IMotherboardOnboardADC,
                                IUserCardADC,
                                IDCSectionADC2,
                                IDCSectionADC1,
                                IRFCBoardADCControl,
                                IMeasurementData,
                                IMeasurementCorrectionFactors,
                                IMaskedFaultsNVSetState,
                                IMaskedFaultsNV,
                                IRegisterEditor32Bit,
                                IDCSectionFPGA,
                                IZynqRegisterSection,
                                IThermistorDCRFColdplateHeatedAmbientDualInverter,
                                IThermistorDCRFColdplateHeatedAmbient,
                                IAirFlowCFM,
                                IThermistorDeltaTemperature,
                                IThermistorResistanceCorrection,
                                IUserCardBase,
                                IOutputLatchData,
                                IInputLatchData,
                                IUserCardSetpointInput,
                                IUserCardDCBiasInput,
                                IForwardPowerDAC,
                                IReflectedPowerDAC,
                                IDeliveredPowerDAC,
                                IIMDControl,
                                IRampingMemoryMode,
                                ISerialPort,
                                IRecipe,
                                IEditRecipeFinalOutput,
                                IEditRecipe,
                                ICexControl,
                                IUserReadbackFilterConfig,
                                IUserCardLowScale,
                                IRealTimeClock,
                                IEEPROMDigitalSignature,
                                IEEPROM,
                                IConfigFile,
                                IStatisticsDisplay,
                                IStatisticsSamplePulseMaskAcquisitionPercentMode,
                                IStatisticsSamplePulseMaskAcquisition,
                                IStatisticsSamplePulseMask,
                                IStatisticsSampleParams,
                                ILogging,
                                ISmithChart,
                                IMonitor,
                                IDataLogging,
                                IInternalLogging,
                                ILoggingEvent,
                                ICommunicationLogging,
                                ISweepLog,
                                IEasyButtonConfigFile,
                                IEasyButton
    {
        #region VFP.Forms.Main.IBasicView implementation

        // Returns up to four boxes in a fixed order: RF Status, Operation Status, Enabled
        // Features, and Limits only in AE mode. A box whose feature-gated indicators are all off
        // still keeps its ungated entries, so no box is ever empty.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> boxes = new List<UserControl>();

            // Both indicators in this box are always present, whatever Features says.
            IndicatorBoxBaseControl systemStatusBox = new IndicatorBoxBaseControl("RF Status");
            // Byte 0, bit 5 of the process status snapshot; GetTuningIndicatorOn reuses this same
            // bit.
            systemStatusBox.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
            systemStatusBox.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
            boxes.Add(systemStatusBox);

            IndicatorBoxBaseControl operationStatusBox = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings share byte 3 (bits 5 and 6) and are the only indicators here
            // built with true as the fourth argument.
            operationStatusBox.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            operationStatusBox.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            // Byte 3 bit 7 is only shown when the device has the CEX feature; without it the bit
            // is never displayed in this box.
            if (Features.CEX)
                operationStatusBox.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false);
            // Byte 0 bit 7 is shown unconditionally, independent of any feature flag.
            operationStatusBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false);
            // Both tuning indicators are gated together, so a device without Features.Tuning shows
            // neither.
            if (Features.Tuning)
            {
                // Unlike the other entries, this passes a method group instead of a single-bit
                // lambda, because the Tuning state combines three bits.
                operationStatusBox.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false);
                operationStatusBox.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false);
            }
            // Byte 2 bit 5 is added for every device, after the tuning entries when those exist.
            operationStatusBox.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false);

            boxes.Add(operationStatusBox);

            // Every entry except HALO and Recipe Enabled is gated by the feature it reports. A
            // device with no optional features still gets this box with those two entries.
            IndicatorBoxBaseControl statusFeaturesBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                statusFeaturesBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false);
            if (Features.CEX)
                statusFeaturesBox.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false);
            if (Features.Tuning)
                statusFeaturesBox.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false);
            if (Features.ArcManagement)
                statusFeaturesBox.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false);
            // HALO reflects the Features.HALO flag through GetHALOEnabledIndicatorOn, not a
            // snapshot bit, so it changes only if that flag changes.
            statusFeaturesBox.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false);
            // Recipe Enabled reads byte 0 bit 3 and is always added.
            statusFeaturesBox.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false);
            boxes.Add(statusFeaturesBox);

            // The control loop limits box is built only in ALTEVEL mode. Other modes get no Limits
            // panel at all.
            if(AppStatus.VFP_MODE == VFPMode.AE)
            {
                // These indicators use the three-argument AddIndicator overload and read the
                // ControlLoopStatus snapshot rather than ProcessStatus.
                IndicatorBoxBaseControl limitsBox = new IndicatorBoxBaseControl("Limits");
                // Dissipation and Current limits are bits 0 and 2 of control loop status byte 0.
                limitsBox.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 0); });
                limitsBox.AddIndicator("Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 2); });
                limitsBox.AddIndicator("Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 6); });
                // Phantom Limit is the only one taken from byte 1 (bit 2); Reflected Limit is byte
                // 0 bit 6.
                limitsBox.AddIndicator("Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 2); });
                boxes.Add(limitsBox);
            }

            // Callers receive a new list on every call, so each call builds new control instances.
            return boxes;
        }

        // Tests one bit of the ProcessStatus snapshot, with valByte selecting the array element
        // and valBit counting from the least significant bit (0 to 7).
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] value;
            // The && short-circuits, so when GetSnapshotValue reports no value the array is never
            // indexed and the indicator reads false. Example: value[3] = 0x60 with valBit 6 gives
            // (0x60 >> 6) & 1 = 1, so true.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out value) && ((value[valByte] >> valBit) & 1) == 1;
        }

        // Same bit test as GetProcessStatusBitValue, but against the ControlLoopStatus snapshot;
        // it also returns false when no snapshot value is available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] value;
            // Example: value[0] = 0x44 with valBit 2 gives (0x44 >> 2) & 1 = 1, so Current Limit
            // is lit. With valBit 0 the result is 0, so Dissipation Limit stays off.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out value) && ((value[valByte] >> valBit) & 1) == 1;
        }

        // Lit while tuning is in progress: the bits used by Tuning Enabled (1,4) and RF Status
        // (0,5) are both set and the Tuned bit (0,0) is still clear.
        protected virtual bool GetTuningIndicatorOn()
        {
            // Reads the snapshot directly through the indexer rather than GetSnapshotValue, so the
            // result depends on ProcessStatus being present in Snapshot with at least two bytes.
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool processStatus14 = ((processStatus[1] >> 4) & 1) == 1;
            bool processStatus00 = ((processStatus[0] >> 0) & 1) == 1;
            bool processStatus05 = ((processStatus[0] >> 5) & 1) == 1;
            // Example: byte 0 = 0x20 and byte 1 = 0x10 give true. Once byte 0 becomes 0x21 (Tuned
            // set), the indicator turns off while Tuned turns on.
            return (processStatus14 && processStatus05) && !(processStatus00);
        }

        // Virtual so a subclass can derive HALO from device state instead of the static feature
        // flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        #endregion

        #region VFP.Forms.BasicView implementation

        // Returns a new log form bound to this device on each call; ElvoZo is the return type the
        // base class declares.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLog.AEBusLogForm(this);
        }
        // Like GetAEBusLogForm, each call creates a separate command form for this device.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmd.AEBusCmdForm(this);
        }

        #endregion

        #region Configuration Form
        // Tabs are added in the order of these calls. Frequency, Recipe, PIN, Reflected Power,
        // Auto Stability, Control Loop Gain, General and the network, ramping and RTC tabs are
        // always present. Arc Management, CEX, Pulsing, User Card and IMD depend on their feature
        // flags.
        protected override Configuration.ConfigurationForm GetConfigurationForm()
        {
            // A new form is built on each call, and each tab builder below likewise creates new
            // control instances.
            Configuration.ConfigurationForm form = new Configuration.ConfigurationForm();
            //Network
            form.AddTab("Serial Port", GetSerialPortTabControl());
            // Network and Watchdog use the overrides in this file; Serial Port above uses
            // GetSerialPortTabControl further down.
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());

            //Integral Tab
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            // RTC is added for every device, with no feature check.
            form.AddTab("RTC", GetRTCTabControl());

            //Arc Management
            if (Features.ArcManagement)
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);

            //CEX
            if (Features.CEX)
                form.AddTab("CEX", GetCexTabControl());

            //Pulsing
            if (Features.Pulsing)
                form.AddTab("Pulsing", GetPulsingTabControl(), false);

            //Frequency
            form.AddTab("Frequency", GetFrequencyTabControl(), false);

            //Recipe
            form.AddTab("Recipe", GetRecipeTabControl());

            //User Card
            if (Features.UserCard)
                form.AddTab("User Card", GetUserCardTabControl());

            // These two tabs come from GetReflectedPowerTimerTabControl and, for Auto Stability,
            // the override returning AutoStabilityExtendedControl.
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl());
            form.AddTab("Auto Stability", GetAutoStabilityTabControl());

            //IMD
            if (Features.IMD)
                form.AddTab("IMD", GetIMDTabControl());

            // PIN is one of the tabs added with false as the third argument, like Arc Management,
            // Pulsing and Frequency.
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Control Loop Gain", GetControlLoopGainTabControl());
            // General is always the last tab added.
            form.AddTab("General", GetGeneralTabControl());

            return form;
        }

        #region Integral Tab
        // Each tab factory in this region returns one control given the device, so replacing a
        // tab's content only needs an override of that factory.
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // The Power Limits tab uses the correction-coefficient variant of the power limits
        // control.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        // Auto Stability uses the extended control, matching the IAutoStabilityExtended interface
        // in the class declaration.
        protected override Control GetAutoStabilityTabControl()
        {
            return new AutoStabilityExtendedControl(this);
        }
        #endregion

        #region Network Tab
        // Returns one network control for the device; the serial port settings are built
        // separately by GetSerialPortTabControl.
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }
        #endregion

        #region Frequency Tab
        // The Basic sub-tab always exists. Advanced is added only with Tuning, and Fast Ignition
        // needs both Tuning and FastIgnition, so FastIgnition alone adds nothing.
        protected override Control GetFrequencyTabControl()
        {
            Configuration.ConfigurationSubTabControl tabControl = new Configuration.ConfigurationSubTabControl();
            tabControl.AddTab("Basic", GetBasicFrequencySubTab());
            // Basic is built before this check, so without Tuning the Frequency tab holds that
            // single sub-tab.
            if (Features.Tuning)
            {
                tabControl.AddTab("Advanced", GetAdvancedFrequencySubTab());

                if (Features.FastIgnition)
                    tabControl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this));
            }

            return tabControl;
        }

        // Lays out a half-width basic frequency panel, then a flow break, then the tuning and
        // gamma threshold panels when Tuning is enabled.
        protected override Control GetBasicFrequencySubTab()
        {
            Configuration.ConfigurationPageFlowLayout layout = new Configuration.ConfigurationPageFlowLayout();
            // Left-to-right flow lets the two half-width tuning panels share a row after the
            // break.
            layout.FlowDirection = FlowDirection.LeftToRight;

            FrequencyBasicAndRampTimeControl basicFrequency = new FrequencyBasicAndRampTimeControl(this);
            layout.AddControl(basicFrequency, WidthAdjust.HalfWidth);

            // The break is added even without Tuning, in which case nothing follows it.
            layout.AddFlowBreakDummy();
            if (Features.Tuning)
            {
                TuningParametersControl tuningParametersBox = new TuningParametersControl(this);
                layout.AddControl(tuningParametersBox, WidthAdjust.HalfWidth);

                GammaThresholdControl gammaThresholdBox = new GammaThresholdControl(this);
                layout.AddControl(gammaThresholdBox, WidthAdjust.HalfWidth);
            }

            return layout;
        }

        // Seven half-width panels stacked top-down, in the order created below; only reached when
        // Features.Tuning is set.
        protected override Control GetAdvancedFrequencySubTab()
        {
            Configuration.ConfigurationPageFlowLayout layout = new Configuration.ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.TopDown;

            IgnitionModeControl ignModeBox = new IgnitionModeControl(this);
            layout.AddControl(ignModeBox, WidthAdjust.HalfWidth);

            FrequencyStepControl freqStepBox = new FrequencyStepControl(this);
            layout.AddControl(freqStepBox, WidthAdjust.HalfWidth);

            FrequencyStepGainControl freqStepGainBox = new FrequencyStepGainControl(this);
            layout.AddControl(freqStepGainBox, WidthAdjust.HalfWidth);

            FrequencyTuningModeControl tuningModeBox = new FrequencyTuningModeControl(this);
            layout.AddControl(tuningModeBox, WidthAdjust.HalfWidth);

            FrequencyTuningMaskTimeControl freqMaskTimeBox = new FrequencyTuningMaskTimeControl(this);
            layout.AddControl(freqMaskTimeBox, WidthAdjust.HalfWidth);

            // Sweep parameters appear after the tuning mask time and before frequency skip, in
            // call order.
            SweepParametersControl sweepBox = new SweepParametersControl(this);
            layout.AddControl(sweepBox, WidthAdjust.HalfWidth);

            FrequencySkipControl freqSkipBox = new FrequencySkipControl(this);
            layout.AddControl(freqSkipBox, WidthAdjust.HalfWidth);

            return layout;
        }
        #endregion

        #region Pulsing TabControl
        // Two sub-tabs, configuration then status, both always present once the Pulsing feature
        // has added this tab.
        protected override Control GetPulsingTabControl()
        {
            Configuration.ConfigurationSubTabControl tabControl = new Configuration.ConfigurationSubTabControl();
            tabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            tabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());

            return tabControl;
        }

        // The flow break splits the page after the ramp control, so slave, output and
        // measurement-delay panels follow it as a second group.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            Configuration.ConfigurationPageFlowLayout layout = new Configuration.ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            layout.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            layout.AddControl(pulsingParametersControl, WidthAdjust.HalfWidth);

            SyncDelaySinglePulsingControl syncDelayControl = new SyncDelaySinglePulsingControl(this);
            layout.AddControl(syncDelayControl, WidthAdjust.HalfWidth);
            // The ramp control is added inline without a local variable, between sync delay and
            // the break.
            layout.AddControl(new PulsingRampControl(this), WidthAdjust.HalfWidth);

            layout.AddFlowBreakDummy();
            SlaveSinglePulsingControl slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            layout.AddControl(slaveSinglePulsingControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            layout.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            layout.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);

            return layout;
        }

        // Uses the auto-refresh layout class instead of ConfigurationPageFlowLayout; its direction
        // is set through Flow rather than FlowDirection.
        protected override Control GetPulsingStatusSubTabControl()
        {
            Configuration.ConfigurationAutoRefreshFlowLayoutBase layout = new Configuration.ConfigurationAutoRefreshFlowLayoutBase();
            layout.Flow = FlowDirection.TopDown;

            PulseWarningErrorThresholdControl pulseErrorWarningThreshControl = new PulseWarningErrorThresholdControl(this);
            layout.AddControl(pulseErrorWarningThreshControl, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersControl measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            layout.AddControl(measuredPulsingParametersControl, WidthAdjust.HalfWidth);

            // Separates the threshold and measured-parameter panels from the fault status and
            // capabilities panels.
            layout.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            layout.AddControl(pulseWarningFaultStatusControl, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            layout.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return layout;
        }
        #endregion

        #region PIN TabControl
        // Both sub-tabs use the read-only PIN controls, although the class declaration also lists
        // IPINEdit and IExtendedPINEdit.
        protected override Control GetPINTabControl()
        {
            Configuration.ConfigurationSubTabControl tabControl = new Configuration.ConfigurationSubTabControl();

            PINReadOnlyControl pinRead = new PINReadOnlyControl(this);
            tabControl.AddTab("Primary PIN", pinRead);

            ExtendedPINReadOnlyControl extPinRead = new ExtendedPINReadOnlyControl(this);
            tabControl.AddTab("Extended PIN", extPinRead);

            return tabControl;
        }
        #endregion

        #region IMD Tab
        // Returns the IMD control directly, with no layout wrapper; only called when Features.IMD
        // is set.
        protected override Control GetIMDTabControl()
        {
            IMD.IMDControl box = new IMD.IMDControl(this);

            return box;
        }
        #endregion

        #region SetpointRampingTabControl TabControl

        // Declared virtual rather than override, so it starts a new overridable point in this
        // class that subclasses can replace.
        protected virtual Control GetSetpointRampingTabControl()
        {
            Configuration.ConfigurationPageFlowLayout page = new Configuration.ConfigurationPageFlowLayout();
            // Centred alignment is used only on this page among the layouts in this file.
            page.Alignment = PanelAlignment.Center;

            // Created before the ramping control but added after it; the AddControl calls, not
            // construction order, decide placement.
            RampingMemoryModeControl memoryModeControl = new RampingMemoryModeControl(this);

            page.FlowDirection = FlowDirection.TopDown;
            SetPointRampingControl setPointRampingControl = new SetPointRampingControl(this);
            page.AddControl(setPointRampingControl, WidthAdjust.HalfWidth);
            page.AddControl(memoryModeControl, WidthAdjust.HalfWidth);

            return page;
        }

        #endregion

        #region Network TabControl
        // Serial port settings are a single control returned without a layout.
        protected override Control GetSerialPortTabControl()
        {
            SerialPortControl box = new SerialPortControl(this);

            return box;
        }
        #endregion

        #region Recipe TabControl

        // Virtual rather than override, like GetSetpointRampingTabControl.
        protected virtual Control GetRecipeTabControl()
        {
            // Calls GetEditRecipeForm while building the tab, so an override of that method
            // changes which edit form the recipe control receives.
            RecipeControl box = new RecipeControl(this, GetEditRecipeForm());

            return box;
        }

        #endregion

        #region CEX TabControl

        // Single CEX control; the configuration form only requests it when Features.CEX is set.
        protected override Control GetCexTabControl()
        {
            CexControl box = new CexControl(this);

            return box;
        }

        #endregion

        #region User Card TabControl

        // Two full-width panels stacked top-down, since AddControl is called here without a
        // WidthAdjust argument.
        protected override Control GetUserCardTabControl()
        {
            Configuration.ConfigurationPageFlowLayout layout = new Configuration.ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl filterCoefs = new UserReadbackFilterConfigControl(this);
            layout.AddControl(filterCoefs);

            UserCardLowScaleControl lowScaleBox = new UserCardLowScaleControl(this);
            layout.AddControl(lowScaleBox);

            return layout;
        }
        #endregion

        #region RTC TabControl
        // Returns the RTC control directly, with no layout wrapper.
        protected override Control GetRTCTabControl()
        {
            RTCControl rtcControl = new RTCControl(this);
            return rtcControl;
        }
        #endregion
        #endregion

        #region EditRecipeForm implementation

        // Each call constructs a new final-output edit form for this device; GetRecipeTabControl
        // calls it once per recipe tab it builds.
        protected override ElvoZo GetEditRecipeForm()
        {
            ElvoZo form = new Configuration.EditRecipeFinalOutputForm(this);

            return form;
        }

        #endregion
    }
}
