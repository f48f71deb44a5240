/*
 * Builds the device's Windows Forms user interface: the main form with its indicator boxes,
 * readouts, inputs and info tabs, the basic view, the lists of tool forms and commands, and the
 * configuration form with its tabs. The device passes itself into every control and form it
 * builds, which works because the class implements the view interfaces those controls are written
 * against. Most indicators receive a lambda that reads one bit from the process status or control
 * loop status snapshot. The lambda is stored, so the bit is read whenever the control calls it
 * rather than once while the form is built. Flags on Features, the value of AppStatus.VFP_MODE and
 * one character of PIN decide which controls and tabs are created, so the layout is fixed when
 * these methods run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Common;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice,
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
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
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
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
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
        /// <summary>
        /// Gets the main form.
        /// </summary>
        /// <returns>
        /// The main form.
        /// </returns>
        public override MainVFPForm GetMainForm()
        {
            // The standard layout form is filled panel by panel: power panel, then left, center
            // and right panels, then the basic view. Within a panel, controls are added in the
            // order they should appear.
            var mainForm = new StandardLayoutMainVFPForm(this);

            // The power on/off control gets its own setter rather than an Add call, so the form
            // holds a single power panel.
            var powerPanel = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerPanel);

            // GetIndicatorBoxes already applies every feature and mode check, so each box it
            // returns is added here without further filtering.
            foreach (var labelBox in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(labelBox);
            }

            // This readout and the power readout below are added without setting State. In dual
            // pulsing, the separate copies built further down are the ones given State 0.
            var freqControl = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(freqControl, WidthAdjust.FullWidth);

            var powerControl = new PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(powerControl, WidthAdjust.FullWidth);

            // Control mode and regulation mode are the only HalfWidth controls in the center
            // panel, and they are added one after the other.
            var controlModeControl = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlModeControl, WidthAdjust.HalfWidth);

            var regModeControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regModeControl, WidthAdjust.HalfWidth);

            var setpointControl = new SetpointUserControl(this);
            mainForm.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);

            var ebrbControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(ebrbControl, WidthAdjust.FullWidth);

            // The info container collects Info, an optional Statistics tab, Status and Faults, in
            // that order. The whole container then becomes one tab of the right panel.
            var unitInfo = new DeviceInfoBaseControl();
            var unitInfoControl = new UnitInfoControl(this);
            unitInfo.AddTab("Info", unitInfoControl, false);
            // The Statistics tab appears only in ALTEVEL mode. Its position between Info and
            // Status depends on this check coming before the Status tab is added.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var fenneRo = new FenneRoControl(this);
                unitInfo.AddTab("Statistics", fenneRo, false);
            }
            // Status and Faults are added whatever the mode, so they always follow Info and the
            // optional Statistics tab.
            var processStatus = new ProcessStatusControl(this);
            unitInfo.AddTab("Status", processStatus, false);
            var faultsWarnings = new FaultsWarningsControl(this);
            unitInfo.AddTab("Faults", faultsWarnings, false);
            // Setting Alignment to Right places the tab headers of this control on its right edge.
            // Its tabs hold "Unit Info" and, in dual pulsing, "State 0".
            var rightMainTab = new MainFormSubTabControl();
            rightMainTab.Alignment = TabAlignment.Right;
            rightMainTab.AddTab("Unit Info", unitInfo, false);
            // The State 0 tab exists only when Features.DualPulsing is set. Without it the right
            // panel holds only the unit info tab.
            if (Features.DualPulsing)
            {
                // RightToLeft fills this flow layout from the right.
                MainFormFlowLayout flowControl0 = new MainFormFlowLayout();
                flowControl0.FlowDirection = FlowDirection.RightToLeft;
                // New readout instances are created here instead of reusing freqControl and
                // powerControl. A Windows Forms control has only one parent, so adding the same
                // instance to this layout would remove it from the center panel.
                var freqControlState0 = new FrequencyReadoutSingleDualPulsingControl(this);
                // State is set before the control is added to the layout. This copy shows state 0,
                // while the center panel copy keeps its default State.
                freqControlState0.State = 0;
                flowControl0.AddControl(freqControlState0, WidthAdjust.FullWidth);

                var powerControlState0 = new PowerReadoutSingleDualPulsingControl(this);
                powerControlState0.State = 0;
                flowControl0.AddControl(powerControlState0, WidthAdjust.FullWidth);

                // In dual pulsing the State 0 tab shows RegulationModeDualPulsingControl, which is
                // a different type from the center panel's RegulationModeUserControl.
                var controlRegModeState0 = new RegulationModeDualPulsingControl(this);
                controlRegModeState0.State = 0;
                flowControl0.AddControl(controlRegModeState0, WidthAdjust.HalfWidth);

                var setpointStateControl = new SetpointDualLevelPulsingControl(this);
                setpointStateControl.State = 0;
                flowControl0.AddControl(setpointStateControl, WidthAdjust.FullWidth);
                // The flow layout is added as a tab only after all four state 0 controls are in
                // it, so the tab opens fully populated.
                rightMainTab.AddTab("State 0", flowControl0, false);
            }
            // The right panel receives the finished tab control in one call, so all of its tabs
            // must be added before this line.
            mainForm.AddRightPanelControl(rightMainTab, WidthAdjust.FullWidth);
            // GetBasicViewControl is virtual, so a derived device can supply a different basic
            // view while this main form layout stays the same.
            mainForm.AddBasicViewControl(GetBasicViewControl());
            return mainForm;
        }

        /// <summary>
        /// Gets the basic view control.
        /// </summary>
        /// <returns>
        /// The basic view control.
        /// </returns>
        public virtual Control GetBasicViewControl()
        {
            // In dual pulsing this branch returns early and the standard view is never built. The
            // two branches share the first four indicators and differ only in how "Out Of
            // Setpoint" is shown.
            if (Features.DualPulsing)
            {
                var basicView = new BasicViewDualPulsingControl(this);
                // The arguments are byte index, then bit index, with bit 0 the least significant
                // bit. RF Status reads byte 0 bit 5, the same bit GetTuningIndicatorOn treats as
                // RF on.
                basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                // Faults and Warnings are the only indicators in this file that pass true as the
                // fourth argument. All other indicators pass false.
                basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                // The dual indicator takes two functions. The first reads byte 0 bit 7 and the
                // second reads byte 2 bit 6. Like every dual indicator in this file, it passes
                // 1000 where single indicators pass 200.
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                return basicView;
            }
            // This view shows the same five labels as the dual view, but "Out Of Setpoint" here
            // reads only byte 0 bit 7.
            var basicViewStandard = new BasicViewStandardControl(this);
            basicViewStandard.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            basicViewStandard.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            basicViewStandard.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            basicViewStandard.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            basicViewStandard.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
            return basicViewStandard;
        }

        /// <summary>
        /// Gets the device object's process status bit value.
        /// </summary>
        /// <param name="valByte">
        /// Index of the process status byte to check.
        /// </param>
        /// <param name="valBit">
        /// Index of the bit to check. The 0 bit is the least significant bit.
        /// </param>
        /// <returns>
        /// The process status.bit value.
        /// </returns>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] status;
            // The && short-circuits, so status is indexed only when GetSnapshotValue returns true,
            // and a missing snapshot gives false instead of an exception. valByte must be within
            // the returned array. Shift binds tighter than &, so the bit is isolated before the
            // comparison. Example: status[3] = 0x60 (0110 0000) with valBit 5 gives 0x60 >> 5 = 3,
            // and 3 & 1 = 1, so the result is true. With valBit 4 the result is 6 & 1 = 0, so
            // false.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out status) && (status[valByte] >> valBit & 1) == 1;
        }

        /// <summary>
        /// Gets the device object's control loop status bit value.
        /// </summary>
        /// <param name="valByte">
        /// Index of the control loop status byte to check.
        /// </param>
        /// <param name="valBit">
        /// Index of the bit to check. The 0 bit is the least significant bit.
        /// </param>
        /// <returns>
        /// The control loop status bit value.
        /// </returns>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] status;
            // This works the same way as GetProcessStatusBitValue but reads the control loop
            // status snapshot. Only the limit indicators in GetIndicatorBoxes call it.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out status) && (status[valByte] >> valBit & 1) == 1;
        }

        /// <summary>
        /// Gets the tuning indicator on.
        /// </summary>
        /// <returns>
        /// true if the tuning indicator is on, false if not.
        /// </returns>
        protected virtual bool GetTuningIndicatorOn()
        {
            // The Snapshot indexer is read directly, with no GetSnapshotValue guard, so this
            // relies on the process status entry being present and holding at least two bytes.
            var ps = Snapshot[SnapshotVars.ProcessStatus];
            bool tuning = (ps[1] >> 4 & 1) == 1; // tuning enabled status
            bool tuned = (ps[0] & 1) == 1; // tuned status
            bool rfOn = (ps[0] >> 5 & 1) == 1; // rf status
            // The indicator is on only while tuning is enabled, RF is on and the generator is not
            // yet tuned. Example: ps[1] = 0x10 sets bit 4 and ps[0] = 0x20 sets bit 5 with bit 0
            // clear, so the result is true. Once ps[0] becomes 0x21, tuned is set and the result
            // is false.
            return tuning && rfOn && !tuned;
        }

        /// <summary>
        /// Gets the tuning state 0 indicator on.
        /// </summary>
        /// <returns>
        /// true if the tuning indicator is on, false if not.
        /// </returns>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // This reads ps[2], so the process status entry must hold at least three bytes.
            var ps = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningState0 = (ps[2] >> 7 & 1) == 1; // in tuning state 0
            bool tuned = (ps[2] & 1) == 1; // tuned status
            bool rfOn = (ps[0] >> 5 & 1) == 1; // rf status
            // The RF check reuses byte 0 bit 5, while the state 0 flags come from byte 2: bit 7
            // for tuning state 0 and bit 0 for tuned. With ps[2] = 0x80 and ps[0] = 0x20, the
            // result is true.
            return tuningState0 && rfOn && !tuned;
        }

        /// <summary>
        /// Gets the haloenabled indicator.
        /// </summary>
        /// <returns>
        /// true if the HALO enabled indicator is on, false if not.
        /// </returns>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // This returns the feature flag, not a status bit, so the HALO LED shows whether the
            // feature is present rather than any live device state.
            return Features.HALO;
        }

        /// <summary>
        /// Gets the indicator boxes.
        /// </summary>
        /// <returns>
        /// The indicator boxes.
        /// </returns>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Boxes are returned in display order: RF Status, Operation Status, Enabled Features,
            // then Dual Pulsing and Limits when their conditions hold.
            var userControls = new List<UserControl>();

            // The variable name differs from the title, but this box holds the RF and interlock
            // indicators, and the interlock indicator reads byte 1 bit 7.
            var transceiver = new IndicatorBoxBaseControl("RF Status");
            transceiver.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            transceiver.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            userControls.Add(transceiver);

            var operation = new IndicatorBoxBaseControl("Operation Status");
            operation.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            operation.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // Indicators are added conditionally, so the set and position of LEDs in each box vary
            // with the feature flags.
            if (Features.CEX)
            {
                operation.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            }
            // In dual pulsing, Out Of Setpoint and the tuning indicators are left out here because
            // the Dual Pulsing box shows them with a second state.
            if (!Features.DualPulsing)
            {
                operation.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);

                // Tuning indicators need both conditions: dual pulsing off and Features.Tuning on.
                if (Features.Tuning)
                {
                    operation.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    operation.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            // Protection Limit is added after all the conditional indicators, so it is always the
            // last LED in the Operation Status box.
            operation.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            userControls.Add(operation);

            // The box is created even when none of the conditional features is present, because
            // the HALO and Recipe indicators are always added.
            var enabled = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                enabled.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            }
            if (Features.CEX)
            {
                enabled.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            }
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabled.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            }
            if (Features.ArcManagement)
            {
                enabled.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            }
            // A method group is passed instead of a lambda, so derived classes that override
            // GetHALOEnabledIndicatorOn change this LED.
            enabled.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            enabled.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            userControls.Add(enabled);

            if (Features.DualPulsing)
            {
                var dualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each dual indicator pairs a single-state check with its byte 2 counterpart: Out
                // Of Setpoint reads 0.7 and 2.6, Tuning Enabled reads 1.4 and 2.7, and Tuned reads
                // 0.0 and 2.0.
                dualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                if (Features.Tuning)
                {
                    dualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    dualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualPulsing.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                userControls.Add(dualPulsing);
            }
            // The limit indicators read the control loop status snapshot rather than process
            // status, and they appear only in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The five limit LEDs read bits 1, 3 and 5 of control loop byte 0, and bits 3 and
                // 7 of byte 1.
                var limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 1), false, 200);
                limits.AddIndicator("PA Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 3), false, 200);
                limits.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 5), false, 200);
                limits.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 3), false, 200);
                limits.AddIndicator("Exciter Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 7), false, 200);
                userControls.Add(limits);
            }
            // A new list of new controls is built on every call, so each caller gets its own
            // instances.
            return userControls;
        }

        /// <summary>
        /// Gets the standard tool forms.
        /// </summary>
        /// <returns>
        /// The standard tool forms.
        /// </returns>
        public override List<ElvoZo> GetStandardToolForms()
        {
            // The order of Add calls fixes the order of the standard tools. Statistics and FastDAQ
            // are inserted only when their features are set, and AutoRun is always last.
            List<ElvoZo> forms = new List<ElvoZo>();
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetConfigurationForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            if (Features.Statistics)
            {
                forms.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
            forms.Add(GetAutoRunForm());
            return forms;
        }

        // Each tuple holds a label, a function returning an int, and two images. The standard list
        // holds only the factory defaults restore command.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            var list = new List<Tuple<string, Func<int>, Image, Image>>();
            // Both images are null for this command, whereas the Reset command in
            // GetAdvancedCommands supplies an image in both places.
            list.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));
            return list;
        }

        /// <summary>
        /// Gets the advanced tool forms.
        /// </summary>
        /// <returns>
        /// The advanced tool forms.
        /// </returns>
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // Advanced tools are added unconditionally, so this list always has the same eight
            // forms in the same order.
            List<ElvoZo> forms = new List<ElvoZo>();
            forms.Add(GetTechnicalForm());
            forms.Add(GetEEPROMForm());
            forms.Add(GetConfigFileEditorForm());
            forms.Add(GetResetStatisticsForm());
            forms.Add(GetDataLoggingForm());
            forms.Add(GetTuningLogForm());
            forms.Add(GetSweepLogForm());
            forms.Add(GetEasyButtonForm());
            return forms;
        }

        // Advanced commands use the same tuple shape as GetStandardCommands. Here the list holds
        // only Reset.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            var list = new List<Tuple<string, Func<int>, Image, Image>>();
            // The same resource image is passed as both the third and the fourth tuple item.
            list.Add(new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset));
            return list;
        }

        /// <summary>
        /// Gets the aebus log form.
        /// </summary>
        /// <returns>
        /// The aebus log form.
        /// </returns>
        protected override ElvoZo GetAEBusLogForm()
        {
            // A new form bound to this device is created on each call, and the same holds for
            // GetAEBusCmdForm.
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// Gets the aebus command form.
        /// </summary>
        /// <returns>
        /// The aebus command form.
        /// </returns>
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        /// <summary>
        /// Gets the configuration form.
        /// </summary>
        /// <returns>
        /// The configuration form.
        /// </returns>
        protected virtual ElvoZo GetConfigurationForm()
        {
            // Tabs appear in the order they are added. The boolean third argument differs between
            // tabs: Arc Management, Pulsing, Frequency and PIN pass false, and every other tab
            // passes true.
            var form = new ConfigurationForm();
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                // Arc Management, CEX, Pulsing, IMD and SyncTech each depend on their own Features
                // flag, while Dual Pulsing depends on PIN.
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
            // The Dual Pulsing tab depends on the character at index 14 of PIN being '2', not on
            // Features.DualPulsing. PIN must therefore hold at least fifteen characters when this
            // form is built.
            if (PIN[14] == '2')
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            // Frequency and the tabs after it are added unconditionally, so the feature-dependent
            // IMD and SyncTech tabs always come last.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("General", GetGeneralTabControl(), true);
            form.AddTab("Config File", GetConfigFileTabControl(), true);
            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }
            if (Features.SyncTech)
            {
                form.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }
            return form;
        }

        /// <summary>
        /// Gets the serial port tab control.
        /// </summary>
        /// <returns>
        /// The serial port tab control.
        /// </returns>
        protected override Control GetSerialPortTabControl()
        {
            // Each tab factory passes this device to a new control, which works through the
            // matching configuration interface the class implements, such as ISerialPort here.
            return new SerialPortControl(this);
        }

        /// <summary>
        /// Gets the network tab control.
        /// </summary>
        /// <returns>
        /// The network tab control.
        /// </returns>
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        /// <summary>
        /// Gets the watch dog tab control.
        /// </summary>
        /// <returns>
        /// The watch dog tab control.
        /// </returns>
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        /// <summary>
        /// Gets the power limits tab control.
        /// </summary>
        /// <returns>
        /// The power limits tab control.
        /// </returns>
        protected override Control GetPowerLimitsTabControl()
        {
            // Of the three power limit interfaces the class implements, this tab uses the control
            // for IPowerLimitsCorrectionCoeffUserMemoryMode.
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }
    }
}
