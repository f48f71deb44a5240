namespace VFP.Devices
{
    partial class Device_7434726_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEResult.
        /// </summary>
        internal static class AEResult
        {
            internal const int eOK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceCommandsSG.
        /// </summary>
        internal static class DeviceCommandsSG
        {
            internal const int CmdGetDACState = 0xAE;
            internal const int CmdGetInputLatchData = 0xB4;
            internal const int GetSPIMainBoostADCData = 0xB5;
            internal const int CmdGetMeasurements = 0xB6;
            internal const int CmdGetOutputLatchData = 0xB7;
            internal const int CmdGetSetRecipe = 0xBC;
            internal const int CmdStartStopRecipe = 0xBD;
            internal const int CmdRdWrEEPROM = 0xBE;
            internal const int StatusPowerFrequencyMode = 0xC0;
            internal const int StatusPulseFrequency = 0xC1;
            internal const int StatusPulseDutyCycle = 0xC4;
            internal const int CmdGetVersionInfo = 0xC6;
            internal const int CmdGetArcSetStatus = 0xC7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceParameterID.
        /// </summary>
        internal static class DeviceParameterID
        {
            internal const int Inited = 0x8A;
            internal const int WatchdogTimer = 0x8B;
            internal const int BusTimeout = 0x8C;
            internal const int MinimumFrequency = 0x90;
            internal const int MaximumFrequency = 0x91;
            internal const int StartFrequency = 0x92;
            internal const int FrequencyMode = 0x94;
            internal const int FrequencyEdgeRampingSettings = 0x97;
            internal const int RetuningThreshold = 0x9E;
            internal const int InitialTuneTime = 0x9F;
            internal const int InitialTuneDelay = 0xA0;
            internal const int FixedFrequency = 0xA1;
            internal const int ProcessStatus = 0xA2;
            internal const int FanSpeed = 0xA3;
            internal const int ExternalFeedback = 0xA8;
            internal const int UserPowerLimit = 0xA9;
            internal const int UserReflectedLimit = 0xAA;
            internal const int UserExtFeedbackLimit = 0xAB;
            internal const int PulsingMode = 0xAC;
            internal const int PowerDissipation = 0xAD;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingStates.
        /// </summary>
        internal static class PulsingStates
        {
            internal const int State0 = 0;
            internal const int State1 = 1;
        }
    }
}
