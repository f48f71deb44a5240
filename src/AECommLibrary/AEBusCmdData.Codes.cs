/*
 * Holds the byte values that the device code puts into AE Bus commands: command numbers in
 * CommandByte, and in the other nested classes the sub-command and selector numbers that only mean
 * something together with the command named in each class's summary. Every value is a byte,
 * because AEBusPacket.Build writes the command as one byte and TakeReply in AEBusComm rejects a
 * reply whose command byte differs from the one sent. The classes hold no state and can be used in
 * any order.
 */
namespace AECommLibrary
{
    public partial class AEBusCmdData
    {
        /// <summary> AE Bus command numbers. </summary>
        public static class CommandByte
        {
            /// <summary>
            /// These must equal the unit's own numbering exactly, since a wrong value either gets
            /// refused with a CSR or is answered as some other command.
            /// </summary>
            public const byte HOST_DATA_LOG_MASTER = 207;
            public const byte READ_MEASUREMENT_CORRECTION_FACTORS = 208;
            public const byte READ_SERIAL_PORT_PARAMETERS = 212;
            public const byte READ_MASKED_FAULT_CODE_LIST = 214;
            public const byte READ_REAL_TIME_CLOCK = 215;
        }

        /// <summary> Sub-commands of command 207 (CommandByte.HOST_DATA_LOG_MASTER). </summary>
        public static class SubCommandNr
        {
            /// <summary>
            /// The numbers rise with gaps (26, 28, 31 and others are absent), so a new entry needs
            /// its value from the unit's numbering and cannot be taken as the next free number; two
            /// names with the same value would compile without warning.
            /// </summary>
            public const byte InternalCommunicationLoggingControl = 21;
            public const byte InternalEventLoggingControl = 22;
            public const byte InternalCommunicationInterfaceConfiguration = 23;
            public const byte InternalCommunicationInternalDataLogging = 24;
            public const byte InternalRFDriveStatus = 25;
            public const byte InternalCommunicationSweepLog = 27;
            public const byte InternalCEXPhaseOffsetCalibration = 29;
            public const byte InternalRFBiasDACControl = 30;
            public const byte InternalThermistorCorrection = 32;
            public const byte InternalThermistorTemperatureDelta = 33;
            public const byte InternalDCVoltageOffset = 34;
            public const byte InternalDCCurrentOffset = 35;
            public const byte InternalDCFPGARegisterReadback = 39;
            public const byte InternalNonVolatileFault = 48;
            public const byte Internal3100SmokeDetectorReadback = 49;
            public const byte InternalCEXOutputAmplitudeScaleFactor = 50;
            public const byte InternalCEXOutputPhaseCalibrationValue = 51;
            public const byte InternalMeasurementDelayTime = 52;
            public const byte InternalDCPowerReadback = 68;
            public const byte InternalFastDAQDebugMode = 78;
            /// <summary>
            /// Values up to 255 still fit the byte type; a value above 255 would not compile as a
            /// byte constant.
            /// </summary>
            public const byte InternalConfigErrorLog = 225;
            public const byte InternalConfigFileData = 228;
            public const byte InternalConfigFileLength = 229;
            public const byte InternalConfigEraseStatus = 230;
        }

        /// <summary> Sub-commands of the tuning parameter reads (command 248). </summary>
        public static class TuningParameterType
        {
            /// <summary>
            /// Number 5 and many others are skipped, so these values do not index anything and
            /// cannot be looped over as a range.
            /// </summary>
            public const byte FREQUENCY_STEP_MIN = 1;
            public const byte FREQUENCY_STEP_MAX = 2;
            public const byte STEP_UP_GAIN = 3;
            public const byte STEP_DOWN_GAIN = 4;
            public const byte GAMMA_THRESHOLD_HIGH = 6;
            public const byte GAMMA_THRESHOLD_LOW = 7;
            public const byte MAX_TUNE_ITERATIONS = 8;
            public const byte IGNITION_MODE = 15;
            public const byte CEX_LOCK_MODE = 16;
            public const byte CEX_SCAN_STEP_SIZE = 17;
            public const byte CEX_OUTPUT_MODE = 20;
            public const byte TUNING_STEP_TIME = 22;
            public const byte TUNING_GAIN_DELAY = 23;
            public const byte IMD_FILTER_FREQUENCY = 43;
            public const byte CEX_OUTPUT_PHASE_OFFSET = 44;
            public const byte USER_POWER_CORRECTION_COEFFICIENT = 45;
            public const byte USER_LIMIT_MEMORY_MODE = 49;
            public const byte FIXED_FREQUENCY_MEMORY_MODE = 51;
            public const byte VARIABLE_TO_FIXED_TUNING_MODE = 52;
            public const byte USER_READBACK_FILTER_CONFIG = 53;
            public const byte READ_DUAL_PULSING_CONTROLS = 54;
        }

        /// <summary>
        /// Sub-commands of the match network position reads; the numbers of the matching set
        /// commands (command 120).
        /// </summary>
        public static class MatchPositions
        {
            /// <summary>
            /// Zero here is a real sub-command number, not an "unset" marker, so it cannot be used
            /// to mean no selection.
            /// </summary>
            public const byte MATCH_STATUS = 0;
            public const byte PIN_DIODE_POSITIONS = 86;
            public const byte CONTROL_MODE = 93;
            public const byte IGNITION_PRESET = 100;
        }

        /// <summary>
        /// Sub-commands of the match network tuning parameter reads; the numbers of the matching
        /// set commands (command 120).
        /// </summary>
        public static class MatchTuningParameters
        {
            public const byte RETUNING_WAIT_TIME = 103;
            public const byte RETUNE_THRESHOLD = 104;
            public const byte MAX_ITERATIONS = 106;
            public const byte IGNITION_DETECTION_THRESHOLD = 116;
            /// <summary>
            /// 207 also appears as CommandByte.HOST_DATA_LOG_MASTER; these tables are separate
            /// namespaces of numbers, and nothing links a value here to a command number.
            /// </summary>
            public const byte OPTIMAL_TUNE_MODE = 207;
        }

        /// <summary> Thermistors of the temperature read (command 228). </summary>
        public static class ThermalDriver
        {
            /// <summary>
            /// The three selectors run 0, 1, 2 without a gap.
            /// </summary>
            public const byte COLDPLATE_THERMISTOR = 0;
            public const byte WATER_IN_THERMISTOR = 1;
            public const byte WATER_OUT_THERMISTOR = 2;
        }

        /// <summary> Pulse states of the tuning reads. </summary>
        public static class TuneDelay
        {
            /// <summary>
            /// Only pulse state 1 has a name here.
            /// </summary>
            public const byte STATE_ONE = 1;
        }

        /// <summary> Selectors of the dual pulsing controls read. </summary>
        public static class DualPulsingControl
        {
            /// <summary>
            /// This is the only named selector of that read.
            /// </summary>
            public const byte COMPLETE_TUNING_PARAMETERS = 1;
        }
    }
}
