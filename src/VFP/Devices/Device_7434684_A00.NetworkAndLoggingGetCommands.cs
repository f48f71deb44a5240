using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.EasyButton;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementCorrectionFactors, IMeasurementData, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, ILogging, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {

        #region  Network commands

        /// <summary>
        /// Gets the default gateway address assigned to the generator. This address is useful
        /// for determining which local network the generator is connected to.
        /// </summary>
        /// <param name="address">Reference to the array where the assigned IP will be placed.</param>
        /// <returns></returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x01);

            // The array is replaced before the request, so on failure the caller gets four zero
            // bytes rather than its old contents.
            address = new byte[4];

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            Array.Copy(cmdData.ReceivedData, address, 4);

            return (retVal);
        } // end GetDefaultGateway

        /// <summary>
        /// Gets the subnet mask assigned to the generator.
        /// </summary>
        /// <param name="address">Reference to the array where the assigned mask will be placed.</param>
        /// <returns></returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x02);

            // The array is replaced before the request, so on failure the caller gets four zero
            // bytes.
            address = new byte[4];

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            Array.Copy(cmdData.ReceivedData, address, 4);

            return (retVal);
        } // end GetSubnetMask

        /// <summary>
        /// Gets the MAC ID assigned to the generator. The MAC ID is generally an alphanumerically represented numeric value.
        /// </summary>
        /// <param name="macID">Reference to the array where the MAC ID will be placed.</param>
        /// <returns></returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x03);

            // The MAC address is six bytes. The array is replaced before the request, so on
            // failure it is all zero.
            macID = new byte[6];

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            Array.Copy(cmdData.ReceivedData, macID, 6);

            return (retVal);
        } // end GetMACID

        /// <summary>
        /// Retrieves the PHY status of the physical Ethernet port on the generator.
        /// This status is useful for determining if any issues may exist with the physical 
        /// Ethernet interface of the generator.
        /// </summary>
        /// <param name="readFail">Output: True = Read status from internal logic failed.</param>
        /// <param name="autoNegotiateFail">Output: True = Failed to auto negotiate with given internet node.</param>
        /// <param name="linkDown">Output: True = Link status is down, i.e. cable is disconnected.</param>
        /// <param name="remoteFault">Output: True = This node received a remote fault.</param>
        /// <param name="linkSpeed">Output: The link speed. 10 or 100.</param>
        /// <param name="fullDuplex">Output: True = Currently configured for full duplex.</param>
        /// <returns></returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x04);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // Bits 0 to 3 are the fault flags and bit 6 is duplex. Only byte 0 of the reply is
            // used.
            Byte response = cmdData.ReceivedData[0];

            readFail = ((response & 0x01) == 0x01);
            autoNegotiateFail = ((response & 0x02) == 0x02);
            linkDown = ((response & 0x04) == 0x04);
            remoteFault = ((response & 0x08) == 0x08);

            // Bits 4 and 5 encode the speed: 0x10 gives 100 and 0x00 gives 10. Any other code
            // leaves linkSpeed at the caller's value.
            Byte speedCode = (Byte)(response & 0x30);

            if (speedCode == (Byte)0x10)
            {
                linkSpeed = 100;
            }
            else if (speedCode == (Byte)0x00)
            {
                linkSpeed = 10;
            } // end if/else

            fullDuplex = ((response & 0x40) == 0x40);

            return (retVal);
        } // end GetPHYStatus

        /// <summary>
        /// Retrieves whether the current configuration mode of the network is manual or DHCP.
        /// </summary>
        /// <param name="enabled">Reference to the bool to set. True = DHCP mode, false = manual mode.</param>
        /// <returns></returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x08);

            // Cleared first, so a failed request reports false.
            enabled = false;

            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
            {
                return (retVal);
            }

            // Any nonzero first byte reads as true.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return (retVal);

        } // end GetDHCPEnabled

        #endregion Network commands

        #region Fault/Warning description commands

        /// <summary>
        /// Retrieves the fault description refered to by the given fault code. The fault code is defined in the "Fault Codes" tab
        /// of "RF Generator Commands.xlsx".
        /// </summary>
        /// <param name="faultCode">The code to look for.</param>
        /// <param name="faultDescription">Reference to the string to put the description in.</param>
        /// <returns></returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Check if we already know this one
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                // Just return what we have
                faultDescription = faultDescriptions[faultCode];
                return (0);
            }

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x5C);
            // Selector 1 picks the fault table. GetWarningDescription sends 2 with the same
            // command.
            cmdData.WriteByte((byte)1);
            cmdData.WriteUShort(faultCode);
            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // The reply is a raw byte string with no length prefix. The whole received length is
            // decoded and then trimmed of surrounding whitespace.
            faultDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, (int)cmdData.ReceivedDataLength).Trim();

            // Go ahead and store this for next time
            faultDescriptions[faultCode] = faultDescription;

            return (retVal);
        } // end GetFaultDescription

        /// <summary>
        /// Retrieves the warning description refered to by the given warning code. The warning code is defined in the "Warning Codes" tab
        /// of "RF Generator Commands.xlsx".
        /// </summary>
        /// <param name="warningCode">The code to look for.</param>
        /// <param name="warningDescription">Reference to the string to put the description in.</param>
        /// <returns></returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Check if we already know this one
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                // Just return what we have
                warningDescription = warningDescriptions[warningCode];
                return (0);
            }

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0x5C);
            cmdData.WriteByte((byte)2);
            cmdData.WriteUShort(warningCode);
            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            warningDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, (int)cmdData.ReceivedDataLength).Trim();

            // Go ahead and store this for next time
            warningDescriptions[warningCode] = warningDescription;

            return (retVal);
        }// end GetWarningDescription

        /// <summary>
        /// Retrieves the user defined domain name, if any, used for device identification on a network.
        /// </summary>
        /// <param name="domainName">Reference to the string where the domain name will be placed.</param>
        /// <returns></returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0xC8);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // Convert to ASCII string
            domainName = Encoding.Default.GetString(cmdData.ReceivedData, 0, (int)cmdData.ReceivedDataLength).Trim();

            return (retVal);
        } // end GetDomainName

        /// <summary>
        /// Gets the IP address that the DNS service on the generator will designate as the local DNS server.
        /// </summary>
        /// <param name="address">Reference to the array where the assigned local DNS IP address will be placed.</param>
        /// <returns></returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0xCA);

            // The array is replaced before the request, so on failure the caller gets four zero
            // bytes.
            address = new byte[4];

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            Array.Copy(cmdData.ReceivedData, address, 4);

            return (retVal);
        } // end GetDNSIPAddress

        /// <summary>
        /// Retrieves the flags that represent the configuration settings of the DNS service on the generator.
        /// </summary>
        /// <param name="dnsConfig">Reference to the unsigned short where the flags will be placed.</param>
        /// <returns></returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCC);
            cmdData.WriteByte((byte)0xCB);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // Read as a little-endian ushort from the first two bytes, in line with BitConverter
            // on Windows.
            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetDNSConfig

        /// <summary>
        /// Retrieves the tuning log data from EEPROM.
        /// </summary>
        /// <param name="entries">Reference to the entires to place the log data.</param>
        /// <returns></returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared first, so after a failure on a later page it holds only the
            // entries read so far.
            entries.Clear();

            // Go through each page starting at 0
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
                cmdData.SubCommand = 0x01;
                cmdData.WriteUShort(page);
                
                int retVal = Comm.Execute(cmdData, true);

                if (retVal != 0)
                {
                    return (retVal);
                }

                // Each 128-byte page holds eight 16-byte records: frequency, state/ignition word,
                // power and reflected power, each 4 bytes.
                for (int i = 0; i < 128; i += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmdData.ReceivedData, i);

                    uint stateAndIgnition = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    // Check to see if this is the end of the file... only way to know this is to see if the timestamp and frequency are both 0
                    // because you can get real state/ignition values
                    if ((frequency == 0) && (stateAndIgnition == 0))
                    {
                        // Not more data
                        return (retVal);
                    }

                    // Power values are sent in hundredths of a unit, so a raw 12345 becomes
                    // 123.45.
                    float power = (float)(BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / 100.0f);

                    float reflectedPower = (float)(BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / 100.0f);

                    entries.Add(new TuningLogEntry(frequency, stateAndIgnition, power, reflectedPower));
                    
                } // end for (int i...

            } // end for (int page...)

            return (0);
        } // end GetTuningLogContents

        /// <summary>
        /// Retrieves the tuning log data from EEPROM.
        /// </summary>
        /// <param name="entries">Reference to the entries to place the log data.</param>
        /// <returns></returns>
        /// <remarks>This function overloaded function is supported for Version 3.42+ of Athena.</remarks>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            // The list is cleared first, so after a failure on a later page it holds only the
            // entries read so far.
            entries.Clear();

            // Go through each page starting at 0
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
                cmdData.SubCommand = 0x01;
                cmdData.WriteUShort(page);
                // The state is written after the page number, so the request carries both values.
                cmdData.WriteUShort(state);

                int retVal = Comm.Execute(cmdData, true);

                if (retVal != 0)
                {
                    return (retVal);
                }

                // Each 128-byte page holds eight 16-byte records, laid out the same as in the
                // overload without a state.
                for (int i = 0; i < 128; i += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmdData.ReceivedData, i);

                    uint stateAndIgnition = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    // Check to see if this is the end of the file... only way to know this is to see if the timestamp and frequency are both 0
                    // because you can get real state/ignition values
                    if ((frequency == 0) && (stateAndIgnition == 0))
                    {
                        // Not more data
                        return (retVal);
                    }

                    // Raw values are in hundredths: 250 becomes 2.50.
                    float power = (float)(BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / 100.0f);
                    float reflectedPower = (float)(BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / 100.0f);

                    entries.Add(new TuningLogEntry(frequency, stateAndIgnition, power, reflectedPower));

                } // end for (int i...

            } // end for (int page...)

            return (0);
        }

        /// <summary>
        /// Retrieves a wide range of statistics values. This function deviates from the standard GetStatistics, GetStatisticsExtended, etc, functions in that
        /// there is no additional database. All values are predefined and it simply returns an Array of unsigned ints.
        /// Retrieves performance monitor statistics from the generator.
        /// </summary>
        /// <param name="statistics">Reference to the array where to store the statistics.</param>
        /// <returns></returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x04;
            cmdData.WriteUShort(1);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // The caller's array is kept when it is big enough and replaced only when it is too
            // small. A larger array keeps stale values beyond the received count. The caller must
            // pass a non-null array, because Length is read before any replacement.
            if (statistics.Length < (cmdData.ReceivedDataLength / 4))
            {
                statistics = new uint[cmdData.ReceivedDataLength / 4];
            }

            // Each statistic is 4 bytes, so 40 received bytes fill indexes 0 to 9.
            for (int j = 0; j < cmdData.ReceivedDataLength; j += 4)
            {
                statistics[j / 4] = BitConverter.ToUInt32(cmdData.ReceivedData, j);
            }

            return (retVal);
        } // GetPerformanceMonitorStatistics

        /// <summary>
        /// Reads a memory address for the given memory and offset.
        /// </summary>
        /// <param name="state">The processor state for which to read memory.</param>
        /// <param name="address">The 32 bit address to read.</param>
        /// <param name="offset">The 16 bit offset of the address to read starting at the 32 bit address.</param>
        /// <param name="value">Reference to the variable to place the value at the given address.</param>
        /// <returns></returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 5;

            cmdData.WriteUShort(state);
            // The zero fields around the address and offset fill out the fixed request layout.
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetMemoryAddressValue

        /// <summary>
        /// Gets the air flow value with respect to the given inverter.
        /// </summary>
        /// <param name="Inverter">The inverter.</param>
        /// <param name="airFlow">The air flow.</param>
        /// <returns></returns>
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 8;


            cmdData.WriteUShort(Inverter);


            int retVal = Comm.Execute(cmdData, true);



            if (retVal != 0)

                return (retVal);

            // The reply is an unsigned 16-bit integer, widened to float with no scaling.
            airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (retVal);
        }

        /// <summary>
        /// Gets the AC line voltages.
        /// </summary>
        /// <param name="phase1">The phase1.</param>
        /// <param name="phase2">The phase2.</param>
        /// <param name="phase3">The phase3.</param>
        /// <returns></returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 9;

            cmdData.WriteUShort(0);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)

                return (retVal);

            // Three consecutive ushorts, one per phase, at offsets 0, 2 and 4.
            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return (retVal);
        }

        /// <summary>
        /// Gets the user card setpoint input gain(DacGain) and offset(DacOffset).
        /// </summary>
        /// <param name="source">The source : 1 or 2</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref ushort gain, ref short offset)

        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 0x0C;

            cmdData.WriteUShort(source);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // Here the gain is unsigned while the offset is signed. The power gain/offset readers
            // treat both as signed.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return (retVal);
        }

        /// <summary>
        /// Gets the user card forward power gain and offset.
        /// </summary>
        /// <param name="source">The source : 1 or 2</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)

        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 13;

            cmdData.WriteUShort(source);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)

                return (retVal);

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return (retVal);
        }

        /// <summary>
        /// Gets the user card reflected power gain and offset.
        /// </summary>
        /// <param name="source">The source : 1 or 2</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)

        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 14;

            cmdData.WriteUShort(source);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
                return (retVal);

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return (retVal);
        }

        /// <summary>
        /// Gets the user card delivered power gain and offset.
        /// </summary>
        /// <param name="source">The source : 1 or 2</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)

        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 15;

            cmdData.WriteUShort(source);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)

                return (retVal);

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return (retVal);
        }

        /// <summary>
        /// Gets the user card DC bias input gain and offset.
        /// </summary>
        /// <param name="source">The source : 1 or 2</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref ushort gain, ref short offset)

        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 0x11;

            cmdData.WriteUShort(source);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)

                return (retVal);

            // The gain is unsigned and the offset signed, as with the setpoint input.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return (retVal);
        }

        /// <summary>
        /// Gets whether internal generator logging is enabled.
        /// </summary>
        /// <param name="enabled">Reference to the bool to hold whether internal generator logging is enabled.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            // The first byte selects the log: 0 for internal, 1 for communication. The second
            // selects the item: 0 for enabled, 3 for memory mode, 4 for buffer mode and 5 for
            // status mask.
            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)0);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetInternalLoggingEnabled

        /// <summary>
        /// Gets whether communication logging is enabled.
        /// </summary>
        /// <param name="enabled">Reference to the bool to hold whether communication logging is enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            // Log selector 1 with item 0 reads whether communication logging is enabled.
            cmdData.WriteByte((byte)1);
            cmdData.WriteByte((byte)0);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetCommunicationLoggingEnabled

        /// <summary>
        /// Gets the current memory mode of the internal logging buffer. 0=Single Shot Memory Mode, 1=Continuous Memory Mode, 2=Single Shot Memory Mode 2, 3=Continuous Memory Mode 2.
        /// </summary>
        /// <param name="mode">The memory mode for the internal logging.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)3);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetInternalLoggingMemoryMode

        /// <summary>
        /// Gets the current memory mode of the communication logging buffer. 0=Single Shot Memory Mode, 1=Continuous Memory Mode, 2=Single Shot Memory Mode 2, 3=Continuous Memory Mode 2.
        /// </summary>
        /// <param name="mode">The memory mode for the communication logging.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            cmdData.WriteByte((byte)1);
            cmdData.WriteByte((byte)3);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetCommunicationLoggingMemoryMode

        /// <summary>
        /// Gets the internal logging memory buffer mode.
        /// </summary>
        /// <param name="mode">The memory buffer mode (standard or extended) for the internal logging.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)4);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetInternalLoggingMemoryBufferMode

        /// <summary>
        /// Gets the communication logging memory buffer mode.
        /// </summary>
        /// <param name="mode">The memory buffer mode (standard or extended) for the communication logging.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            cmdData.WriteByte((byte)1);
            cmdData.WriteByte((byte)4);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetCommunicationLoggingMemoryBufferMode

        /// <summary>
        /// Gets the mask value for which process statuses will cause an internal log of data to be saved.
        /// </summary>
        /// <param name="mask">
        /// Reference to the unsigned integer to hold the process statuses mask.
        /// 0x01 = Pulsing
        /// 0x02 = Generator Off
        /// 0x04 = Ramping Setpoint
        /// 0x08 = Maintenance
        /// 0x10 = Wait for On In Progress
        /// 0x20 = Wait for Off In Progress
        /// 0x40 = Tracking Initialization In Progress
        /// </param>
        /// <returns></returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x15;

            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)5);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetInternalLoggingProcessStatusMask

        /// <summary>
        /// Gets all events configured for internal generator logging.
        /// </summary>
        /// <param name="eventList">Reference to the list the event numbers should go in.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x16;

            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
            {
                return (retVal);
            }

            // The list is cleared only after a successful reply, so on failure the caller's list
            // is left as it was.
            eventList.Clear();

            ushort numberOfEntries = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // The first two bytes hold the entry count, followed by one byte per event number. A
            // count of 3 reads bytes 2, 3 and 4.
            for (int i = 2; i < (numberOfEntries + 2); i++)
            {
                eventList.Add(cmdData.ReceivedData[i]);
            }

            return (retVal);
        } // end GetInternalLoggingEventList

        /// <summary>
        /// Gets the specific internal logging event configuration.
        /// </summary>
        /// <param name="eventNumber">The event number to get the configuration of.</param>
        /// <param name="enabled">Reference to the bool to hold whether the event is enabled.</param>
        /// <param name="polarity">Reference to the byte to hold whether the polarity.
        /// 0 = Low to High Transition
        /// 1 = High to Low Transition
        /// 2 = Toggle Transition
        /// </param>
        /// <param name="timeBase">Unused</param>
        /// <param name="preTriggerEvents">Unused</param>
        /// <param name="postTriggerEvents">Unused</param>
        /// <param name="rfLoggingMode">Unused</param>
        /// <param name="commands">Reference to the list of tuples (command code, parameter) to be executed when the event is triggered.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x16;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(eventNumber);

            int retVal = Comm.Execute(cmdData, true);
            if (retVal != 0)
            {
                return (retVal);
            }

            // Byte 0 of the reply is skipped. The fields start at offset 1 and the command count
            // sits at offset 7.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];
            byte numberOfCommands = cmdData.ReceivedData[7];

            // Now we need to parse the commands
            commands.Clear();
            // The commands are packed one after another from offset 8. Each holds a code byte, a
            // length byte and that many parameter bytes. A command with length 0 gets an empty
            // array, and the index then moves past just the two header bytes.
            int currentByteIndex = 8;
            for (int i = 0; i < numberOfCommands; i++)
            {
                // Command code is first
                byte commandCode = cmdData.ReceivedData[currentByteIndex++];
                byte parameterLength = cmdData.ReceivedData[currentByteIndex++];
                byte[] parameter = new byte[(int)parameterLength];

                if (parameterLength > 0)
                {
                    Array.Copy(cmdData.ReceivedData, currentByteIndex, parameter, 0, parameterLength);
                    currentByteIndex += parameterLength;
                } // end if

                commands.Add(new Tuple<byte, byte[]>(commandCode, parameter));
            } // end for (int i = 0...)

            return (retVal);
        }// end GetInternalLoggingEventConfiguration

        /// <summary>
        /// Gets whether the ColdFire Host port is enabled.
        /// </summary>
        /// <param name="enabled">Reference to the bool to hold whether the port is enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x17;

            // The port selector values are 1 for the host port, 2 for the flash port and 4 for the
            // Ethernet port.
            cmdData.WriteUShort((ushort)1);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            // Only the exact value 1 counts as enabled. Any other value reads as false.
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return (retVal);
        } // end GetCommunicationInterfaceColdfireHostPortEnabled

        /// <summary>
        /// Gets whether the ColdFire Flash port is enabled.
        /// </summary>
        /// <param name="enabled">Reference to the bool to hold whether the port is enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x17;

            cmdData.WriteUShort((ushort)2);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return (retVal);
        } // end GetCommunicationInterfaceColdfireFlashPortEnabled

        /// <summary>
        /// Gets whether the Ethernet port is enabled.
        /// </summary>
        /// <param name="enabled">Reference to the bool to hold whether the port is enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
            cmdData.SubCommand = 0x17;

            cmdData.WriteUShort((ushort)4);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return (retVal);
        } // end GetCommunicationInterfaceEthernetPortEnabled

        /// <summary>
        /// Gets the contents of the entire internal log.
        /// </summary>
        /// <param name="logEntries">Reference to the list of log entries.</param>
        /// <returns></returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentBlock = 0;
            ushort numberOfBlocks = 0;

            logEntries.Clear();

            List<byte> fullList = new List<byte>();

            // Blocks are requested from 0 up to and including the block count the unit reports, so
            // a count of 2 reads blocks 0, 1 and 2. The count is re-read from every reply and the
            // loop goes by the latest value. Any failed block returns its error at once, and the
            // entries list stays empty.
            do
            {

                AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(0);
                cmdData.WriteUShort(currentBlock);

                int retVal = Comm.Execute(cmdData, true);
                if (retVal != 0)
                {
                    return (retVal);
                }

                // The reply carries the block count at offset 2 and log bytes from offset 6. Only
                // the bytes from offset 6 are kept, so the headers never get into the joined data.
                numberOfBlocks = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // Now we read the data into our fullList
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    fullList.Add(cmdData.ReceivedData[i]);
                } // end for (i)

                currentBlock++;

            } while (currentBlock <= numberOfBlocks);

            // Now that we have all the data, let's break it up into the individual
            // recordings
            int nextRecordStart = 0;
            int nextStartIndex = 0;

            // Reset the entries
            logEntries.Clear();

            // Splits the joined block data into records, each starting at a 0xFF byte. The search
            // starts one past the current start so the marker that opens this record is not found
            // again. With bytes FF 01 02 FF 03, records are offsets 0 to 2 (length 3) and 3 to 4
            // (length 2). The last record runs to the end of the list.
            while (fullList.Count > 0)
            {
                nextStartIndex = fullList.IndexOf(0xFF, nextRecordStart + 1);

                // IndexOf returns -1 when no further marker exists, which ends the loop. A match
                // is always past nextRecordStart, so it is never 0 here.
                if (nextStartIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(fullList, nextRecordStart, nextStartIndex - nextRecordStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(fullList, nextRecordStart, fullList.Count - nextRecordStart));
                    break;
                }

                nextRecordStart = nextStartIndex;
            } //end while

            return (0);
        } // end GetInternalDataLogContents

        /// <summary>
        /// Gets the contents of the communication log.
        /// </summary>
        /// <param name="logEntries">Reference to the list of log entries.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentBlock = 0;
            ushort numberOfBlocks = 0;

            logEntries.Clear();

            List<byte> fullList = new List<byte>();

            // Same block walk as the internal log, with log selector 1. Blocks 0 up to and
            // including the reported count are read, and the first failure returns its error code.
            do
            {

                AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort((ushort)1);
                cmdData.WriteUShort(currentBlock);

                int retVal = Comm.Execute(cmdData, true);

                if (retVal != 0)
                {
                    return (retVal);
                }

                // The block count sits at offset 2 and log data begins at offset 6 of every reply.
                numberOfBlocks = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // Now we read the data into our fullList
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    fullList.Add(cmdData.ReceivedData[i]);
                } // end for (i)

                currentBlock++;

            } while (currentBlock <= numberOfBlocks);

            // Now that we have all the data, let's break it up into the individual
            // recordings
            int nextRecordStart = 0;
            int nextStartIndex = 0;


            // Reset the entries
            logEntries.Clear();

            // Splits the joined block data into records, each starting at a 0xFF byte. The search
            // starts one past the current start so the marker that opens this record is not found
            // again. The last record runs to the end of the list.
            while (fullList.Count > 0)
            {
                nextStartIndex = fullList.IndexOf(0xFF, nextRecordStart + 1);
                if (nextStartIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(fullList, nextRecordStart, nextStartIndex - nextRecordStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(fullList, nextRecordStart, fullList.Count - nextRecordStart));
                    break;
                }

                nextRecordStart = nextStartIndex;
            } //end while

            return (0);
        } // end GetCommunicationLogContents

        /// <summary>
        /// Gets the RF Drive status word.
        /// </summary>
        /// <param name="RfDriveStatus">Reference to the value to hold the RF Drive status.</param>
        /// <returns></returns>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xCF);

            cmdData.SubCommand = 0x19;
            cmdData.WriteUShort(0);

            int retVal = Comm.Execute(cmdData, true);

            if (retVal != 0)
            {
                return (retVal);
            }

            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return (retVal);
        } // end GetRFDriveStatus


        #endregion
    } // end class Device_7434684_A00
} // end namespace
