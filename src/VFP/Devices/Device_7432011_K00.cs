/*
 * Extends the H00 device with auto-stability settings. It builds the configuration form with an
 * Auto Stability tab, and implements four setters and four getters that each exchange one 16-bit
 * parameter with the device. Every accessor builds an AEBusCmdData under the same auto-stability
 * config subcommand and writes a selector ushort first: 1 for mode, 2 for start delay, 3 for enter
 * threshold and 4 for exit threshold. It then sends the data through Comm.Execute. Setters use the
 * config-execute command and append the value after the selector. Getters use config-read, send
 * only the selector and decode the reply's first two bytes.
 */
using AECommLibrary;
using System;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;

namespace VFP.Devices
{
    internal partial class Device_7432011_K00 : Device_7432011_H00, IAutoStability
    {
        public Device_7432011_K00(AEBusComm _comm, Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Builds a new form without calling the base version, so every tab this device shows must
        /// be listed here. Tabs for arc management, CEX, pulsing and IMD are added only when the
        /// matching Features flag is set; the rest are always added.
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm ConfigForm = new ConfigurationForm();

            ConfigForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            ConfigForm.AddTab("Network", GetNetworkTabControl(), true);
            ConfigForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            ConfigForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            ConfigForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            ConfigForm.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
                ConfigForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX)
                ConfigForm.AddTab("CEX", GetCexTabControl(), true);
            if (Features.Pulsing)
                ConfigForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            ConfigForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            ConfigForm.AddTab("Recipe", GetRecipeTabControl(), true);
            // The Auto Stability tab is what this class adds to the list. Its control comes from a
            // virtual method, so a derived device can supply a different one.
            ConfigForm.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            ConfigForm.AddTab("PIN", GetPINTabControl(), false);
            if (Features.IMD)
                ConfigForm.AddTab("IMD", GetIMDTabControl(), false);

            return ConfigForm;
        }

        protected virtual System.Windows.Forms.Control GetAutoStabilityTabControl()
        {
            // The control is given this device, which implements IAutoStability.
            return new AutoStabilityControl(this);
        }

        #region IAutoStability Members

        /// <summary>
        /// Writes selector 1 followed by the new mode; for example, StabilityMode 3 is sent as the
        /// ushorts 1 then 3 after the subcommand. The return value is Execute's status, where the
        /// getters below treat 0 as success.
        /// </summary>
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(1);/* AutoStabilityMode */
            cmdData.WriteUShort(StabilityMode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(2);/* AutoStabilityStartDelay */
            cmdData.WriteUShort(StartDelay);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(3);/* AutoStabilityEnterThreshold */
            cmdData.WriteUShort(EnterThreshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Selector 4 separates the exit threshold from the enter threshold (3) under the same
        /// subcommand. The selector in each setter has to match the one in its getter, or reads and
        /// writes would address different parameters.
        /// </summary>
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(4);/* AutoStabilityExitThreshold */
            cmdData.WriteUShort(ExitThreshold);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Reads send only the selector and get the value back in ReceivedData. On a nonzero status
        /// the method returns before decoding, so the ref argument keeps whatever value the caller
        /// passed in.
        /// </summary>
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(1);/* AutoStabilityMode */

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            // BitConverter takes the first two reply bytes in the machine's byte order. A reply
            // shorter than two bytes makes it throw instead of returning a status.
            StabilityMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(2);/* AutoStabilityStartDelay */

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            StartDelay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(3);/* AutoStabilityEnterThreshold */

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            EnterThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_AUTO_STABILITY;
            cmdData.WriteUShort(4);/* AutoStabilityExitThreshold */

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            // Same decoding as the other getters; only the selector written before Execute decides
            // which parameter arrives here.
            ExitThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        #endregion
    }
}
