namespace VFP.Devices
{
    partial class Device_7434729_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBus.
        /// </summary>
        internal static class AEBus
        {
            internal static class Error
            {
                internal const int NO_ERROR = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCfgReadbackSubCmds.
        /// </summary>
        internal static class AEBusCfgReadbackSubCmds
        {
            internal const int USER_CARD_LOW_SCALE = 0x48;
            internal const int STATISTICS_PULSE_MASKING_TIME = 0x49;
            internal const int STATISTICS_SAMPLE_COUNT_RATE = 0x4A;
            internal const int STATISTICS_SAMPLE_COUNTS = 0x4B;
            internal const int FIGNSTARTDELAYMAXTUNINGCOUNT = 0x4C;
            internal const int PULSE_MEASURE_DELAY = 0x4D;
            internal const int FREQUENCY_STEP_DIRECTION = 0x4E;
            internal const int CONTROL_LOOP_GAIN = 0x4F;
            internal const int GAMMA_AVERAGE_MASKING = 0x51;
            internal const int SWEEP_SKIP_RANGE = 0x53;
            internal const int STATISTICS_ACQUISITION_MODE = 0x56;
            internal const int USER_CARD_NUMBER_EXT_FDBK_INPUT = 0x58;
            internal const int MODEL_BASED_CONFIG = 0x59;
            internal const int FIXED_FREQ_RAMP_CONFIG = 0x5D;
            internal const int SWEEP_SETTINGS = 0x5E;
            internal const int CONFIGURABLE_IGNITION_CFG = 0x6F;
            internal const int TUNING_TIMEOUT = 0x70;
            internal const int TUNING_DELAY_EVENT = 0x74;
            internal const int INTERNAL_DATA_LOGGING = 0x78;
            internal const int FAULTLOG_RESET = 0x7B;
            internal const int PULSING_MODE = 0x7E;
            internal const int PULSING_PARAMETERS_COMBO_COMMAND = 0x7F;
            internal const int RFBIAS_DAC_MODE = 0x012C;
            internal const int RFBIAS_DAC_OFFSET = 0x012D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            internal const int AEBUS_CMD_CFG_READBACK = 0x76;
            internal const int SYSCMD_CLEAR_FAULT = 0x77;
            internal const int SYSCMD_RESET_STATISTICS = 0x7E;
            internal const int SYSCMD_GET_FW_NUMBER = 0x82;
            internal const int AEBUS_FACTORY_PHASE_OFFSET = 0x84;
            internal const int READ_TUNING_TIMEOUT_DELAY = 0x8A;
            internal const int WATCH_DOG_TIMER_INIT = 0x8B;
            internal const int GET_AEBUS_STAUS = 0x8C;
            internal const int GET_MINIMUM_TUNING_FREQ = 0x90;
            internal const int GET_MAXIMUM_TUNING_FREQ = 0x91;
            internal const int GET_TUNING_START_FREQUENCY = 0x92;
            internal const int GET_FREQUENCY_MODE = 0x94;
            internal const int RAMP_CMDS = 0x97;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusFirmwareNumberTypes.
        /// </summary>
        internal static class AEBusFirmwareNumberTypes
        {
            internal const int COLDFIRE_BOOTLOADER = 3;
            internal const int COMMCARD_APP = 4;
            internal const int COMMCARD_APP_BOOTLOADER = 5;
            internal const int COMMCARD_FPGA = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusInternalDataLogIndex.
        /// </summary>
        internal static class AEBusInternalDataLogIndex
        {
            internal const int CAPTURE_MODE = 0;
            internal const int TIME_BASE = 1;
            internal const int RESET = 2;
            internal const int STATUS = 10;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusModelBasedParameterIndex.
        /// </summary>
        internal static class AEBusModelBasedParameterIndex
        {
            internal const int TUNING_MODE = 0;
            internal const int REFERENCE_ANGLE = 1;
            internal const int LOOP_COEFFICIENT = 2;
            internal const int DETUNE_ANGLE = 3;
            internal const int INITIAL_GAMMA_THRESHOLD = 4;
            internal const int GAMMA_REFERENCE_POINT = 0x0A;
            internal const int COMPLEX_GAMMA_REFERENCE_REAL = 0x0B;
            internal const int COMPLEX_GAMMA_REFERENCE_IMAGINARY = 0x0C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusModelBasedParameterPulsingOption.
        /// </summary>
        internal static class AEBusModelBasedParameterPulsingOption
        {
            internal const int BOTH = 0;
            internal const int REGARDLESS = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusPhaseOffsetIndex.
        /// </summary>
        internal static class AEBusPhaseOffsetIndex
        {
            internal const int READ_PHASE_OFFSET = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusRecipeIndex.
        /// </summary>
        internal static class AEBusRecipeIndex
        {
            internal const int SA1 = 1;
            internal const int SA2 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandSet.
        /// </summary>
        internal static class AECommandSet
        {
            internal const int Ramping = 0x97;
            internal const int FrequencyThreshold = 0x9E;
            internal const int TuningSlewRate = 0x9F;
            internal const int TuningDelay = 0xA0;
            internal const int FixedFrequency = 0xA1;
            internal const int ProcessStatus = 0xA2;
            internal const int Fan = 0xA3;
            internal const int ExternalReadBacks = 0xA8;
            internal const int UserLimits = 0xA9;
            internal const int UserReflectedLimit = 0xAA;
            internal const int ExternalFeedbackLimits = 0xAB;
            internal const int Pulsing = 0xAC;
            internal const int Power = 0xAD;
            internal const int DAC = 0xAE;
            internal const int InputOutputLatchData = 0xB4;
            internal const int SPIBusADCData = 0xB5;
            internal const int FPGAMeasurements = 0xB6;
            internal const int OutputLevelLatchData = 0xB7;
            internal const int OutputSensorLatchData = 0xB7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEExternalFeedbackLimits.
        /// </summary>
        internal static class AEExternalFeedbackLimits
        {
            internal const int UserLimit = 0;
            internal const int MaxValue = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEFPGAMeasurements.
        /// </summary>
        internal static class AEFPGAMeasurements
        {
            internal const int Voltage = 0;
            internal const int CorrectedVoltage = 1;
            internal const int CorrectedPower = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEFanTachoAndRPMValues.
        /// </summary>
        internal static class AEFanTachoAndRPMValues
        {
            internal const int TachCounts = 0;
            internal const int RPMValues = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEFixedFrequencyType.
        /// </summary>
        internal static class AEFixedFrequencyType
        {
            internal const int DynamicMode = 0;
            internal const int MaximumFrequency = 2;
            internal const int MinimumFrequency = 3;
            internal const int IgnitionMode = 4;
            internal const int ProcessMode = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEGammaThresholdReadbackMode.
        /// </summary>
        internal static class AEGammaThresholdReadbackMode
        {
            internal const int ProcessMode = 1;
            internal const int IgnitionMode = 2;
            internal const int DynamicMode = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEPulseParameter.
        /// </summary>
        internal static class AEPulseParameter
        {
            internal const int MasterSlaveMode = 1;
            internal const int PulseSyncOutput = 2;
            internal const int PulseSyncInputDelay = 4;
            internal const int PulseMemoryMode = 5;
            internal const int PulseExplicitEnableMode = 6;
            internal const int PulseEnabled = 7;
            internal const int ArcManagementMode = 8;
            internal const int SlaveMaxOnTime = 9;
            internal const int PulseSyncOutputMode = 0x0A;
            internal const int SlaveDutyCycle = 0x0B;
            internal const int PulseSyncDelay = 0x0C;
            internal const int PulseSyncDelayWithIgnitionPulse = 0x0D;
            internal const int MinimumPulsingFrequency = 0x0E;
            internal const int MaximumPulsingFrequency = 0x0F;
            internal const int MinimumDutyCycle = 0x10;
            internal const int MaximumDutyCycle = 0x11;
            internal const int PulseSyncInputFaultTimeout = 0x12;
            internal const int SlaveMaxOnTimeWithIgnitionPulse = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AETuningDelayType.
        /// </summary>
        internal static class AETuningDelayType
        {
            internal const int ProcessMode = 1;
            internal const int IgnitionMode = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEUserCardLatchData.
        /// </summary>
        internal static class AEUserCardLatchData
        {
            internal const int Input = 0;
            internal const int OutputLevel = 0;
            internal const int OutputSensor = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as APPSizes.
        /// </summary>
        internal static class APPSizes
        {
            internal static class command
            {
                internal const int RAMP_MASTER_SLAVE = 1;
                internal const int RAMP_MEMORY_MODE = 2;
                internal const int RAMP_BASIC_PARAM = 4;
            }
            internal static class setting
            {
                internal const int IGNITION = 0;
                internal const int RAMP_MEMORY_BASIC = 0;
                internal const int SETTLING = 0;
                internal const int PROCESS = 1;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SPIBusADCDataValue.
        /// </summary>
        internal static class SPIBusADCDataValue
        {
            internal const int MotherboardOnboard = 0;
            internal const int UserCard = 2;
            internal const int DCSectionADC2 = 3;
            internal const int DCSectionADC1 = 4;
            internal const int RFCBoard = 5;
        }
    }
}
