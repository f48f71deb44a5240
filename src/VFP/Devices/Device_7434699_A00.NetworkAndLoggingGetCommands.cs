/*
 * Reads network settings, fault and warning texts, logs and diagnostic values from the device as
 * part of the Device_7434699_A00 class. Every getter builds an AEBusCmdData for command 204 or
 * 207, writes a selector (a leading byte, or a SubCommand plus parameters) and runs it through
 * Comm.Execute. Only when that returns 0 does it decode ReceivedData into the ref outputs; any
 * nonzero code is returned unchanged. The tuning, data and communication log readers send one
 * request per page and stop at the first failure. Fault and warning texts are kept in the
 * faultDescriptions and warningDescriptions dictionaries, so after one successful read the device
 * is not asked for that code again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Device class for Model Number 7434696 (V1.2.0.0)
    /// Application Number 7434699 (V1.3.x.x)
    /// 
    /// Version history: 0.0  2012-08-09 (PVCS Archive 0.4)
    /// </summary>
    partial class Device_7434699_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidatedState0MaxOnTime, ISmithChart, ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        /// <summary>
        /// AEDevice IP Configuration
        /// Get StatusControl: Default Gateway
        /// </summary>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            // Command 204 is shared by every network getter here. The single byte written next
            // picks the item, and this method reads four bytes of the reply.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(1);
            // Allocated before the exchange, so a failed call still hands the caller a zero-filled
            // four-byte array in place of its old reference.
            address = new byte[4];

            // Comm.Execute returns 0 on success. Any other code is passed straight back and the
            // reply is not read.
            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // Copies the first four reply bytes in received order, so address[0] is the first byte
            // received. No byte-order conversion is applied.
            Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// AEDevice IP Configuration
        /// Get StatusControl: Subnet Mask
        /// </summary>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            // Same command as the gateway getter with selector 2. The reply is again read as four
            // bytes.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(2);
            // Allocated before the call for the same reason as in GetDefaultGateway: a failure
            // leaves a zeroed array.
            address = new byte[4];

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// AEDevice IP Configuration
        /// Get StatusControl: MAC Address
        /// </summary>
        public virtual int GetMACID(ref byte[] macID)
        {
            // Selector 3. Unlike the other address getters, six bytes of the reply are read.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(3);
            // Sized to six bytes before the call, so a failure returns a zeroed array of that
            // length.
            macID = new byte[6];

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            Array.Copy(cmdData.ReceivedData, macID, 6);

            return result;
        }

        /// <summary>
        /// AEDevice IP Configuration
        /// PHY Status
        /// </summary>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            // Selector 4 returns one status byte, which is unpacked bit by bit below.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // Only the first reply byte is used. For example, 0x54 sets linkDown and fullDuplex,
            // gives link bits 0x10 and so a speed of 100, and leaves the other flags false.
            byte data = cmdData.ReceivedData[0];

            // Bits 0 to 3 each map to one flag.
            readFail = ((data & 0x01) == 0x01);
            autoNegotiateFail = ((data & 0x02) == 0x02);
            linkDown = ((data & 0x04) == 0x04);
            remoteFault = ((data & 0x08) == 0x08);

            // Bits 4 and 5 together encode the speed: 0x10 gives 100 and 0x00 gives 10. With 0x20
            // or 0x30, linkSpeed keeps the value the caller passed in.
            byte linkBits = (byte)(data & 0x30);
            if (linkBits == 0x10) linkSpeed = 100;
            else if (linkBits == 0x0) linkSpeed = 10;

            // Bit 6 is the duplex flag. Bit 7 is not read.
            fullDuplex = ((data & 0x40) == 0x40);

            return result;
        }

        /// <summary>
        /// AEDevice IP Configuration
        /// Get DHCP Enabled Status
        /// </summary>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            // Selector 8 reads the DHCP flag.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(8);
            // Cleared before the exchange, so a failed call reports false rather than the caller's
            // previous value.
            enabled = false;

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // BitConverter.ToBoolean treats any nonzero first byte as true.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// AEDevice Status and Control - Get Fault Description
        /// </summary>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // If this code was read before, the text comes from the per-instance cache with no
            // device traffic, and this branch returns 0.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // Selector 92 is followed by a mode byte and the 16-bit code. The mode byte is 1 here
            // and 2 in GetWarningDescription, which is the only difference between the two
            // requests.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(92);
            cmdData.WriteByte(1);   // Get fault description ONLY
            cmdData.WriteUShort(faultCode);

            // On failure nothing is cached and faultDescription keeps its incoming value.
            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // The whole reply, bounded by ReceivedDataLength, is decoded with the system default
            // code page and stripped of leading and trailing whitespace.
            faultDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // Only successful reads reach the cache, so a code whose request failed is requested
            // again on the next call.
            faultDescriptions[faultCode] = faultDescription;

            return result;
        }

        /// <summary>
        /// AEDevice Status and Control - Get Warning Description
        /// </summary>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Same caching scheme as for faults, but in a separate dictionary, so a fault and a
            // warning with the same number do not collide.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(92);
            cmdData.WriteByte(2);   // Get Warning description ONLY
            cmdData.WriteUShort(warningCode);

            // A failed request leaves warningDescription as passed in and adds no cache entry.
            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            warningDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // Stored after trimming, so later cache hits return the same trimmed text as this
            // call.
            warningDescriptions[warningCode] = warningDescription;

            return result;
        }

        /// <summary>
        /// Get Domain Name
        /// </summary>
        public virtual int GetDomainName(ref string domainName)
        {
            // Selector 200 returns the domain name as text of variable length.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(200);

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // ReceivedDataLength bounds the decode, and surrounding whitespace is trimmed. The
            // output is left untouched when Execute fails.
            domainName = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>
        /// Get DNS IP Address
        /// </summary>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            // Selector 202 returns four address bytes, handled the same way as the gateway.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(202);
            // Pre-allocated so a failed call yields a zeroed array.
            address = new byte[4];

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Get DNS Configuration
        /// </summary>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            // Selector 203 returns a 16-bit configuration word.
            AEBusCmdData cmdData = new AEBusCmdData((byte)204);
            cmdData.WriteByte(203);

            int result = Comm.Execute(cmdData, true);
            if (result != 0) return result;

            // Two reply bytes are decoded in host byte order by BitConverter. Individual bits are
            // not interpreted here.
            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Reads the whole tuning log by paging through command 207, sub-command 1: at most 64
        // pages of 128 bytes each, which caps the result at 512 entries.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The caller's list is reused and emptied first. If a later page fails, the entries
            // already added from earlier pages stay in it.
            entries.Clear();

            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 1;
                cmdData.WriteUShort(page);

                int result = Comm.Execute(cmdData, true);
                // A failure on any page aborts the whole read with that code.
                if (result != 0) return result;

                // Each page holds eight 16-byte records: frequency, transmission line, forward
                // power and reflected power, each four bytes.
                for (int i = 0; i < 128; i += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmdData.ReceivedData, i);
                    uint transmissionLine = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);
                    // A record whose first two fields are both zero marks the end of the log. The
                    // method stops there and returns success without requesting later pages.
                    if ((frequency == 0) && (transmissionLine == 0))
                        return result;

                    // Power values are signed hundredths: a raw 12345 becomes 123.45 and -50
                    // becomes -0.5.
                    float forwardPower = ((Int32)BitConverter.ToInt32(cmdData.ReceivedData, i + 8)) / 100.0f;
                    float reflectedPower = ((Int32)BitConverter.ToInt32(cmdData.ReceivedData, i + 12)) / 100.0f;

                    entries.Add(new TuningLogEntry(frequency, transmissionLine, forwardPower, reflectedPower));
                }
            }

            // Reached only when all 64 pages were read in full and no end record appeared.
            return 0;
        }

        // Same paging, record layout and end rule as the overload above. The only difference is
        // that each request also carries the state value after the page number.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 1;
                cmdData.WriteUShort(page);
                // The state is written after the page, so the request payload is page then state.
                cmdData.WriteUShort(state);

                int result = Comm.Execute(cmdData, true);
                if (result != 0) return result;

                for (int i = 0; i < 128; i += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmdData.ReceivedData, i);
                    uint transmissionLine = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);
                    if ((frequency == 0) && (transmissionLine == 0))
                        return result;

                    float forwardPower = ((Int32)BitConverter.ToInt32(cmdData.ReceivedData, i + 8)) / 100.0f;
                    float reflectedPower = ((Int32)BitConverter.ToInt32(cmdData.ReceivedData, i + 12)) / 100.0f;

                    entries.Add(new TuningLogEntry(frequency, transmissionLine, forwardPower, reflectedPower));
                }
            }

            return 0;
        }

        // Sub-command 4 with data code 1 returns a block of 32-bit values.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 4;
            cmdData.WriteUShort(1);    // Performance Monitor Timing data code

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            if (statistics.Length < cmdData.ReceivedDataLength / 4)
                statistics = new uint[cmdData.ReceivedDataLength];

            // One value per four reply bytes: a 12-byte reply fills statistics[0] to statistics[2]
            // in host byte order.
            for (int i = 0; i < cmdData.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(cmdData.ReceivedData, i);

            return result;
        }

        // Sub-command 5 reads one 16-bit value. The request is a ushort 0, a uint 0, the address,
        // and the offset widened to four bytes.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 5;
            cmdData.WriteUShort(0);    // MSP8 memory
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUInt(offset);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Only the first two reply bytes are used.
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Sub-command 8 sends a single ushort parameter of 0.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(0);   // sub Command as reserved and always set to 0 for now

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // The raw 16-bit reading is converted to float with no scaling, so a reply of 250
            // yields 250.0.
            airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Sub-command 9 returns three consecutive ushorts, one per phase, at offsets 0, 2 and 4.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 9;
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        // Sub-commands 12 to 15 and 17 share one layout. The source word is the only parameter,
        // and the reply is a signed 16-bit gain followed by a signed 16-bit offset.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 12;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Both values are signed, so on a little-endian host the bytes 0xFF 0xFF read as -1.
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same layout as the setpoint-input getter, with sub-command 13.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 13;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same layout, with sub-command 14.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 14;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same layout, with sub-command 15.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 15;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same layout, with sub-command 17.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 17;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Sub-command 21 takes two bytes. The first is 0 in every internal-logging getter and 1 in
        // every communication-logging getter; the second picks the setting, 0 here for the enabled
        // flag.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Any nonzero first byte means enabled. Unlike GetDHCPEnabled, a failed call leaves
            // enabled unchanged.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // Same request as the internal-logging flag, with the first byte 1.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // A second byte of 3 selects the memory mode, returned as a 32-bit value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // First byte 1, second byte 3: the same item for the communication log.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // A second byte of 4 selects the buffer mode, again a 32-bit value.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // First byte 1, second byte 4.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // A second byte of 5 returns a 32-bit mask from the first four reply bytes.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(5);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Sub-command 22 with a leading 0 returns a count followed by that many one-byte entries.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Cleared only after a successful exchange, so a failed call keeps the caller's
            // previous list.
            eventList.Clear();

            // The first two bytes give the count. With a count of 3, the entries are bytes 2, 3
            // and 4; a count of 0 leaves the list empty.
            ushort count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            for (int i = 2; i < count + 2; i++)
                eventList.Add(((byte[])cmdData.ReceivedData)[i]);

            return result;
        }

        /// <summary>
        /// Get the internal log event configuration
        /// </summary>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase,
            ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Sub-command 22 with a leading 1 returns the configuration of the event number that
            // follows.
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(eventNumber);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Byte 0 of the reply is not read. Bytes 1 to 6 are fixed fields, and byte 7 is the
            // number of variable-length command records that follow.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = ((byte[])cmdData.ReceivedData)[2];
            timeBase = ((byte[])cmdData.ReceivedData)[3];
            preTriggerEvents = ((byte[])cmdData.ReceivedData)[4];
            postTriggerEvents = ((byte[])cmdData.ReceivedData)[5];
            rfLoggingMode = ((byte[])cmdData.ReceivedData)[6];

            // Each record is a command byte, a length byte and that many data bytes, walked with a
            // running index from offset 8. For example, 0x0A 0x02 0x11 0x22 yields the tuple
            // (0x0A, {0x11, 0x22}) and moves the index from 8 to 12.
            int commandCount = ((byte[])cmdData.ReceivedData)[7];
            // Emptied only after a successful reply, so on failure the caller's list and the other
            // outputs keep their values.
            commands.Clear();
            int index = 8;
            for (int i = 0; i < commandCount; i++)
            {
                byte cmd = ((byte[])cmdData.ReceivedData)[index];
                index++;
                byte subCmdLength = ((byte[])cmdData.ReceivedData)[index];
                index++;
                byte[] subCmd = new byte[subCmdLength];
                // A zero length still adds the command, with an empty array, and the index
                // advances only past the two header bytes.
                if (subCmdLength > 0)
                {
                    Array.Copy((byte[])cmdData.ReceivedData, index, subCmd, 0, subCmdLength);
                    index += subCmdLength;
                }

                commands.Add(new Tuple<byte, byte[]>(cmd, subCmd));
            }

            return result;
        }

        // Sub-command 23 takes the interface number as its parameter: 1, 2 and 4 in the three
        // interface getters.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Only a reply word of exactly 1 counts as enabled; 0, 2 or any other value reads as
            // false.
            enabled = (BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false);

            return result;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            enabled = (BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false);

            return result;
        }

        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 23;
            cmdData.WriteUShort(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            enabled = (BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false);

            return result;
        }

        // Reads the log selected by file number 0 of sub-command 24 page by page, joins the
        // payloads and splits them into entries at 0xFF bytes.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort pageCount = 0;
            logEntries.Clear();
            // Parsing waits until all pages are joined, so entries are split only at 0xFF markers
            // and not at page boundaries.
            List<byte> rotatingData = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 24;
                cmdData.WriteUShort(0);    // Internal data log file
                cmdData.WriteUShort(page);

                int result = Comm.Execute(cmdData, true);
                // A failure on any page returns at once, and the list stays empty because parsing
                // has not started.
                if (result != 0)
                    return result;

                // Bytes 2-3 of each reply hold the last page index and are re-read on every page.
                // The loop runs while page <= pageCount, so a value of 2 fetches pages 0, 1 and 2.
                pageCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // The first six reply bytes are a header and are not added to the log data.
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                    rotatingData.Add(((byte[])cmdData.ReceivedData)[i]);

                page++;
            } while (page <= pageCount);

            // Parse the rotating data into 'DataLogEntry' objects
            int start = 0;
            int end = 0;
            logEntries.Clear();
            // With no payload, the list stays empty and the call succeeds.
            if (rotatingData.Count == 0)
                return 0;

            do
            {
                // An entry runs from start up to the next 0xFF. The search begins at start + 1 so
                // the marker at start is not found again and each step advances. Bytes FF 01 02 FF
                // 03 give an entry of length 3 at 0 and one of length 2 at 3.
                end = rotatingData.IndexOf(0xFF, start + 1);
                // IndexOf returns -1 when no later marker exists. It cannot return 0 here because
                // the search starts past index 0.
                if (end > 0)
                    logEntries.Add(new DataLogEntry(rotatingData, start, end - start));
                else
                {
                    // Whatever follows the last marker becomes the final entry, and the loop ends.
                    logEntries.Add(new DataLogEntry(rotatingData, start, rotatingData.Count - start));
                    break;
                }
                start = end;
            } while (true);

            return 0;
        }

        // Same paging and 0xFF splitting as GetInternalDataLogContents, but with file number 1 in
        // the request.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort pageCount = 0;
            logEntries.Clear();
            List<byte> rotatingData = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)207);
                cmdData.SubCommand = 24;
                cmdData.WriteUShort(1);    // Communication log file
                cmdData.WriteUShort(page);

                int result = Comm.Execute(cmdData, true);
                if (result != 0)
                    return result;

                // As above, bytes 2-3 give the last page index, and the loop stops after fetching
                // it.
                pageCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                    rotatingData.Add(((byte[])cmdData.ReceivedData)[i]);

                page++;
            } while (page <= pageCount);

            // Parse the rotating data into 'DataLogEntry' objects
            int start = 0;
            int end = 0;
            logEntries.Clear();
            if (rotatingData.Count == 0)
                return 0;

            do
            {
                // Same split rule: the search starts one past start so each entry begins at its
                // own marker.
                end = rotatingData.IndexOf(0xFF, start + 1);
                if (end > 0)
                    logEntries.Add(new DataLogEntry(rotatingData, start, end - start));
                else
                {
                    logEntries.Add(new DataLogEntry(rotatingData, start, rotatingData.Count - start));
                    break;
                }
                start = end;
            } while (true);

            return 0;
        }

        // Reads one sweep-log page chosen by the caller, with no loop. The device's last page
        // index is reported through lastPage.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(page);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Reply header: bytes 2-3 hold the last page and bytes 4-5 the payload length. Records
            // start at offset 6.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            ushort length = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // Turns the payload length into an end offset: a length of 16 gives 22, so two 8-byte
            // records are read at 6 and 14.
            length += 6;

            int pos = 6;

            // Entries are cleared only after a successful exchange.
            entries.Clear();
            for (; pos < length; pos += 8)
            {
                // Each record is a 32-bit frequency word, a signed 16-bit transmission-line value
                // and a 16-bit status.
                ulong frequencyWord = BitConverter.ToUInt32(cmdData.ReceivedData, pos);
                // Scales the word by DDSClockFrequency / 2^32, adding 2^31 first so the integer
                // division rounds to nearest. With a word of 2^31 and a clock of 100,000,000, the
                // result is 50,000,000.
                long frequency = ((long)frequencyWord * DDSClockFrequency + 2147483648) / 4294967296; // rounded instead of truncated
                // The signed value is a fraction of 2^15, so 16384 becomes 0.5 and -32768 becomes
                // -1.0.
                float transmissionLine = (float)(BitConverter.ToInt16(cmdData.ReceivedData, pos + 4) / Math.Pow(2, 15));
                ushort status = BitConverter.ToUInt16(cmdData.ReceivedData, pos + 6);
                entries.Add(new SweepLogEntry(frequency, transmissionLine, status));
            }

            return result;
        }

        // Sub-command 29 sends the source followed by two zero words, and reads a 16-bit offset
        // from the start of the reply.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 29;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get MSP Board FPGA value
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Sub-command 39 sends the selector and register offset, and reads one 16-bit value
            // back.
            AEBusCmdData cmdData = new AEBusCmdData((byte)207);
            cmdData.SubCommand = 39;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            // Only the first two reply bytes are used. On failure, value keeps the caller's value.
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }
    }
}
