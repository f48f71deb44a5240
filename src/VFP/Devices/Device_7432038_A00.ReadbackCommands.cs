/*
 * Reads values from the device over the bus. Each method builds an AEBusCmdData with a command
 * number, adds selector bytes or a sub-command and its arguments, and runs it through
 * Comm.Execute. Only when the result equals Errno.NO_ERROR does it decode ReceivedData into its
 * ref or out parameters. The int return is a status code: on failure, ref outputs mostly keep the
 * caller's value, out outputs stay zero, and the network getters hand back a fresh zeroed array.
 * Some methods touch state shared with the rest of the class: PulseArcMode, the faultDescriptions
 * and warningDescriptions caches, and the ModuleIDToI2CAddr map. The log readers send many
 * requests in sequence and return as soon as one fails.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7432038_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings,
        IFaultsWarningsNoClear, IBasicViewStandard,

        IFrequencyBasic, ITuningParameters, IGammaThreshold, VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ITuningStep,

        IPulsingModeMinimal, IPulsingParametersMinimal, IPulsingOutputMinimal,

        IPowerLimits,

        ISetPointRamping,

        IWatchdog,

        INetworkBasic,

        IPINReadOnly,

        IAutoRun,

        IPINEdit,

        IPerformanceMonitorStatistics,

        ILEDPanelMinusCalibration,

        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,

        ILoopOperationSendOnlyRFBiasDrive,
        IDACSlider,

        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC,

        IMeasurementData, IMeasurementCorrectionFactors,

        IRegisterEditor,

        IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,

        IOutputLatchData, IInputLatchData,

        IUserCardSetpointInput,
        IUserCardDCBiasInput,

        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        ISerialPort,

        IRealTimeClock,

        IEEPROMDigitalSignature, IEEPROM,

        ILogging,

        ISmithChart,

        IMonitor,

        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,

        ISweepLog,

        ITuningLog,

        IEasyButton
    {
        // Sends command 172 with a 16-bit argument of 8 and reads the first two reply bytes as an
        // unsigned value. BitConverter uses the host's byte order.
        public virtual int GetPulseArcManagementMode(out UInt16 mode)
        {
            // An out parameter must be set before any return, so a caller sees 0 when the request
            // fails.
            mode = 0;
            AEBusCmdData comm = new AEBusCmdData(172);
            comm.WriteShort(8);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // Keeps the last value read in PulseArcMode so other class members can use it without
            // another request. It is not updated on failure.
            PulseArcMode = mode;

            return retVal;
        }

        // Command 173 carries no payload. The first two reply bytes become the result, and on
        // failure the caller's value is left as it was.
        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            AEBusCmdData comm = new AEBusCmdData(173);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            dissipation = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return retVal;
        }

        // Device and channel are sent as one byte each, device first. The reply's first two bytes
        // are the DAC value.
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData comm = new AEBusCmdData(174);
            comm.WriteByte(device);
            comm.WriteByte(channel);

            int retValue = Comm.Execute(comm, true);
            if (retValue != (int)Errno.NO_ERROR)
            {
                return retValue;
            }

            value = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return retValue;
        }

        // Command 180 with selector 0. Only the first reply byte is used.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData comm = new AEBusCmdData(180);
            comm.WriteByte(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = comm.ReceivedData[0];

            return retVal;
        }

        // Command 181 reads raw data from one ADC, chosen by the selector byte. This method and
        // the four after it differ only in that byte (0, 2, 3, 4, 5).
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData comm = new AEBusCmdData(181);
            comm.WriteByte(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // The new array is sized from ReceivedDataLength, so its length follows what the
            // device returned. It replaces the caller's array only on success.
            data = new byte[comm.ReceivedDataLength];
            Array.Copy(comm.ReceivedData, data, data.Length);

            return retVal;
        }

        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            // Selector 2 of command 181. The handling is the same as the selector-0 read above.
            AEBusCmdData comm = new AEBusCmdData(181);
            comm.WriteByte(2);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = new byte[comm.ReceivedDataLength];
            Array.Copy(comm.ReceivedData, data, data.Length);

            return retVal;
        }

        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            // Selector 3 of command 181.
            AEBusCmdData comm = new AEBusCmdData(181);
            comm.WriteByte(3);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = new byte[comm.ReceivedDataLength];
            Array.Copy(comm.ReceivedData, data, data.Length);

            return retVal;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            // Selector 4 of command 181.
            AEBusCmdData comm = new AEBusCmdData(181);
            comm.WriteByte(4);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = new byte[comm.ReceivedDataLength];
            Array.Copy(comm.ReceivedData, data, data.Length);

            return retVal;
        }

        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            // Selector 5 of command 181.
            AEBusCmdData comm = new AEBusCmdData(181);
            comm.WriteByte(5);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = new byte[comm.ReceivedDataLength];
            Array.Copy(comm.ReceivedData, data, data.Length);

            return retVal;
        }

        // Command 182 with selector 0. The reply holds four consecutive 32-bit signed values at
        // offsets 0, 4, 8 and 12, read in the order reflected Q, reflected I, forward Q, forward
        // I. At least 16 bytes must be returned.
        public virtual int GetUncorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI,
            ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData comm = new AEBusCmdData(182);
            comm.WriteByte(0); // Uncorrected voltages

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            reflectedQ = BitConverter.ToInt32(comm.ReceivedData, 0);
            // Offsets are written as slot times four; for example, slot 1 is byte 4 and slot 3 is
            // byte 12.
            reflectedI = BitConverter.ToInt32(comm.ReceivedData, 1 * 4);
            forwardQ = BitConverter.ToInt32(comm.ReceivedData, 2 * 4);
            forwardI = BitConverter.ToInt32(comm.ReceivedData, 3 * 4);

            return retVal;
        }

        // Same request and four-slot layout as the uncorrected read, with selector 1.
        public virtual int GetCorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI,
            ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData comm = new AEBusCmdData(182);
            comm.WriteByte(1); // Corrected voltages

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            reflectedQ = BitConverter.ToInt32(comm.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(comm.ReceivedData, 1 * 4);
            forwardQ = BitConverter.ToInt32(comm.ReceivedData, 2 * 4);
            forwardI = BitConverter.ToInt32(comm.ReceivedData, 3 * 4);

            return retVal;
        }

        // Selector 2 of command 182, decoded into the same four Int32 slots as the two voltage
        // reads.
        public virtual int GetCorrectedPowerMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI,
            ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData comm = new AEBusCmdData(182);
            comm.WriteByte(2); // Corrected power

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            reflectedQ = BitConverter.ToInt32(comm.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(comm.ReceivedData, 1 * 4);
            forwardQ = BitConverter.ToInt32(comm.ReceivedData, 2 * 4);
            forwardI = BitConverter.ToInt32(comm.ReceivedData, 3 * 4);

            return retVal;
        }

        // Command 183 with selector 0. The first reply byte is the latch value.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData comm = new AEBusCmdData(183);
            comm.WriteByte(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = comm.ReceivedData[0];

            return retVal;
        }

        // Selector 1 of command 183. Only the first reply byte is used, as in the user-card read.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData comm = new AEBusCmdData(183);
            comm.WriteByte(1);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            data = comm.ReceivedData[0];

            return retVal;
        }

        // The module id is first mapped to a device address through ModuleIDToI2CAddr. An id
        // missing from the map returns -1 before anything is sent. Otherwise the address and block
        // offset go out as one byte each.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData comm = new AEBusCmdData(190);

            byte devAddress;
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out devAddress))
            {
                return -1;
            }
            comm.WriteByte(devAddress);
            comm.WriteByte(blockOffset);

            int ret = Comm.Execute(comm, true);
            if (ret != (int)Errno.NO_ERROR)
            {
                return ret;
            }

            // Exactly 248 bytes are copied whatever ReceivedDataLength says. Array.Copy throws if
            // ReceivedData holds fewer.
            data = new byte[248];
            Array.Copy(comm.ReceivedData, data, 248);

            return ret;
        }

        // Command 193 has no payload. The first four reply bytes are read as an unsigned 32-bit
        // frequency.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AEBusCmdData comm = new AEBusCmdData(193);
            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }
            freq = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Command 196 has no payload. The first two reply bytes are the duty cycle.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData comm = new AEBusCmdData(196);
            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }
            dutyCycle = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return retVal;
        }

        // Command 198 with selector 1 returns text. It is decoded with Encoding.Default over
        // ReceivedDataLength bytes, and Trim strips white space at both ends.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData(198);
            comm.WriteByte(1);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return retVal;
        }

        // Selector 4 of command 198. The reply is decoded as text the same way as the FPGA
        // revision.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData(198);

            comm.WriteByte(4);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            revisionNum = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim().Trim();

            return retVal;
        }

        // Command 204 with selector 0. The output array is allocated before the request, so even
        // on failure the caller gets a new zeroed 4-byte array instead of its old one.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData comm = new AEBusCmdData(204);
            comm.WriteByte(0);

            address = new byte[4];

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // The four address bytes are copied in the order received.
            Array.Copy(comm.ReceivedData, address, 4);

            return retVal;
        }

        // Selector 1 of command 204. It uses the same preallocate-then-copy pattern as the IP
        // address.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData comm = new AEBusCmdData(204);
            comm.WriteByte(1);

            address = new byte[4];

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            Array.Copy(comm.ReceivedData, address, 4);

            return retVal;
        }

        // Selector 2 of command 204. Four bytes are returned, as for the IP address.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData comm = new AEBusCmdData(204);
            comm.WriteByte(2);

            address = new byte[4];

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            Array.Copy(comm.ReceivedData, address, 4);

            return retVal;
        }

        // Selector 3 of command 204. Six bytes are copied instead of four.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData comm = new AEBusCmdData(204);
            comm.WriteByte(3);

            macID = new byte[6];

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            Array.Copy(comm.ReceivedData, macID, 6);

            return retVal;
        }

        // No reply data is decoded here. The flag is carried by the status from Comm.Execute
        // itself.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(204);
            comm.WriteByte(8);

            enabled = false;

            int retVal = Comm.Execute(comm, true);
            // A status equal to NO_ERROR or to 1 is treated as a valid answer. Convert.ToBoolean
            // maps 0 to false and any other value to true. Any other status is returned unchanged,
            // with enabled left false.
            if (retVal == (int)Errno.NO_ERROR || retVal == 1)
            {
                enabled = Convert.ToBoolean(retVal);
                // The status is normalised so callers see success when the answer was 1 (enabled).
                retVal = (int)Errno.NO_ERROR;
            }

            return retVal;
        }

        // Descriptions are cached per code in faultDescriptions, so only the first lookup of a
        // code reaches the device. The request is command 204 with bytes 92 and 1, then the code
        // as an unsigned 16-bit value.
        public virtual int GetFaultDescription(UInt16 faultCode, ref string faultDescription)
        {
            if (!faultDescriptions.Keys.Contains(faultCode))
            {
                AEBusCmdData comm = new AEBusCmdData(204);
                comm.WriteByte(92);
                comm.WriteByte(1);
                comm.WriteUShort(faultCode);
                int retVal = Comm.Execute(comm, true);
                // A failed lookup is not cached, so the next call for the same code asks the
                // device again.
                if (retVal != (int)Errno.NO_ERROR)
                {
                    return retVal;
                }

                faultDescription = Encoding.Default.GetString(comm.ReceivedData, 0,
                    comm.ReceivedDataLength).Trim();
                // The indexer stores the trimmed text for later calls.
                faultDescriptions[faultCode] = faultDescription;

                return retVal;
            }
            else
            {
                // Get from cache
                faultDescription = faultDescriptions[faultCode];
                return (int)Errno.NO_ERROR;
            }
        }

        // Mirrors GetFaultDescription with the second byte set to 2 and its own cache,
        // warningDescriptions. Fault and warning codes therefore never share cache entries.
        public virtual int GetWarningDescription(UInt16 warningCode, ref string warningDescription)
        {
            if (!warningDescriptions.Keys.Contains(warningCode))
            {
                AEBusCmdData comm = new AEBusCmdData(204);
                comm.WriteByte(92);
                comm.WriteByte(2);
                comm.WriteUShort(warningCode);
                int retVal = Comm.Execute(comm, true);
                if (retVal != (int)Errno.NO_ERROR)
                {
                    return retVal;
                }

                warningDescription = Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();
                warningDescriptions[warningCode] = warningDescription;

                return retVal;
            }
            else
            {
                // Get from cache
                warningDescription = warningDescriptions[warningCode];
                return (int)Errno.NO_ERROR;
            }
        }

        // Fills the list from up to 64 requests of command 207, sub-command 1, each carrying the
        // fetch index. Every 128-byte reply is split into eight 16-byte entries, so at most 512
        // entries can be returned.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared first, so on a failed request it keeps only the entries parsed
            // before the failure.
            entries.Clear();

            const UInt16 LOG_SIZE = 64;
            const UInt16 BYTES_PER_ENTRY = 16;
            const UInt16 BYTES_PER_CMD = 128;
            for (UInt16 fetchIndex = 0; fetchIndex < LOG_SIZE; fetchIndex++)
            {
                AEBusCmdData comm = new AEBusCmdData(207);
                comm.SubCommand = 1;
                comm.WriteUShort(fetchIndex);

                int retVal = Comm.Execute(comm, true);
                if (retVal != (int)Errno.NO_ERROR)
                {
                    return retVal;
                }

                // Each entry holds two UInt32 timestamps at +0 and +4, then two Int32 values at +8
                // and +12.
                for (int dataIndex = 0; dataIndex < BYTES_PER_CMD; dataIndex += BYTES_PER_ENTRY)
                {
                    uint timestamp0 = BitConverter.ToUInt32(comm.ReceivedData, dataIndex);
                    uint timestamp1 = BitConverter.ToUInt32(comm.ReceivedData, dataIndex + 4);

                    // An entry with both timestamps zero marks the end of the log. Parsing stops
                    // there with success, even partway through a reply.
                    if (timestamp0 == 0 && timestamp1 == 0)
                    {
                        return (int)Errno.NO_ERROR;
                    }

                    // Both values arrive in hundredths: 12345 becomes 123.45 and -4550 becomes
                    // -45.5.
                    float loadImpedance = BitConverter.ToInt32(comm.ReceivedData, dataIndex + 8) / 100.0f;
                    float loadPhase = BitConverter.ToInt32(comm.ReceivedData, dataIndex + 12) / 100.0f;
                    entries.Add(new TuningLogEntry(timestamp0, timestamp1, loadImpedance, loadPhase));
                }
            }

            return (int)Errno.NO_ERROR;
        }

        // Sub-command 4 of command 207 with argument 1. The reply is read as a sequence of UInt32
        // values; for example, a 40-byte reply gives 10 statistics.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 4;
            comm.WriteUShort(1);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // The array is replaced only when it is too small. A longer caller array is reused,
            // and its slots past the reply keep their previous contents.
            if (statistics.Length < comm.ReceivedDataLength / 4)
            {
                statistics = new uint[comm.ReceivedDataLength / 4];
            }
            for (int i = 0; i < comm.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(comm.ReceivedData, i);
            }

            return retVal;
        }

        // Sub-command 5 takes a 14-byte payload in this order: UInt16 0, UInt32 0, the UInt32
        // address, the UInt16 offset, UInt16 0. The first two reply bytes are the value read.
        public virtual int GetMemoryAddressValue(UInt32 address, ushort offset, ref ushort value)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 5;
            comm.WriteUShort(0);
            comm.WriteUInt(0);
            comm.WriteUInt(address);
            comm.WriteUShort(offset);
            comm.WriteUShort(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            value = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return retVal;
        }

        // Sub-command 9 with argument 0. The three phase voltages are consecutive UInt16 values at
        // bytes 0, 2 and 4.
        public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9;
            comm.WriteUShort(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            phase1 = BitConverter.ToUInt16(comm.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(comm.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(comm.ReceivedData, 4);

            return retVal;
        }

        // Sub-command 12, with the source passed as a UInt16. The reply is a signed 16-bit gain at
        // byte 0 and a signed 16-bit offset at byte 2.
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 12;
            comm.WriteUShort(source);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(comm.ReceivedData, 0);
            offset = BitConverter.ToInt16(comm.ReceivedData, 2);

            return retVal;
        }

        // Sub-command 13. It shares the request shape and gain/offset layout of the setpoint input
        // read.
        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 13;
            comm.WriteUShort(source);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(comm.ReceivedData, 0);
            offset = BitConverter.ToInt16(comm.ReceivedData, 2);

            return retVal;
        }

        // Sub-command 14. It uses the same gain/offset layout.
        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 14;
            comm.WriteUShort(source);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(comm.ReceivedData, 0);
            offset = BitConverter.ToInt16(comm.ReceivedData, 2);

            return retVal;
        }

        // Sub-command 15. It uses the same gain/offset layout.
        public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 15;
            comm.WriteUShort(source);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(comm.ReceivedData, 0);
            offset = BitConverter.ToInt16(comm.ReceivedData, 2);

            return retVal;
        }

        // Sub-command 17. It uses the same gain/offset layout as sub-commands 12 to 15.
        public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 17;
            comm.WriteUShort(source);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(comm.ReceivedData, 0);
            offset = BitConverter.ToInt16(comm.ReceivedData, 2);

            return retVal;
        }

        // The logging settings share sub-command 9 + 12, that is 21. The first byte picks the log:
        // 0 for internal, 1 for communication. The second picks the setting: 0 enabled, 3 memory
        // mode, 4 buffer mode, 5 process status mask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(0);
            comm.WriteByte(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // BitConverter.ToBoolean reads one byte, and any non-zero value gives true.
            enabled = BitConverter.ToBoolean(comm.ReceivedData, 0);

            return retVal;
        }

        // Log byte 1 and setting 0 read the communication log's enabled flag.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(1);
            comm.WriteByte(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            enabled = BitConverter.ToBoolean(comm.ReceivedData, 0);

            return retVal;
        }

        // Setting 3 of the internal log. The mode is a four-byte unsigned value at offset 0.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(0);
            comm.WriteByte(3);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Log byte 1 with setting 3 gives the communication log's memory mode as a UInt32.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(1);
            comm.WriteByte(3);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Setting 4 of the internal log, read as a UInt32.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(0);
            comm.WriteByte(4);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Log byte 1 with setting 4, read as a UInt32.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(1);
            comm.WriteByte(4);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mode = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Setting 5 of the internal log gives a 32-bit mask from the first four reply bytes.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 12;
            comm.WriteByte(0);
            comm.WriteByte(5);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            mask = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return retVal;
        }

        // Sub-command 9 + 13, that is 22, with two zero UInt16 arguments. The reply starts with a
        // UInt16 count followed by that many single-byte event entries.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 13;
            comm.WriteUShort(0);
            comm.WriteUShort(0);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // The list is cleared only after a successful request, so on failure the caller's list
            // is untouched.
            eventList.Clear();

            ushort eventListSize = BitConverter.ToUInt16(comm.ReceivedData, 0);
            // Entries start at offset 2 because of the count. For example, a count of 3 reads
            // bytes 2, 3 and 4.
            for (int i = 2; i < eventListSize + 2; i++)
            {
                eventList.Add(comm.ReceivedData[i]);
            }

            return retVal;
        }

        // Uses the same sub-command as the event list, but with first argument 1 and the event
        // number. The reply carries the event's settings followed by a variable-length list of
        // commands.
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity,
            ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode,
            ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 13;
            comm.WriteUShort(1);
            comm.WriteUShort(eventNumber);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // Byte 0 is not used. Bytes 1 to 6 are the enabled flag and the five one-byte
            // settings, and byte 7 is the number of commands.
            enabled = BitConverter.ToBoolean(comm.ReceivedData, 1);
            polarity = comm.ReceivedData[2];
            timeBase = comm.ReceivedData[3];
            preTriggerEvents = comm.ReceivedData[4];
            postTriggerEvents = comm.ReceivedData[5];
            rfLoggingMode = comm.ReceivedData[6];
            byte commandCount = comm.ReceivedData[7];

            commands.Clear();
            // Commands start at byte 8, each as id byte, length byte, then that many data bytes.
            // For example, 10 02 AA BB places the next command at byte 12.
            int currentDataIndex = 8;
            for (int j = 0; j < commandCount; j++)
            {
                byte command = comm.ReceivedData[currentDataIndex];
                currentDataIndex++;
                byte commandLength = comm.ReceivedData[currentDataIndex];
                currentDataIndex++;
                byte[] commandData = new byte[commandLength];
                // A zero-length command still gets an empty array, and the index advances only
                // past its two header bytes.
                if (commandLength > 0)
                {
                    Array.Copy(comm.ReceivedData, currentDataIndex, commandData, 0, commandLength);
                    currentDataIndex += commandLength;
                }
                commands.Add(new Tuple<byte, byte[]>(command, commandData));
            }

            return retVal;
        }

        // Sub-command 9 + 14, that is 23. The UInt16 argument picks the port: 1 here, 2 for the
        // flash port, 4 for Ethernet.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 14;
            comm.WriteUShort(1);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            // Only a reply value of exactly 1 counts as enabled. Zero or any other value gives
            // false.
            enabled = BitConverter.ToUInt16(comm.ReceivedData, 0) == 1;

            return retVal;
        }

        // Port selector 2. It uses the same exactly-1 test.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 14;
            comm.WriteUShort(2);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(comm.ReceivedData, 0) == 1;

            return retVal;
        }

        // Port selector 4. The reply is compared with 1 as for the other ports.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData comm = new AEBusCmdData(207);
            comm.SubCommand = 9 + 14;
            comm.WriteUShort(4);

            int retVal = Comm.Execute(comm, true);
            if (retVal != (int)Errno.NO_ERROR)
            {
                return retVal;
            }

            enabled = BitConverter.ToUInt16(comm.ReceivedData, 0) == 1;

            return retVal;
        }

        // Reads the whole internal log in two phases. First, the raw bytes of every chunk are
        // gathered through sub-command 9 + 15 (24) with log selector 0. Then that byte stream is
        // split into DataLogEntry objects.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 chunkNum = 0;
            UInt16 numChunks = 0;

            // Clearing up front means a failed chunk request leaves the list empty, and all bytes
            // gathered so far are discarded.
            logEntries.Clear();

            List<byte> rawEntries = new List<byte>();
            do
            {
                AEBusCmdData comm = new AEBusCmdData(207);
                comm.SubCommand = 9 + 15;
                comm.WriteUShort(0);
                comm.WriteUShort(chunkNum);

                int retVal = Comm.Execute(comm, true);
                if (retVal != (int)Errno.NO_ERROR)
                {
                    return retVal;
                }

                // Every reply repeats the chunk count at byte 2, and the latest value controls the
                // loop. Chunks 0 through numChunks inclusive are fetched; for example, a count of
                // 2 means three requests.
                numChunks = BitConverter.ToUInt16(comm.ReceivedData, 2);
                // The first six bytes of each reply are a header, so only the bytes after it join
                // the stream.
                for (int i = 6; i < comm.ReceivedDataLength; i++)
                {
                    rawEntries.Add(comm.ReceivedData[i]);
                }
                // The do-while always sends at least one request, which is needed because the
                // count is unknown until the first reply.
                chunkNum++;
            } while (chunkNum <= numChunks);

            int index0 = 0;
            int index1 = 0;
            logEntries.Clear();
            while (rawEntries.Count > 0)
            {
                // Each entry begins at a 0xFF byte. The search starts one past the current start
                // so it finds the next delimiter, not the current one. Because the search starts
                // at 1 or later, any match is above 0 and -1 means none.
                index1 = rawEntries.IndexOf(0xFF, index0 + 1);
                if (index1 > 0)
                {
                    // For example, the stream FF 01 02 FF 03 yields entries covering indexes 0 to
                    // 2 and 3 to 4. Bytes before a first 0xFF at a later position form the first
                    // entry.
                    logEntries.Add(new DataLogEntry(rawEntries, index0, index1 - index0));
                }
                else
                {
                    // The final entry runs to the end of the stream.
                    logEntries.Add(new DataLogEntry(rawEntries, index0, rawEntries.Count - index0));
                    break;
                }
                // The delimiter just found becomes the start of the next entry.
                index0 = index1;
            }

            return (int)Errno.NO_ERROR;
        }

        // Same two-phase chunk fetch and 0xFF splitting as the internal log reader, with log
        // selector 1 in the first argument.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            UInt16 chunkNum = 0;
            UInt16 numChunks = 0;

            logEntries.Clear();

            List<byte> rawEntries = new List<byte>();
            do
            {
                AEBusCmdData comm = new AEBusCmdData(207);
                comm.SubCommand = 9 + 15;
                comm.WriteUShort(1);
                comm.WriteUShort(chunkNum);

                int retVal = Comm.Execute(comm, true);
                if (retVal != (int)Errno.NO_ERROR)
                {
                    return retVal;
                }

                // The chunk count is again re-read from byte 2 of every reply.
                numChunks = BitConverter.ToUInt16(comm.ReceivedData, 2);
                for (int i = 6; i < comm.ReceivedDataLength; i++)
                {
                    rawEntries.Add(comm.ReceivedData[i]);
                }
                chunkNum++;
            } while (chunkNum <= numChunks);

            int index0 = 0;
            int index1 = 0;
            logEntries.Clear();
            while (rawEntries.Count > 0)
            {
                // The search begins after the current delimiter, as in the internal log reader.
                index1 = rawEntries.IndexOf(0xFF, index0 + 1);
                if (index1 > 0)
                {
                    logEntries.Add(new DataLogEntry(rawEntries, index0, index1 - index0));
                }
                else
                {
                    // With no further 0xFF, the remaining bytes form the last entry and parsing
                    // ends.
                    logEntries.Add(new DataLogEntry(rawEntries, index0, rawEntries.Count - index0));
                    break;
                }
                index0 = index1;
            }

            return (int)Errno.NO_ERROR;
        }
    }
}
