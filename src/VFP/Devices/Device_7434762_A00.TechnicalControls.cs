/*
 * Builds the technical-page controls and tool forms for this device and fills its lookup tables:
 * control modes, ignition modes, logic register addresses, latch bit labels and thermistor IDs.
 * Each Get override creates a new control or form and passes this device to it, so every call
 * gives a fresh instance that works with the device through the interfaces the class implements.
 * SetupConfigurationVariables runs the five table builders. Each builder clears its table before
 * filling it, and the entries it adds depend on Features flags and on single characters of PIN, so
 * both must already be set when the builders run.
 */
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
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
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using System;
using System.Windows.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Returns a new extended-statistics control on each call, bound to this device.
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override Control GetFanTechnicalControl()
        {
            // A top-down flow with centered alignment stacks the two fan controls vertically.
            // Anchor None on each child keeps it from stretching, so it stays centered in the
            // column.
            TechnicalPageFlowLayout layoutControl =
                new TechnicalPageFlowLayout {FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center};

            FanOperation4Control parameters1Control = new FanOperation4Control(this) {Anchor = AnchorStyles.None};
            layoutControl.AddControl(parameters1Control, WidthAdjust.None);

            // Only the speed-command control is wrapped in an AutoRefreshGroupBase. The operation
            // control above is added to the layout directly, without a group.
            AutoRefreshGroupBase parameters2Group = new AutoRefreshGroupBase {Anchor = AnchorStyles.None};
            FanSpeed4SingleCommandControl parameters2Control = new FanSpeed4SingleCommandControl(this);
            parameters2Group.AddControl(parameters2Control);
            layoutControl.AddControl(parameters2Group, WidthAdjust.None);
            return layoutControl;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // The voltage control is added before the current control, so it is placed first in the
        // flow layout.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout layoutControl = new TechnicalPageFlowLayout {Alignment = PanelAlignment.Center};

            var voltageCalibration = new DCVoltageOffsetCalibrationControl(this);
            layoutControl.AddControl(voltageCalibration, WidthAdjust.None);
            var currentCalibration = new DCCurrentOffsetCalibrationControl(this);
            layoutControl.AddControl(currentCalibration, WidthAdjust.None);

            return layoutControl;
        }

        // The three CEX calibration controls appear in the order they are added: phase offset,
        // amplitude scale factor, then output phase value.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout layoutControl = new TechnicalPageFlowLayout
                {Alignment = PanelAlignment.Center};

            var phaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            layoutControl.AddControl(phaseOffsetCalibration, WidthAdjust.None);

            var outputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            layoutControl.AddControl(outputAmplitudeScaleFactor, WidthAdjust.None);

            var outputPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            layoutControl.AddControl(outputPhaseCalibrationValue, WidthAdjust.None);

            return layoutControl;
        }

        // The pulsing technical page holds only the dual-pulsing measurement delay control,
        // whatever the state of Features.DualPulsing.
        protected override Control GetPulsingTechnicalControl()
        {
            return new MeasurementDelayTimeDualPulsingControl(this);
        }

        // Endian.Big tells the EEPROM form to use big-endian byte order for this device.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            // The two unsigned constants are fixed for this device and are passed to the editor
            // unchanged.
            return new ConfigFileEditorForm(this, 0x90080000u, 0x20000u);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        // Features.DualPulsing is read on every call, so the form type follows the flag's value at
        // the moment the form is requested.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
                return new TuningLogDualPulsingForm(this);
            return new TuningLogForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetDataLoggingForm()
        {
            // Both logging controls are built here and attached to the form before it is returned.
            // The form therefore already holds its internal-log and communication-log controls
            // when the caller gets it.
            DataLoggingForm mainForm = new DataLoggingForm(this);
            InternalDataLoggingWithStatusControl internalControl = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl communicationControl = new CommunicationDataLoggingControl(this);
            mainForm.SetInternalLogControl(internalControl);
            mainForm.SetCommunicationLogControl(communicationControl);
            return mainForm;
        }

        protected override ElvoZo GetAutoRunForm()
        {
            // Unlike the tuning log, the dual-pulsing auto-run form is returned whether or not
            // Features.DualPulsing is set.
            return new AutoRunDualPulsingForm(this);
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        // Runs the table builders one after another. SetupLogicRegisters and SetupLatchEntries
        // index PIN at positions 5, 6 and 8, so PIN must hold at least nine characters before this
        // is called.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupThermistors();
        }

        // Each key is a distinct single-bit value. Host (0x02) and User (0x04) are always present.
        // DeviceNet (0x10) and EtherCAT (0x20) are added only when their feature flags are set.
        protected virtual void SetupControlModes()
        {
            // Clearing first lets a second call rebuild the table without adding the same keys
            // twice.
            ControlModes.Clear();
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            if (Features.DeviceNet) ControlModes.Add(0x10, "DeviceNet");
            if (Features.EtherCAT) ControlModes.Add(0x20, "EtherCAT");
        }

        // The keys are 0x00 through 0x04. Configurable keeps key 0x04 even when
        // Features.FastIgnition is false, so in that case the table has a gap at 0x03 instead of
        // shifting later modes down.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0x00, "Fixed");
            IgnitionModes.Add(0x01, "Variable");
            IgnitionModes.Add(0x02, "Scan");
            if (Features.FastIgnition) IgnitionModes.Add(0x03, "Fast");
            IgnitionModes.Add(0x04, "Configurable");
        }

        // Maps base addresses to display names. The six motherboard, user card and CPU module
        // entries are added every time.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000, "User Card PLD");
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");
            // The com slot entries are added when either PIN[5] or PIN[6] is not '0'. For example,
            // a PIN with '0' at 5 and '1' at 6 adds them and gives eight entries. A PIN with '0'
            // at both positions leaves only the six base entries.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        // Labels individual latch bits by index, based on the character at PIN[8].
        protected virtual void SetupLatchEntries()
        {
            // Both tables are cleared first. When PIN[8] matches none of the handled characters,
            // both therefore stay empty, and no bit has a label.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Bit labels are written by index, so the maps can be sparse. Here input bits 3 to 5
            // and output bits 4 and up get no label.
            if (PIN[8] == '2')
            {
                InputLatchEntries[0] = "RF On Enabled";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8')
            {
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                OutputLatchEntries[0] = "HALO_ON";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'G')
            {
                InputLatchEntries[0] = "RF On Enabled";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
        }

        // Each tuple pairs a thermistor ID with its display name.
        protected virtual void SetupThermistors()
        {
            Thermistors.Clear();
            // IDs 0x0000 to 0x0003 are always present.
            Thermistors.Add(new Tuple<ushort, string>(0x0000, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0001, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0002, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(0x0003, "RF Coldplate Inverter 1"));
            // With two inverters, five more IDs are added: 0x0008 to 0x000B and 0x0010. That gives
            // nine entries in total, with gaps in the ID range. Without the flag the table holds
            // only the first four.
            if (Features.TwoInverters)
            {
                Thermistors.Add(new Tuple<ushort, string>(0x0008, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x0009, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x000A, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x000B, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(0x0010, "Combiner"));
            }
        }

        // Auto-property with no backing logic. It stays false until something sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
