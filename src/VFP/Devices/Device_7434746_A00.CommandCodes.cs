namespace VFP.Devices
{
    partial class Device_7434746_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            internal const int GET_CONFIG_FILE_REVISION_NUMBER = 0xC6;
            internal const int GET_ARC_CONFIGURATION_INFORMATION = 0xC7;
            internal const int READ_ETHERNET_CONFIGURATION = 0xCC;
            internal const int TUNING_LOG_CONTROL = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmdTypes.
        /// </summary>
        internal static class AEBusCmdTypes
        {
            internal const int READ_THERM_TEMP = 0xE4;
            internal const int READ_WRITE_SETUP = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusFaults.
        /// </summary>
        internal static class AEBusFaults
        {
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_Commands.
        /// </summary>
        internal static class AE_Commands
        {
            internal const int NETIF_CtrlPowerOff = 1;
            internal const int NETIF_CtrlPowerOn = 2;
            internal const int NETIF_SetRegMode = 3;
            internal const int NETIF_SetInterlockLevelForwardPower = 4;
            internal const int NETIF_SetInterlockLevelReflectedPower = 5;
            internal const int NETIF_SetInterlockLevelExternalFeedback = 6;
            internal const int NETIF_RestoreFactoryDefaults = 7;
            internal const int NETIF_SetSetPoint = 8;
            internal const int NETIF_SetMaxExternalFeedbackValue = 9;
            internal const int NETIF_SetControlMode = 0x0E;
            internal const int NETIF_SetRecipe = 0x15;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_Recipe_Commands.
        /// </summary>
        internal static class AE_Recipe_Commands
        {
            internal const int NETIF_RECIPE_SetNumSteps = 0;
            internal const int NETIF_RECIPE_SetStep = 1;
            internal const int NETIF_RECIPE_SetStepN = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_Recipe_Step_Commands.
        /// </summary>
        internal static class AE_Recipe_Step_Commands
        {
            internal const int NETIF_RECIPE_SETSTEP_STEP_TYPE = 0;
            internal const int NETIF_RECIPE_SETSTEP_STEP_DURATION = 1;
            internal const int NETIF_RECIPE_SETSTEP_STEP_SETPOINT = 2;
            internal const int NETIF_RECIPE_SETSTEP_STEP_RAMP_MODE = 3;
            internal const int NETIF_RECIPE_SETSTEP_STEP_RAMP_RATE = 4;
            internal const int NETIF_RECIPE_SETSTEP_STEP_FREQ_MODE = 5;
            internal const int NETIF_RECIPE_SETSTEP_STEP_FREQUENCY = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommAddress.
        /// </summary>
        internal static class CommAddress
        {
            internal const int Pulsing = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Errors.
        /// </summary>
        internal static class Errors
        {
            internal const int None = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Event.
        /// </summary>
        internal static class Event
        {
            internal const int TuningStatus = 0;
            internal const int SetpointRamping = 1;
            internal const int RecipeActive = 2;
            internal const int RFOutputOn = 5;
            internal const int RFOutputRequested = 6;
            internal const int SetpointTolerance = 7;
            internal const int ColdPlateOverTemp = 0x0B;
            internal const int FrequencyMode = 0x0C;
            internal const int PulsingEnabled = 0x0D;
            internal const int ArcManagement = 0x0E;
            internal const int Interlock = 0x0F;
            internal const int HighLineF47 = 0x12;
            internal const int LowLineF47 = 0x14;
            internal const int ProtectionLimit = 0x15;
            internal const int InverterNotReady = 0x19;
            internal const int FieldbusError = 0x1A;
            internal const int CexEnabled = 0x1C;
            internal const int FaultPresent = 0x1D;
            internal const int WarningPresent = 0x1E;
            internal const int CexLock = 0x1F;
            internal const int ACOn = 0x20;
            internal const int Error = 0x21;
            internal const int ProcessStatus = 0x22;
            internal const int PolledLogTimer = 0x23;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQThresholdTriggering.
        /// </summary>
        internal static class FastDAQThresholdTriggering
        {
            internal const int ReflectedPower = 6;
            internal const int ForwardPower = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQTriggering.
        /// </summary>
        internal static class FastDAQTriggering
        {
            internal const int Manual = 0;
            internal const int RFOn = 1;
            internal const int RFOnState1PulsingMode = 2;
            internal const int RFOnState0PulsingMode = 3;
            internal const int FrequencyChange = 4;
            internal const int SetpointChange = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionNumber.
        /// </summary>
        internal static class FunctionNumber
        {
            internal const int MEMORY_MAP_COMMAND_FUNC_DEC = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Ignition.
        /// </summary>
        internal static class Ignition
        {
            internal const int Fixed = 0;
            internal const int Variable = 1;
            internal const int Scan = 2;
            internal const int Fast = 3;
            internal const int Configurable = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as JG.
        /// </summary>
        internal static class JG
        {
            internal static class ErrorCodes
            {
                internal const int OK = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Pin.
        /// </summary>
        internal static class Pin
        {
            internal const int UserType = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PinAddress.
        /// </summary>
        internal static class PinAddress
        {
            internal const int ExtendedModel = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingCommand.
        /// </summary>
        internal static class PulsingCommand
        {
            internal const int GetTuningDelayMode = 0x70;
            internal const int GetPulseModulationParams = 0x72;
            internal const int GetControlLoopParam = 0x75;
            internal const int DataLogging = 0x78;
            internal const int DataLoggingContents = 0x79;
            internal const int FaultLogContents = 0x7A;
            internal const int GetPulsingRampTime = 0x7E;
            internal const int GetExpectedPulsingParameters = 0x80;
            internal const int GetExpectedPulsingFrequencyDutyCycle = 0x81;
            internal const int GetReflectionCoefficient = 0x83;
            internal const int GetState0Through4SetpointTolerance = 0x87;
            internal const int GetFastIgnitionModeStates0ThroughStates4 = 0x88;
            internal const int GetContinuousSweepEnable = 0x8A;
            internal const int GetStateControlMethodOverride = 0x90;
            internal const int ConfigCheckSum = 0xE3;
            internal const int SyncTech = 0x012E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingControlLoopParameter.
        /// </summary>
        internal static class PulsingControlLoopParameter
        {
            internal const int SetpointChangeMaskTime = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ResponseCode.
        /// </summary>
        internal static class ResponseCode
        {
            internal const int NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCodes.
        /// </summary>
        internal static class ReturnCodes
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TimeBasing.
        /// </summary>
        internal static class TimeBasing
        {
            internal const int OnehundredAndTenmS = 0;
            internal const int Onehundredms = 1;
            internal const int Twohundredms = 2;
            internal const int Fivehundredms = 3;
            internal const int Onethousandms = 4;
            internal const int Twentym = 5;
            internal const int Fiftym = 6;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Status1.
    /// </summary>
    internal static class Status1
    {
        internal const int Success = 0;
    }
}
