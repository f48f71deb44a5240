/*
 * Fetches raw variable bytes from the device for data logging and turns slices of those bytes into
 * display strings. The fetch methods either reuse the cached full snapshot or run a bus command
 * and copy out only the reply bytes. The parse methods read a value at a caller-supplied offset,
 * scale some by a power of ten and format it.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, Forms.DataLogging.IDataLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging
    {
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are in use, the cached full snapshot is returned with no bus
            // traffic.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                var cmd = new AEBusCmdData(0xDE);
                // A nonzero result from Execute means the command failed. The caller then gets a
                // one-byte array holding 0xFF instead of an exception.
                if (Comm.Execute(cmd, true) != 0)
                {
                    return new byte[] { 0xFF };
                }
                // Only ReceivedDataLength bytes are copied, so the returned array is exactly the
                // reply payload.
                var data = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, data, data.Length);
                return data;
            }
            else
            {
                var cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(0x7);
                if (Comm.Execute(cmd, true) != 0)
                {
                    return new byte[] { 0xFF };
                }
                var data = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, data, data.Length);
                return data;
            }
        }
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            var cmdObj = new AEBusCmdData(cmd);
            // The params bytes are added to the command in the order given. An empty params list
            // sends the command with no parameters.
            cmdObj.WriteByteArray(param);
            if (Comm.Execute(cmdObj, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            var data = new byte[cmdObj.ReceivedDataLength];
            Array.Copy(cmdObj.ReceivedData, data, data.Length);
            return data;
        }
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // Matches on the CLR type name, so only these six types are accepted and any other
            // throws. BitConverter reads in machine byte order and throws if fewer bytes remain
            // than the type needs.
            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    return (BitConverter.ToUInt16(data, startIndex)).ToString();
                case "UInt32":
                    return (BitConverter.ToUInt32(data, startIndex)).ToString();
                case "Int16":
                    return (BitConverter.ToInt16(data, startIndex)).ToString();
                case "Int32":
                    return (BitConverter.ToInt32(data, startIndex)).ToString();
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            var val = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                // Decimal division keeps the fraction, so a raw 1234 becomes 123.4.
                val = val / 10;
            }
            return val.ToString();
        }
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Signed hundredths, so a raw 5075 becomes 50.75.
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            var codeList = new List<ushort>();
            // Steps two bytes at a time and ignores a trailing odd byte, so empty or one-byte data
            // yields "None". On a little-endian machine, bytes 01 00 02 00 give "1 2".
            for (int i = 0; i < data.Length - 1; i = i + 2)
            {
                codeList.Add(BitConverter.ToUInt16(data, i));
            }
            if (codeList.Count > 0)
            {
                return string.Join(" ", codeList);
            }
            else
            {
                return "None";
            }
        }
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            var val = (decimal)BitConverter.ToInt16(data, startIndex);
            // Signed tenths, so a raw -35 is shown as -3.5.
            return string.Format("{0}", val / 10);
        }
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            var val = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                val = val / 10;
            }
            return val.ToString();
        }
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            var success = GetProcessStatus(out data);
            if (success == 0)
            {
                // Bit 5 of the first status byte is the output flag: 0x20 gives true and 0x1F
                // gives false. On failure, on is left as passed in.
                on = ((data[0] >> 5) & 1) == 1;
            }
            return success;
        }
    }
}
