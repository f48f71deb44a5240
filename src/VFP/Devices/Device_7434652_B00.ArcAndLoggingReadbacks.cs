using System.Collections.Generic;
using System.Linq;
using System;
using AECommLibrary;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Adds additional functions to the D-698002-18/D-7434652-B00 to insulate the main GUI from the device manipulations.
    /// </summary>
    partial class Device_7434652_B00
    {
        /// <summary>
        /// Read the motherboard FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            // The version list command takes one code byte naming which firmware or FPGA revision
            // to return.
            t.WriteByte((byte)Versions.CodeList.MotherboardFPGAFirmwareRevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Version texts are decoded with the system's default ANSI code page and trimmed of
            // surrounding whitespace. Only the received length is decoded, so unused buffer bytes
            // are ignored.
            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the coldfire bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.ColdfireBootloaderRevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim().Trim();
            return retVal;
        }

        /// <summary>
        /// Read the coldfire FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.ColdfireFGPARevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the comm card application revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.CommCardApplicationRevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the comm card bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.CommCardBootloaderRevisonCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the comm card FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.CommCardFPGARevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the DC control main FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.DCControlMainFPGARevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the DC control boost FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The reference to the string for the number.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the number.</returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.GetVersionList);
            t.WriteByte((byte)Versions.CodeList.DCControlBoostFPGARevisionCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            revisionNum = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Gets the number of arc events per run.
        /// </summary>
        /// <param name="events">The returned number of arc events.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // The out value is zeroed first, so a failed read yields 0 instead of a stale value.
            events = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            // Every arc management read is this command plus one selector byte.
            t.WriteByte((byte)ArcManagementCommands.ReadArcEventsPerRun);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            // Counters are read as 4-byte little-endian values from the start of the reply.
            events = BitConverter.ToUInt32(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the number of arc events per second.
        /// </summary>
        /// <param name="events">The number of arc events per second.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcEventsPerSecond);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            events = BitConverter.ToUInt32(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get arc suppression time.
        /// </summary>
        /// <param name="time">The arc suppression time.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcSuppressionTime);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            // Arc settings are 2-byte little-endian values at the start of the reply.
            time = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the arc detection function mode.
        /// 0 = Disabled
        /// 1 = Arc Suppression Control
        /// 2 = Arc Counting
        /// </summary>
        /// <param name="mode">The reflected power threshold detection mode.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcReflectedPowerDetectionMode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the arc external detection input mode.
        /// 0 = Disabled
        /// 1 = Arc Suppression Control
        /// 2 = Arc Counting
        /// </summary>
        /// <param name="mode">The external detection input mode.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcExternalInputMode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the arc RF power latch feature state.
        /// </summary>
        /// <param name="state">The RF power latch state.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcRFPowerLatchState);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            state = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets the arc output signal control selection.
        /// </summary>
        /// <param name="mode">The arc output signal control selection.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcOutputControlSelectionMode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets the initial arc delay time.
        /// </summary>
        /// <param name="time">The arc delay time.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcInitialDelayTime);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            time = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets the arc setpoint delay time.
        /// </summary>
        /// <param name="time">The arc setpoint delay time.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcSetpointDelayTime);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            time = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets the arc number of retry attempts.
        /// </summary>
        /// <param name="attempts">The number of retry attempts.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcNumberOfAttempts);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            attempts = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets the arc reflection coefficient window.
        /// </summary>
        /// <param name="window">The reflection coefficient window.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcReflectionCoefficientWindow);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            window = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the cumulative arc events.
        /// Only cleared by resetting the unit's logged data.
        /// </summary>
        /// <param name="events">The number of cumulative arc events.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadCumulativeArcEvents);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            // This counter is 32-bit like the per-run and per-second counts, unlike the 16-bit arc
            // settings.
            events = BitConverter.ToUInt32(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Gets arc gamma detection mode.
        /// 0 = Disabled
        /// 1 = Arc suppression control
        /// 2 = Arc count
        /// </summary>
        /// <param name="mode">The arc gamma detection mode.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcGammaDetectionMode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Get the arc reflected power threshold.
        /// Unitless 12-bit value.
        /// </summary>
        /// <param name="threshold">The reflected power threshold.</param>
        /// <returns>0 - success, >0 - failure</returns>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;
            var t = new AEBusCmdData((byte)AEBusCmd.ArcManagementParameters);
            t.WriteByte((byte)ArcManagementCommands.ReadArcReflectedPowerThreshold);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            // A 12-bit value fits in 0 to 4095, and it is carried in a 16-bit field.
            threshold = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Read the static IP address of the unit.
        /// </summary>
        /// <param name="address">The array of bytes for the IP address.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadIPAddress);
            // The output array is replaced before the bus call, so a caller gets a zeroed 4-byte
            // array even when the read fails.
            address = new byte[4];
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            // Only the first 4 reply bytes are kept, as one byte per address octet.
            Array.Copy(t.ReceivedData, address, 4);
            return retVal;
        }

        /// <summary>
        /// Read the default gateway assigned to the unit.
        /// </summary>
        /// <param name="address">The array of bytes for the gateway.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadDefaultGateway);
            address = new byte[4];
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            Array.Copy(t.ReceivedData, address, 4);
            return retVal;
        }

        /// <summary>
        /// Read the subnet mask asssigned to the unit.
        /// </summary>
        /// <param name="address">The array of bytes for the subnet mask.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadSubnetMask);
            address = new byte[4];
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            Array.Copy(t.ReceivedData, address, 4);
            return retVal;
        }

        /// <summary>
        /// Read the MAC ID of the unit.
        /// </summary>
        /// <param name="macID">The array of bytes for the MAC ID.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadMACID);
            // The array is 6 bytes for the MAC ID rather than the 4 used for addresses, and it is
            // zeroed even on failure.
            macID = new byte[6];
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            Array.Copy(t.ReceivedData, macID, 6);
            return retVal;
        }

        /// <summary>
        /// Read the status of the physical layer from the Ethernet chip.
        /// </summary>
        /// <param name="readFail">The reference to the flag indicating that the Ethernet controller couldn't be accessed.</param>
        /// <param name="autoNegotiateFail">The reference to the flag indicating that the baud and other settings failed during negotiation.</param>
        /// <param name="linkDown">The reference to the flag indicating the link is not available.</param>
        /// <param name="remoteFault">The reference to the flag indicating that the remote host reported an error.</param>
        /// <param name="linkSpeed">The link speed - either 10 or 100 Mbps.</param>
        /// <param name="fullDuplex">The reference to the flag to indicate whether duplex mode is available.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadPHYStatus);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // All PHY flags are packed in the first reply byte. Bits 0 to 3 are fault flags, bits
            // 4 and 5 give the speed, and bit 6 gives duplex.
            byte status = t.ReceivedData[0];

            // If the read fails, none of the ref flags are touched, so callers see their own
            // previous values.
            readFail = ((status & 0x01) == 0x01);
            autoNegotiateFail = ((status & 0x02) == 0x02);
            linkDown = ((status & 0x04) == 0x04);
            remoteFault = ((status & 0x08) == 0x08);
            // Only 0x10 (100 Mbps) and 0x00 (10 Mbps) are mapped. For 0x20 or 0x30, linkSpeed
            // keeps whatever value the caller passed in.
            byte linkBits = (byte)(status & 0x30);
            if (linkBits == 0x10)
                linkSpeed = 100;
            else if (linkBits == 0x00)
                linkSpeed = 10;
            fullDuplex = ((status & 0x40) == 0x40);
            return retVal;
        }

        /// <summary>
        /// Read the DHCP enabled status of the unit.
        /// </summary>
        /// <param name="enabled">The reference to whether DHCP is enabled.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)NetworkParametersSubCommands.ReadDHCPEnable);
            // The flag is set to false first, so a failed read reports DHCP as disabled.
            enabled = false;
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Any nonzero first reply byte counts as enabled.
            enabled = BitConverter.ToBoolean(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Read the fault description from the unit.
        /// </summary>
        /// <param name="faultCode">The fault condition that we require the description of.</param>
        /// <param name="faultDescription">The reference to the string of the fault description.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code. After the first successful read, later calls
            // return 0 without any bus traffic, and failed reads are never cached.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // The request is the description command and subcommand followed by the 16-bit code.
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)AEBusCmd.GetDescription);
            t.WriteByte((byte)GetDescriptionSubCommands.GetFaultDescription);
            t.WriteUShort(faultCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            faultDescription = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            // The cache key is the code alone, so a description that changes on the device is not
            // seen again while this object lives.
            faultDescriptions[faultCode] = faultDescription;
            return retVal;
        }

        /// <summary>
        /// Read the warning description from the unit.
        /// </summary>
        /// <param name="warningCode">The warning condition that we require the description of.</param>
        /// <param name="warningDescription">The reference to the string of the warning description.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Warning texts use their own cache, separate from fault texts, even where the codes
            // overlap.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            t.WriteByte((byte)AEBusCmd.GetDescription);
            t.WriteByte((byte)GetDescriptionSubCommands.GetWarningDescription);
            t.WriteUShort(warningCode);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            warningDescription = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return retVal;
        }

        /// <summary>
        /// Read the domain name from the unit.
        /// </summary>
        /// <param name="domainName">The reference to the string of the domain name.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            // The subcommand is given as a raw byte here instead of a named value, and the reply
            // is the domain name text.
            t.WriteByte(0xC8);

            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            domainName = System.Text.Encoding.Default.GetString(t.ReceivedData, 0, t.ReceivedDataLength).Trim();
            return retVal;
        }

        /// <summary>
        /// Read the DNS "static" IP address taken from the dynamic if not manually configured from the unit.
        /// </summary>
        /// <param name="address">The array of bytes for the IP address.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            // The raw subcommand returns the DNS address as 4 bytes.
            t.WriteByte(0xCA);
            address = new byte[4];
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;
            Array.Copy(t.ReceivedData, address, 4);
            return retVal;
        }

        /// <summary>
        /// Read the DNS configuration from the unit.
        /// </summary>
        /// <param name="dnsConfig">The DNS configuration code.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            var t = new AEBusCmdData((byte)AEBusCmd.NetworkParameters);
            // The raw subcommand returns the DNS configuration code as a 16-bit value.
            t.WriteByte(0xCB);

            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // On failure dnsConfig keeps its incoming value, because it is not reset beforehand.
            dnsConfig = BitConverter.ToUInt16(t.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Read the tuning log from the unit.
        /// </summary>
        /// <param name="entries">The destination list to write the entries to.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // Clear entry list
            entries.Clear();

            // Iterate through pages
            for(ushort i = 0; i < 64; i++)
            {
                // Construct request
                var t = new AEBusCmdData((byte)207);
                // The subcommand selects the tuning log read, and the ushort written after it is
                // the page index from 0 to 63.
                t.SubCommand = 1;
                t.WriteUShort(i);

                // Execute
                int retVal = Comm.Execute(t, true);
                if (retVal != 0)
                    return retVal;

                // Copy into list
                for (int j = 0; j < (512 / 4); j += 16)
                {
                    // Each 512-byte page is walked as 16-byte records of timestamp, process
                    // status, match error and match capacitance. Because j stops below 512 / 4 =
                    // 128, only offsets 0, 16, ..., 112 are read, which is at most 8 records per
                    // page.
                    uint timestamp = BitConverter.ToUInt32(t.ReceivedData, j);
                    uint processStatus = BitConverter.ToUInt32(t.ReceivedData, j + 4);

                    // A record with both timestamp and status zero ends the log. Entries gathered
                    // so far stay in the list and the method returns success without requesting
                    // any later pages.
                    if (timestamp == 0 && processStatus == 0)
                        return retVal;

                    // Match values arrive as signed hundredths, so a raw 1234 becomes 12.34 and a
                    // raw -250 becomes -2.5.
                    float matchError = BitConverter.ToInt32(t.ReceivedData, j + 8) / 100.0f;
                    float matchCapacitance = BitConverter.ToInt32(t.ReceivedData, j + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(timestamp, processStatus, matchError, matchCapacitance));
                }
            }

            // This is reached only when all 64 pages were full of non-empty records.
            return 0;
        }

        /// <summary>
        /// Gets the current performance monitor values.
        /// </summary>
        /// <param name="statistics">The uint array to place the statistics in.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            // Construct request
            var t = new AEBusCmdData((byte)207);
            t.SubCommand = 4;
            // The ushort 1 sent with this subcommand is part of the request format for reading the
            // performance values.
            t.WriteUShort(1);

            // Execute
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Resize the statisticsArray if needed
            if (statistics.Length < (t.ReceivedDataLength / 4))
                statistics = new uint[t.ReceivedDataLength / 4];

            // Copy into statistics
            for(int i = 0; i < t.ReceivedDataLength; i+=4)
            {
                statistics[i/4] = BitConverter.ToUInt32(t.ReceivedData, i);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the unit's memory location's current 16-bit value.
        /// </summary>
        /// <param name="address">The memory address base.</param>
        /// <param name="offset">The address offset to append to the end of the base address.</param>
        /// <param name="value">The word stored at this memory location.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            // Construct request
            var t = new AEBusCmdData((byte)207);
            // Memory read request layout: ushort 0, uint 0, the base address, the offset, then
            // ushort 0. The zero fields keep the address and offset at the byte positions the
            // device expects.
            t.SubCommand = 5;
            t.WriteUShort(0);
            t.WriteUInt(0);
            t.WriteUInt(address);
            t.WriteUShort(offset);
            t.WriteUShort(0);

            // Execute
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Copy into value
            value = BitConverter.ToUInt16(t.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Read the last recorded AC supply voltages from each line.
        /// </summary>
        /// <param name="phase1">The reference to the ushort of the AC supply line #1 (L1) voltage.</param>
        /// <param name="phase2">The reference to the ushort of the AC supply line #2 (L2) voltage.</param>
        /// <param name="phase3">The reference to the ushort of the AC supply line #3 (L3) voltage.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            var t = new AEBusCmdData((byte)207);
            t.SubCommand = 9;
            // The ushort 0 completes the request format for the line voltage read.
            t.WriteUShort(0);
            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // The three line voltages are consecutive little-endian ushorts at bytes 0, 2 and 4.
            phase1 = BitConverter.ToUInt16(t.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(t.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(t.ReceivedData, 4);

            return retVal;
        }

        /// <summary>
        /// Gets the current gain and offset for a particular user card setpoint input.
        /// </summary>
        /// <param name="source">The source of the signal to get the settings for. (AIN0 - AIN15), AOUT1, AOUT2.</param>
        /// <param name="gain">The setting of the gain, in counts. Directly corresponds to a scaling factor.</param>
        /// <param name="offset">The setting of the offset, in counts.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData t = new AEBusCmdData((byte)207);

            // Subcommands 12, 13, 14, 15 and 17 select setpoint, forward, reflected, delivered and
            // DC bias gain and offset, and the ushort that follows picks the signal source.
            t.SubCommand = 12; // Get Gain/Offset for Setpoint
            t.WriteUShort(source);

            int retValue = Comm.Execute(t, true);

            if (retValue != 0)
                return retValue;

            // Gain and offset are signed 16-bit counts at bytes 0 and 2, so a raw 0xFFFF is read
            // as -1.
            gain = BitConverter.ToInt16(t.ReceivedData, 0);
            offset = BitConverter.ToInt16(t.ReceivedData, 2);

            return retValue;
        }

        /// <summary>
        /// Gets the current gain and offset for a particular forward power user card output.
        /// </summary>
        /// <param name="source">The source of the signal to get the settings for. (AIN0 - AIN15), AOUT1, AOUT2.</param>
        /// <param name="gain">The setting of the gain, in counts. Directly corresponds to a scaling factor.</param>
        /// <param name="offset">The setting of the offset, in counts.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the status.</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData t = new AEBusCmdData((byte)207);

            t.SubCommand = 13; // Get Gain/Offset for Forward Power
            t.WriteUShort(source);

            int retValue = Comm.Execute(t, true);

            if (retValue != 0)
                return retValue;

            gain = BitConverter.ToInt16(t.ReceivedData, 0);
            offset = BitConverter.ToInt16(t.ReceivedData, 2);

            return retValue;
        }

        /// <summary>
        /// Gets the current gain and offset for a particular reflected power user card output.
        /// </summary>
        /// <param name="source">The source of the signal to get the settings for. (AIN0 - AIN15), AOUT1, AOUT2.</param>
        /// <param name="gain">The setting of the gain, in counts. Directly corresponds to a scaling factor.</param>
        /// <param name="offset">The setting of the offset, in counts.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData t = new AEBusCmdData((byte)207);

            t.SubCommand = 14; // Get Gain/Offset for Reflected Power
            t.WriteUShort(source);

            int retValue = Comm.Execute(t, true);

            if (retValue != 0)
                return retValue;

            gain = BitConverter.ToInt16(t.ReceivedData, 0);
            offset = BitConverter.ToInt16(t.ReceivedData, 2);

            return retValue;
        }

        /// <summary>
        /// Gets the current gain and offset for a particular delivered (net) power user card output.
        /// </summary>
        /// <param name="source">The source of the signal to get the settings for. (AIN0 - AIN15), AOUT1, AOUT2.</param>
        /// <param name="gain">The setting of the gain, in counts. Directly corresponds to a scaling factor.</param>
        /// <param name="offset">The setting of the offset, in counts.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData t = new AEBusCmdData((byte)207);

            t.SubCommand = 15; // Get Gain/Offset for Delivered Power
            t.WriteUShort(source);

            int retValue = Comm.Execute(t, true);

            if (retValue != 0)
                return retValue;

            gain = BitConverter.ToInt16(t.ReceivedData, 0);
            offset = BitConverter.ToInt16(t.ReceivedData, 2);

            return retValue;
        }

        /// <summary>
        /// Gets the current gain and offset for a particular DC bias user card setpoint input.
        /// </summary>
        /// <param name="source">The source of the signal to get the settings for. (AIN0 - AIN15), AOUT1, AOUT2.</param>
        /// <param name="gain">The setting of the gain, in counts. Directly corresponds to a scaling factor.</param>
        /// <param name="offset">The setting of the offset, in counts.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData t = new AEBusCmdData((byte)207);

            t.SubCommand = 17; // Get Gain/Offset for DC Bias
            t.WriteUShort(source);

            int retValue = Comm.Execute(t, true);

            if (retValue != 0)
                return retValue;

            gain = BitConverter.ToInt16(t.ReceivedData, 0);
            offset = BitConverter.ToInt16(t.ReceivedData, 2);

            return retValue;
        }

        /// <summary>
        /// Gets whether internal logging is enabled for operation uploading as of the next RTC time tick.
        /// </summary>
        /// <param name="enabled">The reference to whether logging is enabled for the given setting.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            // Data logging settings are addressed by the logging target byte and then the setting
            // byte. Internal and communication logging use the same setting codes.
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.InternalLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.Enable);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            // Any nonzero first byte reads as enabled. On failure the ref flag keeps its previous
            // value.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets whether communication logging is enabled for operation uploading as of the next RTC time tick.
        /// </summary>
        /// <param name="enabled">The reference to whether logging is enabled for the given setting.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.CommunicationLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.Enable);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the memory mode for internal logging.
        /// 0 = Circular
        /// 1 = Spanning
        /// 2 = Wraparound
        /// </summary>
        /// <param name="mode">The reference to the memory mode.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.InternalLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.Memory);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            // The memory mode is returned as a 32-bit value even though only small codes are
            // documented.
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the memory mode for communication logging.
        /// </summary>
        /// <param name="mode">The reference to the memory mode.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.CommunicationLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.Memory);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the memory buffer mode for internal logging.
        /// 0 = None
        /// 1 = Single (one event triggers data collection, another terminates collection)
        /// 2 = Dual (can be processing one and writing to the second)
        /// </summary>
        /// <param name="mode">The reference to the memory buffer mode.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.InternalLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.MemoryBuffer);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the memory buffer mode for communication logging.
        /// </summary>
        /// <param name="mode">The reference to the memory buffer mode.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.CommunicationLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.MemoryBuffer);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the ignore mask for internal logging.
        /// </summary>
        /// <param name="mask">The reference to the process status mask.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the setting.</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Settings;
            cmd.WriteByte((byte)DataLoggingSetting.InternalLogging);
            cmd.WriteByte((byte)DataLoggingSettingsSubCommand.ProcessStatus);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            // The mask is a 32-bit field, which matches the width of the tuning log process
            // status.
            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the configured list of events.
        /// </summary>
        /// <param name="eventList">The reference to the array of byte event numbers.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Events;
            // The first ushort selects the event-list read (0). The configuration read below sends
            // 1 followed by the event number.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            // Execute
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Clear list
            eventList.Clear();
            // The reply begins with a 2-byte count of event numbers, and one byte per event
            // follows it. A count of 3 means bytes 2, 3 and 4 are added.
            ushort size = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            for (int i = (0 + 2); i < (size + 2); i++) // Skip first 2 bytes
            {
                // Add to event list
                eventList.Add(cmd.ReceivedData[i]);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the configuration for the specified event.
        /// </summary>
        /// <param name="eventNumber">The event number to get the configuration of.</param>
        /// <param name="enabled">The reference to the flag indicating if the event is enabled for processing.</param>
        /// <param name="polarity">The reference to the event polarity detection byte.</param>
        /// <param name="timeBase">The reference to the pre- and post-detection storage capture timebase byte.</param>
        /// <param name="preTriggerEvents">The reference to the number of event detections before triggering.</param>
        /// <param name="postTriggerEvents">The reference to the number of event detections after triggering.</param>
        /// <param name="rfLoggingMode">The reference to the logging mode byte.</param>
        /// <param name="commands">The reference to the list of commands to execute after event detection and processing.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Create comm object
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = (byte)DataLoggingCommand.Events;
            cmd.WriteUShort(1);
            cmd.WriteUShort(eventNumber);

            // Execute and populate
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Populate
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];

            // Items for command list
            byte eventCommandCount = cmd.ReceivedData[7];
            int currentCommandIndex = 8;
            // The commands list is cleared only after the device replied successfully, so it keeps
            // its old items on failure.
            commands.Clear();

            // Each entry is a command byte, a size byte and then that many data bytes. With a
            // count of 2 and a first size of 3, the first entry uses bytes 8, 9 and 10 to 12, and
            // the second entry starts at 13.
            for (int i = 0; i < eventCommandCount; i++)
            {
                byte command = cmd.ReceivedData[currentCommandIndex++];
                byte dataSize = cmd.ReceivedData[currentCommandIndex++];
                // A zero size still adds an entry, with an empty data array.
                byte[] data = new byte[dataSize];

                if (dataSize > 0)
                {
                    Array.Copy(cmd.ReceivedData, currentCommandIndex, data, 0, dataSize);
                    currentCommandIndex += dataSize;
                }

                commands.Add(new Tuple<byte, byte[]>(command, data));
            }
            return retVal;
        }

        /// <summary>
        /// Whether the unit accepts configuration commands on the coldfire host port.
        /// </summary>
        /// <param name="enabled">The reference to the flag indicating whether the host port is enabled for configuration.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            var t = new AEBusCmdData((byte)207);
            t.SubCommand = (byte)CommunicationInterfaceCommand.Read;
            // The parameter id is cast to byte, then widened and sent as a 16-bit field.
            t.WriteUShort((byte)CommunicationInterfaceParameter.ColdfireHostPortEnabled);

            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Only a value of exactly 1 counts as enabled, so 2 or any other nonzero value reads
            // as disabled.
            enabled = (BitConverter.ToUInt16(t.ReceivedData, 0) == 1) ? true : false;
            return retVal;
        }

        /// <summary>
        /// Whether the unit accepts configuration commands on the coldfire flash port.
        /// </summary>
        /// <param name="enabled">The reference to the flag indicating whether the flash port is enabled for configuration.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            var t = new AEBusCmdData((byte)207);
            t.SubCommand = (byte)CommunicationInterfaceCommand.Read;
            t.WriteUShort((byte)CommunicationInterfaceParameter.ColdfirePortEnabled);

            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // This read uses the ColdfirePortEnabled parameter, and the same exactly-1 rule
            // applies.
            enabled = (BitConverter.ToUInt16(t.ReceivedData, 0) == 1) ? true : false;
            return retVal;
        }

        /// <summary>
        /// Whether the unit accepts configuration commands on the ethernet port.
        /// </summary>
        /// <param name="enabled">The reference to the flag indicating whether the ethernet port is enabled for configuration.</param>
        /// <returns>0 - Success; Non-zero - Failed to retrieve the data.</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            var t = new AEBusCmdData((byte)207);
            t.SubCommand = (byte)CommunicationInterfaceCommand.Read;
            t.WriteUShort((byte)CommunicationInterfaceParameter.EthernetPortEnabled);

            int retVal = Comm.Execute(t, true);
            if (retVal != 0)
                return retVal;

            // Only 1 is taken as enabled here as well.
            enabled = (BitConverter.ToUInt16(t.ReceivedData, 0) == 1) ? true : false;
            return retVal;
        }
    }
}
