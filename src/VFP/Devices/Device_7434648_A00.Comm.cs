/*
 * Reads device status, settings and identification over the AE bus. Each method builds an
 * AEBusCmdData for one command number, adds a selector and any arguments, sends it with
 * this.Comm.Execute and, when the call returns zero, decodes ReceivedData into its output
 * parameters. Commands 198, 199 and 204 take their selector as the first payload byte, while
 * command 207 sets SubCommand and then writes a payload. Any nonzero code is passed straight back
 * without decoding, so outputs keep their earlier values or the defaults set before the call.
 * Fault and warning texts are kept in two dictionaries across calls, so each code is fetched from
 * the device only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// RFG grouped comm
    /// </summary>
    internal partial class Device_7434648_A00
    {
        #region Private Variables

        #endregion

        #region Public Functions
        /// <summary>
        /// Command 198 returns a revision string picked by the first payload byte (1 here; the
        /// other revision methods use 4 through 10). The reply is decoded with Encoding.Default
        /// over exactly ReceivedDataLength bytes, and Trim removes leading and trailing white
        /// space. On a nonzero code revisionNum is not written.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            // Each call builds a fresh command object, so no request state carries over between
            // calls.
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(1);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // Decoding stops at ReceivedDataLength, so any bytes in ReceivedData beyond that
            // length are ignored.
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Same request and decoding as the other 198 reads, with selector 4.
        /// </summary>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(4);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim().Trim();
            return ret;
        }

        /// <summary>
        /// Selector 5 of command 198.
        /// </summary>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(5);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Selector 6 of command 198.
        /// </summary>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(6);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Selector 7 of command 198.
        /// </summary>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(7);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Selector 8 of command 198.
        /// </summary>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(8);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Selector 9 of command 198.
        /// </summary>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(9);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Selector 10 of command 198, the highest selector this file uses for that command.
        /// </summary>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(198);
            aeCmd.WriteByte(10);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// Command 199 reads one arc-handling value, picked by the first payload byte (1 through
        /// 14). This selector returns a 32-bit unsigned count taken from the first four reply
        /// bytes.
        /// </summary>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // An out parameter must be assigned before any return, so the caller sees 0 when
            // Execute fails.
            events = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(1);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // BitConverter reads in the host's byte order, so on a little-endian host the bytes 10
            // 00 00 00 give 16.
            events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 2 of command 199, also decoded as a 32-bit count.
        /// </summary>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(2);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 3 of command 199. Only the first two reply bytes are read, as an unsigned
        /// 16-bit value.
        /// </summary>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(3);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 4 of command 199, returned as a raw 16-bit code without any mapping.
        /// </summary>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(4);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 5 of command 199, returned as a raw 16-bit code.
        /// </summary>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(5);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 6 of command 199, returned as a raw 16-bit value.
        /// </summary>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(6);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            state = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 7 of command 199, returned as a raw 16-bit value.
        /// </summary>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(7);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 8 of command 199. The 16-bit value is passed through without unit conversion.
        /// </summary>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(8);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 9 of command 199, decoded the same way as selector 8.
        /// </summary>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(9);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 10 of command 199, returned as an unsigned 16-bit count.
        /// </summary>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(10);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            attempts = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 11 of command 199, returned as a raw 16-bit value.
        /// </summary>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(11);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            window = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 12 of command 199. Like selectors 1 and 2, it is read as 32 bits rather than
        /// 16.
        /// </summary>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(12);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 13 of command 199, returned as a raw 16-bit code.
        /// </summary>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(13);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Selector 14 of command 199, returned as a raw 16-bit value.
        /// </summary>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData aeCmd = new AEBusCmdData(199);
            aeCmd.WriteByte(14);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            threshold = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Command 204 with selector 0 reads four address bytes, copied in the order the device
        /// sends them.
        /// </summary>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(0);
            // The array is created before Execute, so on a nonzero return the caller still gets a
            // four-byte array of zeros instead of its old reference.
            address = new byte[4];
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // Array.Copy takes the first four reply bytes, and any further bytes are ignored.
            Array.Copy(aeCmd.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Selector 1 of command 204, handled exactly like the IP address read.
        /// </summary>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(1);
            address = new byte[4];
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            Array.Copy(aeCmd.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Selector 2 of command 204, with the same four-byte copy.
        /// </summary>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(2);
            address = new byte[4];
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            Array.Copy(aeCmd.ReceivedData, address, 4);
            return ret;
        }

        /// <summary>
        /// Selector 3 of command 204 returns six bytes, so both the array and the copy use length
        /// 6.
        /// </summary>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(3);
            macID = new byte[6];
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            Array.Copy(aeCmd.ReceivedData, macID, 6);

            return ret;
        }

        /// <summary>
        /// Selector 4 of command 204 returns a status byte that is unpacked into separate outputs.
        /// Bits 0 to 3 are flags, bits 4 and 5 encode the link speed and bit 6 the duplex mode. On
        /// a nonzero code no output is touched.
        /// </summary>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(4);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }

            // Only the first reply byte is used.
            byte status = aeCmd.ReceivedData[0];

            // Each flag tests one bit. For status 0x54 (0x40 + 0x10 + 0x04) only linkDown is true
            // among these four.
            readFail = (status & 0x01) == 0x01;
            autoNegotiateFail = (status & 0x02) == 0x02;
            linkDown = (status & 0x04) == 0x04;
            remoteFault = (status & 0x08) == 0x08;

            // The mask keeps bits 4 and 5 only, so linkSpd can be 0x00, 0x10, 0x20 or 0x30. For
            // 0x54 it is 0x10, which gives 100.
            byte linkSpd = (byte)(status & 0x30);
            // Only 0x10 and 0x00 are mapped. For 0x20 or 0x30, linkSpeed keeps the value the
            // caller passed in.
            if (linkSpd == 0x10)
            {
                linkSpeed = 100;
            }
            else if (linkSpd == 0x00)
            {
                linkSpeed = 10;
            }
            // For 0x54 bit 6 is set, so fullDuplex is true.
            fullDuplex = (status & 0x40) == 0x40;

            return ret;
        }

        /// <summary>
        /// Selector 8 of command 204. Any nonzero first reply byte counts as enabled.
        /// </summary>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(8); // DHCP Enable Sub-command
            // enabled is reset before Execute, so a failed call reports false rather than the
            // caller's earlier value.
            enabled = false;
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            enabled = BitConverter.ToBoolean(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Looks up the text for a fault code. It answers from the faultDescriptions cache when it
        /// can and otherwise asks the device. A cache hit returns 0 with no bus traffic.
        /// </summary>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if(faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // The request payload is 0x5C, then 0x01 to pick fault text (the warning lookup sends
            // 0x02), then the code as a 16-bit value.
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(0x5C);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteUShort(faultCode);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // Trim strips surrounding white space before the text is stored, so cached and fresh
            // answers match.
            faultDescription = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            // Only successful replies are cached, so a failed lookup is tried again on the next
            // call.
            faultDescriptions[faultCode] = faultDescription;
            return ret;
        }

        /// <summary>
        /// Same lookup and caching as the fault method, but with selector 0x02 and the
        /// warningDescriptions dictionary, so fault and warning codes with equal numbers do not
        /// clash.
        /// </summary>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(0x5C);
            aeCmd.WriteByte(0x02);
            aeCmd.WriteUShort(warningCode);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            warningDescription = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            // Later calls for the same warningCode return this text without asking the device.
            warningDescriptions[warningCode] = warningDescription;
            return ret;
        }

        /// <summary>
        /// Selector 200 of command 204, decoded as text the same way as the revision strings.
        /// </summary>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(200);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            domainName = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();

            return ret;
        }

        /// <summary>
        /// Selector 202 of command 204. Like the other address reads, it returns a zeroed four-byte
        /// array on failure.
        /// </summary>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(202);
            address = new byte[4];
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            Array.Copy(aeCmd.ReceivedData, address, 4);

            return ret;
        }

        /// <summary>
        /// Selector 203 of command 204. Unlike the out-parameter reads, dnsConfig is not reset
        /// first, so on failure it keeps the caller's value.
        /// </summary>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(204);
            aeCmd.WriteByte(203);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            dnsConfig = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Reads the tuning log page by page through command 207 subcommand 0x01, with the page
        /// number as a 16-bit argument. Each page holds eight 16-byte records, so at most 64 × 8 =
        /// 512 entries are read. entries must be non-null, because it is cleared first.
        /// </summary>
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // Clearing happens before any request, so if a later page fails, the entries read so
            // far stay in the list.
            entries.Clear();

            for(ushort page = 0; page < 64; ++page)
            {
                AEBusCmdData aeCmd = new AEBusCmdData(207);
                aeCmd.SubCommand = 0x01;
                aeCmd.WriteUShort(page);
                int ret = this.Comm.Execute(aeCmd);
                if(ret != 0)
                {
                    return ret;
                }

                // Offsets 0, 16, …, 112 cover the first 128 reply bytes. Each record holds a uint
                // at +0, a uint at +4, a signed int at +8 and a signed int at +12.
                for(int offset = 0; offset < 128; offset += 16)
                {
                    uint time = BitConverter.ToUInt32(aeCmd.ReceivedData, offset);
                    uint totTime = BitConverter.ToUInt32(aeCmd.ReceivedData, offset + 4);
                    // A record whose first two fields are both zero marks the end of the log. ret
                    // is 0 here, so the method reports success with the entries gathered so far.
                    if(time == 0 && totTime == 0)
                    {
                        return ret;
                    }

                    // The signed integer is scaled by 1/100, so raw 1234 becomes 12.34 and raw -50
                    // becomes -0.5.
                    float gamma = BitConverter.ToInt32(aeCmd.ReceivedData, offset + 8) / 100.0f;
                    float reflCoeff = BitConverter.ToInt32(aeCmd.ReceivedData, offset + 12) / 100.0f;

                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(time, totTime, gamma, reflCoeff));
                }
            }

            // Reached only when all 64 pages are full with no end marker.
            return 0;
        }

        /// <summary>
        /// Command 207 subcommand 0x04 with argument 1 returns a run of 32-bit values. One value is
        /// read for every four reply bytes. statistics must be non-null, because its Length is
        /// read.
        /// </summary>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x04;
            aeCmd.WriteUShort(1);
            int ret = this.Comm.Execute(aeCmd);
            if(ret != 0)
            {
                return ret;
            }

            // The caller's array is replaced only when it is too short. A longer array is reused,
            // and its elements past the received count keep their old values.
            if(statistics.Length < aeCmd.ReceivedDataLength / 4)
            {
                statistics = new uint[aeCmd.ReceivedDataLength / 4];
            }

            // For ReceivedDataLength 40 this fills indexes 0 to 9 from byte offsets 0, 4, …, 36.
            for(int count = 0; count < aeCmd.ReceivedDataLength; count += 4)
            {
                statistics[count / 4] = BitConverter.ToUInt32(aeCmd.ReceivedData, count);
            }

            return ret;
        }

        /// <summary>
        /// Reads one 16-bit value through command 207 subcommand 0x05. The 14-byte payload is a
        /// zero ushort, a zero uint, the 32-bit address, the 16-bit offset and a trailing zero
        /// ushort, and the device relies on that field order.
        /// </summary>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x05;
            aeCmd.WriteUShort(0); // Unused
            aeCmd.WriteUInt(0); // Unused
            aeCmd.WriteUInt(address);
            aeCmd.WriteUShort(offset);
            aeCmd.WriteUShort(0); // Unused

            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // Only the first two reply bytes are used.
            value = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Command 207 subcommand 0x09 with a zero argument returns three consecutive 16-bit
        /// readings at byte offsets 0, 2 and 4.
        /// </summary>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x09;
            aeCmd.WriteUShort(0); // Unused
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            phase1 = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(aeCmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(aeCmd.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Command 207 subcommand 0x0C. source picks which input is queried, and the reply holds a
        /// signed 16-bit gain at offset 0 and a signed 16-bit offset at 2. The four user-card
        /// methods that follow differ only in subcommand (0x0D, 0x0E, 0x0F, 0x11).
        /// </summary>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x0C;
            aeCmd.WriteUShort(source);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // ToInt16 keeps the sign, so the bytes FF FF give -1 rather than 65535.
            gain = BitConverter.ToInt16(aeCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(aeCmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Subcommand 0x0D, decoded like the other gain/offset reads.
        /// </summary>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x0D;
            aeCmd.WriteUShort(source);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            gain = BitConverter.ToInt16(aeCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(aeCmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Subcommand 0x0E, decoded like the other gain/offset reads.
        /// </summary>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x0E;
            aeCmd.WriteUShort(source);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            gain = BitConverter.ToInt16(aeCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(aeCmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Subcommand 0x0F, decoded like the other gain/offset reads.
        /// </summary>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x0F;
            aeCmd.WriteUShort(source);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            gain = BitConverter.ToInt16(aeCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(aeCmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Subcommand 0x11, decoded like the other gain/offset reads.
        /// </summary>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x11;
            aeCmd.WriteUShort(source);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            gain = BitConverter.ToInt16(aeCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(aeCmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Subcommand 0x15 takes two payload bytes. The first is 0x00 in the methods named Internal
        /// and 0x01 in those named Communication. The second picks the item: 0x00 enabled flag,
        /// 0x03 memory mode, 0x04 buffer mode, 0x05 status mask.
        /// </summary>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x00);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            // Any nonzero first reply byte means enabled.
            enabled = BitConverter.ToBoolean(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Same as the internal enabled read, but with first byte 0x01.
        /// </summary>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(0x00);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            enabled = BitConverter.ToBoolean(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Item 0x03 for first byte 0x00, returned as a raw 32-bit value.
        /// </summary>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x03);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Item 0x03 for first byte 0x01.
        /// </summary>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(0x03);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Item 0x04 for first byte 0x00.
        /// </summary>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x04);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Item 0x04 for first byte 0x01.
        /// </summary>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(0x04);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Item 0x05 for first byte 0x00. No matching read for first byte 0x01 appears in this
        /// file.
        /// </summary>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x15;
            aeCmd.WriteByte(0x00);
            aeCmd.WriteByte(0x05);
            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }
            mask = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Command 207 subcommand 0x16 with arguments 0 and 0 returns a 16-bit count followed by
        /// that many one-byte entries.
        /// </summary>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x16;
            aeCmd.WriteUShort(0x00);
            aeCmd.WriteUShort(0x00);

            int ret = this.Comm.Execute(aeCmd);
            if((ret != 0))
            {
                return ret;
            }

            // The list is cleared only after a successful call, so on failure it keeps its earlier
            // contents.
            eventList.Clear();
            ushort eventsInList = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            // The loop starts after the two count bytes. On a little-endian host the reply 03 00
            // 05 07 09 yields [5, 7, 9].
            for(int count = 2; count < (eventsInList + 2); ++count)
            {
                eventList.Add(aeCmd.ReceivedData[count]);
            }

            return ret;
        }

        /// <summary>
        /// Subcommand 0x16 with first argument 1 reads the setup of one event, given by
        /// eventNumber. Reply byte 0 is skipped. Bytes 1 to 6 fill the scalar outputs, byte 7 is
        /// the command count, and variable-length command records follow from byte 8.
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x16;
            aeCmd.WriteUShort(0x01);
            aeCmd.WriteUShort(eventNumber);

            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }

            // Any nonzero byte at offset 1 means enabled.
            enabled = BitConverter.ToBoolean(aeCmd.ReceivedData, 1);
            polarity = aeCmd.ReceivedData[2];
            timeBase = aeCmd.ReceivedData[3];
            preTriggerEvents = aeCmd.ReceivedData[4];
            postTriggerEvents = aeCmd.ReceivedData[5];
            rfLoggingMode = aeCmd.ReceivedData[6];
            byte numCommands = aeCmd.ReceivedData[7];
            // commands must be non-null. It is cleared only after a successful call.
            commands.Clear();
            int offset = 8;
            // Each record is a command byte, a length byte and that many data bytes, so offset
            // moves by 2 + length. For example, 10 02 AA BB at offset 8 gives (0x10, [AA, BB]),
            // and the next record starts at 12.
            for(int count = 0; count < numCommands; ++count)
            {
                byte cmd = aeCmd.ReceivedData[offset++];
                byte length = aeCmd.ReceivedData[offset++];
                // A zero length gives an empty array, never null, so callers can read data.Length
                // without a null check.
                byte[] data = new byte[length];
                if(length > 0)
                {
                    Array.Copy(aeCmd.ReceivedData, offset, data, 0, length);
                    offset += length;
                }
                commands.Add(new Tuple<byte, byte[]>(cmd, data));
            }

            return ret;
        }

        /// <summary>
        /// Subcommand 0x17 asks about one interface, picked by a 16-bit selector. This file uses
        /// 0x01, 0x02 and 0x04, each a single distinct bit.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x17;
            aeCmd.WriteUShort(0x01);

            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }

            // Only a reply value of exactly 1 means enabled. Any other value, such as 2, reads as
            // false.
            enabled = BitConverter.ToUInt16(aeCmd.ReceivedData, 0) == 1;

            return ret;
        }

        /// <summary>
        /// Selector 0x02 of subcommand 0x17.
        /// </summary>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x17;
            aeCmd.WriteUShort(0x02);

            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }

            enabled = BitConverter.ToUInt16(aeCmd.ReceivedData, 0) == 1;

            return ret;
        }

        /// <summary>
        /// Selector 0x04 of subcommand 0x17. As with the other two, only a reply of 1 means
        /// enabled.
        /// </summary>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData aeCmd = new AEBusCmdData(207);
            aeCmd.SubCommand = 0x17;
            aeCmd.WriteUShort(0x04);

            int ret = this.Comm.Execute(aeCmd);
            if (ret != 0)
            {
                return ret;
            }

            enabled = BitConverter.ToUInt16(aeCmd.ReceivedData, 0) == 1;

            return ret;
        }
        #endregion
    }
}
