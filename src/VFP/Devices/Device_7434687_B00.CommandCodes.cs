/*
 * Gives the codes of Device_7434687_B00 names by grouping them as const int fields in nested
 * static classes, one class for each kind of code. The classes hold no state and need no call
 * order. Each value is a compile-time constant copied into the code that reads it, so a changed
 * value takes effect only once that code is rebuilt. The same number recurs across classes and
 * often within one, so a value means something only together with the class that names it. Every
 * value lies between 0 and 0xF9 (249), so each one fits in a single byte although it is declared
 * as int.
 */
namespace VFP.Devices
{
    partial class Device_7434687_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEErrorCode.
        /// </summary>
        internal static class AEErrorCode
        {
            /// <summary>
            /// Success and AEResources.STATUS_NO_ERROR are both zero but belong to different
            /// classes. A check should use the name that belongs to the code it tests rather than
            /// the literal 0.
            /// </summary>
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEResources.
        /// </summary>
        internal static class AEResources
        {
            internal const int STATUS_NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BusCommand.
        /// </summary>
        internal static class BusCommand
        {
            /// <summary>
            /// The sixteen command codes are distinct and listed in ascending order. A new entry
            /// must not reuse an existing value, or two names would send the same command.
            /// </summary>
            internal const int Reset = 0x42;
            internal const int SetSerialPortParameters = 0x45;
            internal const int SetRealTimeClock = 0x46;
            internal const int SetNetworkInformation = 0x47;
            internal const int SetDACState = 0x50;
            internal const int SetFaultMasked = 0x52;
            internal const int SetOutputLatch = 0x53;
            internal const int SetMicroprocessorDebug = 0x57;
            /// <summary>
            /// This EEPROM is a different member from the nested EEPROM class further down. Inside
            /// Device_7434687_B00 an unqualified EEPROM resolves to that class, so this command
            /// must be written as BusCommand.EEPROM.
            /// </summary>
            internal const int EEPROM = 0x5A;
            internal const int SetLoopControlMode = 0x5C;
            internal const int SetPulseFrequencyHz = 0x5D;
            internal const int SetPulseDutyCycle = 0x60;
            internal const int SetMeasurementCorrectionFactors = 0x62;
            internal const int SetPIN = 0x63;
            internal const int SetFrequencyStep = 0x76;
            internal const int EEPROMKey = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ByteOffset.
        /// </summary>
        internal static class ByteOffset
        {
            /// <summary>
            /// Read as a zero-based offset, 4 selects the fifth byte, leaving indices 0 to 3 before
            /// it.
            /// </summary>
            internal const int EEPROMData = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdSet_AEGenericDevices_v2.
        /// </summary>
        internal static class CmdSet_AEGenericDevices_v2
        {
            /// <summary>
            /// Members are sorted by value, not by prefix. Each prefix group (ARC_PARAMETER_,
            /// RECIPE_PARAMETERS_, PARAMETERS_SET_PULSE_, RAMP_RATE_SELECTION_) numbers its own
            /// entries, so equal values from different groups do not collide. For example, 0 is
            /// both ARC_PARAMETER_SET_ARC_SUPPRESSION_TIME and WATCHDOG_TIMER_SET_APP_INTERVAL. The
            /// CMD_ members alone are all distinct.
            /// </summary>
            internal const int ARC_PARAMETER_SET_ARC_SUPPRESSION_TIME = 0;
            /// <summary>
            /// RECIPE_PARAMETERS_GENERAL and RECIPE_PARAMETERS_STEP (0 and 1) form one level of
            /// numbering. The RECIPE_PARAMETERS_SELECT_ members form another, which restarts at 0
            /// for NUM_STEPS and STEP_MODE.
            /// </summary>
            internal const int RECIPE_PARAMETERS_GENERAL = 0;
            internal const int RECIPE_PARAMETERS_SELECT_NUM_STEPS = 0;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_MODE = 0;
            internal const int SET_CEX_PHASE_OFFSET = 0;
            internal const int WATCHDOG_TIMER_SET_APP_INTERVAL = 0;
            /// <summary>
            /// The ARC_PARAMETER_ values run without a gap from 0 up to GAMMA_DETECTION_MODE at
            /// 0x0A. Each value in that range names exactly one arc parameter.
            /// </summary>
            internal const int ARC_PARAMETER_SET_ARC_INITIAL_DELAY_TIME = 1;
            internal const int PARAMETERS_SET_PULSE_MASTER_SLAVE_MODE = 1;
            /// <summary>
            /// Within the RAMP_RATE_SELECTION_ group, STATE1 is 1, RAMP_MEMORY_MODE is 2 and STATE0
            /// is 4. This is a different scheme from DeviceConst.STATE, where STATE0 is 0, so state
            /// values cannot be passed between the two unchanged.
            /// </summary>
            internal const int RAMP_RATE_SELECTION_STATE1 = 1;
            internal const int RECIPE_PARAMETERS_SELECT_NUM_ITERATIONS = 1;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_DURATION = 1;
            internal const int RECIPE_PARAMETERS_STEP = 1;
            internal const int ARC_PARAMETER_SET_ARC_SETPOINT_DELAY_TIME = 2;
            internal const int PARAMETERS_SET_PULSE_SYNCH_OUTPUT = 2;
            internal const int RAMP_RATE_SELECTION_RAMP_MEMORY_MODE = 2;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_SETPOINT = 2;
            internal const int ARC_PARAMETER_SET_ARC_NUMBER_OF_ATTEMPTS = 3;
            /// <summary>
            /// CMD_REGULATION_MODE shares the value 3 with ARC_PARAMETER_SET_ARC_NUMBER_OF_ATTEMPTS
            /// and RECIPE_PARAMETERS_SELECT_STEP_RAMP_MODE. Only the name used tells which one a 3
            /// means.
            /// </summary>
            internal const int CMD_REGULATION_MODE = 3;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_RAMP_MODE = 3;
            internal const int ARC_PARAMETER_SET_ARC_REFLECTED_POWER_DETECTION_MODE = 4;
            internal const int CMD_USER_POWER_LIMIT = 4;
            internal const int PARAMETERS_SET_PULSE_SYNC_INPUT_DELAY = 4;
            internal const int RAMP_RATE_SELECTION_STATE0 = 4;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_RAMP_RATE = 4;
            internal const int ARC_PARAMETER_SET_ARC_EXTERNAL_INPUT_MODE = 5;
            internal const int CMD_USER_REFLECTED_LIMIT = 5;
            internal const int PARAMETERS_SET_PULSE_MEMORY_MODE = 5;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY_MODE = 5;
            internal const int ARC_PARAMETER_SET_ARC_RF_POWER_LATCH_STATE = 6;
            internal const int CMD_USER_EXTERNAL_FEEDBACK_LIMIT = 6;
            internal const int PARAMETERS_SET_PULSE_EXPLICIT_ENABLE = 6;
            internal const int RECIPE_PARAMETERS_SELECT_STEP_FREQUENCY = 6;
            internal const int ARC_PARAMETER_SET_ARC_OUTPUT_SIGNAL_CONTROL = 7;
            internal const int CMD_SAVE_FACTORY = 7;
            internal const int PARAMETERS_SET_PULSE_ENABLE_DISABLE = 7;
            internal const int ARC_PARAMETER_SET_REFLECTION_COEFFICIENT_WINDOW = 8;
            internal const int CMD_SETPOINT = 8;
            internal const int PARAMETERS_SET_PULSE_ARC_MANAGEMENT_MODE = 8;
            internal const int ARC_PARAMETER_RESET_CUMULATIVE_ARC_EVENTS = 9;
            internal const int CMD_MAX_EXTERNAL_FEEDBACK_VALUE = 9;
            /// <summary>
            /// PARAMETERS_SET_PULSE_ values are distinct from each other. They skip from 0x0D to
            /// 0x12, so neither a blank line nor the order here predicts the next free number.
            /// </summary>
            internal const int PARAMETERS_SET_PULSE_SLAVE_MAX_ON_TIME = 9;
            internal const int ARC_PARAMETER_GAMMA_DETECTION_MODE = 0x0A;
            internal const int PARAMETERS_SET_PULSE_SYNC_OUTPUT_MODE = 0x0A;
            internal const int PARAMETERS_SET_PULSE_SLAVE_DUTY_CYCLE = 0x0B;
            internal const int PARAMETERS_SET_PULSE_SYNC_DELAY = 0x0C;
            internal const int PARAMETERS_SET_PULSE_SYNC_DELAY_STATE0 = 0x0D;
            /// <summary>
            /// Among the CMD_ members, CMD_CONTROL_MODE at 0x0E follows
            /// CMD_MAX_EXTERNAL_FEEDBACK_VALUE at 9. These command values are spread over 3 to 0x3D
            /// rather than being contiguous.
            /// </summary>
            internal const int CMD_CONTROL_MODE = 0x0E;
            internal const int PARAMETERS_SET_PULSE_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
            internal const int PARAMETERS_SET_PULSE_SLAVE_MAX_ON_TIME_STATE0 = 0x13;
            internal const int CMD_RECIPE_PARAMETERS = 0x15;
            internal const int CMD_PULSE_PARAMETERS = 0x1A;
            internal const int CMD_SET_ACTIVE_RECIPE = 0x1C;
            internal const int CMD_RAMP_PARAMETERS = 0x1F;
            internal const int CMD_CEX_CONTROL = 0x20;
            internal const int CMD_ARC_PARAMETERS = 0x24;
            internal const int CMD_TUNING_PARAMETERS = 0x26;
            internal const int CMD_WATCHDOG_TIMER = 0x27;
            internal const int CMD_MIN_TUNING_FREQUENCY = 0x2C;
            internal const int CMD_MAX_TUNING_FREQUENCY = 0x2D;
            internal const int CMD_TUNING_START_FREQUENCY = 0x2E;
            internal const int CMD_FREQUENCY_MODE = 0x30;
            internal const int CMD_GAMMA_THRESHOLD = 0x3A;
            internal const int CMD_TUNE_DELAY = 0x3C;
            internal const int CMD_FIXED_FREQUENCY = 0x3D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Constants.
        /// </summary>
        internal static class Constants
        {
            /// <summary>
            /// SharedMemoryState1 and SharedMemoryState0 (1 and 2) match STATE1 and STATE0 in
            /// DeviceConst.MULTI_DUALLEVEL_SELECTION. SharedMemoryActive is 3, whereas that class
            /// uses 0 for its third choice, so the two classes are not interchangeable.
            /// </summary>
            internal const int SharedMemoryState1 = 1;
            internal const int SharedMemoryState0 = 2;
            internal const int SharedMemoryActive = 3;
            /// <summary>
            /// The SubCmdGet values are distinct and ascending, from 6 up to 0x78. None of them
            /// overlaps the shared-memory values 1 to 3 or APIAddress.
            /// </summary>
            internal const int SubCmdGetGammaThresholdHigh = 6;
            internal const int SubCmdGetGammaThresholdLow = 7;
            internal const int SubCmdGetMaxTuningCount = 8;
            internal const int SubCmdGetIgnitionMode = 0x0F;
            internal const int SubCmdGetCexLockMode = 0x10;
            internal const int SubCmdGetScanStepSize = 0x11;
            internal const int SubCmdGetCexOutputMode = 0x14;
            internal const int SubCmdGetTuningStepTime = 0x16;
            internal const int SubCmdGetTuningGainDelay = 0x17;
            internal const int SubCmdGetCEXOutputPhaseOffset = 0x2C;
            internal const int SubCmdGetPowerCorrectionCoefficient = 0x2D;
            internal const int SubCmdGetFixedFrequencyMemoryMode = 0x33;
            internal const int SubCmdGetVariableToFixedTuningMode = 0x34;
            internal const int SubCmdGetUserReadbackFilterConfig = 0x35;
            internal const int SubCmdGetDualPulsingControls = 0x36;
            internal const int SubCmdGetFastDAQConfiguration = 0x37;
            internal const int SubCmdGetFastDAQStatus = 0x38;
            internal const int SubCmdGetFastDAQData = 0x39;
            internal const int SubCmdGetPowerEdgeRampTime = 0x3A;
            internal const int SubCmdGetStatisticsData = 0x3C;
            internal const int SubCmdGetFastIgnitionSweepTime = 0x3E;
            internal const int SubCmdGetFastIgnitionRampTime = 0x3F;
            internal const int SubCmdGetFrequencyEdgeRampTime = 0x40;
            internal const int SubCmdGetMeasuredPulsingParameters = 0x41;
            internal const int SubCmdGetStatisticsTimeWindow = 0x44;
            internal const int SubCmdGetPulsingErrorAndWarningThresholds = 0x45;
            internal const int SubCmdGetPulsingErrorsAndWarnings = 0x46;
            internal const int SubCmdGetStatisticsPulseFreqDutySampleCount = 0x47;
            internal const int SubCmdGetUserCardILowScale = 0x48;
            internal const int SubCmdGetStatisticsPulseMaskTime = 0x49;
            internal const int SubCmdGetRequestedStatisticsSampleRate = 0x4A;
            internal const int SubCmdGetRequestedStatisticsSampleCount = 0x4B;
            internal const int SubCmdGetFastIgnitionTiming = 0x4C;
            internal const int SubCmdGetPulsingMeasurementDelays = 0x4D;
            internal const int SubCmdGetInternalLoggingCaptureMode = 0x78;
            /// <summary>
            /// APIAddress sits in the same class as the sub-commands but shares no value with them.
            /// 0xF8 is 248.
            /// </summary>
            internal const int APIAddress = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DataLoggingCommand.
        /// </summary>
        internal static class DataLoggingCommand
        {
            /// <summary>
            /// These two values, 0 and 1, also appear as DebugLogResetType.RAM and NVSRAM. The
            /// class name is what keeps them apart.
            /// </summary>
            internal const int InternalLoggingControl = 0;
            internal const int CommunicationLoggingControl = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DebugLogCommand.
        /// </summary>
        internal static class DebugLogCommand
        {
            /// <summary>
            /// The debug log commands run from 0 to 5 without a gap.
            /// </summary>
            internal const int SetEnable = 0;
            internal const int Reset = 1;
            /// <summary>
            /// DefaultRestore is 2. The only restore type listed for it,
            /// DebugLogRestoreDefaultType.SystemEnabled, is 1.
            /// </summary>
            internal const int DefaultRestore = 2;
            internal const int SetMemoryMode = 3;
            internal const int SetBufferMode = 4;
            internal const int SetProcessMask = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DebugLogResetType.
        /// </summary>
        internal static class DebugLogResetType
        {
            internal const int RAM = 0;
            internal const int NVSRAM = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DebugLogRestoreDefaultType.
        /// </summary>
        internal static class DebugLogRestoreDefaultType
        {
            internal const int SystemEnabled = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceConst.
        /// </summary>
        internal static class DeviceConst
        {
            /// <summary>
            /// Zero is the OK communication status, the same value as AEErrorCode.Success and
            /// SerialPortError.NoError.
            /// </summary>
            internal const int COMMUNICATION_STATUS_OK = 0;
            internal static class FASTDAQ_192
            {
                /// <summary>
                /// Because this class is nested two levels deep, it is reached as
                /// DeviceConst.FASTDAQ_192.GAMMA_IMAGINARY_HIGH_RES.
                /// </summary>
                internal const int GAMMA_IMAGINARY_HIGH_RES = 5;
            }
            internal static class MULTI_DUALLEVEL_SELECTION
            {
                /// <summary>
                /// In this scheme 0 selects DYNAMICS_STATE, and the two states are 1 and 2. A state
                /// number taken from DeviceConst.STATE must be converted before use here: STATE0 is
                /// 0 there but 2 here.
                /// </summary>
                internal const int DYNAMICS_STATE = 0;
                internal const int STATE1 = 1;
                internal const int STATE0 = 2;
            }
            internal static class STATE
            {
                /// <summary>
                /// This numbering, with State 0 as 0 and State 1 as 1, matches the State values 0
                /// and 1 that GetFrequencyBasicSubTabControl assigns to its two frequency controls.
                /// </summary>
                internal const int STATE0 = 0;
                internal const int STATE1 = 1;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EEPROM.
        /// </summary>
        internal static class EEPROM
        {
            /// <summary>
            /// CommandLocalWrite and EEPROMKeyDispatch.DigitalSignature share the value 3 but sit
            /// under different commands.
            /// </summary>
            internal const int CommandLocalWrite = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EEPROMKeyDispatch.
        /// </summary>
        internal static class EEPROMKeyDispatch
        {
            internal const int DigitalSignature = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyStepSubCommand.
        /// </summary>
        internal static class FrequencyStepSubCommand
        {
            /// <summary>
            /// Frequency step sub-commands start at 1; none of them is 0.
            /// </summary>
            internal const int Minimum = 1;
            internal const int Maximum = 2;
            internal const int StepGain = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkParameter.
        /// </summary>
        internal static class NetworkParameter
        {
            /// <summary>
            /// IPAddress, DefaultGateway and SubnetMask run from 0 to 2. The remaining parameters
            /// jump to 5, 0x38 and 0xC8 to 0xCB, so values are not in sequence.
            /// </summary>
            internal const int IPAddress = 0;
            internal const int DefaultGateway = 1;
            internal const int SubnetMask = 2;
            internal const int DHCPEnable = 5;
            internal const int Dispatch = 0x38;
            internal const int Name = 0xC8;
            internal const int DNSIP = 0xCA;
            /// <summary>
            /// Config (0xCB) directly follows DNSIP (0xCA). Name sits at 0xC8, and 0xC9 is not used
            /// by any parameter in this class.
            /// </summary>
            internal const int Config = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SerialPortError.
        /// </summary>
        internal static class SerialPortError
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommand.
        /// </summary>
        internal static class SubCommand
        {
            /// <summary>
            /// The sub-command values are distinct and ascending, from 1 up to Calibration at 0xF9.
            /// That is the largest value in any class here.
            /// </summary>
            internal const int ResetPerformanceMonitorStatistics = 1;
            internal const int SetMemoryAddressValue = 2;
            internal const int SetUserCardSetpointInputGainOffset = 5;
            internal const int SetUserCardForwardPowerGainOffset = 6;
            internal const int SetUserCardReflectedPowerGainOffset = 7;
            internal const int SetUserCardDeliveredPowerGainOffset = 8;
            internal const int SetUserCardDCBiasInputGainOffset = 0x0A;
            internal const int TuningLog = 0x0B;
            internal const int SetFanEnabled = 0x0E;
            internal const int DataLogging = 0x15;
            internal const int SweepLog = 0x1B;
            internal const int SetCEXPhaseOffsetCalibration = 0x1D;
            internal const int DCSectionFPGA = 0x27;
            internal const int ClearStickyFaultsSubMenu = 0x30;
            internal const int SetCEXOutputScaleFactor = 0x32;
            internal const int SetCEXOutputPhaseCalibrationValues = 0x33;
            internal const int ClearDCLatchFaultLogSubMenu = 0x45;
            /// <summary>
            /// 0xF9 is 249, one above Constants.APIAddress.
            /// </summary>
            internal const int Calibration = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepLogSubCommand.
        /// </summary>
        internal static class SweepLogSubCommand
        {
            /// <summary>
            /// Reset is 2 in this class, 1 in DebugLogCommand and 0x42 in BusCommand. Every use
            /// must therefore be qualified with its class.
            /// </summary>
            internal const int SetLogFreezeEnabled = 0;
            internal const int SetSingleShotModeEnabled = 1;
            internal const int Reset = 2;
            internal const int SetFrequencyChangeTriggerModeEnabled = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningLogSubCommand.
        /// </summary>
        internal static class TuningLogSubCommand
        {
            /// <summary>
            /// The tuning log steps start at 1, and Stop is the step after Start.
            /// </summary>
            internal const int SelectTuningDestination = 1;
            internal const int Start = 2;
            internal const int Stop = 3;
        }
    }
}
