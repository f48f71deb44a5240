namespace VFP.Devices
{
    partial class Device_7436029_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommandSet.
        /// </summary>
        internal static class AECommandSet
        {
            internal const int CUSTOM = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEOutputRegMode.
        /// </summary>
        internal static class AEOutputRegMode
        {
            internal const int REGMODE_OUTPUT_PWR = 6;
            internal const int REGMODE_OUTPUT_IOUT = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CUSTOM_COMMAND_SET.
        /// </summary>
        internal static class CUSTOM_COMMAND_SET
        {
            internal const int WRITE_USER_READBACK_FILTER_CONFIG = 0x35;
            internal const int DUAL_PULSING_CONTROLS_TO_DSP = 0x36;
            internal const int STATISTICS_PULSE_FREQ_DUTY_SAMPLE_COUNT = 0x47;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int RECIPE = 0xBC;
            internal const int STATUS = 0xBD;
            internal const int GET_EEPROM = 0xBE;
            internal const int LOOP_CONTROL = 0xC0;
            internal const int PULSE_FREQUENCY = 0xC1;
            internal const int PULSE_DUTY_CYCLE = 0xC4;
            internal const int GET_VERSION = 0xC6;
            internal const int GET_SETUP_UNLOCKED = 0xC7;
            internal const int NETWORK = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlMode.
        /// </summary>
        internal static class ControlMode
        {
            internal const int Host = 2;
            internal const int Diag = 4;
            internal const int EtherCAT = 0x20;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkTypes.
        /// </summary>
        internal static class NetworkTypes
        {
            internal const int DHCP_ENABLED = 8;
        }

        /// <summary>
        /// Ignition mode numbers of the non-configurable modes.
        /// </summary>
        internal static class IgnitionModeNonCtrl
        {
            internal const int Fix = 0;
            internal const int Var = 1;
            internal const int Scan = 2;
        }

        /// <summary>
        /// Ignition mode number of the configurable mode.
        /// </summary>
        internal static class IgnitionMode
        {
            internal const int Config = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseState.
        /// </summary>
        internal static class PulseState
        {
            internal const int Cooling = 0;
            internal const int Pulsing = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RFG_MasterFPGA_Fault_And_Warning.
        /// </summary>
        internal static class RFG_MasterFPGA_Fault_And_Warning
        {
            internal const int FAULT_BUCK_FPGA_LOW_10V = 1;
            internal const int FAULT_FPGA_LOW_12V = 1;
            internal const int FAULT_RF_CTRL_FPGA_LOW_10V = 1;
            internal const int FAULT_FPGA_F47_EVENT = 2;
            internal const int FAULT_RF_CTRL_FPGA_SNUBBER_V_HIGH = 2;
            internal const int FAULT_BUCK_FPGA_GENERAL_DATA_LINK_BAD = 4;
            internal const int FAULT_FPGA_LOGIC_PWR_SAVE = 4;
            internal const int FAULT_RF_CTRL_FPGA_GENERAL_DATA_LINK_BAD = 4;
            internal const int FAULT_BUCK_FPGA_SDOWN_LATCHED = 8;
            internal const int FAULT_FPGA_INTLK_OPEN = 8;
            internal const int WARNING_FPGA_POWER_SAVE = 8;
            internal const int FAULT_FPGA_BOOST_SCR_OFF = 0x10;
            internal const int WARNING_BUCK_FPGA_POWER_SAVE = 0x10;
            internal const int FAULT_FPGA_BOOST_OVER_V = 0x20;
            internal const int WARNING_FPGA_COMM_ACTIVE = 0x20;
            internal const int FAULT_FPGA_BOOST_UNDER_V = 0x40;
            internal const int FAULT_FPGA_FLUX_HIGH = 0x80;
            internal const int WARNING_BUCK_FPGA_COMM_ACTIVE = 0x80;
            internal const int FAULT_FPGA_DAC_CTRL_LINK_BAD = 0x0100;
            internal const int FAULT_FPGA_BOOST_LINK_BAD = 0x0200;
            internal const int FAULT_FPGA_GEN_DATA_LINK_BAD = 0x0400;
            internal const int FAULT_FPGA_AC_BAD = 0x0800;
            internal const int FAULT_FPGA_TRP_SCR_INIT = 0x1000;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SAMPLE_TRIGGER.
        /// </summary>
        internal static class SAMPLE_TRIGGER
        {
            internal const int TRIG_MANUAL_MODE = 0;
            internal const int TRIG_RFON_MODE = 1;
            internal const int TRIG_1_START_MODE = 2;
            internal const int TRIG_START_MODE = 3;
            internal const int TRIG_FREQ_MODE = 4;
            internal const int TRIG_SET_POINT_MODE = 5;
        }
    }
}
