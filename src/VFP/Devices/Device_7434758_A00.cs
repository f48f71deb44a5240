/*
 * Adds a turn-off control, bound to this device, to the inherited setpoint ramping tab, and reads
 * and writes the ramping turn-off mode and down value as one blob over the bus. Both calls return
 * the Comm.Execute result.
 */
using AECommLibrary;
using System;
using VFP.Communication;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;

namespace VFP.Devices
{
    partial class Device_7434758_A00 : Device_7434660_E00, ISetPointRampingTurnOff
    {
        public Device_7434758_A00(AEBusComm comm, CommunicationParams param) : base(comm, param) { }

        protected override Control GetSetpointRampingTabControl()
        {
            // The cast requires the base tab to be a ConfigurationPageFlowLayout; any other
            // control type throws InvalidCastException.
            var control = (ConfigurationPageFlowLayout)base.GetSetpointRampingTabControl();

            control.AddControl(new Forms.Configuration.SetpointRamping.SetpointRampingTurnOffControl(this), WidthAdjust.HalfWidth);

            return control;
        }

        #region ISetPointRampingTurnOff Implementation

        public virtual int SetRampTurnOffParameters(ushort mode, ushort down)
        {
            var cmd = new AEBusCmdData(Command.Set_Blob);
            cmd.WriteUShort((ushort)BlobType.Ramping_Use_Parameters); //Blobtype
            cmd.WriteUShort(mode);  //ushort Mode
            // The H field is always sent as zero, so only mode and down can be set here.
            cmd.WriteUShort(0);     //ushort H
            cmd.WriteUShort(down);  //ushort D

            return Comm.Execute(cmd, true);
        }
        public virtual int GetRampTurnOffParameters(out ushort mode, out ushort down)
        {
            // The out values stay zero when Execute returns nonzero.
            mode = 0;
            down = 0;

            var cmd = new AEBusCmdData(Command.Get_Blob);
            cmd.WriteUShort((ushort)BlobType.Ramping_Use_Parameters);

            int retval = Comm.Execute(cmd, true);
            if (retval == 0)
            {
                // Offsets 2 and 6 match where mode and down sit in the payload the setter writes,
                // after the blob type.
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                down = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            }

            return retval;
        }

        #endregion
    }
}
