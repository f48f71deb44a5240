/*
 * Names the numeric codes that Device_7434762_A00 sends or checks on the AE Bus: top-level command
 * numbers, the subcommand and selector words that go with them, and the value that marks success.
 * Every member is an int constant in a static class, so nothing is computed or stored at run time.
 * Several tables reuse the same numbers with different meanings, so a value only has meaning
 * alongside the command or subcommand it travels with. A second class outside the partial class,
 * AEBusCmdCodes, holds further command numbers that callers reach without the device prefix.
 */
namespace VFP.Devices
{
    partial class Device_7434762_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            /// <summary>
            /// 0x76 is also the value of Device_7434761_A00's Commands.CEXCMD and
            /// Device_7434759_B00's FASTDAQ_WRITE. Here it is the command that the UserSubCommand
            /// codes below are paired with.
            /// </summary>
            internal const int USER_COMMAND = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEComm.
        /// </summary>
        internal static class AEComm
        {
            internal static class ReturnCodes
            {
                /// <summary>
                /// Zero means success. Any nonzero return code is therefore a failure of some kind,
                /// and no other failure codes are named here.
                /// </summary>
                internal const int SUCCESS = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandSet.
        /// </summary>
        internal static class AECommandSet
        {
            /// <summary>
            /// 0xF8 is the same number that other devices name FASTDAQ_READ, PULSESYNC_READ and
            /// EXPANDED_FREQ_CTRL. Matching by value alone cannot tell these names apart.
            /// </summary>
            internal const int GET_PARAMETERS = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEGetCommandSet.
        /// </summary>
        internal static class AEGetCommandSet
        {
            /// <summary>
            /// These codes range from 0x5D to 0xE3, plus SYNC_TECH. From 0x8A to 0x92 they share
            /// values with AEBusCmdCodes; for example, GET_STATE_CONTROL_OVERRIDE_THRESH and
            /// TuneFrequencyMin are both 0x90. Which table applies therefore depends on the command
            /// a value is sent with.
            /// </summary>
            internal const int GET_FIXED_FREQUENCY_RAMP_TIME = 0x5D;
            internal const int GET_TUNING_MASK_TIME = 0x5E;
            internal const int GET_CONFIGURABLE_IGNITION_PARAMETERS = 0x6F;
            internal const int GET_CONFIGURABLE_IGNITION_DELAY_MODE = 0x70;
            internal const int GET_PULSE_MODULATION = 0x72;
            internal const int GET_MASK_TIME = 0x75;
            /// <summary>
            /// LOGGING, LOGGING_CONTENTS and FAULT_LOGGING_CONTENTS are consecutive (0x78 to 0x7A).
            /// The DataLogging selectors in InfoCommandSet sit below them.
            /// </summary>
            internal const int LOGGING = 0x78;
            internal const int LOGGING_CONTENTS = 0x79;
            internal const int FAULT_LOGGING_CONTENTS = 0x7A;
            internal const int GET_REF_RAMP_TIME = 0x7E;
            internal const int PSYNC_EXPECTED = 0x80;
            internal const int PSYNC_EXPECTED_DUTY = 0x81;
            internal const int RFC_50OHM = 0x83;
            internal const int GET_SETPOINT_TOLERANCE = 0x87;
            internal const int GET_FAST_IGNITION_MODE = 0x88;
            internal const int GET_CONTSWEEP_ENABLE = 0x8A;
            internal const int GET_STATE_CONTROL_OVERRIDE_THRESH = 0x90;
            internal const int GET_STATESYNC_FUNCTION = 0x91;
            internal const int GET_STATESYNC_DRIVE_START = 0x92;
            internal const int GET_STATESYNC_HOLD_FREQ = 0x93;
            internal const int PULSE_SYNC_ACQ_MAX_TIME = 0xAD;
            internal const int PULSE_SYNC_ACQ_STATS = 0xAE;
            internal const int GET_SPLIT_CW = 0xB7;
            internal const int GET_TRIVE_TRACK_REF = 0xB9;
            internal const int CHECK_SUM = 0xE3;
            /// <summary>
            /// SYNC_TECH is the only code in this table that needs more than 8 bits: 0x012E is 302.
            /// An explicit cast to byte would keep only 0x2E, which is 46.
            /// </summary>
            internal const int SYNC_TECH = 0x012E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQControl.
        /// </summary>
        internal static class FastDAQControl
        {
            /// <summary>
            /// The three values are distinct single bits (1, 2, 4), and 3 is not named.
            /// </summary>
            internal const int ACQUIRE_DATA = 1;
            internal const int FORCE_TRIGGER = 2;
            internal const int STOP_ACQUISTION = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastIgnitionStateControl.
        /// </summary>
        internal static class FastIgnitionStateControl
        {
            /// <summary>
            /// RAW_UP and STEADY_STATE are the two states, 0 and 1.
            /// </summary>
            internal const int RAMP_UP = 0;
            internal const int STEADY_STATE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InfoCommandSet.
        /// </summary>
        internal static class InfoCommandSet
        {
            internal static class AutoTuningMaskTimeState
            {
                /// <summary>
                /// IN_USE and IN_USE_REQUESTED are both 0. C# rejects two case labels in one switch
                /// that have the same constant value, so a switch can test only one of these names.
                /// </summary>
                internal const int IN_USE = 0;
                internal const int IN_USE_REQUESTED = 0;
                internal const int IN_USE_ACTUAL = 1;
                internal const int CURRENT_REQUESTED = 2;
                internal const int CURRENT_ACTUAL = 3;
            }
            internal static class DataLogging
            {
                internal const int CAPTURE_MODE_CUSTOMER = 0;
                internal const int TIME_BASE_CUSTOMER = 1;
                internal const int STATUS = 0x0A;
            }
            /// <summary>
            /// This table has the opposite order to FixedFrequencyRampTimeState (CURRENT 0, IN_USE
            /// 1 here; IN_USE 0, CURRENT 1 there). Picking the wrong table swaps the two meanings.
            /// </summary>
            internal static class FastIgnitionState
            {
                internal const int CURRENT = 0;
                internal const int IN_USE = 1;
            }
            internal static class FixedFrequencyRampTimeState
            {
                internal const int IN_USE = 0;
                internal const int CURRENT = 1;
            }
            /// <summary>
            /// These selectors start at 1, not 0. There are MODULATION_FREQ and DUTY.
            /// </summary>
            internal static class GetPulseModulation
            {
                internal const int MODULATION_FREQ = 1;
                internal const int DUTY = 2;
            }
            internal static class MaskTimeSubCommand
            {
                internal const int MASK_TIME = 1;
            }
            /// <summary>
            /// These are the selectors under SYNC_TECH, numbered 1 to 3.
            /// </summary>
            internal static class SyncTechSubCommands
            {
                internal const int AUTODATA_ENABLE = 1;
                internal const int AUTODATA_ADDRESS = 2;
                internal const int CABLE_TERMINATION = 3;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseBoostMode.
        /// </summary>
        internal static class PulseBoostMode
        {
            /// <summary>
            /// These are the two selectors, 0 and 1, used with SET_PULSEBOOST_MODE (0x57).
            /// </summary>
            internal const int SET_PULSEBOOST_TIME = 0;
            internal const int SET_PULSEBOOST_VOLTAGE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsParameterType.
        /// </summary>
        internal static class StatisticsParameterType
        {
            internal const int STATISTICS_SAMPLE_RATE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsSampleCountType.
        /// </summary>
        internal static class StatisticsSampleCountType
        {
            /// <summary>
            /// STATISTICS_COUNT and PSYNC_STATISTICS_COUNT are 1 and 2.
            /// </summary>
            internal const int STATISTICS_COUNT = 1;
            internal const int PSYNC_STATISTICS_COUNT = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsType.
        /// </summary>
        internal static class StatisticsType
        {
            /// <summary>
            /// STATE1_FALL_MASK_TIME and STATE1_RISE_MASK_TIME share the value 1. A received 1
            /// can't tell which name was meant, and the same switch-label limit applies. The values
            /// run 0, 1, 1, 2, 4.
            /// </summary>
            internal const int PSYNC_MASK_TIME_MODE = 0;
            internal const int STATE1_FALL_MASK_TIME = 1;
            internal const int STATE1_RISE_MASK_TIME = 1;
            internal const int STATE0_RISE_MASK_TIME = 2;
            internal const int STATE0_FALL_MASK_TIME = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as UserCommandFormat.
        /// </summary>
        internal static class UserCommandFormat
        {
            /// <summary>
            /// These are selector words from several unrelated subcommands gathered in one class,
            /// so most numbers from 0 to 7 appear under two to five names. For example, 4 is
            /// FASTDAQ_SAMPLE_RATE, PSYNC_BURST_PULSE_DUTY_CYCLE_THRESHOLD,
            /// REFLECTED_POWER_WARNING_TIMEOUT and STEP_MINIMUM. Which name applies depends on the
            /// UserSubCommand sent with it.
            /// </summary>
            internal const int APPLY_GRADIENT_COMPENSATION = 0;
            internal const int FREQUENCY_SETPOINT = 0;
            internal const int FASTDAQ_MEMORY_TYPE = 1;
            internal const int FIXED_VARIABLE_TUNING_MODES = 1;
            internal const int FREQUENCY_SKIP_MIN_MAX = 1;
            internal const int IGNITION_START_DELAY = 1;
            internal const int PULSE_FREQUENCY_THRESHOLD = 1;
            internal const int STATE1_APPLY_GRADIENT_COMPENSATION = 1;
            internal const int CONFIGURE_DUAL_PULSING_CONTROLS = 2;
            internal const int FASTDAQ_TRIGGER_SOURCE = 2;
            internal const int MAXIMUM_TUNING_COUNT = 2;
            internal const int PULSE_DUTY_CYCLE_THRESHOLD = 2;
            internal const int REFLECTED_POWER_THRESHOLD = 2;
            internal const int STATE0_APPLY_GRADIENT_COMPENSATION = 2;
            internal const int FASTDAQ_TRIGGER_POSITION = 3;
            internal const int PSYNC_BURST_PULSE_FREQUENCY_THRESHOLD = 3;
            internal const int REFLECTED_POWER_FAULT_TIMEOUT = 3;
            internal const int TUNING_STEP_TIME = 3;
            internal const int FASTDAQ_SAMPLE_RATE = 4;
            internal const int PSYNC_BURST_PULSE_DUTY_CYCLE_THRESHOLD = 4;
            internal const int REFLECTED_POWER_WARNING_TIMEOUT = 4;
            internal const int STEP_MINIMUM = 4;
            internal const int REFLECTED_POWER_WARNING_THRESHOLD = 5;
            internal const int STEP_MAXIMUM = 5;
            internal const int RESET_REFLECTED_POWER_WARNING_COUNTER = 6;
            internal const int STATE0_IGNITION_START_DELAY = 6;
            internal const int RESET_REFLECTED_POWER_FAULT_COUNTER = 7;
            internal const int STATE0_TUNING_STEP_TIME = 7;
            /// <summary>
            /// THRESHOLD, at 8, is the only selector in this class that no other name shares.
            /// </summary>
            internal const int THRESHOLD = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as UserSubCommand.
        /// </summary>
        internal static class UserSubCommand
        {
            /// <summary>
            /// From 0x33 on, these values match Device_7434761_A00's CEXSubCommands one for one;
            /// for example, SET_FASTDAQ_MODE and FastDAQConfig are both 0x37.
            /// SET_AUTO_FREQ_TUNING_THRESHOLD2 (0x2F), SET_REFLECTED_FAULT_ARC_CONTROL (0x42) and
            /// SET_SWEEP_AUTOFREQUENCY_MODE (0x43) have no counterpart there.
            /// </summary>
            internal const int SET_AUTO_FREQ_TUNING_THRESHOLD2 = 0x2F;
            internal const int SET_FIXED_FREQUENCY_MEMORY_MODE = 0x33;
            internal const int SET_VARIABLE_TO_FIXED_TUNING_MODE = 0x34;
            internal const int SET_USER_READBACK_FILTER = 0x35;
            internal const int SET_DUAL_PULSING_CONTROLS = 0x36;
            internal const int SET_FASTDAQ_MODE = 0x37;
            internal const int SET_FASTDAQ_CONTROL = 0x38;
            internal const int SET_POWER_EDGE_RAMP_TIME = 0x3A;
            internal const int SET_FAST_IGNITION_SWEEP_TIME = 0x3E;
            internal const int SET_FAST_IGNITION_RAMP_TIME = 0x3F;
            internal const int SET_FREQUENCY_EDGE_RAMP_TIME = 0x40;
            internal const int SET_REFLECTED_FAULT_ARC_CONTROL = 0x42;
            internal const int SET_SWEEP_AUTOFREQUENCY_MODE = 0x43;
            internal const int SET_PULSING_MEASUREMENT_WARNING_THRESHOLDS = 0x45;
            internal const int SET_PSYNC_STATISTICS_SAMPLE_COUNT = 0x47;
            internal const int SET_USERCARD_LOW_SCALE = 0x48;
            internal const int SET_PSYNC_STATISTICS_PARAMETERS = 0x49;
            internal const int SET_STATISTICS_PARAMETERS = 0x4A;
            internal const int SET_PERFORMANCE_STATISTICS_SAMPLE_COUNT = 0x4B;
            internal const int SET_CONFIGURABLE_IGNITION = 0x4C;
            internal const int SET_PSYNC_MEASUREMENT_DELAYS = 0x4D;
            internal const int SET_FREQUENCYSTEP_PARAMETERS = 0x4E;
            internal const int SET_GAMMA_THRESHOLD_PROTECTION_MODE = 0x51;
            internal const int SET_FREQUENCY_SKIP_PARAMETERS = 0x53;
            internal const int SET_STATISTICS_ACQUISITION_MODE = 0x56;
            /// <summary>
            /// 0x57 is UserCardExternalFeedback minus one in the other device's table. Here it is
            /// paired with the PulseBoostMode selectors.
            /// </summary>
            internal const int SET_PULSEBOOST_MODE = 0x57;
        }
    }
}

namespace VFP.Devices
{
    /// <summary>
    /// AE Bus command numbers that Device_7434762_A00 reads under these names.
    /// </summary>
    internal static class AEBusCmdCodes
    {
        /// <summary>
        /// This class is declared at namespace level, not inside Device_7434762_A00, so any type in
        /// VFP.Devices can use these names without a prefix. Its codes run from 0x82 to 0xAC.
        /// </summary>
        internal const int HiddenBusDeviceDescription = 0x82;
        internal const int CEX = 0x84;
        internal const int TuningTimeout = 0x8A;
        internal const int Watchdog = 0x8B;
        internal const int AEBusTimeout = 0x8C;
        /// <summary>
        /// TuneFrequencyMin, TuneFrequencyMax and TuneStartFrequency are consecutive (0x90 to
        /// 0x92). They have the same values as Device_7434761_A00's REQ_MIN_FREQ, REQ_MAX_FREQ and
        /// REQ_START_FREQ.
        /// </summary>
        internal const int TuneFrequencyMin = 0x90;
        internal const int TuneFrequencyMax = 0x91;
        internal const int TuneStartFrequency = 0x92;
        internal const int FrequencyMode = 0x94;
        /// <summary>
        /// 0x97 is also the ramp read that the other devices name Get_Blob and
        /// GET_RAMPING_PARAMETERS.
        /// </summary>
        internal const int FrequencyRamping = 0x97;
        internal const int RetuningThreshold = 0x9E;
        internal const int TuneTime = 0x9F;
        internal const int TuneDelay = 0xA0;
        internal const int FixedFrequency = 0xA1;
        internal const int ProcessStatus = 0xA2;
        internal const int Fan = 0xA3;
        internal const int ReadExternalFeedback = 0xA8;
        internal const int ReadUserForwardPowerLimit = 0xA9;
        internal const int ReadUserReflectedPowerLimit = 0xAA;
        internal const int ReadUserExternalFeedbackLimit = 0xAB;
        /// <summary>
        /// PulsingParameters (0xAC) is the highest code here. It sits just below
        /// PULSE_SYNC_ACQ_MAX_TIME (0xAD) in AEGetCommandSet.
        /// </summary>
        internal const int PulsingParameters = 0xAC;
    }
}
