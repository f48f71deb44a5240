/*
 * Extends the F00 device with IMD support: a PIN character turns the feature on, which adds an IMD
 * configuration tab, and two commands set and read the IMD filter frequency under sub-command
 * 0x2B.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.IMD;

namespace VFP.Devices
{
    partial class Device_7432011_G00 : Device_7432011_F00, IIMDControl
    {
        public Device_7432011_G00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        protected override void GetEnabledFeatures()
        {
            // The base feature detection runs first, so IMD is added to the flags it sets.
            base.GetEnabledFeatures();

            // IMD is enabled only when PIN character 23 is '1'. Any other value leaves the flag as
            // the base set it.
            if (PIN[23] == '1') { Features.IMD = true; }
        }

        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm config_form = base.GetConfigurationForm();

            if (Features.IMD) { config_form.AddTab("IMD", GetIMDTabControl()); }

            return config_form;
        }

        protected virtual Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.SETPOINT);

            CmdData.SubCommand = 0x2B;    // Setpoint for IMD Filter Frequency

            CmdData.WriteUShort(frequency);

            return Comm.Execute(CmdData);
        }

        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            // The read uses raw command code 248 with the same sub-command as the setter, and
            // returns the first two reply bytes as the frequency.
            AEBusCmdData CmdData = new AEBusCmdData(248);

            CmdData.SubCommand = 0x2B;

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            IMDFilterFrequency = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return ret_code;
        }
    }

}
