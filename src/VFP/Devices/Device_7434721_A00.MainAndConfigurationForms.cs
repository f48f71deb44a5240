/*
 * Builds the user interface for this device model: the main window, a compact basic view, the
 * indicator lamp boxes and the configuration dialog with its tabs. Which controls appear is
 * decided at build time by the Features flags and by whether AppStatus.VFP_MODE equals VFPMode.AE.
 * Each control is handed this device object, which implements the long list of interfaces above
 * that those controls work against. Lamps are not given fixed values but delegates that, whenever
 * invoked, pull single bits out of the latest process-status or control-loop-status snapshot
 * through the bit helpers further down.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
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
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Main.Info;
using VFP.Lib;

namespace VFP.Devices {
    partial class Device_7434721_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        ISetpointDurationTableMultiLevelPulsing,
        IPowerReadoutSingleDualPulsing,
        IPowerReadoutMultiLevelPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IFrequencyReadoutQuadPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingRamp,
        IPulsingParametersMultiLevelConsolidated,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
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
        IRegisterEditorMultiLevelPulsing,
        IDCSectionFPGA,
        IControlLoopGain,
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
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IEasyButton
    {

        #region Functions

        // Fills the four regions of the standard layout in turn: the power on/off panel, the left
        // column of lamp boxes from GetIndicatorBoxes, the centre readout and setpoint stack, and
        // a right-side tab stack, then attaches the basic view. Features.MultiLevelPulsing picks
        // between the quad and the single/dual variants of the frequency readout and of the
        // setpoint editor, but the power readout below is always the multi-level control. Each
        // call builds a new form and new controls, so every Features or mode check is evaluated
        // once, at the moment the form is created.
        public override MainVFPForm GetMainForm() {
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl powerPanel = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerPanel);

            // The same lamp boxes are not reused: GetIndicatorBoxes builds fresh controls on each
            // call, so the left panel gets its own instances.
            List<UserControl> indicatorBoxes = GetIndicatorBoxes();
            foreach (UserControl indicatorBox in indicatorBoxes) {
                mainForm.AddLeftPanelControl(indicatorBox);
            }

            if (Features.MultiLevelPulsing) {
                FrequencyReadoutQuadPulsingControl quadPulsingFrequencyControl = new FrequencyReadoutQuadPulsingControl(this);
                mainForm.AddCenterPanelControl(quadPulsingFrequencyControl, WidthAdjust.FullWidth);
            }
            else {
                FrequencyReadoutSingleDualPulsingControl single = new FrequencyReadoutSingleDualPulsingControl(this);
                mainForm.AddCenterPanelControl(single, WidthAdjust.FullWidth);
            }
            // Unlike the frequency readout and setpoint editor, this readout is not switched on
            // MultiLevelPulsing; it is the multi-level control in every configuration.
            PowerReadoutMultiLevelPulsingControl quadPulsingPowerControl = new PowerReadoutMultiLevelPulsingControl(this);
            mainForm.AddCenterPanelControl(quadPulsingPowerControl, WidthAdjust.FullWidth);

            // Control mode and regulation mode are both added at HalfWidth, which lets them share
            // one row of the centre panel.
            ControlModeUserControl controlMode = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlMode, WidthAdjust.HalfWidth);

            RegulationModeUserControl regulationMode = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regulationMode, WidthAdjust.HalfWidth);

            if (Features.MultiLevelPulsing) {
                SetpointDurationTableMultiLevelPulsingControl setpointControl = new SetpointDurationTableMultiLevelPulsingControl(this);
                mainForm.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);
            }
            else {
                SetpointDualLevelPulsingControl setpointControl = new SetpointDualLevelPulsingControl(this);
                mainForm.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);
            }

            ExternalReadbackBiasControl externalReadbackBiasControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(externalReadbackBiasControl, WidthAdjust.FullWidth);



            // Inner tab set for unit information; it is later wrapped as a single "Unit Info" tab
            // of the right-side tab control, giving a tab inside a tab.
            DeviceInfoBaseControl deviceInfoTabControl = new DeviceInfoBaseControl();

            UnitInfoControl deviceInfoControl = new UnitInfoControl(this);
            deviceInfoTabControl.AddTab("Info", deviceInfoControl, false);

            // The statistics tab is offered only when the app runs in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE) {
                FenneRoControl aeModeInfoControl = new FenneRoControl(this);
                deviceInfoTabControl.AddTab("Statistics", aeModeInfoControl, false);
            }

            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            deviceInfoTabControl.AddTab("Status", processStatusControl, false);

            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            deviceInfoTabControl.AddTab("Faults", faultsWarningsControl, false);

            // Right-aligned outer tab stack; it holds the nested info tabs and, on dual pulsing
            // devices, the extra "State 0" page.
            MainFormSubTabControl rightSideTabControl = new MainFormSubTabControl();
            rightSideTabControl.Alignment = TabAlignment.Right;
            
            rightSideTabControl.AddTab("Unit Info", deviceInfoTabControl, false);

            // Add State Tabs, if this is a dual pulsing device
            if (Features.DualPulsing) {

                // The State 0 page repeats the frequency, power, regulation-mode and setpoint
                // controls, each with State set to 0 before being added, so they address the
                // second pulsing state instead of the primary one.
                MainFormFlowLayout retardLayoutControl = new MainFormFlowLayout();
                retardLayoutControl.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
                
                FrequencyReadoutSingleDualPulsingControl retardFrequencyControl = new FrequencyReadoutSingleDualPulsingControl(this);
                retardFrequencyControl.State = 0;
                retardLayoutControl.AddControl(retardFrequencyControl, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl retardPowerReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
                retardPowerReadoutControl.State = 0;
                retardLayoutControl.AddControl(retardPowerReadoutControl, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl retardRegulationModeControl = new RegulationModeDualPulsingControl(this);
                retardRegulationModeControl.State = 0;
                retardLayoutControl.AddControl(retardRegulationModeControl, WidthAdjust.HalfWidth);
                
                SetpointDualLevelPulsingControl retardSetpointControl = new SetpointDualLevelPulsingControl(this);
                retardSetpointControl.State = 0;
                retardLayoutControl.AddControl(retardSetpointControl, WidthAdjust.FullWidth);
                
                rightSideTabControl.AddTab("State 0", retardLayoutControl, false);
            }
            
            mainForm.AddRightPanelControl(rightSideTabControl, WidthAdjust.FullWidth);

            // GetBasicViewControl is virtual, so a derived device can swap the compact view
            // without touching the rest of this layout.
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }

        // Returns the compact view, with the same RF, interlock, fault and warning lamps as the
        // indicator boxes. With Features.DualPulsing the "Out Of Setpoint" lamp becomes a dual
        // lamp: the first delegate reads process status byte 0 bit 7 for the primary state and the
        // second reads byte 2 bit 6, the byte that also carries the State 0 tuning bits. Every
        // lamp here reads its bit through GetProcessStatusBitValue, so if no process-status
        // snapshot exists yet all of them report off.
        public virtual Control GetBasicViewControl() {
            if (Features.DualPulsing) {
                BasicViewDualPulsingControl result = new BasicViewDualPulsingControl(this);
                result.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                result.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                result.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                result.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                result.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                return result;
            }
            else {
                BasicViewStandardControl result = new BasicViewStandardControl(this);
                result.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                result.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                result.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                result.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                result.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                return result;
            }
        }

        // Builds up to five lamp boxes, in this order: "RF Status" and "Operation Status" and
        // "Enabled Features" always, "Dual Pulsing" only when Features.DualPulsing, and "Limits"
        // only in AE mode. With DualPulsing set, the Out Of Setpoint, Tuning and Tuned lamps leave
        // the Operation Status box and "Tuning Enabled" leaves the Enabled Features box; each
        // reappears as a dual lamp in the Dual Pulsing box with a primary-state bit and a State 0
        // bit. Example: DualPulsing off and Tuning on gives five lamps in Enabled Features only if
        // Pulsing, CEX and ArcManagement are all on as well.
        protected override List<UserControl> GetIndicatorBoxes() {
            List<UserControl> result = new List<UserControl>();

            IndicatorBoxBaseControl basicBox = new IndicatorBoxBaseControl("RF Status");
            basicBox.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            basicBox.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            result.Add(basicBox);

            IndicatorBoxBaseControl indicatorBox = new IndicatorBoxBaseControl("Operation Status");
            indicatorBox.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            indicatorBox.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            if (Features.CEX) {
                indicatorBox.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            }
            // Single-level lamps; on dual pulsing devices these bits are shown instead as the
            // first half of the dual lamps built further down.
            if (!Features.DualPulsing) {
                indicatorBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                if (Features.Tuning) {
                    // Tuning is not a single status bit; GetTuningIndicatorOn derives it from
                    // three bits, so it is passed as a method group rather than a bit lambda.
                    indicatorBox.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    indicatorBox.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            indicatorBox.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            result.Add(indicatorBox);

            IndicatorBoxBaseControl enabledIndicatorBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing) {
                enabledIndicatorBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            }
            if (Features.CEX) {
                enabledIndicatorBox.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            }
            if (!Features.DualPulsing && Features.Tuning) {
                enabledIndicatorBox.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            }
            if (Features.ArcManagement) {
                enabledIndicatorBox.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            }
            // This lamp reflects the Features.HALO flag through GetHALOEnabledIndicatorOn rather
            // than any bit of the device status snapshot.
            enabledIndicatorBox.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            enabledIndicatorBox.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            result.Add(enabledIndicatorBox);

            if (Features.DualPulsing) {
                IndicatorBoxDualPulsingControl dualPulsingIndicatorBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each dual lamp pairs a primary bit with a State 0 bit: out of setpoint 0.7 with
                // 2.6, tuning enabled 1.4 with 2.7, tuned 0.0 with 2.0, and for the derived tuning
                // lamp GetTuningIndicatorOn with GetTuningState0IndicatorOn.
                dualPulsingIndicatorBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                if (Features.Tuning) {
                    dualPulsingIndicatorBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    dualPulsingIndicatorBox.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualPulsingIndicatorBox.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                result.Add(dualPulsingIndicatorBox);
            }

            if (AppStatus.VFP_MODE == VFPMode.AE) {
                IndicatorBoxBaseControl aeModeIndicatorBox = new IndicatorBoxBaseControl("Limits");
                // These lamps read the control-loop status snapshot instead of process status:
                // byte 0 bits 0, 2, 4 and 6 and byte 1 bits 2 and 4.
                aeModeIndicatorBox.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false, 200);
                aeModeIndicatorBox.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false, 200);
                aeModeIndicatorBox.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false, 200);
                aeModeIndicatorBox.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false, 200);
                aeModeIndicatorBox.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false, 200);
                aeModeIndicatorBox.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4), false, 200);
                result.Add(aeModeIndicatorBox);
            }
            return result;
        }

        // Returns one bit of the process status snapshot, counting bits from 0 at the least
        // significant end, or false when GetSnapshotValue reports no snapshot. Example: if
        // processStatus[3] is 0x60 (binary 0110 0000), bit 5 gives (0x60 >> 5) & 1 = 3 & 1 = 1, so
        // the "Faults" lamp is on; bit 6 gives 1 & 1 = 1, so "Warnings" is on; bit 7 gives 0, so
        // "CEX Locked" is off. The byte index is not range-checked, and callers in this class use
        // bytes 0 to 3, so the snapshot must hold at least four bytes.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit) {
            byte[] processStatus;
            if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out processStatus)) return false;
            // Shift the wanted bit down to position 0 and mask off everything above it, so only
            // that single bit decides the result.
            return (((processStatus[valByte] >> valBit) & 0x01) == 0x01);
        }

        // Same bit extraction as GetProcessStatusBitValue, over the control-loop status snapshot;
        // it feeds the "Limits" lamps shown only in ALTEVEL mode.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit) {
            byte[] status;
            // As with the process-status helper, a missing snapshot turns every Limits lamp off
            // instead of throwing; the byte index here must also be within the status array.
            if (!GetSnapshotValue(SnapshotVars.ControlLoopStatus, out status)) return false;
            return (((status[valByte] >> valBit) & 0x01) == 0x01);
        }

        // Shows "tuning in progress" for the primary state: true only when tuning is enabled (byte
        // 1 bit 4), byte 0 bit 5 is set (the same bit the "RF Status" lamp shows), and the tuned
        // bit (byte 0 bit 0) is clear. Example: byte 0 = 0x20 and byte 1 = 0x10 gives enabled,
        // active and not tuned, so the lamp is on; once byte 0 becomes 0x21 the tuned bit turns it
        // off. It reads the Snapshot indexer directly rather than going through GetSnapshotValue.
        protected virtual bool GetTuningIndicatorOn() {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];

            bool enabled = ((processStatus[1] >> 4) & 0x01) == 1;
            bool tuned = (processStatus[0] & 0x01) == 1;
            bool inOpState = ((processStatus[0] >> 5) & 0x01) == 1;
            return enabled && inOpState && !tuned;
        }

        // State 0 counterpart of GetTuningIndicatorOn: the enabled and tuned bits come from byte 2
        // (bits 7 and 0), but the active bit is still byte 0 bit 5, shared with the primary state.
        protected virtual bool GetTuningState0IndicatorOn() {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];

            bool enabled = ((processStatus[2] >> 7) & 0x01) == 1;
            bool tuned = (processStatus[2] & 0x01) == 1;
            bool inOpState = ((processStatus[0] >> 5) & 0x01) == 1;
            return enabled && inOpState && !tuned;
        }

        // Feeds the "HALO" lamp; the result comes from the Features flag rather than from any
        // status snapshot.
        protected virtual bool GetHALOEnabledIndicatorOn() {
            return Features.HALO;
        }

        // Both bus forms are created new on each call, bound to this device.
        protected override ElvoZo GetAEBusLogForm() {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm() {
            return new AEBusCmdForm(this);
        }

        // Tabs are appended in call order, so their order in the dialog follows the order of these
        // calls. Serial Port, Network, Watchdog, Power Limits, Setpoint Ramping and RTC always
        // come first, feature-gated tabs follow, and PIN is always last. Arc Management, Frequency
        // and PIN are the only tabs added with false as the third argument.
        protected override ConfigurationForm GetConfigurationForm() {
            ConfigurationForm result = new ConfigurationForm();

            result.AddTab("Serial Port", GetSerialPortTabControl(), true);
            result.AddTab("Network", GetNetworkTabControl(), true);
            result.AddTab("Watchdog", GetWatchDogTabControl(), true);
            result.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            result.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            result.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement) {
                result.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX) {
                result.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing) {
                result.AddTab("Pulsing", GetPulsingTabControl(), true);
            }
            // Added only for dual pulsing devices; because the Pulsing check comes first, a device
            // with both flags set shows Pulsing before Dual Level Pulsing.
            if (Features.DualPulsing) {
                result.AddTab("Dual Level Pulsing", GetDualLevelPulsingTabControl(), true);
            }
            // Frequency is always present, but what it contains depends on Features.Tuning; see
            // GetFrequencyTabControl.
            result.AddTab("Frequency", GetFrequencyTabControl(), false);

            result.AddTab("Recipe", GetRecipeTabControl(), true);

            result.AddTab("User Card", GetUserCardTabControl(), true);

            result.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);

            result.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);

            result.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);

            if (Features.IMD) {
                result.AddTab("IMD", GetIMDTabControl(), true);
            }

            result.AddTab("PIN", GetPINTabControl(), false);
            return result;
        }

        // Each of these tab getters returns a new control bound to this device on every call.
        protected override Control GetWatchDogTabControl() {
            return new WatchdogControl(this);
        }

        // Uses the correction-coefficient variant of the power limits editor, matching
        // IPowerLimitsCorrectionCoeff in this class's interface list.
        protected override Control GetPowerLimitsTabControl() {
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        // Uses the extended auto-stability editor, matching IAutoStabilityExtended in this class's
        // interface list.
        protected override Control GetAutoStabilityTabControl() {
            return new AutoStabilityExtendedControl(this);
        }

        protected override Control GetNetworkTabControl() {
            return new NetworkControl(this);
        }

        // Builds the frequency sub-tabs. Basic is always present; Advanced and Tuning Delay Event
        // need Features.Tuning, and Fast Ignition and Model Based also need their own flags
        // (FastIgnition, TuningAlgorithm8) in addition to Tuning. Example: Tuning on, FastIgnition
        // off, TuningAlgorithm8 on gives Basic, Advanced, Model Based and Tuning Delay Event; with
        // Tuning off only Basic appears, whatever the other two flags say.
        protected override Control GetFrequencyTabControl() {
            ConfigurationSubTabControl frequencyTabControl = new ConfigurationSubTabControl();

            frequencyTabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);

            if (Features.Tuning) {
                frequencyTabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                if (Features.FastIgnition) {
                    frequencyTabControl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
                }
                if (Features.TuningAlgorithm8) {
                    frequencyTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
                // Tuning Delay Event is added after the optional sub-tabs, so it always sits last
                // whenever tuning is enabled.
                frequencyTabControl.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), true);
            }

            return frequencyTabControl;
        }
        #endregion
    }
}
