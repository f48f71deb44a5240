/*
 * Holds the byte numbers used with the AE Bus protocol for commands, sub-commands, selectors and
 * EEPROM addresses, plus two sizes and a success result. All of them are compile-time constants in
 * static classes, which cannot be instantiated, and no member has code. Many classes give the same
 * number different names. For example, 248 appears as AE.Cmd.CUSTOMER,
 * AEBusCommand.EXPANDED_COMMANDS, AECmd.READ_SERVICE and Command.VFP, so the class chosen is a
 * naming choice, not a separate value space. Because every member is const, its value is copied
 * into each referencing assembly at compile time, so a changed number reaches other assemblies
 * only after they are rebuilt.
 */
using System;

namespace AECommLibrary
{
    /// <summary> AE Bus command numbers and results. </summary>
    public static class AE
    {
        /// <summary>
        /// Nested static class, so its member is reached as AE.Cmd.CUSTOMER.
        /// </summary>
        public static class Cmd
        {
            /// <summary>
            /// 248 is also AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO, AEHostCommands.SWEEPCMDS and
            /// Command.GET_FREQ_CONFIG, so a received 248 cannot say which of these names a caller
            /// meant.
            /// </summary>
            public const byte CUSTOMER = 248;
        }
        /// <summary>
        /// Typed int, unlike the byte numbers around it, so comparing it with a byte promotes the
        /// byte to int. A result of 0 is the only one this constant marks as success.
        /// </summary>
        public const int AE_AEBUS_RET_SUCCESS = 0;
    }

    /// <summary> AE Bus command numbers of the snapshot commands. </summary>
    public static class AEBusCmds
    {
        /// <summary>
        /// 219 is also AEHostCommands.PROCESSSNAPSHOT2 and Command.ReadInstantaneousValuesFMA and
        /// ReadSnapshotDataMacroPulse. SnapShotShets.ACTUAL_VALUES (16) is the selector named for
        /// it.
        /// </summary>
        public const byte GetSnapshot = 219;
        /// <summary>
        /// 222 is also Command.ReadInstantaneousValues and ReadSnapshotDataMacroDual, and
        /// AEHostCommands.PROCESSSNAPSHOT, while PROCESSSNAPSHOT2 is 219. The suffix order there is
        /// the reverse of the numbers here.
        /// </summary>
        public const byte StateManagementReg = 222;
    }

    /// <summary> AE Bus command numbers, and the sub-commands and selectors that follow some of them. </summary>
    public static class AEBusCommand
    {
        /// <summary>
        /// Members are reached as AEBusCommand.ColdfireConsole.X. The nesting only groups names and
        /// adds no separate value range.
        /// </summary>
        public static class ColdfireConsole
        {
            /// <summary>
            /// The three port values 4, 2 and 1 are distinct single bits, so no two of them share a
            /// bit.
            /// </summary>
            public const byte ETHERNET_PORT = 4;
            public const byte FLASH_PORT = 2;
            public const byte HOST_PORT = 1;
        }
        public static class ColdfireConsoleEnabled
        {
            /// <summary>
            /// Only the value 1 is named for this enable byte.
            /// </summary>
            public const byte ENABLED = 1;
        }
        public static class CommandTypes
        {
            /// <summary>
            /// 207 here equals AEBusCommand.DIAGNOSTIC_DATA_CONTROL and eleven Command members, so
            /// holding 207 alone does not tell which of these names produced it.
            /// </summary>
            public const byte EXTENDED_COMMAND = 207;
        }
        /// <summary>
        /// Each Execute number has an AECommands.AE_ member of the same value. For example,
        /// SET_MAX_EXTERNAL_FEEDBACK_VALUE 9 is AE_SET_EXTFDBK_CONFIG, and
        /// SET_ACTIVE_RECIPE_MEMORY_MODE 28 is AE_SET_ACTIVE_RECIPE, so both sets yield identical
        /// bytes.
        /// </summary>
        public static class Execute
        {
            /// <summary>
            /// OFF and ON (1 and 2) are also AEBusCommands.DISABLE_OUTPUT and ENABLE_OUTPUT.
            /// </summary>
            public const byte OFF = 1;
            public const byte ON = 2;
            public const byte PULSE_MODE_PARAMS = 26;
            public const byte RESTORE_FACTORY_DEFAULTS = 7;
            public const byte SET_ACTIVE_RECIPE_MEMORY_MODE = 28;
            public const byte SET_CONTROL_MODE = 14;
            public const byte SET_MAX_EXTERNAL_FEEDBACK_VALUE = 9;
            public const byte SET_RAMP_PARAMETERS = 31;
            public const byte SET_RECIPE_PARAMETER = 21;
            public const byte SET_REGULATION_MODE = 3;
            public const byte SET_SETPOINT = 8;
            public const byte SET_USER_EXTERNAL_FEEDBACK_LIMIT = 6;
            public const byte SET_USER_POWER_LIMIT = 4;
            public const byte SET_USER_REFLECTED_LIMIT = 5;
        }
        /// <summary>
        /// Several of these sub-command bytes reappear in VFPCommands under other names. 249 is
        /// GETCALIBRATIONMODE, while 50, 51 and 29 are the GETCEX members. 24, 27 and 39 are
        /// GETDATALOG, GETSWEEPLOG and GETDCSECTIONFPGAREGISTER.
        /// </summary>
        public static class SubCommandType
        {
            /// <summary>
            /// 228 here matches Command.TEMPERATURE and AEHostCommands.READTHERMISTOR only by
            /// number. Those are listed as commands and this one as a sub-command, so the class a
            /// value came from decides its meaning.
            /// </summary>
            public const byte BUCKS_CONFIGURATION_FILE_OPERATION_ERASE_REQUEST = 230;
            public const byte BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_LENGTH = 229;
            public const byte BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_REQUEST = 228;
            public const byte CALIBRATION_COMMANDS_ENABLE_CALIBRATION_MODE = 249;
            public const byte CEX_COMMAND_READ_OUTPUT_PHASE_CALIBRATION_VALUE = 51;
            public const byte CEX_COMMAND_READ_OUTPUT_PHASE_OFFSET = 29;
            public const byte CEX_COMMAND_WRITE_READ_OUTPUT_AMPLITUDE_SCALE_FACTOR = 50;
            public const byte CONFIGURATION_COMMANDS_CONFIG_ERROR_LOG = 225;
            public const byte DC_SECTION_FPGA_READ = 39;
            public const byte DC_SECTION_MONITORING_BUCK_LEM = 65;
            public const byte DC_SECTION_MONITORING_DC_CURRENT = 67;
            public const byte DC_SECTION_MONITORING_DC_POWER = 68;
            public const byte DC_SECTION_MONITORING_DC_VOLTAGE = 66;
            public const byte DC_SECTION_MONITORING_UPDATE_LATCHED_DC_FAULT_LOG = 69;
            public const byte EXTENDED_NON_VOLATILE_FAULT_STATUS_READ = 48;
            public const byte FAST_DATA_ACQUISITION_DEBUG = 78;
            public const byte LOGGING_COMMANDS_DATA_LOGGING_READ = 24;
            public const byte LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ = 21;
            public const byte LOGGING_COMMANDS_EVENT_CONFIG_READ = 22;
            public const byte LOGGING_COMMANDS_INTERFACE_COMMAND = 23;
            public const byte LOGGING_COMMANDS_SWEEPLOG_PAGE_READ = 27;
            /// <summary>
            /// The user-card scaling sub-commands 14, 15 and 17 coincide only numerically with
            /// Execute.SET_CONTROL_MODE (14) and other small numbers elsewhere.
            /// </summary>
            public const byte USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DC_BIAS_INPUT = 17;
            public const byte USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DELIVERED_POWER = 15;
            public const byte USER_CARD_SCALING_MODE_WRITE_READ_USER_CARD_SCALING_FACTOR_REFLECTED_POWER = 14;
        }
        /// <summary>
        /// Every member here is const byte, so the compiler rejects any literal outside 0 to 255.
        /// This value equals CommandTypes.EXTENDED_COMMAND.
        /// </summary>
        public const byte DIAGNOSTIC_DATA_CONTROL = 207;
        /// <summary>
        /// The ER_ members use 64 to 89 with gaps. Some of these numbers carry other names
        /// elsewhere: 69 is also AECommands.SERIAL_COMMUNICATION_CONFIGURATION, 70 is
        /// RTC_TIME_AND_DATE, and 71 is ETHERNET_NETWORK.
        /// </summary>
        public const byte ER_FAST_IGNITION_PARAM = 76;
        public const byte ER_FREQ_EDGE_RAMP_TIME = 64;
        public const byte ER_MEASURED_PULSING_PARAM = 65;
        public const byte ER_MODEL_BASED_TUNING_PARAM = 89;
        public const byte ER_PULSE_MEASUREMENT_DELAY = 77;
        public const byte ER_PULSE_STAT_MASK_TIMES = 73;
        public const byte ER_PULSE_WARNING_ERROR_THRESHOLD = 69;
        public const byte ER_PULSING_MEASURED_ERRORS_WARNINGS = 70;
        public const byte ER_STATISTICS_ACQUISITION_MODE = 86;
        public const byte ER_STATISTICS_PULSE_FREQ_DUTY_SAMPLECT = 71;
        public const byte ER_STAT_SAMPLE_COUNT = 75;
        public const byte ER_STAT_SAMPLE_RATE = 74;
        public const byte ER_STAT_TIME_WINDOW = 68;
        public const byte ER_SWEEP_PARAMETERS = 78;
        public const byte ER_SWEEP_SKIP_PARAMETERS = 83;
        public const byte ER_USER_CARD_LOW_SCALE = 72;
        public const byte ER_USER_CARD_NUM_EXT_FEEDBACK = 88;
        public const byte EXPANDED_COMMANDS = 248;
        /// <summary>
        /// FAST_COMMAND 118 is the same byte as AECmd.WRITE_SERVICE,
        /// AEBusCommands.AEBUS_CMD_CFG_READBACK, Command.MSP and Command.BUS_WRFTS.
        /// </summary>
        public const byte FAST_COMMAND = 118;
        /// <summary>
        /// The GET_ numbers match Command members with other names. 140 is AEB_HIF_TIMEOUT, 138 is
        /// AEB_MATCHING_TIMEOUT_VALUE, 139 is AEB_WATCHDOG and 144 is AEB_GEN_FREQ.
        /// </summary>
        public const byte GET_AEBUS_TIMEOUT = 140;
        public const byte GET_DAC_STATE = 174;
        public const byte GET_EXT_FEEDBACK = 168;
        public const byte GET_FAN_SPEEDS = 163;
        public const byte GET_FREQ_MODE = 148;
        public const byte GET_FREQ_PARAM = 161;
        public const byte GET_GET_TUNING_TIMEOUT_VAL = 138;
        public const byte GET_INPUT_LATCH_DATA = 180;
        public const byte GET_MASKED_FAULT_LIST_NV_LATCH = 214;
        public const byte GET_MAXIMUM_TUNING_FREQ = 145;
        public const byte GET_MEASUREMENT_CORRECTION_FACTORS = 208;
        public const byte GET_MINIMUM_TUNINGFREQ = 144;
        public const byte GET_POWER_DISSIPATION = 173;
        public const byte GET_PROCESS_STATUS = 162;
        public const byte GET_PULSE_PARAM = 172;
        public const byte GET_RAMP_PARAM = 151;
        /// <summary>
        /// GET_RTC 215 is also AECommands.ReadRTC, Command.ReadRTC, Command.E_RTC and
        /// AEHostCommands.REALTIMECLOCK.
        /// </summary>
        public const byte GET_RTC = 215;
        public const byte GET_SERIAL_PORT_PARAMETERS = 212;
        public const byte GET_SPI_ADC_DATA = 181;
        public const byte GET_TRACKING_THRESHOLD = 158;
        public const byte GET_TRACKING_TIMEOUT = 159;
        public const byte GET_TRACKING_WAIT_TIME = 160;
        public const byte GET_TUNED_FREQ = 146;
        public const byte GET_USER_EXT_FEEDBACK_LIMIT = 171;
        public const byte GET_USER_POWER_LIMIT = 169;
        public const byte GET_USER_REFLECTED_LIMIT = 170;
        public const byte GET_VOLTAGE_MEASUREMENT_DATA = 182;
        public const byte GET_WATCHDOG_TIMER = 139;
        public const byte READ_DIGITAL_SIGNATURE = 204;
        /// <summary>
        /// READ_EEPROM is 190 while WRITE_EEPROM below is 90, so the read and write numbers are not
        /// adjacent.
        /// </summary>
        public const byte READ_EEPROM = 190;
        public const byte SEND_MEASUREMENT_CORRECTION_FACTORS = 98;
        public const byte SEND_POWER_CONTROL_MODE = 92;
        public const byte SEND_PULSE_DUTY_CYCLE = 96;
        public const byte SEND_PULSE_FREQUENCY = 93;
        /// <summary>
        /// SET_PIN 99 equals AECommands.PIN_CHANGE, whereas Command.PinCommand is 221, a different
        /// byte.
        /// </summary>
        public const byte SET_PIN = 99;
        public const byte WRITE_EEPROM = 90;
    }

    /// <summary> Sizes used by the AE Bus commands. </summary>
    public static class AEBusCommandWrapper
    {
        /// <summary>
        /// 16 equals AEConstants.MD5_HASH_LENGTH and the 16-byte length of an MD5 digest.
        /// </summary>
        public const int MAX_CONFIG_CHECKSUM_SIZE = 16;
    }

    /// <summary> AE Bus command numbers. </summary>
    public static class AEBusCommands
    {
        public const byte AEBUS_CMD_CFG_READBACK = 118;
        public const byte AEBUS_CMD_MSTR_TASK_B_INFO = 248;
        public const byte AEBUS_FACTORY_PHASE_OFFSET = 132;
        public const byte AEBusTimeOut = 40;
        public const byte ArcConfiguration = 36;
        /// <summary>
        /// Several pairs here share one number. These are ArcManagement and CMDAEBUS_ARC_METER
        /// (199), FWandFPGARev and CMDAEBUS_CONFIG_FILES_REV_NUMBERS (198), Network and
        /// CMDAEBUS_NETWORK_PORT (204), TuningLog and CMDAEBUS_TECHNICAL_DATA (207), and
        /// BasicPulsing and PULSE_SYNC_CONFIG (26). C# rejects two of a pair as case labels in one
        /// switch.
        /// </summary>
        public const byte ArcManagement = 199;
        public const byte BasicPulsing = 26;
        public const byte CMDAEBUS_ARC_METER = 199;
        public const byte CMDAEBUS_CONFIG_FILES_REV_NUMBERS = 198;
        public const byte CMDAEBUS_NETWORK_PORT = 204;
        public const byte CMDAEBUS_TECHNICAL_DATA = 207;
        public const byte CexControl = 32;
        public const byte CwOnly = 38;
        public const byte DCBias = 80;
        /// <summary>
        /// DISABLE_OUTPUT and ENABLE_OUTPUT are the same bytes as AECommands.AE_RF_OFF and
        /// AE_RF_ON.
        /// </summary>
        public const byte DISABLE_OUTPUT = 1;
        public const byte DynamicModeFrequencyThreshold = 58;
        public const byte ENABLE_OUTPUT = 2;
        public const byte FWandFPGARev = 198;
        public const byte FixedFrequency = 61;
        public const byte FrequencyBound = 44;
        public const byte FrequencyBoundMax = 45;
        public const byte FrequencyMode = 48;
        /// <summary>
        /// GET_AEBUS_STAUS 140 and AEBusTimeOut 40 are distinct numbers despite the similar names.
        /// </summary>
        public const byte GET_AEBUS_STAUS = 140;
        public const byte GET_FREQUENCY_MODE = 148;
        public const byte GET_MAXIMUM_TUNING_FREQ = 145;
        public const byte GET_MINIMUM_TUNING_FREQ = 144;
        public const byte GET_TUNING_START_FREQUENCY = 146;
        /// <summary>
        /// LoopControl 192 equals AECommCmdType.LOOP_CONTROL_MODE and VFPCommands.CONTROL_LOOP.
        /// </summary>
        public const byte LoopControl = 192;
        public const byte Mask = 82;
        public const byte Network = 204;
        public const byte OutputLatch = 83;
        public const byte PULSE_SYNC_CONFIG = 26;
        public const byte PulseDutyCycle = 196;
        public const byte PulseFrequency = 193;
        public const byte RAMP_CMDS = 151;
        public const byte READ_TUNING_TIMEOUT_DELAY = 138;
        public const byte RESET_TO_FACT_DFLT = 7;
        public const byte RTC = 70;
        public const byte RampingParameters = 31;
        public const byte ReadEEPROM = 190;
        public const byte Recipe = 28;
        public const byte RecipeButton = 189;
        public const byte RecipeSetpoint = 188;
        public const byte Reset = 66;
        public const byte SET_CONTROL_MODE = 14;
        public const byte SET_EXTERNAL_LEVEL = 9;
        public const byte SET_MAIN_AMPLITUDE = 8;
        public const byte SET_MAX_PWR_LIMIT = 4;
        public const byte SET_MAX_REF_LIMIT = 5;
        public const byte SET_RECIPE = 21;
        public const byte SET_RUN_MODE = 3;
        public const byte SET_USER_EXT_LIMIT = 6;
        /// <summary>
        /// The SYSCMD_ values 119, 130 and 126 equal Command.ClearFaults, requestAEInfo and
        /// ResetStatistics, and their CTE_ counterparts.
        /// </summary>
        public const byte SYSCMD_CLEAR_FAULT = 119;
        public const byte SYSCMD_GET_FW_NUMBER = 130;
        public const byte SYSCMD_RESET_STATISTICS = 126;
        public const byte SerialPort = 69;
        public const byte StartTuneTimer = 60;
        public const byte TruePower = 87;
        public const byte TuningFrequencyStart = 46;
        public const byte TuningLog = 207;
        public const byte WATCH_DOG_TIMER_INIT = 139;
        public const byte Watchdog = 39;
    }

    /// <summary> Sub-commands of command 248 (AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO). </summary>
    public static class AEBusMasterCommands
    {
        /// <summary>
        /// Read as sub-commands, these bytes are independent of equal command numbers. For example,
        /// 148 here is not AEBusCommand.GET_FREQ_MODE even though both are 148.
        /// </summary>
        public const byte AEBUS_MSTR_CMD_RAIE_READ_LOOP_PARAMS = 170;
        public const byte AEBUS_MSTR_CMD_READ_CU_CONFIG_CHECKSUM = 227;
        public const byte AEBUS_MSTR_CMD_READ_MEASURED_PULSE_STATE_OFF_DURATION = 148;
        public const byte AEBUS_MSTR_CMD_READ_PULSE_STATE_OFF_DURATION = 150;
        public const byte AEBUS_MSTR_CMD_READ_PULSING_STATES = 149;
        public const byte AEBUS_MSTR_CMD_READ_TUNING_START_MODE = 124;
    }

    /// <summary> AE Bus command numbers of the service commands. </summary>
    public static class AECmd
    {
        /// <summary>
        /// READ_SERVICE 248 and WRITE_SERVICE 118 are the same bytes as
        /// AEBusCommand.EXPANDED_COMMANDS and FAST_COMMAND.
        /// </summary>
        public const byte READ_SERVICE = 248;
        public const byte WRITE_SERVICE = 118;
    }

    /// <summary> AE Bus command numbers by command type. </summary>
    public static class AECommCmdType
    {
        /// <summary>
        /// The numbers 188 to 207 here repeat in CmdMasterBER, AEBusCommands and VFPCommands under
        /// other names, for example ARC_CONTROL_STATISTICS 199 and CmdMasterBER.ARCManagement.
        /// </summary>
        public const byte ARC_CONTROL_STATISTICS = 199;
        public const byte GET_FIRMWARE_VERSIONS = 198;
        public const byte LOOP_CONTROL_MODE = 192;
        public const byte NETWORK_COMMAND = 204;
        public const byte PULSING_DUTY_CYCLE = 196;
        public const byte PULSING_FREQUENCY = 193;
        public const byte READ_EEPROM = 190;
        /// <summary>
        /// 189 and 188 are also AEBusCommands.RecipeButton and RecipeSetpoint, and
        /// VFPCommands.RECIPE_REQUEST and CONTROL_LOOP_RECIPE.
        /// </summary>
        public const byte RECIPE_READ_ACTIVE_STATUS = 189;
        public const byte RECIPE_READ_STEP_PARAM = 188;
        public const byte TUNING_LOG_COMMAND = 207;
    }

    /// <summary> AE Bus command numbers, grouped as in the command set, and their sub-commands. </summary>
    public static class AECommands
    {
        /// <summary>
        /// The AE_ members numbered 1 to 31 repeat AEBusCommand.Execute one for one.
        /// AE_BUS_TIME_OUT 40 equals AEBusCommands.AEBusTimeOut.
        /// </summary>
        public const byte AE_BUS_TIME_OUT = 40;
        public const byte AE_RESTORE_FACTORY_DEFAULTS = 7;
        public const byte AE_RF_OFF = 1;
        public const byte AE_RF_ON = 2;
        public const byte AE_SET_ACTIVE_RECIPE = 28;
        public const byte AE_SET_CONTROL_MODE = 14;
        public const byte AE_SET_EXTFDBK_CONFIG = 9;
        public const byte AE_SET_POWER_SETPOINT = 8;
        public const byte AE_SET_PULSE_PARM = 26;
        public const byte AE_SET_RAMP_PARAM = 31;
        public const byte AE_SET_RECIPE = 21;
        public const byte AE_SET_REGULATION_MODE = 3;
        public const byte AE_SET_USER_EXTERNAL_LIMIT = 6;
        public const byte AE_SET_USER_PWR_LIMIT = 4;
        public const byte AE_SET_USER_REFL_LIMIT = 5;
        public const byte ARC_CONFIGURATION = 36;
        /// <summary>
        /// AeModeStats 220 equals AEHostCommands.SYSTEMSTATS, Command.ReadStats and
        /// Command.Statistics.
        /// </summary>
        public const byte AeModeStats = 220;
        public const byte BLOCK_READ = 190;
        /// <summary>
        /// CORTEX_DMA_ADDRESS and SUB_COMMAND are both 87, as are AEBusCommands.TruePower and
        /// Command.BUS_WRDIAG.
        /// </summary>
        public const byte CORTEX_DMA_ADDRESS = 87;
        public const byte CUSTOMER_MEASUREMENT = 98;
        public const byte ColdfireMeasurement = 208;
        public const byte ComParam = 212;
        public const byte DAC_STATE = 80;
        public const byte DIGITAL_SIGNATURE = 204;
        public const byte EEPROM_WRITE = 90;
        public const byte ETHERNET_NETWORK = 71;
        public const byte FREQUENCY_TUNING_MODE = 48;
        /// <summary>
        /// LOOP_CONTROL_MODE is 92 here but 192 in AECommCmdType, so the name must be read with its
        /// class. PULSE_FREQ 93 and PULSE_DUTYCYCLE 96 likewise sit 100 below AECommCmdType's
        /// PULSING_FREQUENCY and PULSING_DUTY_CYCLE.
        /// </summary>
        public const byte LOOP_CONTROL_MODE = 92;
        public const byte MASKED_FAULT_CONFIGURATION = 82;
        /// <summary>
        /// 45 and 44 are also AEBusCommands.FrequencyBoundMax and FrequencyBound. They are not the
        /// GET_ numbers 145 and 144 with similar names.
        /// </summary>
        public const byte MAXIMUM_TUNING_FREQUENCY = 45;
        public const byte MINIMUM_TUNING_FREQUENCY = 44;
        /// <summary>
        /// MaskedFault 214 and MASKED_FAULT_CONFIGURATION 82 are different bytes despite the shared
        /// wording.
        /// </summary>
        public const byte MaskedFault = 214;
        public const byte PIN_CHANGE = 99;
        public const byte PULSE_DUTYCYCLE = 96;
        public const byte PULSE_FREQ = 93;
        public const byte RESET = 66;
        public const byte RF_OUTPUT_FREQUENCY_STEP_SIZE = 61;
        public const byte RTC_TIME_AND_DATE = 70;
        public const byte ReadRTC = 215;
        public const byte SERIAL_COMMUNICATION_CONFIGURATION = 69;
        public const byte SUB_COMMAND = 87;
        public const byte TUNING_START_FREQUENCY = 46;
        public const byte UC_OUTPUT_LED = 83;
        public const byte WATCHDOG_TIMER = 39;
    }

    /// <summary> Sizes used by the AE Bus commands. </summary>
    public static class AEConstants
    {
        public const int MD5_HASH_LENGTH = 16;
    }

    /// <summary> AE Bus command numbers of the host (diagnostic) commands. </summary>
    public static class AEHostCommands
    {
        /// <summary>
        /// FDSMCommand 208 equals Command.E_MEASURE_CORRECTION_FACTORS, Command.Return_MatchNetData
        /// and AECommands.ColdfireMeasurement.
        /// </summary>
        public const byte FDSMCommand = 208;
        public const byte GETMASKEDFAULTS = 214;
        public const byte PROCESSSNAPSHOT = 222;
        public const byte PROCESSSNAPSHOT2 = 219;
        /// <summary>
        /// READTHERMISTOR 228 equals Command.TEMPERATURE, GetHardwareThermInfo and
        /// ReadTemperatures.
        /// </summary>
        public const byte READTHERMISTOR = 228;
        public const byte REALTIMECLOCK = 215;
        public const byte SERIALPORTPARAMETERS = 212;
        public const byte SWEEPCMDS = 248;
        public const byte SYSTEMSTATS = 220;
        /// <summary>
        /// StickyBits 223 equals Command.DETAILED_WARNINGS_FAULTS, ListFaultsWarnings and
        /// ReadFaultWarningData.
        /// </summary>
        public const byte StickyBits = 223;
        public const byte VFPCommand = 207;
    }

    /// <summary> AE Bus command numbers of the command master. </summary>
    public static class CmdMasterBER
    {
        /// <summary>
        /// The four values match AECommCmdType's TUNING_LOG_COMMAND, ARC_CONTROL_STATISTICS,
        /// NETWORK_COMMAND and GET_FIRMWARE_VERSIONS.
        /// </summary>
        public const byte AEDevice = 207;
        public const byte ARCManagement = 199;
        public const byte NetworkConfiguration = 204;
        public const byte RevisionNumbers = 198;
    }

    /// <summary> AE Bus command numbers, and the selectors that follow some of them. </summary>
    public static class Command
    {
        public const byte AEB_FIXED_FREQ = 161;
        public const byte AEB_GAIN_PHASE_SEARCH = 132;
        public const byte AEB_GEN_FREQ = 144;
        public const byte AEB_HIF_TIMEOUT = 140;
        public const byte AEB_MATCHING_RESET_THRESHOLD_GROUND = 158;
        public const byte AEB_MATCHING_STEP_SIZE_GROUND = 146;
        public const byte AEB_MATCHING_TIMEOUT_DELAY_GROUND = 160;
        /// <summary>
        /// This, AEB_MATCHING_RESET_THRESHOLD_GROUND and FREQUENCY_TUNING_RETUNING_THRESHOLD are
        /// all 158, while RetuningThreshold further down is 58.
        /// </summary>
        public const byte AEB_MATCHING_TIMEOUT_PERIOD_GROUND = 158;
        public const byte AEB_MATCHING_TIMEOUT_VALUE = 138;
        public const byte AEB_RECIPE_MODE = 148;
        public const byte AEB_STATE = 151;
        public const byte AEB_WATCHDOG = 139;
        public const byte AeBusTimeOut = 40;
        /// <summary>
        /// The BUS_ members match numbers named elsewhere. BUS_RDEEP 190 and BUS_WREEP 90 are
        /// AEBusCommand.READ_EEPROM and WRITE_EEPROM, and BUS_WRDAC 80 equals ConfigureDAC.
        /// </summary>
        public const byte BUS_ADREEP = 204;
        public const byte BUS_RDEEP = 190;
        public const byte BUS_WRDAC = 80;
        public const byte BUS_WRDIAG = 87;
        public const byte BUS_WRDUTYC = 96;
        public const byte BUS_WREEP = 90;
        public const byte BUS_WRFTS = 118;
        public const byte BUS_WRLATCH = 83;
        public const byte BUS_WRLMODE = 92;
        public const byte BUS_WRMODFREQ = 93;
        public const byte BUS_WRMSRP = 98;
        public const byte BUS_WRSR = 70;
        public const byte BUS_WRSRE = 71;
        public const byte CONFIG_CHECK_PULSING = 172;
        /// <summary>
        /// CTE_ClearFaults and ClearFaults are both 119, so either name yields the same byte.
        /// </summary>
        public const byte CTE_ClearFaults = 119;
        public const byte CTE_GetFirmwareVersion = 130;
        public const byte CTE_ResetAccumulatedStats = 126;
        public const byte ClearFaults = 119;
        public const byte ConfigureAutoTuneTimeOut = 38;
        public const byte ConfigureDAC = 80;
        public const byte ConfigureEthernetIp = 71;
        public const byte ConfigureOutputLatch = 83;
        public const byte ConfigurePerformanceMonitor = 87;
        public const byte ConfigureWatchdog = 39;
        public const byte DETAILED_WARNINGS_FAULTS = 223;
        /// <summary>
        /// Eleven members of this class share 207. These are the nine E_ members from here to
        /// E_SMOKE_DETECTORS other than E_MASKED_FAULTS, E_MEASURE_CORRECTION_FACTORS, E_RTC and
        /// E_SERIAL_PORT, plus ExecuteFirmware and POWER_SUPPLY_MONITORING.
        /// </summary>
        public const byte E_ACTUAL_MEASURE_DELAY_TIME = 207;
        public const byte E_CALIBRATION_MODE = 207;
        public const byte E_CEX_CONTROL = 207;
        public const byte E_CONFIG_FILE = 207;
        public const byte E_DC_SECTION = 207;
        public const byte E_DC_SECTION_REGISTERS = 207;
        public const byte E_LOGS = 207;
        public const byte E_MASKED_FAULTS = 214;
        public const byte E_MEASURE_CORRECTION_FACTORS = 208;
        public const byte E_NONVOLATILE_FAULT_STATUS = 207;
        public const byte E_RTC = 215;
        public const byte E_SERIAL_PORT = 212;
        public const byte E_SMOKE_DETECTORS = 207;
        public const byte ExecuteFirmware = 207;
        public const byte FREQUENCY_TUNING_MAXIMUM_FREQUENCY = 145;
        public const byte FREQUENCY_TUNING_MINIMUM_FREQUENCY = 144;
        public const byte FREQUENCY_TUNING_RETUNING_THRESHOLD = 158;
        public const byte FREQUENCY_TUNING_TUNE_START_FREQUENCY = 146;
        public const byte FixedFrequency = 61;
        public const byte FrequencyMode = 48;
        /// <summary>
        /// GET_FREQ_CONFIG and VFP are both 248.
        /// </summary>
        public const byte GET_FREQ_CONFIG = 248;
        public const byte GetExternalReadback = 168;
        public const byte GetExternalReadbackLimit = 171;
        public const byte GetFanSpeeds = 163;
        public const byte GetGeneratorPowerLimit = 169;
        public const byte GetHardwareThermInfo = 228;
        public const byte GetProcessStatusFlags = 162;
        public const byte GetReflectedPowerLimit = 170;
        public const byte ListFaultsWarnings = 223;
        public const byte MSP = 118;
        public const byte MaskGeneratorFault = 82;
        public const byte MiscCommand = 69;
        public const byte MiscCustomerCommands = 36;
        public const byte POWER_SUPPLY_MONITORING = 207;
        public const byte PULSE_SETTINGS = 172;
        /// <summary>
        /// PinCommand 221 appears in no other class shown.
        /// </summary>
        public const byte PinCommand = 221;
        public const byte ReadFaultWarningData = 223;
        public const byte ReadInstantaneousValues = 222;
        public const byte ReadInstantaneousValuesFMA = 219;
        public const byte ReadMaskedFaultByte = 214;
        public const byte ReadRTC = 215;
        public const byte ReadSnapshotDataMacroDual = 222;
        public const byte ReadSnapshotDataMacroPulse = 219;
        public const byte ReadStats = 220;
        public const byte ReadTemperatures = 228;
        public const byte ResetStatistics = 126;
        public const byte RetuningThreshold = 58;
        public const byte Return_MatchNetData = 208;
        public const byte Return_SerialPortData = 212;
        public const byte SetMaximumTuningFrequency = 45;
        public const byte SetMinimumTuningFrequency = 44;
        public const byte SetRtcTime = 70;
        public const byte Statistics = 220;
        public const byte SwReset = 66;
        public const byte TEMPERATURE = 228;
        /// <summary>
        /// TuneDelay 60 equals AEBusCommands.StartTuneTimer.
        /// </summary>
        public const byte TuneDelay = 60;
        public const byte TuningStartFrequency = 46;
        public const byte VFP = 248;
        public const byte requestAEInfo = 130;
    }

    /// <summary> Selectors of the network command (204). </summary>
    public static class NetworkCommandType
    {
        public const byte GET_DEFAULT_GATEWAY = 1;
        public const byte GET_DHCP_ENABLED = 8;
        public const byte GET_DNS_CONFIGURATION = 203;
        public const byte GET_DNS_IP_ADDRESS = 202;
        public const byte GET_DOMAIN_NAME = 200;
        /// <summary>
        /// GET_IP_ADDRESS is 0, so zero is a real selector and cannot double as a marker for no
        /// selector. Only 0 to 4, 8 and 200 to 203 are named.
        /// </summary>
        public const byte GET_IP_ADDRESS = 0;
        public const byte GET_MAC_ADDRESS = 3;
        public const byte GET_PHY_STATUS = 4;
        public const byte GET_SUBNET_MASK = 2;
    }

    /// <summary> Selectors of the snapshot command (219). </summary>
    public static class SnapShotShets
    {
        /// <summary>
        /// Selector 16 is named for command 219; no other selector value is given.
        /// </summary>
        public const byte ACTUAL_VALUES = 16;
    }

    /// <summary> Selectors of the state management register command (222). </summary>
    public static class StateManagementRegister
    {
        /// <summary>
        /// Selector 2 is named for command 222; no other selector value is given.
        /// </summary>
        public const byte SNAP_SETS = 2;
    }

    /// <summary> Sub-commands of the tuning log command. </summary>
    public static class TuningLogCommandType
    {
        /// <summary>
        /// The tuning log command is 207, named AECommCmdType.TUNING_LOG_COMMAND and
        /// AEBusCommands.TuningLog.
        /// </summary>
        public const byte TUNING_LOG_READ_PAGE = 1;
    }

    /// <summary> AE Bus command numbers of the VFP test commands, and the sub-commands of command 207 (AEHostCommands.VFPCommand). </summary>
    public static class VFPCommands
    {
        /// <summary>
        /// This class mixes command numbers (172 to 192) with sub-command bytes (24 to 51 and 249).
        /// Which role a member plays comes from how a caller places it, not from the class.
        /// </summary>
        public const byte CONTROL_LOOP = 192;
        public const byte CONTROL_LOOP_RECIPE = 188;
        public const byte EEPROM = 190;
        public const byte GETCALIBRATIONMODE = 249;
        public const byte GETCEXOUTPUTAMPLITUDESCALEFACTOR = 50;
        public const byte GETCEXOUTPUTPHASECALIBRATIONVALUE = 51;
        public const byte GETCEXPHASEOFFSETCALIBRATION = 29;
        public const byte GETDATALOG = 24;
        public const byte GETDCSECTIONFPGAREGISTER = 39;
        /// <summary>
        /// GETRFDRIVESTATUS 25 and GETTHERMISTORRESISTANCECORRECTION 32 have no counterpart in
        /// AEBusCommand.SubCommandType.
        /// </summary>
        public const byte GETRFDRIVESTATUS = 25;
        public const byte GETSWEEPLOG = 27;
        public const byte GETTHERMISTORRESISTANCECORRECTION = 32;
        public const byte RECIPE_REQUEST = 189;
        /// <summary>
        /// TEST, TEST_2 and TEST_EXT_DAC_STATE (172 to 174) equal AEBusCommand.GET_PULSE_PARAM,
        /// GET_POWER_DISSIPATION and GET_DAC_STATE. Numbers 180 to 182 equal its
        /// GET_INPUT_LATCH_DATA, GET_SPI_ADC_DATA and GET_VOLTAGE_MEASUREMENT_DATA.
        /// </summary>
        public const byte TEST = 172;
        public const byte TEST_2 = 173;
        public const byte TEST_EXT_DAC_STATE = 174;
        public const byte TEST_INTERNAL_MEASUREMENTS = 182;
        public const byte TEST_SPI_BUS_ADC_UTILITY = 181;
        public const byte TEST_USER_CARD_UTILITY = 180;
        public const byte TEST_USER_CARD_UTILITY_OUTPUT_LATCH = 183;
    }

    /// <summary> EEPROM data modules. </summary>
    public static class eDATAMODULE_ID
    {
        /// <summary>
        /// 67 is a data module number and is separate from command or sub-command bytes that happen
        /// to equal it.
        /// </summary>
        public const byte ADDR_INFO_BLOCK = 67;
    }

    /// <summary> Addresses in the EEPROM information block. </summary>
    public static class eEEP_INFO_ADDR
    {
        /// <summary>
        /// 24 is an address within the information block, unrelated to
        /// SubCommandType.LOGGING_COMMANDS_DATA_LOGGING_READ despite the same number.
        /// </summary>
        public const byte EEP_INFO_PIN_NUMBER = 24;
    }

    /// <summary> EEPROM blocks. </summary>
    public static class eEEP_SEC_BLOCK
    {
        /// <summary>
        /// INFO_BLOCK is 0, the default of an unassigned byte, so an unset block number cannot be
        /// told apart from this block.
        /// </summary>
        public const byte INFO_BLOCK = 0;
    }
}
