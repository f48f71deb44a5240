using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace VFP.Devices
{
    /// <summary>
    /// Class that defines the protocol and functions to communicate and control an VFP device
    /// </summary>
    public partial class Device_7434660_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode,
        IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulsingCapabilities, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNV,
        IRegisterEditor, IDCSectionFPGA, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl,
        IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig,
        IRealTimeClock, IAutoStability, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog,
        IEasyButton
    {
        #region Network information functions
        /// <summary>
        /// The the Default Gateway address
        /// </summary>
        /// <param name="address">The variable to hold the address</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(1);
            // A new array is set before the request, so on failure the caller gets four zero bytes
            // rather than its old array.
            address = new byte[4];

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            Array.Copy(cmdData.ReceivedData, address, 4);
            return ret;
        }

        /// <summary>
        /// The the Subnet mask address
        /// </summary>
        /// <param name="address">The variable to hold the address</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(2);
            // Same as the gateway read: four zero bytes are returned on failure.
            address = new byte[4];

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            Array.Copy(cmdData.ReceivedData, address, 4);
            return ret;
        }

        /// <summary>
        /// The the MAC ID
        /// </summary>
        /// <param name="macID">The variable to hold the address</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(3);
            // A MAC ID is 6 bytes, not 4. It is zero-filled on failure.
            macID = new byte[6];

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            Array.Copy(cmdData.ReceivedData, macID, 6);
            return ret;
        }

        /// <summary>
        /// Gets the PHY status
        /// </summary>
        /// <param name="readFail">Read fail if true</param>
        /// <param name="autoNegotiateFail">Auto negotiate fail if true</param>
        /// <param name="linkDown">Link down if true</param>
        /// <param name="remoteFault">If the link partner reports a fault condition if true</param>
        /// <param name="linkSpeed">The current link speed</param>
        /// <param name="fullDuplex">Full duplex operation</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(4);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            byte statusByte = cmdData.ReceivedData[0];

            // Bits 0 to 3 are single-bit flags, bits 4 and 5 are the speed code and bit 6 is
            // duplex.
            readFail = ((statusByte & (byte)0x01) == (byte)0x01);
            autoNegotiateFail = ((statusByte & (byte)0x02) == (byte)0x02);
            linkDown = ((statusByte & (byte)0x04) == (byte)0x04);
            remoteFault = ((statusByte & (byte)0x08) == (byte)0x08);
            // The masked value keeps its bit position, so it is compared against 0x10 and 0x00,
            // not against 1 and 0.
            byte speed = (byte)(statusByte & (byte)0x30);

            // Speed code 0x10 means 100 and 0x00 means 10. For 0x20 or 0x30, linkSpeed keeps
            // whatever value the caller passed in.
            if (speed == (byte)0x10)
            {
                linkSpeed = 100;
            }
            else if (speed == (byte)0x00)
            {
                linkSpeed = 10;
            }

            fullDuplex = ((statusByte & (byte)0x40) == (byte)0x40);

            return ret;
        }

        /// <summary>
        /// Gets the DHCP enabled flag
        /// </summary>
        /// <param name="enabled">DHCP enabled if true</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(8);
            // Cleared before the request, so a failed read reports disabled.
            enabled = false;

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // Any non-zero first byte counts as enabled.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return ret;
        }
        #endregion

        #region faults

        /// <summary>
        /// Gets the fault description
        /// </summary>
        /// <param name="faultCode">The fault code for which to retrieve the description</param>
        /// <param name="faultDescription">The description of the fault code</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code for the life of this instance. A code is fetched
            // from the unit only once, and failed reads are not cached.
            if (faultDescriptions.Keys.Contains<ushort>(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return EventCodes.LibOk;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(faultCode);

            int libResult = Comm.Execute(cmdData, true);

            if (libResult != EventCodes.LibOk)
            {
                return libResult;
            }

            // The reply is read as text in the system's default code page and trimmed before it is
            // cached.
            faultDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            faultDescriptions[faultCode] = faultDescription;
            return libResult;


        }

        /// <summary>
        /// Gets the warning description
        /// </summary>
        /// <param name="warningCode">The warning code</param>
        /// <param name="warningDescription">The warning description</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Uses the same caching as fault descriptions, but with its own dictionary and request
            // selector 2.
            if (warningDescriptions.Keys.Contains<ushort>(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return EventCodes.LibOk;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(2);
            cmdData.WriteUShort(warningCode);

            int libResult = Comm.Execute(cmdData, true);

            if (libResult != EventCodes.LibOk)
            {
                return libResult;
            }

            warningDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return libResult;
        }



        #endregion Faults

        #region domain name functions

        /// <summary>
        /// Gets the domain name
        /// </summary>
        /// <param name="domainName">The domain name</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(200);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            domainName = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return ret;
        }

        /// <summary>
        /// The the DNS IP address
        /// </summary>
        /// <param name="address">The variable to hold the address</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(202);
            // Zero-filled on failure, like the other address reads.
            address = new byte[4];

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            Array.Copy(cmdData.ReceivedData, address, 4);
            return ret;
        }

        /// <summary>
        /// The the DNS configuration status
        /// </summary>
        /// <param name="dnsConfig">The config byte</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(203);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion domain name functions

        #region Tuning Log
        /// <summary>
        /// Get the tuning log
        /// </summary>
        /// <param name="entries">The list to copy log entries to</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The caller's list is emptied before any request, so a failed read leaves it holding
            // only the entries read so far.
            entries.Clear();
            // Sets are read in order, up to 64 sets of 8 entries each, so 512 entries at most.
            for (ushort iReadingSet = 0; iReadingSet < 64; iReadingSet++)
            {
                AEBusCmdData cmdDataGetEntries = new AEBusCmdData(0xCF);
                cmdDataGetEntries.SubCommand = 0x01;
                cmdDataGetEntries.WriteUShort(iReadingSet);

                int ret = Comm.Execute(cmdDataGetEntries, true);

                if (ret != EventCodes.LibOk)
                {
                    return ret;
                }

                // Each set is 128 bytes holding 8 entries of 16 bytes: two 32-bit timestamp words,
                // then forward and reflected power.
                for (int i = 0; i < 8 * 16; i += 16)
                {
                    uint TS1 = BitConverter.ToUInt32(cmdDataGetEntries.ReceivedData, i);
                    uint TS2 = BitConverter.ToUInt32(cmdDataGetEntries.ReceivedData, i + 4);

                    // An entry whose two timestamp words are both zero marks the end of the log.
                    // Anything after it is not read, and no further sets are requested.
                    if (TS1 == 0 && TS2 == 0)
                    {
                        return ret;
                    }

                    // Powers arrive as signed hundredths, so 12345 becomes 123.45 and -50 becomes
                    // -0.5.
                    float fwPower = (float)BitConverter.ToInt32(cmdDataGetEntries.ReceivedData, i + 8) / 100f;
                    float refPower = (float)BitConverter.ToInt32(cmdDataGetEntries.ReceivedData, i + 12) / 100f;

                    entries.Add(new TuningLogEntry(TS1, TS2, fwPower, refPower));
                }
            }

            // Reached only when all 64 sets are full and no empty entry was found.
            return EventCodes.LibOk;
        }
        #endregion Tuning Log

        #region Performance Monitor
        /// <summary>
        /// Get performance monitor statistics
        /// </summary>
        /// <param name="statistics">The performance monitor statistics</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmdDataGetEntries = new AEBusCmdData(0xCF);
            cmdDataGetEntries.SubCommand = 0x04;
            cmdDataGetEntries.WriteUShort(1);

            int ret = Comm.Execute(cmdDataGetEntries, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The array is replaced only when it is too short. A longer array is kept, and its
            // entries past the reply are left unchanged.
            if (statistics.Length < cmdDataGetEntries.ReceivedDataLength / 4)
            {
                statistics = new uint[cmdDataGetEntries.ReceivedDataLength / 4];
            }

            // One 32-bit value per 4 bytes, so a 40-byte reply fills indices 0 to 9.
            for (int i = 0; i < cmdDataGetEntries.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmdDataGetEntries.ReceivedData, i);
            }

            return EventCodes.LibOk;
        }
        #endregion Performance Monitor

        #region Memory Address
        /// <summary>
        /// Gets the memory at an address
        /// </summary>
        /// <param name="address">The address</param>
        /// <param name="offset">The offset</param>
        /// <param name="value">The value</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x05;
            // Only address and offset vary. The other fields are always sent as zero.
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion Memory Address

        #region FAN
        /// <summary>
        /// This command is used to read the current air flow
        /// </summary>
        /// <param name="Inverter">Inverter number</param>
        /// <param name="airFlow">variable that will hold the read value</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(Inverter);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The unsigned 16-bit reading is stored in a float as a whole number, with no scaling.
            airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }

        #endregion

        #region AC line voltages
        /// <summary>
        /// Gets the AC line measurements
        /// </summary>
        /// <param name="phase1">Available if the hardware is single phase, Phase 2 not available, Phase 3 not available</param>
        /// <param name="phase2">Available if hardware is three-phase</param>
        /// <param name="phase3">Available if hardware is three-phase</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x09;
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // Three unsigned 16-bit values are read at offsets 0, 2 and 4, one for each phase.
            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return ret;
        }
        #endregion AC line voltages

        #region User Card
        /// <summary>
        /// Gets the UserCard setpoint input gain
        /// </summary>
        /// <param name="source">The analog input source (0=AO, 1 Voltage, 2 = Current)</param>
        /// <param name="gain">The setpoint input gain</param>
        /// <param name="offset">The setpoint input offset</param>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0C;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The gain is read unsigned here but signed for the power gains below. The offset is
            // always signed.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return ret;
        }

        /// <summary>
        /// Gets the UserCard Measured Forward Power Gain (units of RF power / V)
        /// </summary>
        /// <param name="source">The AO source</param>
        /// <param name="gain">The measured power gain</param>
        /// <param name="offset">The measured power offset</param>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0D;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return ret;
        }

        /// <summary>
        /// Gets the UserCard Measured Reflected Power Gain (units of RF power / V)
        /// </summary>
        /// <param name="source">The analog output source</param>
        /// <param name="gain">The measured power gain</param>
        /// <param name="offset">The measured power offset</param>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0E;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return ret;
        }

        /// <summary>
        /// Gets the UserCard Measured Delivered Power Gain (units of RF power / V)
        /// </summary>
        /// <param name="source">The analog output source</param>
        /// <param name="gain">The measured power gain</param>
        /// <param name="offset">The measured power offset</param>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0F;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return ret;
        }

        /// <summary>
        /// Gets the UserCard DC bias input gain
        /// </summary>
        /// <param name="source">The analog input source (0=AO Server, 1 Voltage, 2 = Current)</param>
        /// <param name="gain">The setpoint input gain</param>
        /// <param name="offset">The setpoint input offset</param>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref ushort gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x11;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return ret;
        }
        #endregion User Card 

        #region Logging configuration
        /// <summary>
        /// Logging enabled
        /// </summary>
        /// <param name="enabled">enabled if true</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            // The first byte picks the log, 0 for internal and 1 for communication. The second
            // byte picks the setting: 0 for enabled, 3 for memory mode, 4 for buffer mode and 5
            // for the status mask.
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Communication Logging enabled
        /// </summary>
        /// <param name="enabled">enabled if true</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the internal logging memory mode
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the communication logging memory mode
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the internal logging memory buffer mode
        /// </summary>
        /// <param name="mode">The buffer mode</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the communication logging memory buffer mode
        /// </summary>
        /// <param name="mode">The buffer mode</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the internal logging process status mask
        /// </summary>
        /// <param name="mask">The process status mask</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the internal logging event list
        /// </summary>
        /// <param name="eventList">The list of events for which configuration is maintained</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The list is cleared only after a successful reply, so on failure it keeps its old
            // contents.
            eventList.Clear();
            ushort count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // The first two bytes give how many event numbers follow, one byte each. A count of 0
            // leaves the list empty.
            for (int i = 2; i < count + 2; i++)
            {
                eventList.Add(cmdData.ReceivedData[i]);
            }

            return ret;
        }

        /// <summary>
        /// Gets the configuration for a given event number
        /// </summary>
        /// <param name="eventNumber">The event number</param>
        /// <param name="enabled">Event logging enabled</param>
        /// <param name="polarity">The event polarity</param>
        /// <param name="timeBase">The event time base</param>
        /// <param name="preTriggerEvents">The number of pre-trigger events to log</param>
        /// <param name="postTriggerEvents">The number of post-trigger events to log</param>
        /// <param name="rfLoggingMode">The logging mode</param>
        /// <param name="commands">The commands to log</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte,byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(eventNumber);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // Reply byte 0 is not used. The fields start at byte 1.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];

            // Byte 7 is the number of command records. Each record is a command byte, a length
            // byte and then that many data bytes.
            byte count = cmdData.ReceivedData[7];
            commands.Clear();
            int pos = 8;
            for (int i = 0; i < count; i++)
            {
                byte Cmd = cmdData.ReceivedData[pos];
                pos++;
                byte Length = cmdData.ReceivedData[pos];
                pos++;

                // A zero-length record still adds an entry, with an empty array, so that the
                // record count matches the list.
                byte[] data = new byte[Length];
                if (Length > 0)
                {
                    Array.Copy(cmdData.ReceivedData, pos, data, 0, Length);
                    // pos moves on by the data length so the next record starts right after this
                    // one. A wrong length shifts every later record.
                    pos += Length;
                }
                commands.Add(new Tuple<byte, byte[]>(Cmd, data));
            }

            return ret;
        }

        /// <summary>
        /// Gets the communication interface port enabled status for the coldfire host pool
        /// </summary>
        /// <param name="enabled">The enabled status</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x01);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // Only a value of exactly 1 reads as enabled. Any other non-zero value reads as
            // disabled.
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return ret;
        }

        /// <summary>
        /// Gets the communication interface port enabled status for the coldfire Flash pool
        /// </summary>
        /// <param name="enabled">The enabled status</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x02);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return ret;
        }

        /// <summary>
        /// Gets the communication interface port enabled status for the Ethernet pool
        /// </summary>
        /// <param name="enabled">The enabled status</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x04);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;
            return ret;
        }
        #endregion logging configuration

        #region Logging functions
        /// <summary>
        /// Get the internal log
        /// </summary>
        /// <param name="logEntries">The list of entries</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Page reading and entry splitting here follow the same steps as the communication log
            // below. Only the log selector differs, 0 here and 1 there.
            ushort currentpage = 0;
            ushort maxPages = 0;
            logEntries.Clear();

            List<byte> log = new List<byte>();
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(0);
                cmdData.WriteUShort(currentpage);

                int ret = Comm.Execute(cmdData, true);

                if (ret != EventCodes.LibOk)
                {
                    return ret;
                }

                // The page count is re-read from every reply, so a log that changes during the
                // read changes where the loop stops.
                maxPages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // The first 6 bytes of each page are a header. Only the bytes after it are joined
                // into the log buffer.
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    log.Add(cmdData.ReceivedData[i]);
                }
                // The bound is inclusive, so pages 0 through maxPages are all read. When maxPages
                // is 0 there is still one request.
                currentpage++;
            } while (currentpage <= maxPages);

            #region Split by 0xFF characters into log entries

            int previousIndex = 0;
            int currentIndex = 0;

            logEntries.Clear();
            while (log.Count > 0)
            {
                // Each entry starts at a 0xFF byte, and the search begins one past the current
                // start so the same marker is not found again. The first entry starts at index 0
                // whether or not that byte is 0xFF.
                currentIndex = log.IndexOf(0xFF, previousIndex + 1);
                // A match is always at least previousIndex + 1, so this only fails when IndexOf
                // returns -1. In that case the rest of the buffer becomes the last entry.
                if (currentIndex > 0)
                {
                    // The entry covers the bytes from its own 0xFF marker up to, but not
                    // including, the next marker.
                    logEntries.Add(new DataLogEntry(log, previousIndex, currentIndex - previousIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(log, previousIndex, log.Count - previousIndex));
                    break;
                }
                previousIndex = currentIndex;
            }

            #endregion
            return EventCodes.LibOk;
        }

        /// <summary>
        /// Gets the communication log
        /// </summary>
        /// <param name="logEntries">The list of log entries</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentpage = 0;
            ushort maxPages = 0;
            logEntries.Clear();

            List<byte> log = new List<byte>();
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(1);
                cmdData.WriteUShort(currentpage);

                int ret = Comm.Execute(cmdData, true);

                if (ret != EventCodes.LibOk)
                {
                    return ret;
                }

                // The page count is re-read from each reply. Pages 0 through maxPages are read, so
                // there is always at least one request.
                maxPages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    log.Add(cmdData.ReceivedData[i]);
                }
                currentpage++;
            } while (currentpage <= maxPages);

            #region Split by 0xFF characters into log entries

            int previousIndex = 0;
            int currentIndex = 0;

            logEntries.Clear();
            while (log.Count > 0)
            {
                // Entries are split on 0xFF bytes the same way as in the internal log. The first
                // entry starts at index 0.
                currentIndex = log.IndexOf(0xFF, previousIndex + 1);
                if (currentIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(log, previousIndex, currentIndex - previousIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(log, previousIndex, log.Count - previousIndex));
                    break;
                }
                previousIndex = currentIndex;
            }

            #endregion
            return EventCodes.LibOk;
        }

        #endregion

        #region RF Drive Status
        /// <summary>
        /// Gets the RF Drive Status. 
        /// </summary>
        /// <param name="RfDriveStatus">The RF Drive Status</param>
        /// <returns>0 if Ok</returns>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x19;
            cmdData.WriteUShort(0x00);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion RF Drive Status

        #region Sweep Log
        /// <summary>
        /// Get sweep log contents
        /// </summary>
        /// <param name="page">The logging page</param>
        /// <param name="lastPage">The last page</param>
        /// <param name="entries">The log entries</param>
        /// <returns>0 if OK</returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(page);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort numFreqs = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            
            //Increment to account for starting position
            numFreqs += 6;

            // The header is 6 bytes: two bytes not used here, then the last page number and the
            // data length.
            int receivedDataIndex = 6;
            entries.Clear();
            // The loop bound is a byte offset, so numFreqs is shifted by the 6-byte header;
            // entries are 8 bytes each and the loop stops once the next start reaches the bound.
            // With 3 entries reported as 24, the bound is 30 and entries start at offsets 6, 14
            // and 22.
            for(;receivedDataIndex < numFreqs; receivedDataIndex += 8)
            {
                //Extract values:
                //------------------------
                //Frequency = FrequencyRaw * ClockFrequency / (2^32)
                long frequency = (((long)(BitConverter.ToUInt32(cmdData.ReceivedData, receivedDataIndex)) * DDSClockFrequency) + 2147483648L) / 4294967296L;
                // Raw power is a signed 16-bit fraction scaled by 2^15, so 16384 becomes 0.5 and
                // -32768 becomes -1.0.
                float power = (float)(BitConverter.ToInt16(cmdData.ReceivedData, receivedDataIndex + 4) / Math.Pow(2, 15));
                // Reflected power is passed on raw, with no scaling.
                UInt16 reflPower = BitConverter.ToUInt16(cmdData.ReceivedData, receivedDataIndex + 6);

                //Append a new swweep log entry
                entries.Add(new SweepLogEntry(frequency, power, reflPower));
            }

            return ret;
        }
        #endregion Sweep Log

        #region CEX
        /// <summary>
        /// Gets the phase offset calibration value
        /// </summary>
        /// <param name="source">The source of the command: 0 = Host</param>
        /// <param name="offset">The phase offset calibration</param>
        /// <returns>0 if OK</returns>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(source);
            // The two trailing words are always sent as zero.
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int ret = Comm.Execute(cmdData, true);
            if (ret != EventCodes.LibOk)
            {
                return ret;
            }
            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion CEX

        #region RF Bias & DRIVE
        /// <summary>
        /// This command gets the parameters used to calibrate the RF Bias Voltage/Current DAC
        /// </summary>
        /// <param name="source">0 = Bias, 1 Drive</param>
        /// <param name="MinFrequency">The minimum frequency on DAC</param>
        /// <param name="MaxFrequency">The maximum frequency on DAC</param>
        /// <returns>0 if OK</returns>
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1E;
            cmdData.WriteUShort(source);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }
            MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// This command gets the parameters used to calibrate the 2nd RF Bias Voltage/Current DAC
        /// </summary>
        /// <param name="source">0 = Bias, 1 Drive</param>
        /// <param name="MinFrequency">The minimum frequency on DAC</param>
        /// <param name="MaxFrequency">The maximum frequency on DAC</param>
        /// <returns>0 if OK</returns>
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1E;
            // This reuses subcommand 0x1E with selectors 2 and 3 for the second DAC. Source 0 maps
            // to 2 and any other source maps to 3.
            if (source == 0)
            {
                cmdData.WriteUShort(2);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }
            MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return ret;
        }
        #endregion RF Bias & DRIVE

        #region Temperature
        /// <summary>
        /// Get the Thermistor Resistance Correction
        /// </summary>
        /// <param name="Source">The Source 0 = Host</param>
        /// <param name="Thermistor">The Thermistor for which to retrieve the Resistance Correction</param>
        /// <param name="ResistanceCorrection">The thermistor resistance correction</param>
        /// <returns>0 if OK</returns>
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x20;
            cmdData.WriteUShort(Source);
            cmdData.WriteUShort(Thermistor);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// This command gets the Thermistor Delta Temperature
        /// </summary>
        /// <param name="Source">The Source 0 = Host</param>
        /// <param name="ThermistorDeltaTemperature">The thermistor Delta Temperature</param>
        /// <returns>0 if OK</returns>
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x21;
            cmdData.WriteUShort(Source);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The reading is 16.16 fixed point, then multiplied by 2^8. A raw value of 65536 gives
            // 256.0, and 256 gives 1.0.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // The steps run in this order in float. The divide and multiply together equal
            // dividing by 256.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536.0f;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);

            return ret;
        }
        #endregion Temperature

        #region DC Voltage Offset

        /// <summary>
        /// This command gets the DC voltage offset calibration value
        /// </summary>
        /// <param name="Source">0 = host control</param>
        /// <param name="OffsetValue">The value of the calibration value</param>
        /// <returns>0 if OK</returns>
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x22;
            cmdData.WriteUShort(Source);

            int ret = Comm.Execute(cmdData, true);

            if (ret != EventCodes.LibOk)
            {
                return ret;
            }

            // The value is decoded as fixed point using the arguments 14 and 2 across the whole
            // reply.
            OffsetValue = (float)Tools.ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength, 14, 2);

            return ret;
        }
        #endregion DC Voltage Offset
    }
}
