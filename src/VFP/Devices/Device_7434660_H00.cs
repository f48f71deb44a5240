/*
 * Extends Device_7434660_G00 with a basic frequency sub-tab built around the memory and ramp time
 * control, plus reads and writes of the fixed-frequency memory mode. Tuning and gamma threshold
 * controls join that sub-tab only when Features.Tuning is true. The mode commands 118 and 248 are
 * the decimal forms of the 0x76 write and 0xF8 read commands used in the base class, here with
 * sub-command 0x33.
 */
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
    public class Device_7434660_H00 : Device_7434660_G00, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IFrequencyBasic
    {
        public Device_7434660_H00(AEBusComm _comm, CommunicationParams _commParams)
            :base(_comm, _commParams)
        {
        }

        protected override Control GetBasicFrequencySubTab()
        {
            ConfigurationPageFlowLayout fl = new ConfigurationPageFlowLayout();
            fl.FlowDirection = FlowDirection.LeftToRight;
            FrequencyBasicMemoryAndRampTimeControl fcspc = new FrequencyBasicMemoryAndRampTimeControl(this);
            fl.AddControl(fcspc, Common.WidthAdjust.HalfWidth);
            fl.AddFlowBreakDummy();  // need this because of the WidthAdjust

            // When Features.Tuning is false, the sub-tab holds only the memory and ramp time
            // control.
            if (Features.Tuning)
            {
                TuningParametersControl tpc = new TuningParametersControl(this);
                fl.AddControl(tpc, Common.WidthAdjust.HalfWidth);

                GammaThresholdControl gtc = new GammaThresholdControl(this);
                fl.AddControl(gtc, Common.WidthAdjust.HalfWidth);
            }

            return fl;
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0x33;  // Memory mode and fixed frequency power delay are same sub-command
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x33;  // Memory mode and fixed frequency power delay are same sub-command
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The mode comes from the first two reply bytes in host byte order. Any error code is
            // returned before decoding, which leaves mode unchanged.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
    }
}
