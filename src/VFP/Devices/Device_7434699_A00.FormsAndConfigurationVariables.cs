/*
 * Builds this device's technical-page controls and tool forms, and fills the lookup tables for
 * control modes, ignition modes and latch labels. Each override constructs a new control or form
 * and passes this device to it, and the device implements the interfaces those controls work
 * against. Some choices depend on feature flags, and the latch labels depend on one character of
 * PIN. SetupConfigurationVariables runs the three table builders in sequence. Each builder clears
 * its table before filling it, so calling it again rebuilds the table instead of adding the same
 * entries twice.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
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
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices {
    partial class Device_7434699_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidatedState0MaxOnTime, ISmithChart, ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton {
        // Places the fan operation control on its own and puts the speed and air-flow controls
        // together inside one auto-refresh group. The layout stacks the operation control and the
        // group top-down and centres them.
        protected override Control GetFanTechnicalControl() {
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };
            FanOperation4Control opControl = new FanOperation4Control(this);
            // The group below also gets Anchor None, so both top-level children are set up the
            // same way within the centred layout.
            opControl.Anchor = AnchorStyles.None;
            AutoRefreshGroupBase autoRefreshGroupBase = new AutoRefreshGroupBase();
            autoRefreshGroupBase.Anchor = AnchorStyles.None;
            FanSpeed4SingleCommandControl fanSpeedControl = new FanSpeed4SingleCommandControl(this);
            autoRefreshGroupBase.AddControl(fanSpeedControl);
            FanAirFlowControl fanAirFlowControl = new FanAirFlowControl(this);
            autoRefreshGroupBase.AddControl(fanAirFlowControl);

            layout.AddControl(opControl, WidthAdjust.None);
            layout.AddControl(autoRefreshGroupBase, WidthAdjust.None);
            return layout;
        }
        protected override Control GetLEDPanelTechnicalControl() {
            return new LEDPanelControl(this);
        }
        // Puts the AC line, DC voltage/current and Buck LEM readouts into a single auto-refresh
        // layout. The flow-break dummy goes between the first two controls and the Buck LEM
        // control, which sets them apart in the flow; removing it changes how the three are laid
        // out.
        protected override Control GetDCSectionTechnicalControl() {
            AutoRefreshFlowLayoutBase autoRefreshLayout = new AutoRefreshFlowLayoutBase();
            ACLine3PhaseControl ac = new ACLine3PhaseControl(this);
            autoRefreshLayout.AddControl(ac, WidthAdjust.None);
            DCVoltageCurrentControl dcVoltageCurrent = new DCVoltageCurrentControl(this);
            autoRefreshLayout.AddControl(dcVoltageCurrent, WidthAdjust.None);
            autoRefreshLayout.AddFlowBreakDummy();
            BuckLEMControl buckLEMVoltageCurrent = new BuckLEMControl(this);
            autoRefreshLayout.AddControl(buckLEMVoltageCurrent, WidthAdjust.None);
            return autoRefreshLayout;
        }
        // Adds the three CEX calibration controls in a fixed order: phase offset, then output
        // amplitude scale factor, then output phase calibration value.
        protected override Control GetCEXTechnicalControl() {
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            layout.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl =
                new OutputAmplitudeScaleFactorControl(this);
            layout.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);

            OutputPhaseCalibrationValueControl outputPhaseCalibrationControl =
                new OutputPhaseCalibrationValueControl(this);
            layout.AddControl(outputPhaseCalibrationControl, WidthAdjust.None);

            return layout;
        }
        protected override Control GetDCFaultLogTechnicalControl() {
            return new DCFaultLogControl(this);
        }
        // Creates the EEPROM form with big-endian byte order; the EasyButton form below is created
        // with the same setting.
        protected override ElvoZo GetEEPROMForm() {
            return new EEPROMForm(this, Endian.Big);
        }
        // Picks the tuning-log form from the DualPulsing feature flag, so a device without dual
        // pulsing gets the standard form. The AutoRun form, by contrast, is always the
        // dual-pulsing variant.
        protected override ElvoZo GetTuningLogForm() {
            if(Features.DualPulsing) {
                return new TuningLogDualPulsingForm(this);
            }
            return new TuningLogForm(this);
        }
        protected override ElvoZo GetSweepLogForm() {
            return new SweepLogForm(this);
        }
        protected override ElvoZo GetResetStatisticsForm() {
            return new ResetStatisticsForm(this);
        }
        // Creates the two logging controls separately and hands them to the form through setters.
        // Both are set before the form is returned, so the caller receives a fully wired form.
        protected override ElvoZo GetDataLoggingForm() {
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingControl internalLogControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationLogControl = new CommunicationDataLoggingControl(this);
            form.SetInternalLogControl(internalLogControl);
            form.SetCommunicationLogControl(communicationLogControl);
            return form;
        }
        protected override ElvoZo GetAutoRunForm() {
            return new AutoRunDualPulsingForm(this);
        }
        protected override ElvoZo GetCustomerDataLoggingForm() {
            return new CustomerInternalDataLoggingForm(this);
        }
        protected override ElvoZo GetEasyButtonForm() {
            return new EasyButtonForm(this, Endian.Big);
        }
        // The three builders do not depend on one another's output. Each replaces the whole
        // contents of its own table.
        protected override void SetupConfigurationVariables() {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
        }
        // Control modes are keyed by single-bit masks: Host = 1 << 1 = 2, User = 1 << 2 = 4,
        // DeviceNet = 1 << 4 = 16, EtherCAT = 1 << 5 = 32. Values 1 and 8 are left unassigned
        // here. For example, with both network features enabled the keys are 2, 4, 16 and 32; with
        // neither, only 2 and 4.
        protected virtual void SetupControlModes() {
            ControlModes.Clear();
            ControlModes.Add(1 << 1, "Host");
            ControlModes.Add(1 << 2, "User");
            if (Features.DeviceNet) {
                ControlModes.Add(1 << 4, "DeviceNet");
            }
            if (Features.EtherCAT) {
                ControlModes.Add(1 << 5, "EtherCAT");
            }
        }
        // Ignition modes use plain consecutive numbers, not bit masks. Fixed, Variable and Scan (0
        // to 2) are always added, and Fast (3) is added only when FastIgnition is enabled.
        protected virtual void SetupIgnitionModes() {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition) {
                IgnitionModes.Add(3, "Fast");
            }
        }
        // Selects input and output latch labels by the character at index 8 of PIN, so PIN must
        // have an element at that index. Entries are assigned by key, and the keys can have gaps.
        // For example, '2' fills input keys 1, 2 and 6 only. Any character not listed leaves both
        // tables empty after the Clear calls.
        protected virtual void SetupLatchEntries() {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // '2' and '9' get identical input labels. Their outputs differ only at key 3, where
            // '2' has CEX_LOCK and '9' has RF_ON_STATUS.
            if (PIN[8] == '2') {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            } else if (PIN[8] == '3') {
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == '5') {
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            } else if (PIN[8] == '9') {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            } else if (PIN[8] == 'C') {
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            } else if (PIN[8] == 'D') {
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        // An auto-property that starts as false. Nothing in this file reads or writes it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
