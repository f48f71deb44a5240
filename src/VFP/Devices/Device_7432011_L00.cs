/*
 * Extends the K00 device with reflected-power fault settings. It rebuilds the configuration form
 * with a Reflected Power tab, and implements two setters and two getters for the fault timeout
 * (selector 1) and the fault threshold (selector 2). All four send an AEBusCmdData under the
 * reflected-fault config subcommand through Comm.Execute. Setters use config-execute and write the
 * selector, then the value; getters use config-read and write only the selector. Getters set their
 * out value to 0 first, so a failed read returns 0 together with the nonzero status.
 */
using AECommLibrary;
using System;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ReflectedPower;

namespace VFP.Devices
{
    internal partial class Device_7432011_L00 : Device_7432011_K00, IReflectedPowerTimerSimple
    {
        public Device_7432011_L00(AEBusComm _comm, Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Repeats K00's tab list without calling its version and inserts Reflected Power right
        /// after Auto Stability. A tab added to K00's form does not appear here unless it is also
        /// added to this list.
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
            ConfigForm.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            ConfigForm.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            ConfigForm.AddTab("PIN", GetPINTabControl(), false);
            if (Features.IMD)
                ConfigForm.AddTab("IMD", GetIMDTabControl(), false);

            return ConfigForm;
        }

        protected virtual System.Windows.Forms.Control GetReflectedPowerTimerTabControl()
        {
            // The control is given this device, which implements IReflectedPowerTimerSimple; the
            // method is virtual so a derived device can replace the control.
            return new ReflectedPowerTimerSimpleControl(this);
        }

        #region IReflectedPowerTimerSimple Members

        /// <summary>
        /// For example, a FaultTimeout of 250 is sent as the ushorts 1 and 250 after the
        /// subcommand. The result is Execute's status, and 0 means success to the getters below.
        /// </summary>
        public virtual int SetReflectedFaultTimeout(ushort FaultTimeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_REFLECTED_FAULT_CONFIG;

            cmdData.WriteUShort(1); // Reflected Fault Timeout
            cmdData.WriteUShort(FaultTimeout); 

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_EXECUTE);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_REFLECTED_FAULT_CONFIG;

            cmdData.WriteUShort(2); // Reflected Fault Threshold
            cmdData.WriteUShort(FaultThreshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int GetReflectedFaultTimeout(out ushort FaultTimeout)
        {
            // An out parameter must be assigned on every path. Presetting it to 0 means the early
            // return on a failed Execute yields 0 rather than an unassigned or stale value.
            FaultTimeout = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_REFLECTED_FAULT_CONFIG;
            
            cmdData.WriteUShort(1); // Reflected Fault Timeout

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            // Decodes the first two reply bytes in the machine's byte order. A reply shorter than
            // two bytes makes BitConverter throw.
            FaultTimeout = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)DeviceCommands.AE_CMD_CONFIG_READ);
            cmdData.SubCommand = (byte)Commands_Config.AE_CONFIG_CMD_REFLECTED_FAULT_CONFIG;

            // Selector 2 must match the one SetReflectedFaultThreshold writes, so that the read
            // returns the threshold and not the timeout.
            cmdData.WriteUShort(2); // Reflected Fault Threshold

            int res = Comm.Execute(cmdData, true);
            if (res != 0)
                return res;

            FaultThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return res;
        }

        #endregion
    }
}
