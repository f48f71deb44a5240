/*
 * Reads the real and imaginary parts of the gamma reference. Both use command 0xF8, subcommand
 * 0x59, and differ only in the first argument byte: 11 for the real part, 12 for the imaginary
 * part. The second byte comes from the state.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434743_A00
    {
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(11);
            // A state of 0 sends 2. Any other state, such as 1 or -5, sends 0.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            // Only the first four reply bytes are read, in the machine's byte order. On failure,
            // reference keeps the caller's value.
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x59;
            // The selector is 12 here, against 11 in GetGammaReferenceReal. The state mapping is
            // the same.
            cmd.WriteByte(12);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int ret = Comm.Execute(cmd, true);

            if (ret != 0)
            {
                return ret;
            }
            reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return ret;
        }
    }
}
