/*
 * Fills this device's lookup tables when configuration variables are set up: control modes,
 * ignition modes, user-card input and output latch labels, and logic register addresses with
 * display names. SetupConfigurationVariables runs the four builders in turn, and each one clears
 * its own collection before adding entries, so a repeated call rebuilds the tables instead of
 * appending to them. Which entries appear depends on Features flags (DeviceNet, EtherCAT,
 * FastIgnition) and on single characters of PIN read by index. The class also declares the
 * capability interfaces the device implements and holds one logging property.
 */
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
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
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Input;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipeOperation,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustom,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IFrequencySkip,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        #region Setup 

        // Runs the four table builders. None of them reads another's collection, so each table
        // depends only on Features and PIN at the moment of the call.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        // Builds the control mode table keyed by single-bit codes. Host (0x02) and User (0x04) are
        // added unconditionally, while DeviceNet (0x10) and EtherCAT (0x20) are added only when
        // the matching feature flag is set. For example, with EtherCAT alone the table holds 0x02,
        // 0x04 and 0x20.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a second call yields the same entries instead of adding to
            // those left by an earlier call.
            ControlModes.Clear();

            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            
            if(Features.DeviceNet)
                ControlModes.Add(0x10, "DeviceNet");

            if(Features.EtherCAT)
                ControlModes.Add(0x20, "EtherCAT");
        }

        // Builds the ignition mode table keyed 0x00 to 0x04. Key 0x03 is present only with the
        // FastIgnition feature, so without it the keys run 0, 1, 2, 4 and are not contiguous.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            
            IgnitionModes.Add(0x00, "Fixed");
            IgnitionModes.Add(0x01, "Variable");
            IgnitionModes.Add(0x02, "Scan");

            if (Features.FastIgnition)
                IgnitionModes.Add(0x03, "Fast");

            IgnitionModes.Add(0x04, "Configurable");
        }

        // Labels user-card latch bits by the character at index 8 of PIN. Only the indices
        // assigned in the matching branch get a label and the others stay absent; for '5', inputs
        // hold only index 6 and outputs only 0 to 2. Any character other than '2', '3', '5', '9',
        // 'C' or 'D' leaves both tables empty after the clears.
        protected virtual void SetupLatchEntries()
        {
            // Both tables are cleared together so one PIN character's branch never keeps labels
            // left by a previous run.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            if (PIN[8] == '2')
            {
                // The '2' branch labels inputs 0, 1, 2 and 6, the most of any branch, and ends the
                // outputs with CEX_LOCK at index 3.
                InputLatchEntries[0] = "RF Power On";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // Compared with '2', inputs 0 and 1 are left unlabelled and output 4 is added as
                // RF_ON_STATUS.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                // Output order differs from the other branches here: FAULT takes index 0 and
                // OVERTEMP moves to index 2.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                // Inputs match the '2' branch; output 3 is RF_ON_STATUS instead of CEX_LOCK.
                InputLatchEntries[0] = "RF Power On";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                // Outputs here are module and network status colours rather than fault or setpoint
                // states, with RF_ON_STATUS at index 4.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // Outputs match the 'C' branch; the only difference is input 1, labelled
                // VAR_FIXED_FREQ.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        // Builds the table of logic register base addresses with display names, not added in
        // ascending address order. Seven entries are added unconditionally, and the two Com Slot
        // entries are added as well when index 5 or index 6 of PIN is anything but '0'. For
        // example, '0' at index 5 and '1' at index 6 gives nine entries.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();

            LogicRegisters.Add(0x60010000U, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000U, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000U, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60060000U, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000U, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000U, "User Card PLD");

            LogicRegisters.Add(0xF0000000U, "CPU Module FPGA");

            // Only when both characters are '0' are the Com Slot entries skipped.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000U, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000U, "Com Slot PLD");
            }
        }

        #endregion

        #region Fields and Properties

        // Auto-property with no backing logic; it starts as false until a caller sets it.
        public bool UseTimedSnapshotForLogging { get; set; }

        #endregion
    }
}
