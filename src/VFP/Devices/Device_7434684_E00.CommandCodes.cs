namespace VFP.Devices
{
    partial class Device_7434684_E00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandCodes.
        /// </summary>
        internal static class CommandCodes
        {
            internal const int Execute_CMD = 0x15;
            internal const int Set_Get_Recipe_Values = 0x1C;
            internal const int Min_Max_Freq_Limit = 0x2C;
            internal const int Min_Max_Tuning_Freq = 0x2D;
            internal const int Set_Get_ParameterEx = 0x57;
            internal const int SetPINNumber = 0x63;
            internal const int Set_Statistics_Configuration_Parameter = 0x76;
            internal const int Get_Min_Freq_Limit = 0x90;
            internal const int Get_Min_Max_Tuning_Freq = 0x91;
            internal const int Set_Get_Parameter = 0xBC;
            internal const int Get_Recipe_Runtime_Parameters = 0xBD;
            internal const int Set_Get_Motherboard_Memory_Addresses = 0xCF;
            internal const int GetPINNumber = 0xDD;
            internal const int Get_Temperature = 0xE4;
            internal const int Set_Get_Statistics_Configuration_Variables = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MemoryAddressVariableCodes.
        /// </summary>
        internal static class MemoryAddressVariableCodes
        {
            internal const int Standard = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ParameterExSubCodes.
        /// </summary>
        internal static class ParameterExSubCodes
        {
            internal const int Set_Get_Fast_DAQ_Debug = 0x4E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatsConfigCodes.
        /// </summary>
        internal static class StatsConfigCodes
        {
            internal const int Pulsing_Measured_Param = 0x41;
            internal const int Reflected_Power_Pulse_Mask_Set_Get_Params = 0x49;
            internal const int Set_Get_User_Card_2_Parameters = 0x4F;
            internal const int Set_Get_Model_Based_Parameters = 0x59;
            internal const int Tuning_State_Max_Time = 0xA5;
        }
    }
}
