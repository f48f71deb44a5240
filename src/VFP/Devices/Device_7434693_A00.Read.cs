using System;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// Device class 
    /// </summary>
    internal partial class Device_7434693_A00
    {
        #region Reflection Coefficient
        /// <summary>
        /// Gets the reflection coefficient.
        /// </summary>
        /// <param name="gammaMagnitude">Magnitude of the reflection coefficient.</param>
        /// <param name="gammaAngle">Angle of the reflection coefficient.</param>
        /// <returns><see cref="int"/></returns>
        public virtual int GetReflectionCoefficient(out float gammaMagnitude, out float gammaAngle)
        {
            // Both outputs stay zero when the command fails, since the early return skips the
            // decode.
            gammaMagnitude = 0f;
            gammaAngle = 0f;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 131;

            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            // The reply carries two 4-byte floats in the byte order BitConverter uses on this
            // machine: magnitude at offset 0, angle at offset 4, so a reply under 8 bytes throws.
            gammaMagnitude = BitConverter.ToSingle(cmd.ReceivedData, 0);
            gammaAngle = BitConverter.ToSingle(cmd.ReceivedData, 4);

            return rc;
        }
        #endregion

        #region Setpoint - Multi Level Pulsing
        /// <summary>
        /// Get setpoint tolerance.
        /// </summary>
        /// <param name="state">Level or State.</param>
        /// <param name="percent">Tolerance.</param>
        /// <returns>Execution code</returns>
        public virtual int GetSetpointTolerance(ushort state, ref ushort percent)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 135;
            // The level is written as the request payload before Execute, so the reply is for that
            // level alone.
            cmd.WriteUShort(state);

            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            // On failure percent keeps whatever value the caller passed in, unlike the
            // out-parameter getters, which reset it first.
            percent = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        #endregion

        #region Frequency - Fast Ignition
        /// <summary>
        /// Query the fast ignition state-based mode.
        /// </summary>
        /// <param name="state">State/Level.</param>
        /// <param name="mode">Enumerated State mode.</param>
        /// <returns>Execution code</returns>
        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 136;

            // Any non-zero state is sent as 1, so the device is only ever asked about level 0 or
            // level 1; for example, state 5 reads the same as state 1.
            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        #endregion

        #region Frequency - Sweep Mode
        /// <summary>
        /// Gets the continuous sweep enabled.
        /// </summary>
        /// <param name="enabled">The enabled.</param>
        /// <returns>execution code</returns>
        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 138;

            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }
        #endregion

        #region Configuration File
        /// <summary>
        /// Gets the configuration check sum.
        /// </summary>
        /// <param name="checkSum">The check sum.</param>
        /// <returns>Execution code</returns>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                // A wrong-length buffer is replaced, so the caller's array is reused only when it
                // already holds exactly 16 bytes; a null array throws here before any bus traffic.
                checkSum = new byte[16];
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 227;
            // The zero word is the request payload the device expects with subcommand 227.
            cmd.WriteUShort(0);

            int rc = Comm.Execute(cmd, true);
            if (rc != 0)
            {
                return rc;
            }

            // Copies as many bytes as the reply holds; a reply longer than 16 bytes throws, and a
            // shorter one leaves the rest of the buffer as it was.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return rc;
        }
        #endregion

        #region User Card
        /// <summary>
        /// Gets the sync tech auto data enabled.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns>Execution code</returns>
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 302;
            // Subcommand 302 serves several sync settings; the word written here picks one: 1 is
            // auto data enable, 2 the address and 3 the cable termination.
            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            // Only the first reply byte is read; any non-zero value means enabled.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }

        /// <summary>
        /// Gets the sync technique auto data address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Execution code</returns>
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 302;
            cmd.WriteUShort(2);
            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            // The address is the first two reply bytes, read as an unsigned 16-bit value.
            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Gets the sync tech terminatiion state.
        /// </summary>
        /// <param name="on">if set to <c>true</c> [on].</param>
        /// <returns>Execution Code</returns>
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 302;
            cmd.WriteUShort(3);
            int rc = Comm.Execute(cmd, true);

            if (rc != 0)
            {
                return rc;
            }

            // Termination is on for any non-zero first byte.
            on = Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }
        #endregion
    }
}
