/*
 * Extends Device_7434660_F00 with a setpoint change mask time, a pulsing ramp time, and comm card
 * part and revision reporting. Each device call builds an AEBusCmdData from a command byte, an
 * optional sub-command and a payload, then runs it through Comm.Execute. A result of 0 means
 * success. Any other result is returned as is, and ref outputs keep their old values. The
 * configuration form gains a General tab, and the pulsing sub-tab is rebuilt with a ramp control;
 * every control gets this device.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Pulsing;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
    public class Device_7434660_G00 : Device_7434660_F00, IPulsingRamp, ISetpointChangeMaskTime
    {
        public Device_7434660_G00(AEBusComm _comm, CommunicationParams _commParams)
            :base(_comm, _commParams)
        {
        }

        /// <summary>
        /// A comm card line is added only when both the part number read and the revision read
        /// return 0. The &amp;&amp; short-circuits, so the revision is not requested after a failed
        /// part number read. The two values are joined with no separator, so part number "ABC" with
        /// revision "D" shows as "ABCD".
        /// </summary>
        public override List<string> GetDeviceInfoStrings()
        {
            List<string> infoStrings = base.GetDeviceInfoStrings();
            string pn = "";
            string revision = "";

            if (GetComCardConfig1PartNum(ref pn) == 0 && GetComCardConfig1RevisionNum(ref revision) == 0)
                infoStrings.Add("Comm Card Config 1 PN           = " + pn + revision);

            // The pn and revision variables are reused here, but both reads must succeed before
            // the line is added, so config 1 values never reach the config 2 line.
            if (GetComCardConfig2FirmwareNum(ref pn) == 0 && GetComCardConfig2RevisionNum(ref revision) == 0)
                infoStrings.Add("Comm Card Config 2 PN           = " + pn + revision);

            return infoStrings;
        }

        protected override ConfigurationForm GetConfigurationForm()
        {
            // Keeps the base form's tabs and appends a General tab that holds only the setpoint
            // change mask time control.
            ConfigurationForm cf = base.GetConfigurationForm();
            cf.AddTab("General", GetGeneralTabControl(), true);
            return cf;
        }

        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Stacks six half-width controls top to bottom. The flow break after the ramp control
            // splits them into a group of four and a group of two.
            ConfigurationPageFlowLayout fl = new ConfigurationPageFlowLayout();
            fl.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            fl.AddControl(pulsingModeControl, Common.WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            fl.AddControl(pulsingParametersControl, Common.WidthAdjust.HalfWidth);

            SyncDelaySinglePulsingControl syncDelaySinglePulsingControl = new SyncDelaySinglePulsingControl(this);
            fl.AddControl(syncDelaySinglePulsingControl, Common.WidthAdjust.HalfWidth);

            fl.AddControl(new PulsingRampControl(this), Common.WidthAdjust.HalfWidth);

            fl.AddFlowBreakDummy();

            SlaveSinglePulsingControl slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            fl.AddControl(slaveSinglePulsingControl, Common.WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            fl.AddControl(pulsingOutputControl, Common.WidthAdjust.HalfWidth);

            return fl;
        }

        protected override Control GetGeneralTabControl()
        {
            return new SetpointChangeMaskTimeControl(this);
        }

        /// <summary>
        /// The PIN is followed by zero filler so the payload fills 32 positions; for example, a
        /// 6-character PIN gets 26 filler bytes.
        /// </summary>
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)99);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Generator 1 is sent as a word ahead of the time, and GetSetpointChangeMaskTime sends the
        /// same generator word when reading the value back.
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);  // write data
            cmd.SubCommand = 0x75;  // setpoint mask time
            cmd.WriteUShort(1); // generator
            cmd.WriteUShort(time);  // time
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Unlike the mask time write, this payload carries only the time word, with no generator
        /// selector.
        /// </summary>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);  // write data
            cmd.SubCommand = 0x7E;  // RampTimetime
            cmd.WriteUShort(time);  // time
            return Comm.Execute(cmd, true);
        }

        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x82);
            cmd.WriteByte(0x11);    // COMM Card CONFIG 1 PN
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The whole reply is decoded with Encoding.Default, the system default code page, and
            // trimmed, so padding spaces never reach the info strings.
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// Sends the same 0x82 request as GetComCardConfig1PartNum but with selector 0x12.
        /// GetDeviceInfoStrings labels the result as the config 2 PN.
        /// </summary>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x82);
            cmd.WriteByte( 0x12 );    // COMM Card CONFIG 2 PN
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(0x11);    // COMM Card CONFIG 1
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(0x12);    // COMM Card CONFIG 2
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);  // read data
            cmd.SubCommand = 0x75;  // setpoint mask time
            cmd.WriteUShort(1); // generator
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Only the first two reply bytes are used, converted in the host's byte order, so a
            // successful reply must hold at least two bytes.
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);  // read data
            cmd.SubCommand = 0x7E;  // RampTime
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
    }
}
