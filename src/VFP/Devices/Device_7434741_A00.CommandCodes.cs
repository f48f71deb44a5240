namespace VFP.Devices
{
    partial class Device_7434741_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Constants.
        /// </summary>
        internal static class Constants
        {
            internal static class CUSTOM_LOGGING_SUBCOMMAND
            {
                internal const int TUNING_LOG = 1;
                internal const int PERFORMANCE_MONITOR_GET_STATISTICS = 4;
                internal const int MEMORY_VALUE = 5;
                internal const int MEASURE_AIR_FLOW = 8;
            }
            internal static class Commands
            {
                internal const int PULSE_FREQUENCY = 0xC1;
                internal const int PULSE_DUTY_CYCLE = 0xC4;
                internal const int SOFT_VERSION_REV = 0xC6;
                internal const int ARC_CFG = 0xC7;
                internal const int NETWORK = 0xCC;
                internal const int CUSTOM_LOGGING = 0xCF;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as HardwareCommInterface.
        /// </summary>
        internal static class HardwareCommInterface
        {
            internal static class CommInterfaceResult
            {
                internal const int SUCCESS = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPCommands.
        /// </summary>
        internal static class VFPCommands
        {
            internal const int TEST = 0xAC;
            internal const int TEST_2 = 0xAD;
            internal const int TEST_EXT_DAC_STATE = 0xAE;
            internal const int TEST_USER_CARD_UTILITY = 0xB4;
            internal const int TEST_SPI_BUS_ADC_UTILITY = 0xB5;
            internal const int TEST_INTERNAL_MEASUREMENTS = 0xB6;
            internal const int TEST_USER_CARD_UTILITY_OUTPUT_LATCH = 0xB7;
            internal const int CONTROL_LOOP_RECIPE = 0xBC;
            internal const int RECIPE_REQUEST = 0xBD;
            internal const int EEPROM = 0xBE;
            internal const int CONTROL_LOOP = 0xC0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPTestSubCmds.
        /// </summary>
        internal static class VFPTestSubCmds
        {
            internal const int PULSE_SLAVE_DUTY_CYCLE = 0x0B;
            internal const int PULSE_SYNC_ON_TO_OFF_DELAY = 0x0C;
            internal const int PULSE_SYNC_OFF_TO_ON_DELAY = 0x0D;
            internal const int MIN_PULSING_FREQUENCY = 0x0E;
            internal const int MAX_PULSING_FREQUENCY = 0x0F;
            internal const int MIN_DUTY_CYCLE = 0x10;
            internal const int MAX_DUTY_CYCLE = 0x11;
            internal const int PULSE_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Globals.
    /// </summary>
    internal static class Globals
    {
        internal static class ModelBasedTuningMode
        {
            internal const int InitialGammaThreshold = 4;
            internal const int GammaReferencePoint = 0x0A;
            internal const int GammaReferenceReal = 0x0B;
            internal const int GammaReferenceImaginary = 0x0C;
            internal const int SecondStateGammaThreshold = 0x16;
            internal const int InitialGammaThresholdTimer = 0x17;
        }
        internal static class PulsingState
        {
            internal const int LowState = 0;
            internal const int HighState = 1;
        }
        internal static class StatisticsPulseMaskMode
        {
            internal const int Range = 0;
        }
    }
}

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal static class RecipeMessage
        {
            internal const int NUM_STEPS = 0;
            internal const int NUM_ITERATIONS = 1;
            internal const int FINAL_OUTPUT_STATE = 2;
            internal const int IS_DEFAULT_PARAMS = 3;
        }
        internal static class RecipeRequestMessage
        {
            internal const int NV_RECIPE = 0;
            internal const int NV_STEP = 1;
            internal const int NV_STEP_2 = 2;
        }
        internal static class RecipeStatusMessage
        {
            internal const int ACTIVE_RECIPE = 1;
            internal const int ALL = 2;
        }
        internal static class RecipeStepMessage
        {
            internal const int TYPE = 0;
            internal const int DURATION = 1;
            internal const int SETPOINT = 2;
            internal const int RAMP_MODE = 3;
            internal const int RAMP_RATE = 4;
            internal const int FREQ_MODE = 5;
            internal const int FREQUENCY = 6;
            internal const int PULSE_FREQ = 9;
            internal const int PULSE_DUTY_CYCLE = 0x0A;
        }
    }
}

namespace VFP.Forms.EEPROM
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal const int MODE_READ = 3;
    }
}

namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal static class ControlLoopMode
        {
            internal const int GET_LOOP_CONTROL_MODE = 0xC0;
        }
    }
}

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal static class InternalMeasurementsMode
        {
            internal const int UNCORRECTED_VOLTAGE = 0;
            internal const int CORRECTED_VOLTAGE = 1;
            internal const int CORRECTED_POWER = 2;
        }
    }
}

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal static class SPIOperationMode
        {
            internal const int MOTHERBOARD_ONBOARD = 0;
            internal const int USER_CARD = 2;
            internal const int DC_SECTION_ADC2 = 3;
            internal const int DC_SECTION_ADC1 = 4;
            internal const int RFC_BOARD = 5;
        }
    }
}

namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Panel.
    /// </summary>
    internal static class Panel
    {
        internal static class UserCardUtilityMode
        {
            internal const int INPUT_LATCH = 0;
        }
        internal static class UserCardUtilityOutputLatchMode
        {
            internal const int OUTPUT_LATCH = 0;
            internal const int LED_PANEL = 1;
        }
    }
}
