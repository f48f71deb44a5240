namespace VFP.Devices
{
    partial class Device_7434721_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEErrorCodes.
        /// </summary>
        internal static class AEErrorCodes
        {
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CexReadParameters.
        /// </summary>
        internal static class CexReadParameters
        {
            internal const int PhaseDifferenceOffset = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdSetId.
        /// </summary>
        internal static class CmdSetId
        {
            internal const int FanConfig = 0xA3;
            internal const int ExternalFeedback = 0xA8;
            internal const int UserPowerLimit = 0xA9;
            internal const int UserReflectedLimit = 0xAA;
            internal const int UserFeedbackConfig = 0xAB;
            internal const int PulseConfig = 0xAC;
            internal const int ComputedPowerDissipation = 0xAD;
            internal const int DACOutputs = 0xAE;
            internal const int SPIADCData = 0xB5;
            internal const int MeasurementData = 0xB6;
            internal const int LatchDiagnostics = 0xB7;
            internal const int GetRecipe = 0xBC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommCommand.
        /// </summary>
        internal static class CommCommand
        {
            internal const int CMD_WRITE_1_COMMAND_WITH_DATA = 0x76;
            internal const int CMD_WRITE_RESET_MASKED_FAULT_CORRECTIONS = 0x77;
            internal const int CMD_WRITE_RESET_GENERATOR_QUALITY_FACTORY_STAT = 0x7E;
            internal const int CMD_READ_EEPROM_FIRMWARE = 0x82;
            internal const int CMD_READ_CEX_PARAMETERS = 0x84;
            internal const int CMD_READ_TUNING_FREQ_LOCATION = 0x8A;
            internal const int CMD_READ_EMBEDDED_REGS = 0x8B;
            internal const int CMD_READ_TUNING_FREQ_MIN_THRESHOLD = 0x90;
            internal const int CMD_READ_TUNING_FREQ_MAX_THRESHOLD = 0x91;
            internal const int CMD_READ_TUNING_START_FREQUENCY = 0x92;
            internal const int CMD_READ_FREQUENCY_MODE_SMOOTH = 0x94;
            internal const int CMD_READ_RAMPING_MODE = 0x97;
            internal const int CMD_READ_RETUNING_AMOUNT_WITHIN_TOLERANCE = 0x9E;
            internal const int CMD_READ_TUNING_AMOUNT_WITHIN_TOLERANCE = 0x9F;
            internal const int CMD_READ_FREQ_DELAY = 0xA0;
            internal const int CMD_READ_FIXED_FREQUENCY = 0xA1;
            internal const int CMD_READ_PROCESS_STATUS = 0xA2;
            internal const int CMD_READ_TACH_COUNTS = 0xA3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommParameters.
        /// </summary>
        internal static class CommParameters
        {
            internal const int PARAMETER_COLDFIRE_ONBOARD_BOOTLOADER = 3;
            internal const int PARAMETER_COMM_CARD_APPLICATION = 4;
            internal const int PARAMETER_COMM_CARD_BOOTLOADER = 5;
            internal const int PARAMETER_COMM_CARD_FPGA = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FixedFreq.
        /// </summary>
        internal static class FixedFreq
        {
            internal const int Off = 0;
            internal const int MaxFrequency = 2;
            internal const int MinFrequency = 3;
            internal const int State1 = 4;
            internal const int State0State1 = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Generic_7434721_ParameterId.
        /// </summary>
        internal static class Generic_7434721_ParameterId
        {
            internal const int ADCData_MotherboardOnboardADC = 0;
            internal const int LatchDiagnostics_UserCardInputData = 0;
            internal const int LatchDiagnostics_UserCardOutputLatchData = 0;
            internal const int MeasurementData_UncorrectedVoltage = 0;
            internal const int RecipeInfo_NumSteps = 0;
            internal const int RecipeStepInfo_Type = 0;
            internal const int UserFeedbackConfig_ExtFdbkLimit = 0;
            internal const int LatchDiagnostics_LEDPanelOutputState = 1;
            internal const int MeasurementData_CorrectedVoltage = 1;
            internal const int PulseConfig_MasterSlaveControl = 1;
            internal const int RecipeInfo_NumIterations = 1;
            internal const int RecipeStepInfo_Duration = 1;
            internal const int UserFeedbackConfig_ExtFdbkMax = 1;
            internal const int ADCData_UserCard = 2;
            internal const int FanConfig_MeasuredSpeeds = 2;
            internal const int MeasurementData_CorrectedPower = 2;
            internal const int PulseConfig_SyncOutputControl = 2;
            internal const int RecipeInfo_FinalOutputState = 2;
            internal const int RecipeStepInfo_Setpoint = 2;
            internal const int ADCData_DCSectionADC2 = 3;
            internal const int RecipeStepInfo_RampMode = 3;
            internal const int ADCData_DCSectionADC1 = 4;
            internal const int PulseConfig_SyncInputDelay = 4;
            internal const int RecipeStepInfo_RampRate = 4;
            internal const int ADCData_RFCBoardADC = 5;
            internal const int PulseConfig_MemoryMode = 5;
            internal const int PulseConfig_ExplicitEnableMode = 6;
            internal const int PulseConfig_PulseEnabled = 7;
            internal const int PulseConfig_ArcManagementMode = 8;
            internal const int PulseConfig_SlaveMaximumOnTime = 9;
            internal const int PulseConfig_SyncOutputMode = 0x0A;
            internal const int PulseConfig_SlaveMaximumDutyCycle = 0x0B;
            internal const int PulseConfig_SyncOutputOffDelay = 0x0C;
            internal const int PulseConfig_SyncOutputOnDelay = 0x0D;
            internal const int PulseConfig_MinimumPulsingFrequency = 0x0E;
            internal const int PulseConfig_MaximumPulsingFrequency = 0x0F;
            internal const int PulseConfig_MinimumDutyCycle = 0x10;
            internal const int PulseConfig_MaximumDutyCycle = 0x11;
            internal const int PulseConfig_SyncInputFaultTimeOut = 0x12;
            internal const int PulseConfig_SlaveMaximumProtectedOnTime = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalLoggingParameters.
        /// </summary>
        internal static class InternalLoggingParameters
        {
            internal const int CAPTURE_MODE = 0;
            internal const int TIME_BASE = 1;
            internal const int RESET_LOG = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Main.
        /// </summary>
        internal static class Main
        {
            internal static class TabItem
            {
                internal const int Post = 0;
                internal const int Pre = 1;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RampStateMode.
        /// </summary>
        internal static class RampStateMode
        {
            internal const int State1 = 1;
            internal const int RampMemoryMode = 2;
            internal const int NonRampedRFPowerOff = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadEmbeddedRegsSubCmd.
        /// </summary>
        internal static class ReadEmbeddedRegsSubCmd
        {
            internal const int EmbeddedRegsWatchdog = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadTuningFreqLocationParameters.
        /// </summary>
        internal static class ReadTuningFreqLocationParameters
        {
            internal const int TuningTimeoutDataLoggingParameters = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeId.
        /// </summary>
        internal static class RecipeId
        {
            internal const int GetRecipeInfo = 0;
            internal const int GetRecipeStepInfo = 1;
            internal const int GetRecipeStepInfo_OFF = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StateFreq.
        /// </summary>
        internal static class StateFreq
        {
            internal const int AllStates = 0;
            internal const int State1 = 1;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TachCountsReadMethod.
        /// </summary>
        internal static class TachCountsReadMethod
        {
            internal const int ReadAllTachs = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as WorkingStateFreq.
        /// </summary>
        internal static class WorkingStateFreq
        {
            internal const int WorkingState0 = 1;
            internal const int WorkingState1 = 2;
            internal const int AllWorkingStates = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as WriteCommandWithValueSubCmd.
        /// </summary>
        internal static class WriteCommandWithValueSubCmd
        {
            internal const int SubCommandFixedFrequencyRampTime = 0x5D;
            internal const int SubCommandFreqTuningMaskTime = 0x5E;
            internal const int SubCommandWriteIgnitionParameters = 0x6F;
            internal const int SubCommandWriteTuneDelayMode = 0x70;
            internal const int SubCommandWriteTuningDelayEvent = 0x74;
            internal const int SubCommandResetFaultLog = 0x7B;
            internal const int SubCommandPulsingRampTime = 0x7E;
            internal const int SubCommandStateSetpointDuration = 0x96;
            internal const int SubCommandRFBiasDACManualMode = 0x012C;
            internal const int SubCommandRFBiasDACOffset = 0x012D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as WriteTuningFreqLocationParameters.
        /// </summary>
        internal static class WriteTuningFreqLocationParameters
        {
            internal const int ReferenceAngle = 1;
            internal const int LoopCoefficient = 2;
            internal const int DetuneAngle = 3;
            internal const int InitialGammaThreshold = 4;
            internal const int GammaReferencePoint = 0x0A;
            internal const int GammaReferenceReal = 0x0B;
            internal const int GammaReferenceImaginary = 0x0C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as X3.
        /// </summary>
        internal static class X3
        {
            internal static class Common
            {
                internal static class AsystIOErr
                {
                    internal const int ErrorNone = 0;
                }
            }
        }
    }
}

namespace VFP.Lib
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as ComLib.
    /// </summary>
    internal static class ComLib
    {
        internal const int OK = 0;
    }
}
