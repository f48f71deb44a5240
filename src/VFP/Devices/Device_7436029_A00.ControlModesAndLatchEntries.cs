/*
 * Fills this device's lookup tables that pair numeric codes with display names: the selectable
 * control modes, the ignition modes, and the names of individual input and output latch bits. Each
 * setup method clears its tables before filling them, so a later call rebuilds the set instead of
 * adding to it. The latch names are chosen by one character of the PIN, which lets one device
 * class label its latch bits for several hardware variants. The setup methods are virtual, so a
 * derived device can supply a different set, and the file also carries a flag for logging
 * behaviour.
 */
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP;

namespace VFP.Devices
{
    using VFP.Forms.AutoRun;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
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
    using VFP.Forms.Configuration.Test;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Main.Info;
    using VFP.Forms.SmithChart;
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
    using VFP.Forms.Logging;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;

    internal partial class Device_7436029_A00 : AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpointPowerAndCurrentDLP,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsScorpius,
        ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        IIMDControl,
        ICurrentRegModeIgnition,
        ILowRealImpedanceCurrent,
        IRFOnDelay,
        INoPlasmaMonitoringConfiguration,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseSyncSignals,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISleepMode,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebugPhaseChannel,
        IFastDAQDebug,
        IFastDAQ,
        IFastDAQPhaseChannel,
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
        IActualMeasurementDelay,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IColdplateRFDCThermistor,
        IRegisterEditor32BitDLP,
        IZynqRegisterSection,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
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
        IAutoRun,
        IChamberTest,
        IChamberTestEngineering
    {
        // Builds the control-mode table that pairs each ControlMode value, cast to a byte key,
        // with the text shown for it; Host and Diagnostic Mode are always present.
        protected virtual void SetupControlModes()
        {
            // Clearing first means repeated setup calls start from an empty table, so no entries
            // from an earlier call remain.
            ControlModes.Clear();
            ControlModes.Add((byte)ControlMode.Host, "Host");
            ControlModes.Add((byte)ControlMode.Diag, "Diagnostic Mode");
            // EtherCAT is offered only when the device's feature set reports EtherCAT support;
            // otherwise the table holds just the two entries above.
            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)ControlMode.EtherCAT, "EtherCAT");
            }
        }

        // Builds the ignition-mode table with int keys, which lets values from two enums share one
        // table.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            // The first three keys come from IgnitionModeNonCtrl and the fourth from IgnitionMode,
            // so each entry's key is whatever that enum member casts to.
            IgnitionModes.Add((int)(IgnitionModeNonCtrl.Fix), "Fixed");
            IgnitionModes.Add((int)(IgnitionModeNonCtrl.Var), "Variable");
            IgnitionModes.Add((int)(IgnitionModeNonCtrl.Scan), "Scan");
            IgnitionModes.Add((int)(IgnitionMode.Config), "Configurable");
        }

        // Names the latch bits by position for the hardware variant chosen by the PIN character at
        // index 8, an exact character match. Positions that a branch does not assign stay unnamed,
        // and a character not listed here leaves both tables empty after the clears below.
        protected virtual void SetupLatchEntries()
        {
            // Both tables are emptied before any branch runs, so names from an earlier variant
            // never carry over when the method runs again.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            //depending on PIN digit 8
            if (PIN[8] == '2')
            {
                // Variant '2' names input bits 1, 2 and 6 and output bits 0 to 3; input positions
                // 0 and 3 to 5 are left without names.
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
                // Variant '3' matches '2' except that input bit 1 has no name and a fifth output,
                // bit 4, reports RF on status.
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
                // Variant '5' names only input bit 6, and its outputs sit in a different order
                // from the other variants: FAULT moves to bit 0 and OVERTEMP to bit 2.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                // Variant '9' has the same inputs as '2', but output bit 3 reports RF on status
                // where '2' has CEX_LOCK.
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
                // Variant 'C' uses output bits 0 to 3 for module and network status colours
                // instead of setpoint, temperature and fault signals, with RF on status at bit 4.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // Variant 'D' has the same outputs as 'C' and adds input bit 1, named
                // VAR_FIXED_FREQ. Input bit 6 is named RF On Status in every variant handled here.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        // A plain auto-property with no backing logic in this file; it is false until something
        // sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
