/*
 * Builds this device's user interface pieces: the LED indicator panels on the main view, the AEBus
 * log and command forms, and the tabbed configuration form with its sub-tabs. Each indicator holds
 * a delegate that reads one bit from the cached process-status or control-loop-status snapshot
 * bytes, so its state follows the latest snapshot rather than the state when the panel was built.
 * Feature flags decide which indicators, tabs and sub-tabs are added. Every control receives this
 * device instance, which implements the form interfaces listed on the class, so the controls read
 * and write settings through it. Each getter builds new objects on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main;
using VFP.Lib;
using VFP.Forms.Configuration.PIN;
using System.Threading;
using VFP.Forms.Technical.ControlLoop;

namespace VFP.Devices
{
    internal partial class Device_7436007_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region Indicators

        // Always returns the RF Status, Operation Status and Enabled Features panels, and adds a
        // fourth Limits panel only when AppStatus.VFP_MODE equals VFPMode.AE. Each AddIndicator
        // call gets a label, an LED color, a bool delegate that is evaluated when the indicator is
        // read, a flag and the value 200. The flag is true only for Faults and Warnings and false
        // for every other indicator.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> content = new List<UserControl>();

            // RF
            IndicatorBoxBaseControl indicatorPanelControl = new IndicatorBoxBaseControl("RF Status");

            // RF Status reads byte 0, bit 5 of the process status. For example, byte 0 = 0x20
            // gives (0x20 >> 5) & 1 = 1, so the LED is lit. Interlock Status reads bit 7 of byte 1
            // in the same way.
            indicatorPanelControl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            indicatorPanelControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            content.Add(indicatorPanelControl);

            // Read back
            indicatorPanelControl = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings share process-status byte 3 and use bits 5 and 6. For example,
            // byte 3 = 0x60 sets both bits, so both orange LEDs light.
            indicatorPanelControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            indicatorPanelControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // CEX Locked, bit 7 of byte 3, is added only for units with the CEX feature. Without
            // that feature the panel has no entry for the bit at all.
            if (Features.CEX)
            {
                indicatorPanelControl.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            }
            indicatorPanelControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
            // Both tuning indicators are skipped when Features.Tuning is false. "Tuning" is
            // computed from three bits by GetTuningIndicatorOn, while "Tuned" is the single bit 0
            // of byte 0.
            if (Features.Tuning)
            {
                indicatorPanelControl.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                indicatorPanelControl.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
            }
            // Protection Limit reads byte 2, bit 5. It is added unconditionally, so it appears on
            // every build of this panel.
            indicatorPanelControl.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            content.Add(indicatorPanelControl);

            // Enabled Features
            indicatorPanelControl = new IndicatorBoxBaseControl("Enabled Features");
            // Four of the Enabled Features indicators (Pulsing, CEX, Tuning, Arc) are each gated
            // by their own feature flag. Each one reads a process-status bit: byte 1 bits 5, 4 and
            // 6, and byte 3 bit 4.
            if (Features.Pulsing)
            {
                indicatorPanelControl.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            }
            if (Features.CEX)
            {
                indicatorPanelControl.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            }
            if (Features.Tuning)
            {
                indicatorPanelControl.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            }
            if (Features.ArcManagement)
            {
                indicatorPanelControl.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            }
            // HALO takes its state from the feature flag through GetHALOEnabledIndicatorOn, not
            // from a snapshot bit, so device readings do not change it. Recipe Enabled, byte 0 bit
            // 3, is always added.
            indicatorPanelControl.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            indicatorPanelControl.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            content.Add(indicatorPanelControl);

            // The control loop limits panel is built only in ALTEVEL mode; in any other mode the
            // list holds three panels.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Control Loop Limits
                indicatorPanelControl = new IndicatorBoxBaseControl("Limits");
                // These four limits come from the separate ControlLoopStatus snapshot through
                // GetControlLoopStatusBitValue. They use byte 0 bits 0, 2 and 6 and byte 1 bit 2,
                // so that snapshot must hold at least two bytes.
                indicatorPanelControl.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false, 200);
                indicatorPanelControl.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false, 200);
                indicatorPanelControl.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false, 200);
                indicatorPanelControl.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false, 200);
                content.Add(indicatorPanelControl);
            }
            return content;
        }

        // Returns false when GetSnapshotValue reports no process-status value; the &&
        // short-circuit then skips indexing the array. Otherwise it shifts the chosen byte right
        // by valBit and masks the lowest bit. The caller must keep valByte below the array length
        // and valBit within 0 to 7. Because the method is virtual, a derived device can remap bits
        // by overriding it.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] bytes) && (((bytes[valByte] >> valBit) & 0x1) == 1);
        }

        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            // Same bit test as GetProcessStatusBitValue but on the control-loop-status snapshot.
            // For example, byte 1 = 0x04 gives (0x04 >> 2) & 1 = 1, which lights Phantom Limit.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] bytes) && (((bytes[valByte] >> valBit) & 0x1) == 1);
        }

        protected virtual bool GetTuningIndicatorOn()
        {
            // Reads the process-status bytes through the Snapshot indexer, not through
            // GetSnapshotValue, so there is no availability check before bytes 0 and 1 are
            // indexed.
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];
            // In C#, >> binds tighter than &, so each line evaluates as (byte >> n) & 1.
            bool bypassTuner = (processStatus[1] >> 4 & 0x1) == 1;
            bool isTuned = (processStatus[0] >> 0 & 0x1) == 1;
            bool recipeEnabled = (processStatus[0] >> 5 & 0x1) == 1;

            // Lit only while the bypass bit (byte 1 bit 4) and the byte 0 bit 5 flag are set and
            // the tuned bit (byte 0 bit 0) is clear. For example, byte 0 = 0x20 and byte 1 = 0x10
            // give true; byte 0 = 0x21 marks the unit as tuned and gives false.
            return bypassTuner && recipeEnabled && !isTuned;
        }

        // Reads Features.HALO on each poll, so the indicator follows the current value of that
        // flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        #endregion

        #region AE/AEBus

        // Returns a new log form bound to this device on each call. The base class receives it
        // only as an ElvoZo.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        // Returns a new command form bound to this device each time, typed as ElvoZo like the log
        // form.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        #endregion

        #region Configuration

        // Adds tabs in a fixed written order. Six tabs (Serial Port through RTC) are always added,
        // then the feature-dependent ones are inserted among the rest. The third AddTab argument
        // is false for Arc Management, Pulsing, Frequency and PIN and true for all other tabs.
        // Every tab control is built here, when the form is created, whether or not the user opens
        // that tab.
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm frmConfig = new ConfigurationForm();

            frmConfig.AddTab("Serial Port", GetSerialPortTabControl(), true);
            frmConfig.AddTab("Network", GetNetworkTabControl(), true);
            frmConfig.AddTab("Watchdog", GetWatchDogTabControl(), true);
            frmConfig.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            frmConfig.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            frmConfig.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                frmConfig.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                frmConfig.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                frmConfig.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // Frequency is added even without the Tuning feature. In that case
            // GetFrequencyTabControl yields only the Basic sub-tab.
            frmConfig.AddTab("Frequency", GetFrequencyTabControl(), false);
            frmConfig.AddTab("Recipe", GetRecipeTabControl(), true);
            if (Features.UserCard)
            {
                frmConfig.AddTab("User Card", GetUserCardTabControl(), true);
            }
            frmConfig.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            frmConfig.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            if (Features.IMD)
            {
                frmConfig.AddTab("IMD", GetIMDTabControl(), true);
            }
            // The PIN tab here is built from the read-only PIN controls returned by
            // GetPINTabControl.
            frmConfig.AddTab("PIN", GetPINTabControl(), false);
            frmConfig.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);
            frmConfig.AddTab("General", GetGeneralTabControl(), true);

            return frmConfig;
        }

        // Watchdog
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // Power Limits
        protected override Control GetPowerLimitsTabControl()
        {
            // Power limits use the correction-coefficient variant of the control, which this class
            // supports through IPowerLimitsCorrectionCoeff.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetAutoStabilityTabControl()
        {
            // Uses the extended auto-stability control, matching the IAutoStabilityExtended
            // interface on the class.
            return new AutoStabilityExtendedControl(this);
        }

        // Network Settings
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        // Basic is always present. Advanced requires Features.Tuning, and Fast Ignition is nested
        // inside that check. A unit with FastIgnition but without Tuning therefore gets neither of
        // those sub-tabs.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl frequencyConfigTabControl = new ConfigurationSubTabControl();
            frequencyConfigTabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            if (Features.Tuning)
            {
                frequencyConfigTabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                if (Features.FastIgnition)
                {
                    frequencyConfigTabControl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), false);
                }
            }
            return frequencyConfigTabControl;
        }

        // Lays controls out left to right. The flow-break dummy after the half-width frequency
        // control separates it from the tuning controls that follow. The two consecutive
        // Features.Tuning checks add the tuning-parameter and gamma-threshold controls together,
        // or neither.
        protected override Control GetBasicFrequencySubTab()
        {
            var content = new ConfigurationPageFlowLayout();
            content.FlowDirection = FlowDirection.LeftToRight;
            FrequencyBasicAndRampTimeControl frequencyBasicControl = new FrequencyBasicAndRampTimeControl(this);
            content.AddControl(frequencyBasicControl, WidthAdjust.HalfWidth);
            content.AddFlowBreakDummy();
            if (Features.Tuning)
            {
                TuningParametersControl tuningParametersControl = new TuningParametersControl(this);
                content.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);
            }
            if (Features.Tuning)
            {
                GammaThresholdControl gammaThresholdControl = new GammaThresholdControl(this);
                content.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
            }
            return content;
        }

        // Stacks seven half-width controls top-down, with no feature checks of its own.
        // GetFrequencyTabControl calls it only when Features.Tuning is set.
        protected override Control GetAdvancedFrequencySubTab()
        {
            var content = new ConfigurationPageFlowLayout();
            content.FlowDirection = FlowDirection.TopDown;
            IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
            content.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);

            FrequencyStepControl frequencyStepControl = new FrequencyStepControl(this);
            content.AddControl(frequencyStepControl, WidthAdjust.HalfWidth);

            FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
            content.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);

            FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
            content.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);

            FrequencyTuningMaskTimeControl frequencyTuningMaskTime = new FrequencyTuningMaskTimeControl(this);
            content.AddControl(frequencyTuningMaskTime, WidthAdjust.HalfWidth);

            SweepParametersControl sweepParametersControl = new SweepParametersControl(this);
            content.AddControl(sweepParametersControl, WidthAdjust.HalfWidth);

            FrequencySkipControl frequencySkipControl = new FrequencySkipControl(this);
            content.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);
            return content;
        }

        // Reached only when GetConfigurationForm finds Features.Pulsing set. It always builds both
        // the configuration and the status sub-tabs.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl pulsingConfigTabControl = new ConfigurationSubTabControl();

            pulsingConfigTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            pulsingConfigTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);

            return pulsingConfigTabControl;
        }

        // The flow break splits the page into two groups: mode, parameters, sync delay and ramp,
        // then slave, output and measurement delays. Moving a control across the AddFlowBreakDummy
        // call moves it to the other group.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var content = new ConfigurationPageFlowLayout();
            content.FlowDirection = FlowDirection.TopDown;
            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            content.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            content.AddControl(pulsingParametersControl, WidthAdjust.HalfWidth);

            SyncDelaySinglePulsingControl syncDelaySinglePulsingControl = new SyncDelaySinglePulsingControl(this);
            content.AddControl(syncDelaySinglePulsingControl, WidthAdjust.HalfWidth);

            content.AddControl(new PulsingRampControl(this), WidthAdjust.HalfWidth);

            content.AddFlowBreakDummy();
            SlaveSinglePulsingControl slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            content.AddControl(slaveSinglePulsingControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            content.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            content.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);

            return content;
        }

        // Uses ConfigurationAutoRefreshFlowLayoutBase, whose direction is set through Flow rather
        // than FlowDirection. Threshold and measured parameters sit before the break;
        // warning/fault status and capabilities sit after it.
        protected override Control GetPulsingStatusSubTabControl()
        {
            var content = new ConfigurationAutoRefreshFlowLayoutBase();
            content.Flow = FlowDirection.TopDown;
            PulseWarningErrorThresholdControl pulseWarningErrorControl = new PulseWarningErrorThresholdControl(this);
            content.AddControl(pulseWarningErrorControl, WidthAdjust.HalfWidth);
            MeasuredPulsingParametersControl pulsingStatusControl = new MeasuredPulsingParametersControl(this);
            content.AddControl(pulsingStatusControl, WidthAdjust.HalfWidth);
            content.AddFlowBreakDummy();
            PulseWarningFaultStatusControl pulseWarningErrorStatusControl = new PulseWarningFaultStatusControl(this);
            content.AddControl(pulseWarningErrorStatusControl, WidthAdjust.HalfWidth);
            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            content.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return content;
        }

        // Builds two sub-tabs, Primary and Extended, each holding a read-only PIN control bound to
        // this device.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl pinTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl readOnly = new PINReadOnlyControl(this);
            pinTabControl.AddTab("Primary PIN", readOnly, false);

            ExtendedPINReadOnlyControl pinReadOnlyControl = new ExtendedPINReadOnlyControl(this);
            pinTabControl.AddTab("Extended PIN", pinReadOnlyControl, false);

            return pinTabControl;
        }

        // IMD
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // The ramping-memory control is constructed first but added second, so on the page it
        // appears below the setpoint-ramping control. The order of AddControl calls sets the
        // layout, not the order of construction. Unlike most getters here, this one is declared
        // virtual rather than override.
        protected virtual Control GetSetpointRampingTabControl()
        {
            var content = new ConfigurationPageFlowLayout();
            content.Alignment = PanelAlignment.Center;
            RampingMemoryModeControl rampingMemoryModeControl = new RampingMemoryModeControl(this);
            content.FlowDirection = FlowDirection.TopDown;
            SetPointRampingControl setPointRampingControl = new SetPointRampingControl(this);
            content.AddControl(setPointRampingControl, WidthAdjust.HalfWidth);
            content.AddControl(rampingMemoryModeControl, WidthAdjust.HalfWidth);
            return content;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected virtual Control GetRecipeTabControl()
        {
            // Calls GetEditRecipeForm once per recipe tab and hands the result to RecipeControl.
            // An override of GetEditRecipeForm therefore changes the editor that the recipe tab
            // uses.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        protected override Control GetUserCardTabControl()
        {
            // Both user-card controls use WidthAdjust.None, unlike the half-width controls on the
            // other configuration pages.
            var content = new ConfigurationPageFlowLayout();
            content.FlowDirection = FlowDirection.TopDown;
            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            content.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);
            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            content.AddControl(userCardLowScaleControl, WidthAdjust.None);
            return content;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Returns the final-output variant of the recipe edit form. Callers only ever receive it
        // as an ElvoZo.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeFinalOutputForm(this);
        }

        #endregion
    }
}
