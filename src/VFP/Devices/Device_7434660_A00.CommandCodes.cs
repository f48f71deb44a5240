namespace VFP.Devices
{
    partial class Device_7434660_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ComOperation.
        /// </summary>
        internal static class ComOperation
        {
            internal const int SetMaximumTuningFrequency = 0x2D;
            internal const int SetMiddleFrequencyLimit = 0x2E;
            internal const int ModuleSetFrequencyMode = 0x30;
            internal const int SetRetuningThreshold = 0x3A;
            internal const int SetTuneDelay = 0x3C;
            internal const int ModuleSetFixedFrequency = 0x3D;
            internal const int ResetPIC = 0x42;
            internal const int SetSerialPortParameters = 0x45;
            internal const int SetRTC = 0x46;
            internal const int SetIPAddressSettings = 0x47;
            internal const int SetDACState = 0x50;
            internal const int SetFaultMasked = 0x52;
            internal const int SetLatchState = 0x53;
            internal const int DiagnosticsControl = 0x57;
            internal const int WriteEEPROM = 0x5A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int GEN_TURN_OFF = 1;
            internal const int GEN_TURN_ON = 2;
            internal const int CON_SET_REG_MODE = 3;
            internal const int LC_SET_POWER_LIMIT = 4;
            internal const int LC_SET_REVERSE_POWER_LIMIT = 5;
            internal const int CON_SET_EXT_LIMIT = 6;
            internal const int GEN_RESET_TO_DEFAULT = 7;
            internal const int CON_SETPOINT = 8;
            internal const int CON_SET_MAX_EXTERNAL_FEEDBACK = 9;
            internal const int CON_ADJUST_CONTROL_MODE = 0x0E;
            internal const int SET_RECIPE_PARAM = 0x15;
            internal const int PLS_SET_PARAM = 0x1A;
            internal const int LC_SET_ACTIVE_RECIPE = 0x1C;
            internal const int LC_SET_RAMP_PARAM = 0x1F;
            internal const int PM_SET_PARAMETER = 0x20;
            internal const int ARC_SET_PARAM = 0x24;
            internal const int WTCH_SET_CONFIG = 0x27;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DiagnosticsControlSelection.
        /// </summary>
        internal static class DiagnosticsControlSelection
        {
            internal const int ResetPDAFan = 1;
            internal const int SetMemoryAddressValue = 2;
            internal const int SetUserCardSetpointInputGain = 5;
            internal const int SetUserCardForwardPowerGain = 6;
            internal const int SetUserCardReflectedPowerGain = 7;
            internal const int SetUserCardDeliveredPowerGain = 8;
            internal const int SetUserCardDCBiasInputGain = 0x0A;
            internal const int LogControl = 0x0B;
            internal const int FanControl = 0x0E;
            internal const int Logging = 0x15;
            internal const int LoggingEvent = 0x16;
            internal const int CommunicationInterface = 0x17;
            internal const int RFDriveStatus = 0x19;
            internal const int Sweep = 0x1B;
            internal const int CalibratePhase = 0x1D;
            internal const int CalibrateRFBias = 0x1E;
            internal const int CalibrateThermistor = 0x20;
            internal const int ThermistorDeltaTemperature = 0x21;
            internal const int CalibrateDCOutputVoltage = 0x22;
            internal const int CalibrateDCBiasCurrent = 0x23;
            internal const int DiagnosticsDCSectionRegister = 0x27;
            internal const int ClearNonVolatileFaults = 0x30;
            internal const int WarningState = 0x31;
            internal const int CalibrateOutputAmplitude = 0x32;
            internal const int CalibrateOutputPhase = 0x33;
            internal const int ClearDCLatchFaultLog = 0x45;
            internal const int CalibrationMode = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCodes.
        /// </summary>
        internal static class ErrorCodes
        {
            internal const int ERROR_NONE = 0;
            internal const int OP_OK = 0;
            internal const int UNSPECIFIED_ERROR = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EventCodes.
        /// </summary>
        internal static class EventCodes
        {
            internal const int LibOk = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InOutLogging.
        /// </summary>
        internal static class InOutLogging
        {
            internal const int LoggingInternal = 0;
            internal const int LoggingCommunication = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LogNVSRamState.
        /// </summary>
        internal static class LogNVSRamState
        {
            internal const int RAM = 0;
            internal const int NV = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LoggingParameters.
        /// </summary>
        internal static class LoggingParameters
        {
            internal const int SetLoggingEnabled = 0;
            internal const int SetLogDataResets = 1;
            internal const int RestoreDefaultConfiguration = 2;
            internal const int SetLogRAMMemoryCircularBuffer = 3;
            internal const int SetLogMemoryBufferMode = 4;
            internal const int SetLogProcessStatusMask = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseCtrl.
        /// </summary>
        internal static class PulseCtrl
        {
            internal const int PLS_SET_PULSE_MODE = 1;
            internal const int PLS_SET_SYNC_OUTPUT = 2;
            internal const int PLS_SET_SYNC_INPUT_DELAY = 4;
            internal const int PLS_SET_MEMORY_MODE = 5;
            internal const int PLS_SET_EXPLICIT_ENABLE_MODE = 6;
            internal const int PLS_SET_EXPLICIT_ENABLE_SET = 7;
            internal const int PLS_SET_ARC_MANAGEMENT_MODE = 8;
            internal const int PLS_SET_SLAVE_MAX_ON_TIME = 9;
            internal const int PLS_SET_SYNC_OUTPUT_MODE = 0x0A;
            internal const int PLS_SET_SLAVE_DUTY_CYCLE = 0x0B;
            internal const int PLS_SET_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepLogControl.
        /// </summary>
        internal static class SweepLogControl
        {
            internal const int SetSweepLogFreeze = 0;
            internal const int SetSweepLogSingleShotMode = 1;
            internal const int SetSweepLogReset = 2;
            internal const int SetChangeFrequencyTriggerMode = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuneLogControl.
        /// </summary>
        internal static class TuneLogControl
        {
            internal const int SetTuneLogMode = 1;
            internal const int StartTuneLogging = 2;
            internal const int StopTuneLogging = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFCommands.
        /// </summary>
        internal static class VFCommands
        {
            internal const int PARAM_SET_NUM_STEPS = 0;
            internal const int STEP_PARAM_SET_STEP_TYPE = 0;
            internal const int PARAM_SET_STEPS = 1;
            internal const int STEP_PARAM_SET_STEP_DURATION = 1;
            internal const int STEP_PARAM_SET_STEP_SETPOINT = 2;
            internal const int STEP_PARAM_SET_STEP_RAMP_MODE = 3;
            internal const int STEP_PARAM_SET_STEP_RAMP_RATE = 4;
            internal const int STEP_PARAM_SET_STEP_FREQ_MODE = 5;
            internal const int STEP_PARAM_SET_STEP_FREQ = 6;
        }
    }
}
