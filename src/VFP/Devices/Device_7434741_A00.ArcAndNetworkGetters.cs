/*
 * Reads device settings, revisions, arc configuration, network status and logs over the bus. Each
 * getter builds an AEBusCmdData for one command code, adds a subcommand byte (or sets SubCommand)
 * plus any parameters, runs it through Comm.Execute, and on a zero result decodes ReceivedData
 * into the caller's ref or out arguments. A nonzero result from Execute is returned at once, so
 * callers must check it before trusting the outputs. Out parameters are zeroed first, while most
 * ref parameters keep the caller's value on failure. Fault and warning descriptions are kept in
 * the faultDescriptions and warningDescriptions collections across calls, so only the first lookup
 * of a code reaches the device.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Linq;
    using System.Text;
    using VFP.Forms.EasyButton;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.TuningLog;
    using VFP.Properties;
    
    
    internal partial class Device_7434741_A00 : AEDevice
    {
        #region Extra Information Methods

        // Response to command 193 with subcommand 1
        public virtual int GetPulseFrequency(ref UInt32 freq)
        {
            // No subcommand byte is written here, unlike GetPulseFrequencyTenths, which appends 1;
            // the request is the bare PULSE_FREQUENCY command.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.PULSE_FREQUENCY);
            // A nonzero code is handed back unchanged, and freq is left as the caller passed it
            // because it is a ref parameter.
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The first four bytes of ReceivedData are read as an unsigned 32-bit value in the
            // host's byte order; any later reply bytes are ignored.
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 193 with subcommand 1
        public virtual int GetPulseFrequencyTenths(out UInt32 frequency)
        {
            // As an out parameter, frequency is zeroed first, so it holds 0 if Execute fails.
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.PULSE_FREQUENCY);
            // Subcommand byte 1 is the only difference from GetPulseFrequency; the value comes
            // back unscaled, so any tenths scaling is left to the caller.
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 196 with subcommand 1
        public virtual int GetPulseDutyCycleTenths(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.PULSE_DUTY_CYCLE);
            // Same shape as GetPulseFrequencyTenths but on PULSE_DUTY_CYCLE, and only two reply
            // bytes are decoded.
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Two bytes at offset 0 become a UInt16; for example, reply bytes 0xF4 0x01 give 500
            // on a little-endian host.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 196 with subcommand 1
        public virtual int GetPulseDutyCycle(ref UInt16 dutyCycle)
        {
            // Bare PULSE_DUTY_CYCLE request with no subcommand byte; on failure dutyCycle keeps
            // the caller's value.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.PULSE_DUTY_CYCLE);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        #endregion Extra Information Methods

        #region Revision Methods
        // Response to command 198 with subcommand 1
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            // The revision getters all send SOFT_VERSION_REV and differ only in the subcommand
            // byte written next: 1, 4, 5, 6, 7, 8 or 15.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The whole reply (ReceivedDataLength bytes) is decoded as text with Encoding.Default
            // and stripped of surrounding whitespace; on error revisionNum is left unchanged.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }

        // Response to command 198 with subcommand 4
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(4);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
            return (error);
        }


        // Response to command 198 with subcommand 5
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(5);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }

        // Response to command 198 with subcommand 6
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(6);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }

        // Response to command 198 with subcommand 7
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(7);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }
       
        // Response to command 198 with subcommand 8
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            cmd.WriteByte(8);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }

        // Response to command 198 with subcommand 15
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.SOFT_VERSION_REV);
            // Subcommand 15; the reply is decoded and trimmed the same way as in the other
            // revision getters.
            cmd.WriteByte(15);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
           return (error);
        }

        #endregion Revision Methods

        #region Arc Config Methods

        // Response to command 199 with subcommand 1
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            events = 0;
            // The arc configuration getters all send ARC_CFG with one subcommand byte from 1 to 14
            // and zero their out parameter first. Subcommands 1, 2 and 12 decode four bytes; all
            // the others decode two.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Four bytes become the count; reply bytes past offset 3 are ignored.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 2
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(2);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 3
        public virtual int GetArcSuppressionTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(3);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Only the first two reply bytes are read, and the time is passed through raw with no
            // unit conversion here.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 4
        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(4);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The mode is returned as a raw numeric code with no mapping to named values, so
            // callers compare it against the device's codes.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 5
        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(5);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 6
        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(6);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 7
        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(7);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 8
        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(8);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 9
        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(9);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 10
        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(10);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The attempt count is a raw 16-bit value; for example, bytes 0x03 0x00 give 3 on a
            // little-endian host.
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 11
        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(11);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 12
        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(12);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // This cumulative count uses four bytes like subcommands 1 and 2, so values above
            // 65535 can be returned.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return (error);
        }

        /// <summary>
        /// Reads ARC_CFG subcommand 13 as a 16-bit mode, following the same zero-then-decode
        /// pattern as the other arc getters.
        /// </summary>
        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(13);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 199 with subcommand 14
        public virtual int GetArcReflectedPowerThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.ARC_CFG);
            cmd.WriteByte(14);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        #endregion Arc Config Methods

        #region Network Methods

        // Response to command 204 with subcommand 0
        public virtual int GetIPAddress(ref byte[] address)
        {
            // The network getters share the NETWORK command, and the first byte written is the
            // subcommand: 0 to 4, 8, 92, 200, 202 or 203.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(0);            
            // The caller's array is replaced with a fresh four-byte array before the call, so even
            // after a failed Execute the caller holds a new zero-filled array instead of its old
            // contents.
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Reply bytes 0 to 3 are copied in order into address[0] to address[3], with no byte
            // swapping.
            Array.Copy(cmd.ReceivedData, address, 4);
            return (error);
        }

        // Response to command 204 with subcommand 1
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(1);
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return (error);
        }

        // Response to command 204 with subcommand 2
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(2);
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return (error);
        }

        // Response to command 204 with subcommand 3
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(3);
            // Six bytes instead of the four used for IPv4 values; on error macID is a new
            // zero-filled six-byte array.
            macID = new byte[6];
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            Array.Copy(cmd.ReceivedData, macID, 6);
            return (error);
        }

        // Response to command 204 with subcommand 4
        public virtual int GetPHYStatus(ref bool readFail, 
            ref bool autoNegotiateFail, 
            ref bool linkDown, 
            ref bool remoteFault,
            ref ushort linkSpeed, 
            ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(4);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Only the first reply byte is used. It packs four failure flags in bits 0 to 3, a
            // speed field in bits 4 and 5, and duplex in bit 6.
            byte data = cmd.ReceivedData[0];
            readFail = ((data & 1) == 1);
            autoNegotiateFail = ((data & 2) == 2);
            linkDown = ((data & 4) == 4);
            remoteFault = ((data & 8) == 8);
            // Masking with 48 keeps only bits 4 and 5, so speedMask is 0, 16, 32 or 48.
            byte speedMask = (byte) (data & 48);
            // A field of 16 maps to 100 and 0 maps to 10. Values 32 and 48 match neither branch,
            // so linkSpeed then keeps whatever the caller passed in.
            if (speedMask == 16)
            {
                linkSpeed = 100;
            }
            else if (speedMask == 0)
            {
                linkSpeed = 10;
            }
            // Worked example: data 85 (64+16+4+1) gives readFail true, autoNegotiateFail false,
            // linkDown true, remoteFault false, speed field 16 and so linkSpeed 100, and
            // fullDuplex true.
            fullDuplex = ((data & 64) == 64);
            return (error);
        }

        // Response to command 204 with subcommand 8
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(8);
            // enabled is forced to false before the call, so a failed read reports false instead
            // of leaving the caller's value.
            enabled = false;
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // BitConverter.ToBoolean reads one byte at offset 0, and any nonzero value gives true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 204 with subcommand 92
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // A code already in faultDescriptions is answered from that collection with result 0
            // and no bus traffic; the collection persists across calls on this device object.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (0);
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            // The request is subcommand 92, then a selector byte (1 here for faults, 2 in the
            // warning getter), then the 16-bit code.
            cmd.WriteByte(92);
            cmd.WriteByte(1);
            cmd.WriteUShort(faultCode);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // Only successful replies are stored, so after a failed Execute the next call for the
            // same code queries the device again.
            faultDescriptions[faultCode] = faultDescription;
            return (error);
        }

        // Response to command 204 with subcommand 92
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Same look-up-then-query pattern as GetFaultDescription, but with its own
            // warningDescriptions collection, so a fault and a warning with the same number are
            // kept apart.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (0);
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(92);
            cmd.WriteByte(2);
            cmd.WriteUShort(warningCode);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return (error);
        }

        // Response to command 204 with subcommand 200
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(200);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The domain name is the full reply decoded as text; on error domainName keeps the
            // caller's value.
            domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (error);
        }

        // Response to command 204 with subcommand 202
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(202);
            // Same four-byte handling as GetIPAddress, under subcommand 202, including the
            // zero-filled array left on failure.
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return (error);
        }

        // Response to command 204 with subcommand 203
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.NETWORK);
            cmd.WriteByte(203);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The DNS configuration is returned as a raw 16-bit value with no interpretation here.
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        #endregion Network Methods

        #region Custom Logging Methods

        // Response to command 207 with subcommand 1
        public virtual int GetTuningLogContents(ref System.Collections.Generic.List<TuningLogEntry> entries)
        {
            // The list is emptied first, so after an early error the caller sees only the entries
            // gathered before the failure.
            entries.Clear();
            // Up to 64 pages are requested, each identified by its ushort index i; with eight
            // entries per page, this caps the log at 512 entries.
            for (ushort i = 0; i < 64; ++i)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
                // Unlike the earlier getters, the subcommand is set through SubCommand rather than
                // written as the first data byte, and the page index follows as data.
                cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.TUNING_LOG;
                cmd.WriteUShort(i);
                int error = Comm.Execute(cmd, true);
                if (error != 0)
                {
                    return (error);
                }

                // Each page is read as eight 16-byte entries at offsets 0, 16, ... 112. Each entry
                // holds four 4-byte fields: linears per second, nonlinears per second, frequency
                // and memory frequency.
                for (int entryIndex = 0; entryIndex < 128; entryIndex += 16)
                {
                    uint linearsPerSecond = BitConverter.ToUInt32(cmd.ReceivedData, entryIndex);
                    uint nonlinearsPerSecond = BitConverter.ToUInt32(cmd.ReceivedData, entryIndex + 4);
                    // An entry whose first two counts are both zero marks the end of the log. The
                    // method returns at once with error, which is 0 at this point, and later pages
                    // are not requested.
                    if ((linearsPerSecond == 0) && (nonlinearsPerSecond == 0))
                    {
                        /* end of valid entries because there was no measurement */
                        return (error);
                    }
                    // Both frequencies are signed 32-bit values in hundredths; for example, a raw
                    // 1356 becomes 13.56. One divides by 100 and the other by 100.0f, but both
                    // divide a float, so the results match.
                    float frequency = (float)BitConverter.ToInt32(cmd.ReceivedData, entryIndex + 8) / 100;
                    float memoryFrequency = (float)BitConverter.ToInt32(cmd.ReceivedData, entryIndex + 12) / 100.0f;
                    entries.Add(new TuningLogEntry(linearsPerSecond, nonlinearsPerSecond, frequency, memoryFrequency));
                }
            }
            // Reached only when all 64 pages were full, meaning 512 entries without a zero
            // terminator.
            return (0);
        }

        // Response to command 207 with subcommand 1
        public virtual int GetTuningLogContents(ushort state, ref System.Collections.Generic.List<TuningLogEntry> entries)
        {
            // Same paging, termination and decoding as the overload above; the only difference is
            // the state word appended after the page index in every request.
            entries.Clear();
            for (ushort i = 0; i < 64; ++i)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
                cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.TUNING_LOG;
                cmd.WriteUShort(i);
                cmd.WriteUShort(state);
                int error = Comm.Execute(cmd, true);
                if (error != 0)
                {
                    return (error);
                }

                for (int entryIndex = 0; entryIndex < 128; entryIndex += 16)
                {
                    uint linearsPerSecond = BitConverter.ToUInt32(cmd.ReceivedData, entryIndex);
                    uint nonlinearsPerSecond = BitConverter.ToUInt32(cmd.ReceivedData, entryIndex + 4);
                    if ((linearsPerSecond == 0) && (nonlinearsPerSecond == 0))
                    {
                        /* end of valid entries because there was no measurement */
                        return (error);
                    }
                    float frequency = (float)BitConverter.ToInt32(cmd.ReceivedData, entryIndex + 8) / 100;
                    float memoryFrequency = (float)BitConverter.ToInt32(cmd.ReceivedData, entryIndex + 12) / 100.0f;
                    entries.Add(new TuningLogEntry(linearsPerSecond, nonlinearsPerSecond, frequency, memoryFrequency));
                }
            }
            return (0);
        }

        // Response to command 207 with subcommand 4
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
            cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.PERFORMANCE_MONITOR_GET_STATISTICS;
            // The request carries a ushort 1 as data, and the reply is read as a run of 32-bit
            // counters.
            cmd.WriteUShort(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // The caller's array is replaced only when it is too short for ReceivedDataLength / 4
            // values; a 40-byte reply needs 10 slots, for example. A longer array is reused, and
            // its extra slots keep their old contents.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
            {
                statistics = new uint[cmd.ReceivedDataLength / 4];
            }
            // dataIndex steps by four, so slot dataIndex / 4 receives bytes dataIndex to
            // dataIndex+3; offset 8 fills statistics[2], for example.
            for (int dataIndex = 0; dataIndex < cmd.ReceivedDataLength; dataIndex += 4)
            {
                statistics[dataIndex / 4] = BitConverter.ToUInt32(cmd.ReceivedData, dataIndex);
            }
            return (error);
        }

        // Response to command 207 with subcommand 5
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            // The request body is 14 bytes in this order: state (ushort), type (uint), address
            // (uint), offset (ushort) and size (ushort).
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
            cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.MEMORY_VALUE;
            cmd.WriteUShort(0);  // State 0 (latest stored values)
            cmd.WriteUInt(0);    // Type 0 (no temperature checking)
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);  // size (ignored)
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            // Only two reply bytes are decoded whatever the reply length; on error value keeps the
            // caller's value.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 207 with subcommand 5
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            // Identical to the overload above, except that the caller chooses the state word
            // instead of 0.
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
            cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.MEMORY_VALUE;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);    // Type 0 (no temperature checking)
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);  // size (ignored)
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return (error);
            }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }

        // Response to command 207 with subcommand 8
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Constants.Commands.CUSTOM_LOGGING);
            cmd.SubCommand = (byte)Constants.CUSTOM_LOGGING_SUBCOMMAND.MEASURE_AIR_FLOW;
            cmd.WriteUShort(Inverter);  // Inverter 0 Top, 1 Bottom,
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }
            // The reply is a UInt16 widened to float, so airFlow is a whole number from 0 to 65535
            // with no scaling; on error airFlow keeps the caller's value.
            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return (error);
        }
        #endregion Custom Logging Methods
    }
}
