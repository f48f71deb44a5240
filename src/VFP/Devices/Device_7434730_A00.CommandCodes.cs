/*
 * Holds the integer codes that the methods of Device_7434730_A00, and a few shared VFP types, name
 * when they talk to the device, as compile-time constants grouped into nested static classes. The
 * groups are not C# enums. Every value is a plain int, so a code from one group can be passed
 * where another group's code is expected without any compiler error. Many values repeat, both
 * inside a group and across groups, so a number read back cannot be turned into a single name by
 * its value alone. Because these are const, each value is copied into the calling code when it is
 * compiled, and a change here reaches every caller on the next build.
 */
namespace VFP.Devices
{
    partial class Device_7434730_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusEnums.
        /// </summary>
        internal static class AEBusEnums
        {
            /// <summary>
            /// The code is not the state number: State1 is 1 but State0 is 2, and Common is 3.
            /// Selecting state 0 therefore uses 2, while State.AE_SET_POINT_0 below uses 0 for what
            /// its name also calls state 0.
            /// </summary>
            internal static class PulsingStateSelect
            {
                internal const int State1 = 1;
                internal const int State0 = 2;
                internal const int Common = 3;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommConstants.
        /// </summary>
        internal static class AECommConstants
        {
            /// <summary>
            /// The constants are sorted by value, not by the field number in their names, and names
            /// share values even inside one field. All three of the first SUB_FIELD_03 names are 0.
            /// Two of these constants cannot both be case labels of one switch when their values
            /// are equal, because the compiler rejects duplicate case values.
            /// </summary>
            internal const int AE_AEBUS_SUB_FIELD_03_GET_MOTHERBOARD_ONBOARD = 0;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_USER_CARD_INPUT_LATCH_DATA = 0;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_USER_CARD_OUTPUT_LATCH_DATA = 0;
            internal const int AE_AEBUS_SUB_FIELD_04_RECIPE_NUM_STEPS = 0;
            internal const int AE_AEBUS_SUB_FIELD_04_UNCORRECTED_VOLTAGE = 0;
            internal const int AE_AEBUS_SUB_FIELD_05_NOT_USED = 0;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_TYPE = 0;
            /// <summary>
            /// Shares 0 with AE_COMMANDS_RESULTS.AE_COMMAND_OK and with the sub-field codes around
            /// it, so in code the two result names are interchangeable.
            /// </summary>
            internal const int AE_COMM_NO_ERROR = 0;
            internal const int AE_AEBUS_SUB_FIELD_02_GET_MB_FPGA_FW_REV_3 = 1;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_LED_PANEL_OUTPUT_LATCH_DATA = 1;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_MAIN_BOOST = 1;
            internal const int AE_AEBUS_SUB_FIELD_04_CORRECTED_VOLTAGE = 1;
            internal const int AE_AEBUS_SUB_FIELD_04_RECIPE_STEP_DATA = 1;
            internal const int AE_AEBUS_SUB_FIELD_05_ACTIVE_RECIPE_STATUS = 1;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_DURATION = 1;
            internal const int AE_AEBUS_SUB_FIELD_04_CORRECTED_POWER = 2;
            internal const int AE_AEBUS_SUB_FIELD_04_RECIPE_BASE_STEP_DATA = 2;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_SETPOINT = 2;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_BUCK = 3;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_MODE = 3;
            /// <summary>
            /// Equals VFPEEPROMDefs.VFPEEPROM_READ_FETCH and VFPEEPROM_PROGRAMSTATIC (3), though
            /// each is its own constant.
            /// </summary>
            internal const int EEPROM_READ_CMD = 3;
            internal const int AE_AEBUS_SUB_FIELD_02_GET_COLDFIRE_BOOTLOADER_REV = 4;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_RF_CONTROL = 4;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_POWER_RAMP_RATE = 4;
            internal const int AE_AEBUS_SUB_FIELD_02_GET_COLDFIRE_FPGA_REV = 5;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY_MODE = 5;
            internal const int AE_AEBUS_SUB_FIELD_02_COMM_CARD_APP_REVISION = 6;
            internal const int AE_AEBUS_SUB_FIELD_05_STEP_FREQUENCY = 6;
            internal const int AE_AEBUS_SUB_FIELD_02_COMM_CARD_BOOTLOADER_REV = 7;
            internal const int AE_AEBUS_SUB_FIELD_02_COMM_CARD_FPGA_REV = 8;
            /// <summary>
            /// These pulse sub-field codes, 0x0A to 0x12 (10 to 18), have the same values as
            /// Device_7434738_A00.BE_PULSE_PARAM from BE_PULSE_PARAM_GET_SYNC_OUT_MODE to
            /// BE_PULSE_PARAM_GET_SYNC_INPUT_FAULT_TIMEOUT. In this device they sit here rather
            /// than in Commands.PulsingPara, which holds the codes below and above this run.
            /// </summary>
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_SYNC_OUTPUT_MODE = 0x0A;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_SLAVE_DUTY_CYCLE = 0x0B;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PEAK_PULSE_SYNC_DELAY = 0x0C;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_BASE_PULSE_SYNC_DELAY = 0x0D;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_MIN_TOTAL_FREQUENCY = 0x0E;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_MAX_TOTAL_FREQUENCY = 0x0F;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_MIN_DUTY_CYCLE = 0x10;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_MAX_DUTY_CYCLE = 0x11;
            internal const int AE_AEBUS_SUB_FIELD_03_GET_PULSE_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
            /// <summary>
            /// From here on the constants are whole command codes rather than sub-fields.
            /// AEBUS_CMD_PULSING equals Commands.CmdPulsing (0xAC, 172), so either name yields the
            /// same number.
            /// </summary>
            internal const int AEBUS_CMD_PULSING = 0xAC;
            internal const int AEBUS_CMD_GET_POWER_DISSIPATION = 0xAD;
            internal const int AEBUS_CMD_GET_DAC_STATE = 0xAE;
            internal const int AEBUS_CMD_GET_IO_BOARD_INFO = 0xB4;
            internal const int AEBUS_CMD_GET_SPI_ADC_INFO = 0xB5;
            internal const int AEBUS_CMD_GET_RAW_RF_SENSOR_DATA = 0xB6;
            internal const int AEBUS_CMD_GET_IO_BOARD_INFO2 = 0xB7;
            internal const int AEBUS_CMD_GET_RECIPE_INFO = 0xBC;
            internal const int AEBUS_CMD_GET_ACTIVE_RECIPE = 0xBD;
            /// <summary>
            /// Same value as VFPCommandCodes.CMDCODE_EEPROM_READ (0xBE, 190). Writing uses the
            /// separate CMDCODE_EEPROM_WRITE (0x5A).
            /// </summary>
            internal const int AEBUS_CMD_GET_SET_EEPROM = 0xBE;
            internal const int AEBUS_CMD_GET_LOOP_CONTROL_MODE = 0xC0;
            /// <summary>
            /// Equal to AEBUS_CMD_GET_LOOP_CONTROL_MODE on the line above (0xC0, 192). The two
            /// names give the same int.
            /// </summary>
            internal const int AE_AEBUS_FILED_01_LOOP_CONTROL_MODE = 0xC0;
            internal const int AEBUS_CMD_GET_PULSE_FREQUENCY = 0xC1;
            internal const int AEBUS_CMD_GET_PULSE_DUTY_CYCLE = 0xC4;
            /// <summary>
            /// Equal to CmdMasterBER.RevisionNumbers (0xC6, 198).
            /// </summary>
            internal const int AEBUS_CMD_GET_VFP_SW_REV = 0xC6;
            /// <summary>
            /// 0xF8 is 248 in decimal. The number also appears as AE_COMMANDS.AE_COMMAND_DC and
            /// TechCmds.TechDMACmds, but this name is a count, not a command code, so only the
            /// number is shared.
            /// </summary>
            internal const int EEPROM_MAX_DATA_COUNT = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommands.
        /// </summary>
        internal static class AECommands
        {
            /// <summary>
            /// Numbering starts at 1, not 0, and runs without a gap to 9, then jumps to 0x0E (14),
            /// 0x15 (21), 0x1A (26), 0x1C (28) and 0x1F (31). A zero value matches no command in
            /// this group.
            /// </summary>
            internal const int AE_RF_OFF = 1;
            internal const int AE_RF_ON = 2;
            internal const int AE_SET_REGULATION_MODE = 3;
            internal const int AE_SET_USER_PWR_LIMIT = 4;
            internal const int AE_SET_USER_REFL_LIMIT = 5;
            internal const int AE_SET_USER_EXTERNAL_LIMIT = 6;
            internal const int AE_RESTORE_FACTORY_DEFAULTS = 7;
            internal const int AE_SET_POWER_SETPOINT = 8;
            internal const int AE_SET_EXTFDBK_CONFIG = 9;
            internal const int AE_SET_CONTROL_MODE = 0x0E;
            internal const int AE_SET_RECIPE = 0x15;
            internal const int AE_SET_PULSE_PARM = 0x1A;
            internal const int AE_SET_ACTIVE_RECIPE = 0x1C;
            internal const int AE_SET_RAMP_PARAM = 0x1F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEConstants.
        /// </summary>
        internal static class AEConstants
        {
            /// <summary>
            /// 0x10 is 16, the length in bytes of an MD5 digest (128 bits), so a buffer of this
            /// size holds exactly one hash.
            /// </summary>
            internal const int MD5_HASH_LENGTH = 0x10;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_COMMANDS.
        /// </summary>
        internal static class AE_COMMANDS
        {
            /// <summary>
            /// 0xF8 (248) is shared here with TechCmds.TechDMACmds, and in Device_7434738_A00 with
            /// AEBusCommands.BUS_CMD_USER_CFG and AECommand.Mode3.Command.ADVANCED_SETTINGS. These
            /// are separate constants, and changing one leaves the others unchanged.
            /// </summary>
            internal const int AE_COMMAND_DC = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_COMMANDS_RESULTS.
        /// </summary>
        internal static class AE_COMMANDS_RESULTS
        {
            internal const int AE_COMMAND_OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdMasterBER.
        /// </summary>
        internal static class CmdMasterBER
        {
            /// <summary>
            /// Each value also appears under another name: 0xC6 is
            /// AECommConstants.AEBUS_CMD_GET_VFP_SW_REV. 0xCC is
            /// VFPCommandCodes.CMDCODE_MOTHERBOARD_EEPROM.
            /// </summary>
            internal const int RevisionNumbers = 0xC6;
            internal const int ARCManagement = 0xC7;
            internal const int NetworkConfiguration = 0xCC;
            internal const int AEDevice = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            /// <summary>
            /// Top-level command codes run from 0x82 to 0xAC. Each nested class named after a
            /// command holds that command's parameter codes, for example FixedFrequencyPara for
            /// CmdFixedFrequency (0xA1). Parameter numbering restarts in every nested class, so
            /// FixedFrequencyPara.Get and FrequencyModePara.GetMode are the same 0. The codes from
            /// 0x9E to 0xAC equal Device_7434738_A00.AECommand_2's BE_ codes, but they are
            /// independent constants.
            /// </summary>
            internal const int CmdFPGAPartNum = 0x82;
            internal const int CmdCexPhaseOffset = 0x84;
            internal const int CmdTuningTimeout = 0x8A;
            internal const int CmdWatchdogTimer = 0x8B;
            internal const int CmdAEBusTimeoutConfig = 0x8C;
            internal const int CmdMinimumTuningFrequency = 0x90;
            internal const int CmdMaximumTuningFrequency = 0x91;
            internal const int CmdTuningStartFrequency = 0x92;
            internal const int CmdFrequencyMode = 0x94;
            internal const int CmdRampParameters = 0x97;
            internal const int CmdRetuningThreshold = 0x9E;
            internal const int CmdTuneTime = 0x9F;
            internal const int CmdTuneDelay = 0xA0;
            internal const int CmdFixedFrequency = 0xA1;
            internal const int CmdProcessStatus = 0xA2;
            internal const int CmdFanSpeeds = 0xA3;
            internal const int CmdExternalFeedback = 0xA8;
            internal const int CmdPowerLimit = 0xA9;
            internal const int CmdReflectedLimit = 0xAA;
            internal const int CmdExternalFeedbackLimit = 0xAB;
            internal const int CmdPulsing = 0xAC;
            internal static class CexPhaseOffsetPara
            {
                internal const int GetOffset = 0;
            }
            internal static class ExternalFeedbackLimitPara
            {
                internal const int GetUserLimit = 0;
                internal const int GetMaximum = 1;
            }
            internal static class FPGAPartPara
            {
                /// <summary>
                /// Values are 8 and 9, then 0x0D to 0x12 (13 to 18).
                /// </summary>
                internal const int DCControlBoostPartNum = 8;
                internal const int DCControlBuckPartNum = 9;
                internal const int FrontPanelAppPartNum = 0x0D;
                internal const int FrontPanelBootloaderPartNum = 0x0E;
                internal const int ConfigFile1PartNum = 0x0F;
                internal const int ConfigFile2PartNum = 0x10;
                internal const int ComCardConfig1PartNum = 0x11;
                internal const int ComCardConfig2PartNum = 0x12;
            }
            internal static class FanSpeedsPara
            {
                /// <summary>
                /// GetTach is 0 and GetRPM is 2, so the codes are not consecutive.
                /// </summary>
                internal const int GetTach = 0;
                internal const int GetRPM = 2;
            }
            internal static class FixedFrequencyPara
            {
                /// <summary>
                /// Each state has a pair: its own code, then a HertzFieldValue code one higher.
                /// State1 is 4 with 5, and State0 is 6 with 7. Get (0), Max (2) and Min (3) come
                /// before the pairs.
                /// </summary>
                internal const int Get = 0;
                internal const int Max = 2;
                internal const int Min = 3;
                internal const int State1 = 4;
                internal const int State1HertzFieldValue = 5;
                internal const int State0 = 6;
                internal const int State0HertzFieldValue = 7;
            }
            internal static class FrequencyModePara
            {
                internal const int GetMode = 0;
                /// <summary>
                /// The same 1 and 2 as PulsingStateSelect, but named State1 and State2 here where
                /// that class says State1 and State0.
                /// </summary>
                internal const int State1Mode = 1;
                internal const int State2Mode = 2;
            }
            internal static class PulsingPara
            {
                /// <summary>
                /// These match Device_7434738_A00.BE_PULSE_PARAM code for code where both exist.
                /// GetMasterSlaveMode is 1 like BE_PULSE_PARAM_GET_MODE, GetSyncDelay is 4 like
                /// BE_PULSE_PARAM_GET_SYNC_INPUT_DELAY, and SlaveMaxOnTimeState0 is 0x13 (19) like
                /// BE_PULSE_PARAM_GET_SLAVE_MAX_ON_TIME_ENUM. The 0x0A to 0x12 codes in between are
                /// the SUB_FIELD_03 pulse constants in AECommConstants.
                /// </summary>
                internal const int GetMasterSlaveMode = 1;
                internal const int SyncOutput = 2;
                internal const int GetSyncDelay = 4;
                internal const int MemoryMode = 5;
                internal const int ExplicitEnableMode = 6;
                internal const int Enabled = 7;
                internal const int ArcManagementMode = 8;
                internal const int SlaveMaxOnTimeSolo = 9;
                internal const int SlaveMaxOnTimeState0 = 0x13;
            }
            internal static class RampParaPara
            {
                /// <summary>
                /// The high and low states take 1 and 4, with MemoryMode (2) and EnableRampingMode
                /// (5) after each.
                /// </summary>
                internal const int StateHigh = 1;
                internal const int MemoryMode = 2;
                internal const int StateLow = 4;
                internal const int EnableRampingMode = 5;
            }
            internal static class RetuningThresholdPara
            {
                /// <summary>
                /// Same ordering as TuneDelayPara: state 1 is 1 and state 0 is 2. The fixed value
                /// adds 3.
                /// </summary>
                internal const int GetState1Value = 1;
                internal const int GetState0Value = 2;
                internal const int GetFixedValue = 3;
            }
            internal static class StartFrequencyPara
            {
                internal const int State1 = 1;
                internal const int State2 = 2;
            }
            internal static class TuneDelayPara
            {
                internal const int GetState1Time = 1;
                internal const int GetState0Time = 2;
            }
            internal static class TuningTimeoutPara
            {
                /// <summary>
                /// GetTimeout (0) and GetValues (1) are distinct parameter codes of
                /// CmdTuningTimeout (0x8A).
                /// </summary>
                internal const int GetTimeout = 0;
                internal const int GetValues = 1;
            }
            internal static class WatchdogTimerPara
            {
                internal const int GetTimer = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DACDeviceID.
        /// </summary>
        internal static class DACDeviceID
        {
            internal const int Four = 1;
            internal const int One = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Device_7434730_A00_DC_COMMANDS.
        /// </summary>
        internal static class Device_7434730_A00_DC_COMMANDS
        {
            /// <summary>
            /// Several values equal Device_7434738_A00.UserCommSubCmds under different names. For
            /// example, PULSING_RAMP and USER_CMD_SUB_PULSE_RAMP_TIME are both 0x7E, and
            /// CONFIG_MD5_CHECKSUM and USER_CMD_SUB_GET_MD5SUM are both 0xE3.
            /// </summary>
            internal const int PULSE_FREQ_DUTY_WARN_ERR_THRESHOLD_GET = 0x45;
            internal const int PULSING_MEASUREMENT_ERRORS_AND_WARNINGS = 0x46;
            internal const int STATISTICS_PULSE_FREQ_DUTY_SAMPLE_COUNT = 0x47;
            internal const int PC_CARD_RAW_INPUT_VOLTAGE_LOW_SCALE = 0x48;
            internal const int STATISTICS_PULSE_MASK_TIME = 0x49;
            internal const int STATISTICS_SAMPLE_RATE_COUNT = 0x4A;
            internal const int STATISTICS_MEASUREMENT_SAMPLE_COUNT = 0x4B;
            internal const int FAST_IGNITION = 0x4C;
            internal const int PULSE_MAINTAIN_ACQUISITION_READY = 0x4D;
            internal const int FREQUENCY_TUNE_SET_STEP_DIRECTION = 0x4E;
            internal const int SWEEP_SET_SKIP_TUNE_TO_RANGE = 0x53;
            internal const int STATISTICS_ACQUISITION_MODE = 0x56;
            internal const int PC_CARD_NUM_EXTERNAL_FEEDBACK_INPUTS = 0x58;
            internal const int MODEL_BASED_TUNING = 0x59;
            internal const int FIXED_FREQUENCY_RAMP_TIME = 0x5D;
            internal const int TUNING_MASK_TIME = 0x5E;
            internal const int CONFIGURABLE_IGNITION_PARAMS = 0x6F;
            internal const int TUNING_DELAY_MODE = 0x70;
            internal const int SETPOINT_CHANGE_MASK_TIME = 0x75;
            internal const int PULSING_RAMP = 0x7E;
            internal const int PULSE_FREQUENCY_DUTY_COMBO = 0x7F;
            internal const int CONFIG_MD5_CHECKSUM = 0xE3;
            /// <summary>
            /// 0x012E is 302, the only value in this class above 0xFF, so it needs more than eight
            /// bits. It equals VFP.UserCommSubCmds.USER_CMD_SUB_SYNC_AUTO_DATA.
            /// </summary>
            internal const int SYNCTECH = 0x012E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedModes.
        /// </summary>
        internal static class ModelBasedModes
        {
            /// <summary>
            /// Values run 0 to 4, then 7, then 0x0A to 0x0C (10 to 12). AE_MODEL_BASED_DETUNE_ANGLE
            /// (3) and AE_MODEL_BASED_DETUNE_ANGLE_TENTHS (7) are separate codes, not two scales of
            /// one.
            /// </summary>
            internal const int AE_MODEL_BASED_MODE = 0;
            internal const int AE_MODEL_BASED_REFERENCE_ANGLE = 1;
            internal const int AE_MODEL_BASED_LOOP_COEFFICIENT = 2;
            internal const int AE_MODEL_BASED_DETUNE_ANGLE = 3;
            internal const int AE_MODEL_BASED_INITIAL_GAMMA_THRESHOLD = 4;
            internal const int AE_MODEL_BASED_DETUNE_ANGLE_TENTHS = 7;
            internal const int AE_MODEL_BASED_GAMMA_REF = 0x0A;
            internal const int AE_MODEL_BASED_GAMMA_REF_REAL = 0x0B;
            internal const int AE_MODEL_BASED_GAMMA_REF_IMAG = 0x0C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedSetPoints.
        /// </summary>
        internal static class ModelBasedSetPoints
        {
            internal const int AE_MODEL_BASED_SET_POINT_IMMEDIATE = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingState.
        /// </summary>
        internal static class PulsingState
        {
            /// <summary>
            /// As ints, any value other than 0 or 1 matches neither name.
            /// </summary>
            internal const int OFF = 0;
            internal const int ON = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as State.
        /// </summary>
        internal static class State
        {
            /// <summary>
            /// Set points use their own index, and three names share 0. Mask codes follow twice the
            /// set point, plus one for actual: point 0 requested is 0 and actual is 1, while point
            /// 1 requested is 2 and actual is 2×1+1 = 3.
            /// </summary>
            internal const int AE_SET_POINT_0 = 0;
            internal const int AE_SET_POINT_0_MASK_REQUESTED = 0;
            internal const int AE_SET_POINT_DEFAULT = 0;
            internal const int AE_SET_POINT_0_MASK_ACTUAL = 1;
            internal const int AE_SET_POINT_1 = 1;
            internal const int AE_SET_POINT_1_MASK_REQUESTED = 2;
            internal const int AE_SET_POINT_1_MASK_ACTUAL = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechCmds.
        /// </summary>
        internal static class TechCmds
        {
            /// <summary>
            /// 0xE4 (228) also names Device_7434738_A00's COMMAND_CODE.READ_COLDPLATE_WATER_TEMP
            /// and AECommand.Mode3.Command.SUBSYSTEM_INFO.
            /// </summary>
            internal const int ThermistorMonitor = 0xE4;
            internal const int TechDMACmds = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPCommandCodes.
        /// </summary>
        internal static class VFPCommandCodes
        {
            /// <summary>
            /// Top-level codes and SUBCMD codes are mixed and sorted by value, so equal values are
            /// common: five names are 0 and six are 1.
            /// </summary>
            internal const int CMDCODE_GEN4_SUBCMD_CEX_SETPHASEOFFSETCALIBRATION = 0;
            internal const int CMDCODE_GEN4_SUBCMD_DCFAULTLOG_CLEARDCFAULTLOG = 0;
            internal const int CMDCODE_GEN4_SUBCMD_GEN = 0;
            internal const int CMDCODE_GEN4_SUBCMD_MASKEDFAULTS_CLEARNONVOLATILEFAULTS = 0;
            internal const int CMDCODE_GEN4_SUBCMD_SWEEPLOG_FREEZE = 0;
            /// <summary>
            /// The CMDCODE_FREQUENCY_, TUNINGCNTRL_, LOOP_, MEMORY_ and USERREADBACK codes share
            /// their numbers with Device_7434738_A00.TwoByteCmdFreqCtrlAdvSetting. For example,
            /// CMDCODE_FREQUENCY_MIN and FREQUENCY_STEP_MINIMUM are both 1, and
            /// CMDCODE_MEMORY_TUNING_MODE and FREQUENCY_TUNING_MODE are both 0x34.
            /// </summary>
            internal const int CMDCODE_FREQUENCY_MIN = 1;
            internal const int CMDCODE_GEN4_SUBCMD_COMM_LOGGING = 1;
            internal const int CMDCODE_GEN4_SUBCMD_ENABLEFACE_CMDPORT = 1;
            internal const int CMDCODE_GEN4_SUBCMD_SWEEPLOG_SINGLESHOTMODE = 1;
            internal const int CMDCODE_MEMORY_TUNINGMODE_FIX_TO_VAR = 1;
            internal const int CMDCODE_MODELBASED_DUAL_STATE_REGIME1_MULTI_PULSING = 1;
            internal const int CMDCODE_FREQUENCY_MAX = 2;
            internal const int CMDCODE_GEN4_SUBCMD_ENABLEFACE_FLASHPORT = 2;
            internal const int CMDCODE_GEN4_SUBCMD_SWEEPLOG_RESET = 2;
            internal const int CMDCODE_MODELBASED_DUAL_STATE_REGIME0_MULTI_PULSING = 2;
            internal const int CMDCODE_FREQUENCY_STEPUP_GAIN = 3;
            internal const int CMDCODE_GEN4_SWEEPLOG_FREQUENCY_CHANGE_MODE = 3;
            internal const int CMDCODE_MODELBASED_DUAL_STATE_REGIME2_MULTI_PULSING = 3;
            internal const int CMDCODE_FREQUENCY_STEPDOWN_GAIN = 4;
            internal const int CMDCODE_GEN4_SUBCMD_ENABLEFACE_ETHERNETPORT = 4;
            internal const int CMDCODE_GAMMA_THRESHOLD_HIGH = 6;
            internal const int CMDCODE_GAMMA_THRESHOLD_LOW = 7;
            internal const int CMDCODE_FREQUENCY_MAX_TUNING = 8;
            internal const int CMDCODE_FREQUENCY_IGNITION_MODE = 0x0F;
            internal const int CMDCODE_FREQUENCY_CEXLOCKMODE = 0x10;
            internal const int CMDCODE_FREQUENCY_SCANSTEPSIZE = 0x11;
            internal const int CMDCODE_FREQUENCY_CEXOUTPUTMODE = 0x14;
            internal const int CMDCODE_GEN4_DATALOG = 0x15;
            internal const int CMDCODE_GEN4_SUBCMD_INTERNAL_LOGGING_EVENT = 0x16;
            internal const int CMDCODE_TUNINGCNTRL_TUNING_STEP_TIME = 0x16;
            internal const int CMDCODE_GEN4_SUBCMD_ENABLEFACE = 0x17;
            internal const int CMDCODE_TUNINGCNTRL_TUNING_GAIN_DELAY = 0x17;
            internal const int CMDCODE_GEN4_SWEEPLOG = 0x1B;
            internal const int CMDCODE_GEN4_CEX = 0x1D;
            internal const int CMDCODE_GEN4_DMA = 0x27;
            internal const int CMDCODE_IMD_MEASURE_FILTERWIDTH = 0x2B;
            internal const int CMDCODE_LOOP_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int CMDCODE_LOOP_USER_CORR_COEFFICIENT = 0x2D;
            internal const int CMDCODE_GEN4_MASKEDFAULTS = 0x31;
            /// <summary>
            /// Same value as CMDCODE_GEN4_MASKEDFAULTS on the line above (0x31, 49).
            /// </summary>
            internal const int CMDCODE_MEMORY_USER_LIMIT_MODE = 0x31;
            internal const int CMDCODE_GEN4_OUTPUTAMPLITUDESCALEFACTOR = 0x32;
            internal const int CMDCODE_GEN4_OUTPUTPHASECALIBRATIONVALUE = 0x33;
            internal const int CMDCODE_MEMORY_FIXED_FREQ_MODE = 0x33;
            internal const int CMDCODE_MEMORY_TUNING_MODE = 0x34;
            internal const int CMDCODE_USERREADBACKFILTERCONFIG = 0x35;
            internal const int CMDCODE_GEN4_DCFAULTLOG = 0x45;
            internal const int CMDCODE_GEN4 = 0x57;
            internal const int CMDCODE_EEPROM_WRITE = 0x5A;
            internal const int CMDCODE_LOOP_CONTROL_MODE = 0x5C;
            internal const int CMDCODE_PULSE_FREQUENCY = 0x5D;
            internal const int CMDCODE_PULSE_DUTYCYCLE = 0x60;
            internal const int CMDCODE_CORRECTION_FACTORS = 0x62;
            internal const int CMDCODE_GEN4_EEPROM = 0x63;
            /// <summary>
            /// Same value as CMDCODE_GEN4_EEPROM on the line above (0x63, 99).
            /// </summary>
            internal const int CMDCODE_PINNUMBER = 0x63;
            internal const int CMDCODE_FREQUENCY_PARAM = 0x76;
            internal const int CMDCODE_EEPROM_READ = 0xBE;
            internal const int CMDCODE_MOTHERBOARD_EEPROM = 0xCC;
            internal const int CMDCODE_GEN4_ENTERBOOTLOADER = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPEEPROMDefs.
        /// </summary>
        internal static class VFPEEPROMDefs
        {
            /// <summary>
            /// Values collide: three names are 0 and three are 3.
            /// </summary>
            internal const int VFPEEPROM_NODIGSIG = 0;
            internal const int VFPEEPROM_READ_NODIGSIG = 0;
            internal const int MDVFP_DEVREV = 3;
            internal const int VFPEEPROM_PROGRAMSTATIC = 3;
            internal const int VFPEEPROM_READ_FETCH = 3;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Definitions.
    /// </summary>
    internal static class Definitions
    {
        /// <summary>
        /// Declared at the top of the VFP namespace rather than inside a device class, so code
        /// elsewhere in the assembly reaches it as Definitions.TestCommands. FastDAQConfiguration's
        /// 1 to 4 match Device_7434738_A00.FastDAQSubCommands, but the two classes are separate,
        /// and a change to one is not reflected in the other.
        /// </summary>
        internal static class TestCommands
        {
            internal static class FastDAQConfiguration
            {
                internal const int MemoryType = 1;
                internal const int TriggerSource = 2;
                internal const int TriggerPosition = 3;
                internal const int SampleRate = 4;
            }
            internal static class PulsingControl
            {
                internal const int Retrieve = 1;
            }
        }
    }
}

namespace VFP.Forms.Configuration
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Level.
    /// </summary>
    internal static class Level
    {
        /// <summary>
        /// Lives in VFP.Forms.Configuration, so code outside that namespace needs a using directive
        /// or the full name to reach it.
        /// </summary>
        internal const int BASE = 0;
    }
}
