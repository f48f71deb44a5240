namespace VFP.Devices
{
    partial class Device_7432011_L00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands_Config.
        /// </summary>
        internal static class Commands_Config
        {
            internal const int AE_CONFIG_CMD_REFLECTED_FAULT_CONFIG = 0x42;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceCommands.
        /// </summary>
        internal static class DeviceCommands
        {
            internal const int AE_CMD_CONFIG_EXECUTE = 0x76;
            internal const int AE_CMD_CONFIG_READ = 0xF8;
        }
    }
}
