/*
 * Holds the integer codes for Device_7434766_A00 as compile-time constants. A flat set of
 * top-level codes sits on the partial class, nested static classes group codes under the names the
 * device's methods use, and a separate RTLib class in VFP.Forms holds two state values. Nothing
 * here has state or behavior. Callers read each value by its qualified name, such as
 * ADDR_SUB.READ_DC_VOLTAGE. Many names share one value, both inside a group and across groups, so
 * a number alone does not tell which name a caller used.
 */
namespace VFP.Devices
{
    partial class Device_7434766_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int cCEX_PHASE_OFFSET_CORRECTOR = 0;
        /// <summary>
        /// This name and the five others set to 0 are equal. A switch cannot use two of them as
        /// case labels, because C# rejects duplicate constant case labels; the same holds for every
        /// other group of equal values below.
        /// </summary>
        internal const int cGEN_CFG_GET_WATCHDOG = 0;
        internal const int cGET_FREQ_MODE = 0;
        internal const int cGET_TUNING_DELAY = 0;
        internal const int cPSYNC_DUTY_CYCLE = 0;
        internal const int cPSYNC_FREQ = 0;
        /// <summary>
        /// SET, cGEN_CFG_FULL_TIMEOUT_SET and the other names from here down to
        /// q_SC_FREQ_SET_STEP_MIN all hold 1, so comparing against any one of them matches all of
        /// them.
        /// </summary>
        internal const int SET = 1;
        internal const int cGEN_CFG_FULL_TIMEOUT_SET = 1;
        internal const int cPSYNC_BURST_DUTY_CYCLE = 1;
        internal const int cPSYNC_BURST_FREQ = 1;
        internal const int cPULSING_ITEM_FREQ = 1;
        /// <summary>
        /// The state names run opposite to their digits: cSTATE_1 holds 1 and cSTATE_0 holds 2.
        /// RTLib.Types.State at the end of this file uses S0 = 0 and S1 = 1, so the two sets do not
        /// convert into each other by name.
        /// </summary>
        internal const int cSTATE_1 = 1;
        /// <summary>
        /// q_SC_FREQ_SET_STEP_MIN through q_SC_FREQ_SET_STEP_DOWN_GAIN (1 to 4) carry the same
        /// numbers as RequestRegisterSubCommand.FREQUENCY_STEP_MIN through
        /// FREQUENCY_STEP_DOWN_GAIN. They are separate constants, so editing one set leaves the
        /// other unchanged.
        /// </summary>
        internal const int q_SC_FREQ_SET_STEP_MIN = 1;
        internal const int cFREQ_AND_DUTY_ONLY_SEND = 2;
        internal const int cPULSING_ITEM_DUTY_CYCLE = 2;
        internal const int cSTATE_0 = 2;
        internal const int q_SC_FREQ_SET_STEP_MAX = 2;
        /// <summary>
        /// Part-number items take 3 to 6 and then 0x0D to 0x12 (13 to 18). Values 7 to 12 have no
        /// part-number name here.
        /// </summary>
        internal const int cPART_NUM_ITEM_COLDFIRE_BOOT = 3;
        internal const int q_SC_FREQ_SET_STEP_UP_GAIN = 3;
        internal const int cPART_NUM_ITEM_ARM_APP = 4;
        internal const int q_SC_FREQ_SET_STEP_DOWN_GAIN = 4;
        internal const int cPART_NUM_ITEM_ARM_BOOT = 5;
        internal const int cPART_NUM_ITEM_FPGA = 6;
        internal const int cPART_NUM_ITEM_FRONT_APP = 0x0D;
        internal const int cPART_NUM_ITEM_FRONT_BOOT = 0x0E;
        internal const int cPART_NUM_ITEM_CFG_1 = 0x0F;
        /// <summary>
        /// Equal to cPART_NUM_ITEM_CFG_1 (0x0F) and to
        /// RequestRegisterSubCommand.FREQUENCY_IGNITION_MODE.
        /// </summary>
        internal const int q_SC_FREQ_SET_IGNITION_MODE = 0x0F;
        internal const int cPART_NUM_ITEM_CFG_2 = 0x10;
        internal const int cPART_NUM_ITEM_ARM_CFG_1 = 0x11;
        internal const int cPART_NUM_ITEM_ARM_CFG_2 = 0x12;
        /// <summary>
        /// Matches RequestRegisterSubCommand.FREQUENCY_TUNING_STEP_TIME (0x16).
        /// </summary>
        internal const int q_SC_FREQ_SET_TUNING_TIME = 0x16;
        /// <summary>
        /// Matches RequestRegisterSubCommand.CEX_OUTPUT_PHASE_OFFSET (0x2C); the next line matches
        /// AUTO_STABILITY_CONSTANTS (0x2F).
        /// </summary>
        internal const int q_SC_FREQ_SET_OUT_PHASE_OFFSET = 0x2C;
        internal const int q_SC_FREQ_SET_AS_STABILITY_CONTROL = 0x2F;
        /// <summary>
        /// Matches ADDR_SUB.GET_NONVOLATILE_FAULTS (0x30).
        /// </summary>
        internal const int q_SC_FD_CLEAR_FAULTS_NV = 0x30;
        internal const int q_SC_FD_FAULT_WARNING_LATCH_STATE = 0x31;
        /// <summary>
        /// Matches ADDR_SUB.GET_CEXI_AMPLITUDE_SCALE_FACTOR (0x32). The two 0x33 names that follow
        /// both match ADDR_SUB.GET_SET_CEXI_PHASE_CALIBRATION_VALUE.
        /// </summary>
        internal const int q_SC_FD_CEX_CAL_COEFFS = 0x32;
        internal const int q_SC_CEX_PHASE_OFFSET_CALIBRATION = 0x33;
        internal const int q_SC_FREQ_SET_FIXED_TO_VARIABLE_MODE = 0x33;
        internal const int q_SC_FREQ_SET_TUNING_MODE = 0x34;
        internal const int q_SC_FREQ_SET_USER_DAC_FILTER = 0x35;
        internal const int q_SC_FAST_DAQ_SET_PARAM = 0x4E;
        internal const int aecOPC_DATA_ACQUIRE = 0x57;
        internal const int cSET_GAMMA_REFERENCE = 0x59;
        internal const int aecFD_LOOP_SET_CONTROL_MODE = 0x5C;
        /// <summary>
        /// aecSET_PULSE_FREQ also appears as AEBusDefs.aecSET_PULSE_FREQ, and the same holds for
        /// aecSET_PULSE_DUTY_CYCLE and aecFREQ_SKIP. An unqualified reference inside this class
        /// binds to the top-level copy. Both copies hold equal values (0x5D, 0x60, 0x76), so either
        /// spelling yields the same number.
        /// </summary>
        internal const int aecSET_PULSE_FREQ = 0x5D;
        internal const int cSET_FIXED_FREQUENCY_RAMP_TIME = 0x5D;
        internal const int cSET_FREQUENCY_TUNING_MASK_TIME = 0x5E;
        internal const int aecSET_PULSE_DUTY_CYCLE = 0x60;
        /// <summary>
        /// Same value as AEBusDefs.apcFD_CONFIG_PIN (0x63).
        /// </summary>
        internal const int q_SC_FD_INTERNAL_CMD = 0x63;
        internal const int cSET_TUNING_DELAY_PARAMETERS = 0x6F;
        internal const int cSET_TUNING_DELAY_MODE = 0x70;
        internal const int cSET_PULSING_MODULATION = 0x72;
        internal const int cSET_SETPOINT_CHANGE_MASK_TIME = 0x75;
        /// <summary>
        /// 0x76 is shared by aecFREQ_SKIP, cGENERATOR_CONFIG_COMMAND, AEBusDefs.aecFREQ_SKIP and
        /// AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS.
        /// </summary>
        internal const int aecFREQ_SKIP = 0x76;
        internal const int cGENERATOR_CONFIG_COMMAND = 0x76;
        internal const int cGENERATOR_CONTROL_COMMAND = 0x77;
        internal const int cSET_INTERNAL_DATA_LOG = 0x78;
        internal const int cRESET_FAULT_LOG = 0x7B;
        /// <summary>
        /// cGENERATOR_RESET_STAT_COMMAND and cSET_PULSING_RAMP_TIME both hold 0x7E.
        /// </summary>
        internal const int cGENERATOR_RESET_STAT_COMMAND = 0x7E;
        internal const int cSET_PULSING_RAMP_TIME = 0x7E;
        internal const int cPULSING_FREQ_DUTYCYCLE_TENTHS_COMBO = 0x7F;
        internal const int cSET_EXPECTED_PSYNC_PARAMETERS = 0x80;
        internal const int cSET_EXPECTD_PSYNC_PARAM_16_BIT = 0x81;
        internal const int cPART_NUMBER_COMMAND = 0x82;
        internal const int cSET_REFLECTION_COEFFICIENT = 0x83;
        internal const int cEEPROM_PACKET_COMMAND = 0x84;
        internal const int cSET_SETPOINT_TOLERANCE = 0x87;
        internal const int cSET_FAST_IGNITION_MODE = 0x88;
        /// <summary>
        /// Both 0x8A names, and both 0x90 names two lines further on, are equal pairs.
        /// </summary>
        internal const int cGENERATOR_CONFIG_REQUEST = 0x8A;
        internal const int cSET_CONTINUOUS_SWEEP_ENABLE = 0x8A;
        internal const int cGET_MIN_TUNING_FREQUENCY = 0x90;
        internal const int cSET_STATE_OVERRIDE_THRESHOLD = 0x90;
        internal const int cGET_MAX_TUNING_FREQUENCY = 0x91;
        internal const int cSTART_TUNING_FREQUENCY = 0x92;
        internal const int cFREQ_MODE = 0x94;
        /// <summary>
        /// ADDRESS holds 0xCF, the same as AEBusCommands.CMDAEBUS_TECHNICAL_DATA.
        /// </summary>
        internal const int ADDRESS = 0xCF;
        internal const int q_SC_FD_SET_CALIBRATION_MODE = 0xF9;
        /// <summary>
        /// 0x012E is 302, the only top-level value above 0xFF. It does not fit in a single byte.
        /// </summary>
        internal const int cSET_SYNCTECH = 0x012E;

        /// <summary>
        /// AE Bus codes of this device that its methods name as ADDR_SUB.
        /// </summary>
        internal static class ADDR_SUB
        {
            /// <summary>
            /// Sub-codes rise from 5 to 0x42. The user-card gain/offset run covers 0x0C to 0x11 but
            /// has no name for 0x10.
            /// </summary>
            internal const int GET_SET_MEMORY_ADDRESS_VALUE = 5;
            internal const int GET_ACLINE_PHASE_VOLTAGES = 9;
            internal const int GET_SET_USERCARD_GAIN_OFFSET = 0x0C;
            internal const int GET_SET_USERCARD_FORWARD_POWER_GAIN_OFFSET = 0x0D;
            internal const int GET_SET_USERCARD_REFLECTED_POWER_GAIN_OFFSET = 0x0E;
            internal const int GET_SET_USERCARD_DELIVERED_POWER_GAIN_OFFSET = 0x0F;
            internal const int GET_SET_USERCARD_DCBIAS_GAIN_OFFSET = 0x11;
            internal const int GET_SET_LOGGING_MODE_CFG = 0x15;
            internal const int GET_SET_LOGGING_EVENT_CFG = 0x16;
            internal const int GET_SET_LOGGING_COMM_IF_CONFIG = 0x17;
            internal const int GET_INTERNAL_DATA_LOGGING_INFORMATION = 0x18;
            /// <summary>
            /// 0x19 has no equal elsewhere in this class.
            /// </summary>
            internal const int READ_RFDRIVE_STATUS_REGISTER = 0x19;
            internal const int GET_SWEEP_LOG_CONTENTS = 0x1B;
            internal const int GET_PHASE_OFFSET_CALIBRATION = 0x1D;
            internal const int READ_RFBIAS_DAC_CAL_ADC_CHANNELS_FREQ_RANGE = 0x1E;
            internal const int READ_DC_VOLTAGE_OFFSET_VALUE = 0x22;
            internal const int READ_DC_CURRENT_OFFSET_VALUE = 0x23;
            /// <summary>
            /// Same number as top-level q_SC_FD_CLEAR_FAULTS_NV.
            /// </summary>
            internal const int GET_NONVOLATILE_FAULTS = 0x30;
            internal const int GET_CEXI_AMPLITUDE_SCALE_FACTOR = 0x32;
            internal const int GET_SET_CEXI_PHASE_CALIBRATION_VALUE = 0x33;
            internal const int GET_ACTUAL_MEASUREMENT_DELAY_TIME = 0x34;
            internal const int READ_DC_VOLTAGE = 0x42;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            /// <summary>
            /// The only code in this group, equal to cGENERATOR_CONFIG_COMMAND.
            /// </summary>
            internal const int DGCMD_COMBINED_CONTROL_STATUS = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            /// <summary>
            /// These four codes lie between 0xC6 and 0xCF. CMDAEBUS_NETWORK_PORT (0xCC) equals
            /// AEBusDefs.aqcFD_PLATFORM_SERIAL_NO.
            /// </summary>
            internal const int CMDAEBUS_CONFIG_FILES_REV_NUMBERS = 0xC6;
            internal const int CMDAEBUS_ARC_METER = 0xC7;
            internal const int CMDAEBUS_NETWORK_PORT = 0xCC;
            internal const int CMDAEBUS_TECHNICAL_DATA = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusDefs.
        /// </summary>
        internal static class AEBusDefs
        {
            /// <summary>
            /// q_SC_FREQ_SET_GAMMA_THRESHOLD_HIGH through q_SC_FREQ_SET_TUNING_GAIN_DELAY carry the
            /// same numbers as the matching RequestRegisterSubCommand names: 6, 7, 8, 0x10, 0x11,
            /// 0x14 and 0x17.
            /// </summary>
            internal const int q_SC_FREQ_SET_GAMMA_THRESHOLD_HIGH = 6;
            internal const int q_SC_FREQ_SET_GAMMA_THRESHOLD_LOW = 7;
            internal const int q_SC_FREQ_SET_MAX_TUNING = 8;
            internal const int q_SC_FREQ_SET_CEX_LOCK_MODE = 0x10;
            internal const int q_SC_FREQ_SET_SCAN_STEP_SIZE = 0x11;
            internal const int q_SC_FREQ_SET_CEX_OUTPUT_MODE = 0x14;
            internal const int q_SC_FREQ_SET_TUNING_GAIN_DELAY = 0x17;
            /// <summary>
            /// Equal to RequestRegisterSubCommand.USER_POWER_CAL (0x2D).
            /// </summary>
            internal const int q_SC_FREQ_SET_CEX_POWER_CORRECTION_COEFF = 0x2D;
            /// <summary>
            /// 0x5A has no equal elsewhere in this class.
            /// </summary>
            internal const int aecFAC_MFG_EE_WRITE = 0x5A;
            internal const int aecSET_PULSE_FREQ = 0x5D;
            internal const int aecSET_PULSE_DUTY_CYCLE = 0x60;
            internal const int aecFD_WRITE_MEAS_CORRECTIONS = 0x62;
            internal const int apcFD_CONFIG_PIN = 0x63;
            internal const int aecFREQ_SKIP = 0x76;
            /// <summary>
            /// 0xBE has no equal elsewhere in this class.
            /// </summary>
            internal const int aplFD_EE_BLOCK_DATA = 0xBE;
            internal const int aqcFD_PLATFORM_SERIAL_NO = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ALL_AUDIENCES.
        /// </summary>
        internal static class ALL_AUDIENCES
        {
            /// <summary>
            /// FAULTS_CODES and WARNINGS_CODES (1 and 2) hold the same numbers as
            /// StatisticsType.ConstantFaultStatistics and ConstantWarningStatistics.
            /// </summary>
            internal const int FAULTS_CODES = 1;
            internal const int WARNINGS_CODES = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandCode.
        /// </summary>
        internal static class CommandCode
        {
            /// <summary>
            /// CMD_RequestRegister (0xF8) holds the same number as Limits.EEPROM_MAX_BYTES. The two
            /// are separate constants.
            /// </summary>
            internal const int CMD_ExecuteStatistics = 0xDC;
            internal const int CMD_ReadEEPROM = 0xDD;
            internal const int CMD_ReadFaultsWarnings = 0xDF;
            /// <summary>
            /// Same number as the top-level or nested 0xE4 codes in
            /// Device_7434763_A00.ConfigFileAccess, but these classes are unrelated.
            /// </summary>
            internal const int CMD_ReadTemperatures = 0xE4;
            internal const int CMD_RequestRegister = 0xF8;
        }

        /// <summary>
        /// Record types of the statistics command (CMD_ExecuteStatistics).
        /// </summary>
        internal static class StatisticsType
        {
            /// <summary>
            /// Record types run 1 to 4 with no gaps.
            /// </summary>
            internal const int ConstantFaultStatistics = 1;
            internal const int ConstantWarningStatistics = 2;
            internal const int MaximumStats = 3;
            internal const int SystemStats = 4;
        }

        /// <summary>
        /// EEPROM sections of the PIN read (CMD_ReadEEPROM).
        /// </summary>
        internal static class PINSection
        {
            /// <summary>
            /// The only section named here is 0.
            /// </summary>
            internal const int PINSection1 = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQDebugVariableNames.
        /// </summary>
        internal static class FastDAQDebugVariableNames
        {
            /// <summary>
            /// Variables 0, 1 and 3 are named; 2 has no name.
            /// </summary>
            internal const int AE_DEBUG_VAR_0 = 0;
            internal const int AE_DEBUG_VAR_1 = 1;
            internal const int AE_DEBUG_VAR_3 = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Limits.
        /// </summary>
        internal static class Limits
        {
            internal const int EEPROM_FRAME_SHIFT = 0;
            internal const int EEPROM_SUB_BLOCK_SIZE = 3;
            /// <summary>
            /// 0x20 is 32.
            /// </summary>
            internal const int PIN_LENGTH_MAX = 0x20;
            /// <summary>
            /// 0xF8 is 248.
            /// </summary>
            internal const int EEPROM_MAX_BYTES = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as M6XX.
        /// </summary>
        internal static class M6XX
        {
            internal static class Ignition
            {
                internal static class IgnitionMode
                {
                    /// <summary>
                    /// Ignition modes run 0 to 4 with no gaps.
                    /// </summary>
                    internal const int Fixed = 0;
                    internal const int Variable = 1;
                    internal const int Sweep = 2;
                    internal const int Fast = 3;
                    internal const int Configurable = 4;
                }
            }
            internal static class VFGenManager
            {
                internal static class VFGenControlMode
                {
                    /// <summary>
                    /// Each control mode is a distinct single bit: 2, 4, 16 and 32. No two share a
                    /// bit.
                    /// </summary>
                    internal const int Host = 2;
                    internal const int User = 4;
                    internal const int DeviceNet = 0x10;
                    internal const int EtherCAT = 0x20;
                }
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MESSAGE_SUB.
        /// </summary>
        internal static class MESSAGE_SUB
        {
            /// <summary>
            /// The two upload kinds are 0 and 1.
            /// </summary>
            internal const int LOG_DATA_UPLOAD = 0;
            internal const int COMMUNICATION_LOG_UPLOAD = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PinDigit.
        /// </summary>
        internal static class PinDigit
        {
            /// <summary>
            /// 8 is the only digit position named here.
            /// </summary>
            internal const int Options = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseFormat.
        /// </summary>
        internal static class PulseFormat
        {
            /// <summary>
            /// Off is 0 and on is 1.
            /// </summary>
            internal const int PulseFormatOff = 0;
            internal const int PulseFormatOn = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RFGeneratorVFP.
        /// </summary>
        internal static class RFGeneratorVFP
        {
            internal static class AEError
            {
                /// <summary>
                /// Zero is the only error value named here.
                /// </summary>
                internal const int NO_ERROR = 0;
            }
            internal static class CommandId
            {
                /// <summary>
                /// These ids hold the same numbers as Device_7434763_A00.AE_COMMAND under other
                /// names. For example, 0xA0 is GET_RETUNE_DELAY here and GET_TUNE_DELAY there.
                /// Values 0xA4 to 0xA7 have no id in this class.
                /// </summary>
                internal const int GET_RAMP_PARAMETERS = 0x97;
                internal const int GET_TUNING_THRESHOLD = 0x9E;
                internal const int GET_TUNE_TIME_DELAY = 0x9F;
                internal const int GET_RETUNE_DELAY = 0xA0;
                internal const int GET_FIXED_FREQUENCY = 0xA1;
                internal const int GET_PROCESS_STATUS = 0xA2;
                internal const int GET_FAN_SPEEDS = 0xA3;
                internal const int GET_EXTERNAL_FEEDBACK = 0xA8;
                internal const int GET_USER_POWER_LIMIT = 0xA9;
                internal const int GET_USER_REFLECTED_LIMIT = 0xAA;
                internal const int GET_USER_EXTERNAL_FEEDBACK_LIMIT = 0xAB;
                internal const int GET_PULSE_MASTER_SLAVE = 0xAC;
                internal const int GET_POWER_DISSIPATION = 0xAD;
                internal const int GET_DAC_STATE = 0xAE;
                /// <summary>
                /// 0xB4 and 0xB5 are the highest ids in this group.
                /// </summary>
                internal const int GET_USER_CARD_DATA_ADC = 0xB4;
                internal const int GET_SPI_BUS_ADC_DATA = 0xB5;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RequestRegisterSubCommand.
        /// </summary>
        internal static class RequestRegisterSubCommand
        {
            /// <summary>
            /// The sub-commands skip 5, 9 to 0x0E, 0x12, 0x13, 0x15, 0x18 to 0x2A and 0x2E. A
            /// request for a skipped number has no name here.
            /// </summary>
            internal const int FREQUENCY_STEP_MIN = 1;
            internal const int FREQUENCY_STEP_MAX = 2;
            internal const int FREQUENCY_STEP_UP_GAIN = 3;
            internal const int FREQUENCY_STEP_DOWN_GAIN = 4;
            internal const int GAMMA_WARNING_THRESHOLD_HIGH = 6;
            internal const int GAMMA_WARNING_THRESHOLD_LOW = 7;
            internal const int FREQUENCY_TUNE_MAX_ADJUST_COUNTER = 8;
            internal const int FREQUENCY_IGNITION_MODE = 0x0F;
            internal const int FREQUENCY_CEX_LOCK_MODE_STATE = 0x10;
            internal const int FREQUENCY_SCAN_STEP_SIZE = 0x11;
            internal const int FREQUENCY_CEX_OUTPUT_MODE = 0x14;
            internal const int FREQUENCY_TUNING_STEP_TIME = 0x16;
            internal const int FREQUENCY_TUNING_GAIN_DELAY = 0x17;
            /// <summary>
            /// 0x2B is the only sub-command here with no equal top-level or AEBusDefs name.
            /// </summary>
            internal const int IMD_FILTER_FREQUENCY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int USER_POWER_CAL = 0x2D;
            internal const int AUTO_STABILITY_CONSTANTS = 0x2F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RequestRegisterSubCommandAutoStability.
        /// </summary>
        internal static class RequestRegisterSubCommandAutoStability
        {
            /// <summary>
            /// Auto-stability items run 1 to 3.
            /// </summary>
            internal const int AUTO_STABILITY_MODE = 1;
            internal const int AUTO_STABILITY_START_DELAY = 2;
            internal const int AUTO_STABILITY_ENTER_THRESHOLD = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SUBCMD_TEMPERATURE.
        /// </summary>
        internal static class SUBCMD_TEMPERATURE
        {
            /// <summary>
            /// Sensor indices run 0 to 3 and then jump to 0x0C and 0x0D (12 and 13).
            /// </summary>
            internal const int THERM_COLDPLATE = 0;
            internal const int THERM_WATERIN = 1;
            internal const int THERM_WATEROUT = 2;
            internal const int THERM_AMBIENT = 3;
            internal const int THERM_RFCONTROL_A = 0x0C;
            internal const int THERM_RFCONTROL_B = 0x0D;
        }
    }
}

namespace VFP.Forms
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as RTLib.
    /// </summary>
    internal static class RTLib
    {
        /// <summary>
        /// RTLib lives in VFP.Forms rather than inside the device class, so device code reaches it
        /// through that namespace.
        /// </summary>
        internal static class Types
        {
            internal static class State
            {
                /// <summary>
                /// S0 is 0 and S1 is 1, unlike the device's cSTATE_0 (2) and cSTATE_1 (1).
                /// </summary>
                internal const int S0 = 0;
                internal const int S1 = 1;
            }
        }
    }
}
