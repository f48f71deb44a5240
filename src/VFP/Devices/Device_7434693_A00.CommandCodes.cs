namespace VFP.Devices
{
    partial class Device_7434693_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEArcControlCommand.
        /// </summary>
        internal static class AEArcControlCommand
        {
            internal const int ArcEventsPerRun = 1;
            internal const int ArcEventsPerSecond = 2;
            internal const int ArcSuppressionTime = 3;
            internal const int ArcReflectedPowerDetectionMode = 4;
            internal const int ArcExternalInputMode = 5;
            internal const int ArcRFPowerLatchState = 6;
            internal const int ArcOutputSignalControl = 7;
            internal const int ArcStartDelayTime = 8;
            internal const int NumberOfArcStartAttempts = 0x0A;
            internal const int ReflectionCoefficientWindow = 0x0B;
            internal const int CumulativeArcEvents = 0x0C;
            internal const int ArcGammaDetectionMode = 0x0D;
            internal const int ArcReflectedPowerThreshold = 0x0E;
            internal const int ArcReflectedPowerThresholdDelay = 0x0F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBCMD.
        /// </summary>
        internal static class AEBCMD
        {
            internal const int RECIPE_STATUS = 0xBD;
            internal const int READ_EEPROM = 0xBE;
            internal const int LOOP_CONTROL = 0xC0;
            internal const int READ_PULSE_FREQ = 0xC1;
            internal const int READ_PULSE_ON_TIME = 0xC4;
            internal const int READ_FIRMWARE_REVISION = 0xC6;
            internal const int ARC_CONTROL = 0xC7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            internal const int SnapshotData = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommand.
        /// </summary>
        internal static class AEBusCommand
        {
            internal const int WRITE_EEPROM = 0x5A;
            internal const int SEND_POWER_CONTROL_MODE = 0x5C;
            internal const int SEND_PULSE_FREQUENCY = 0x5D;
            internal const int SEND_PULSE_DUTY_CYCLE = 0x60;
            internal const int SEND_MEASUREMENT_CORRECTION_FACTORS = 0x62;
            internal const int SET_PIN = 0x63;
            internal const int FAST_COMMAND = 0x76;
            internal const int READ_EEPROM = 0xBE;
            internal const int READ_DIGITAL_SIGNATURE = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEDeviceParseCodes.
        /// </summary>
        internal static class AEDeviceParseCodes
        {
            internal const int AE_NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEEeepromMemType.
        /// </summary>
        internal static class AEEeepromMemType
        {
            internal const int Flash0 = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEFirmwareImageType.
        /// </summary>
        internal static class AEFirmwareImageType
        {
            internal const int MotherboardFpga = 1;
            internal const int ColdfireBootloader = 4;
            internal const int ColdfireFpga = 5;
            internal const int CommCardApplication = 6;
            internal const int CommCardBootloader = 7;
            internal const int CommCardFpga = 8;
            internal const int FrontPanelApplication = 0x0D;
            internal const int FrontPanelBootloader = 0x0E;
            internal const int FrontPanelConfigFile1 = 0x0F;
            internal const int FrontPanelConfigFile2 = 0x10;
            internal const int CommCardConfig1 = 0x11;
            internal const int CommCardConfig2 = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AELoopControlCommand.
        /// </summary>
        internal static class AELoopControlCommand
        {
            internal const int ModeSelection = 0xC0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEPulsePeriodCommand.
        /// </summary>
        internal static class AEPulsePeriodCommand
        {
            internal const int TenthsCmd = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AERecipeStepDataParameter.
        /// </summary>
        internal static class AERecipeStepDataParameter
        {
            internal const int Setpoint = 2;
            internal const int RampMode = 3;
            internal const int RampRate = 4;
            internal const int FreqMode = 5;
            internal const int Frequency = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AERecipeStepDataSelection.
        /// </summary>
        internal static class AERecipeStepDataSelection
        {
            internal const int StateNormal = 1;
            internal const int State1OfPulseMode = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AutoStabilityCommand.
        /// </summary>
        internal static class AutoStabilityCommand
        {
            internal const int STABILITY_MODE = 1;
            internal const int START_DELAY = 2;
            internal const int ENTER_THRESHOLD = 3;
            internal const int EXIT_THRESHOLD = 4;
            internal const int RAMP_RATE = 5;
            internal const int STEP_SIZE = 6;
            internal const int TUNE_THRESHOLD_1 = 7;
            internal const int TUNE_THRESHOLD_2 = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastCommand.
        /// </summary>
        internal static class FastCommand
        {
            internal const int SET_FREQ_STEP_MIN = 1;
            internal const int SET_FREQ_STEP_MAX = 2;
            internal const int SET_FREQ_STEP_UP_GAIN = 3;
            internal const int SET_FREQ_STEP_DOWN_GAIN = 4;
            internal const int SET_GAMMA_THRESH = 6;
            internal const int SET_GAMMA_THRESH_LOW = 7;
            internal const int SET_MAX_TUNE_COUNT = 8;
            internal const int SET_IGNITION_MODE = 0x0F;
            internal const int SET_CEX_LOCK_MODE = 0x10;
            internal const int SET_SCAN_STEP_SIZE = 0x11;
            internal const int SET_CEX_OUTPUT_MODE = 0x14;
            internal const int SET_TUNE_STEP_TIME = 0x16;
            internal const int SET_TUNE_GAIN_DELAY = 0x17;
            internal const int SET_IMD_FILT_FREQ = 0x2B;
            internal const int SET_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int SET_USER_POWER_COEFF = 0x2D;
            internal const int SET_AUTO_STAB = 0x2F;
            internal const int SET_TUNE_MEMORY_MODE = 0x33;
            internal const int SET_VAR_TO_FIX_TUNING_MODE = 0x34;
            internal const int SET_USER_READBACK_FILTER_CONFIG = 0x35;
            internal const int SET_MULTI_LEVEL_PULSING_PARAMS = 0x36;
            internal const int SET_FAST_DAQ_PARAM = 0x37;
            internal const int SET_FAST_DAQ_CONTROL = 0x38;
            internal const int SET_DUAL_PULSING_DROOP = 0x3A;
            internal const int SET_FAST_IGNITION_SWEEP_TIME = 0x3E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQControl.
        /// </summary>
        internal static class FastDAQControl
        {
            internal const int ACQUIRE_DATA = 1;
            internal const int FORCE_TRIGGER = 2;
            internal const int STOP_ACQUISITION = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQParameter.
        /// </summary>
        internal static class FastDAQParameter
        {
            internal const int MEMORY_TYPE = 1;
            internal const int TRIGGER_SOURCE = 2;
            internal const int TRIGGER_POSITION = 3;
            internal const int SAMPLE_RATE = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseTableMapping.
        /// </summary>
        internal static class PulseTableMapping
        {
            internal const int PULSE_PARAM_SUB_COMMAND = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFGBusCmd.
        /// </summary>
        internal static class VFGBusCmd
        {
            internal const int CmdGrp5 = 0xDB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFGBusCmdGrp5.
        /// </summary>
        internal static class VFGBusCmdGrp5
        {
            internal const int SnapshotData = 7;
        }
    }
}
