/*
 * Reads network settings, diagnostics, user-card calibration, logging setup, log contents, sweep
 * data and trim values from the device over the bus. Each getter builds one AEBusCmdData: an
 * ETHERNET command with a selector byte, or a SUBMENUMISC command with a SubCommand and parameter
 * words. It runs the command through Comm.Execute and, only when the result is zero, decodes
 * ReceivedData into its ref outputs. A nonzero result is returned at once, leaving outputs as the
 * method set them before the call or as the caller passed them. Fault and warning description
 * reads also fill the shared faultDescriptions and warningDescriptions collections, keyed by code.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7436025_A00 :
 AEDevice,
 IResetStatistics,
 IPowerOnOff,
 IControlMode,
 IRegulationMode,
 ISetpoint,
 IPowerReadoutSingleDualPulsing,
 IFrequencyReadoutSingleDualPulsing,
 IExternalReadbackBias,
 IUnitInfo,
 IFenneRo,
 IProcessStatus,
 IGeneratorReadings,
 IFaultsWarnings,
 IBasicViewStandard,
 IFrequencyBasicAndRampTime,
 IFrequencyBasic,
 ITuningParameters,
 IGammaThreshold,
 IIgnitionMode,
 IFrequencyStep,
 IFrequencyStepGain,
 ISweepAutoFrequency,
 ISweepParameters,
 IFrequencySkip,
 IFrequencyTuningMode,
 IFrequencyTuningMaskTime,
 IFastIgnitionTuning,
 IFastIgnition,
 IPulsingMode,
 IPulsingParameters,
 ISyncDelaySinglePulsing,
 ISlaveSinglePulsing,
 IPulsingOutput,
 IPulseWarningErrorThreshold,
 IPulseWarningFaultStatus,
 IMeasuredPulsingParameters,
 IPulsingCapabilities,
 IPulseMeasurementDelays,
 IPulsingRamp,
 IPowerLimitsCorrectionCoeff,
 IPowerLimits,
 ISetPointRamping,
 IAutoStabilityExtended,
 IAutoStability,
 IReflectedPowerTimer,
 IControlLoopGain,
 ISetpointChangeMaskTime,
 IArcConfigurationReflectedPowerThreshold,
 IArcConfiguration,
 IArcStatus,
 INetwork,
 IWatchdog,
 IPINReadOnly,
 IExtendedPINReadOnly,
 IAutoRun,
 IPINEdit,
 IExtendedPINEdit,
 IPerformanceMonitorStatistics,
 IFanOperation4,
 IFanSpeed,
 IFanSmokeDetector2,
 ILEDPanel,
 IDCVoltageOffsetCalibration,
 IDCCurrentOffsetCalibration,
 IPhaseOffsetCalibration,
 IOutputAmplitudeScaleFactor,
 IOutputPhaseCalibrationValue,
 ILoopOperationRFBiasSecondary,
 ILoopOperationRFBiasDrive,
 IDACSlider,
 IMotherboardOnboardADC,
 IUserCardADC,
 IDCSectionADC2,
 IDCSectionADC1,
 IRFCBoardADCControl,
 IMeasurementData,
 IMeasurementCorrectionFactors,
 IMaskedFaultsNVSetState,
 IMaskedFaultsNV,
 IRegisterEditor32Bit,
 IDCSectionFPGA,
 IZynqRegisterSection,
 IThermistorDCRFColdplateHeatedAmbientDualInverter,
 IThermistorDCRFColdplateHeatedAmbient,
 IAirFlowCFM,
 IThermistorDeltaTemperature,
 IThermistorResistanceCorrection,
 IUserCardBase,
 IOutputLatchData,
 IInputLatchData,
 IUserCardSetpointInput,
 IUserCardDCBiasInput,
 IForwardPowerDAC,
 IReflectedPowerDAC,
 IDeliveredPowerDAC,
 IIMDControl,
 IRampingMemoryMode,
 ISerialPort,
 IRecipe,
 IEditRecipeFinalOutput,
 IEditRecipe,
 ICexControl,
 IUserReadbackFilterConfig,
 IUserCardLowScale,
 IRealTimeClock,
 IEEPROMDigitalSignature,
 IEEPROM,
 IConfigFile,
 IStatisticsDisplay,
 IStatisticsSamplePulseMaskAcquisitionPercentMode,
 IStatisticsSamplePulseMaskAcquisition,
 IStatisticsSamplePulseMask,
 IStatisticsSampleParams,
 ILogging,
 ISmithChart,
 IMonitor,
 IDataLogging,
 IInternalLogging,
 ILoggingEvent,
 ICommunicationLogging,
 ISweepLog,
 IEasyButtonConfigFile,
 IEasyButton
    {
        #region Property Imple:Configuration:Network
        // Selector 0 of the ETHERNET command. The first four reply bytes are copied in reply
        // order. address is replaced with a fresh zeroed 4-byte array before Execute, so after a
        // failed call the caller holds four zeros rather than its old array.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(0);
            address = new byte[4];
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            Array.Copy(x.ReceivedData, address, 4);
            return res;
        }

        // Same pattern as GetIPAddress with selector 1. On failure the caller gets a zeroed 4-byte
        // array.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(1);
            address = new byte[4];
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            Array.Copy(x.ReceivedData, address, 4);
            return res;
        }

        // Same pattern with selector 2, copying four bytes on success.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(2);
            address = new byte[4];
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            Array.Copy(x.ReceivedData, address, 4);
            return res;
        }

        // Selector 3 returns six bytes. As with the address getters, macID is reallocated before
        // the call, so a failure leaves six zero bytes.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(3);
            macID = new byte[6];
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            Array.Copy(x.ReceivedData, macID, 6);
            return res;
        }

        // Selector 4 returns a single status byte whose bits are decoded into the six outputs. On
        // failure none of the ref arguments are touched.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(4);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;

            byte status = x.ReceivedData[0];
            readFail = (status & 0x01) == 0x01;
            autoNegotiateFail = (status & 0x02) == 0x02;
            linkDown = (status & 0x04) == 0x04;
            remoteFault = (status & 0x08) == 0x08;
            // Bits 4 and 5 form the speed field. Example: status 0x55 gives readFail true,
            // autoNegotiateFail false, linkDown true, remoteFault false, speed 0x55 & 0x30 = 0x10
            // so 100 Mbps, and fullDuplex true from bit 6.
            byte speed = (byte)(status & 0x30); // 110000 input
            if (speed == 0x10) // 10000 = 100Mbps
            {
                linkSpeed = 100;
            }
            else if (speed == 0x0) // 000000 = 10Mbps
            {
                linkSpeed = 10;
            }
            else if (speed == 0x20) // 100000 = 1000Mbps
            {
                linkSpeed = 1000;
            }
            // Bit 6 is full duplex. When the speed field is 0x30, no branch above matches and
            // linkSpeed keeps whatever value the caller passed in.
            fullDuplex = (status & 0x40) == 0x40;

            return res;
        }

        // Selector 8. enabled is set to false before the call, so a failed read reports false. On
        // success, any nonzero first byte reads as true.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(8);
            enabled = false;
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToBoolean(x.ReceivedData, 0);
            return res;
        }

        // Selector 92 with sub-selector 1, followed by the 16-bit fault code. The whole reply is
        // decoded with the process default encoding and trimmed of surrounding whitespace. The
        // cached entry for this code is written only on success, and each later call overwrites
        // it.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(92);
            x.WriteByte(1);//get fault description
            x.WriteUShort(faultCode);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            faultDescription = Encoding.Default.GetString(x.ReceivedData, 0, x.ReceivedDataLength);
            faultDescription = faultDescription.Trim();
            faultDescriptions[faultCode] = faultDescription;
            return res;
        }

        // Same as GetFaultDescription but with sub-selector 2, caching into warningDescriptions by
        // warning code.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(92);
            x.WriteByte(2);//get warning description
            x.WriteUShort(warningCode);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            warningDescription = Encoding.Default.GetString(x.ReceivedData, 0, x.ReceivedDataLength);
            warningDescription = warningDescription.Trim();
            warningDescriptions[warningCode] = warningDescription;
            return res;
        }

        // Selector 200. The full reply is decoded as text and trimmed. On failure domainName keeps
        // the caller's value.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(200);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            domainName = Encoding.Default.GetString(x.ReceivedData, 0, x.ReceivedDataLength);
            domainName = domainName.Trim();
            return res;
        }

        // Selector 202. Like the other address getters, it reallocates a 4-byte array before the
        // call.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(202);
            address = new byte[4];
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            Array.Copy(x.ReceivedData, address, 4);
            return res;
        }

        // Selector 203. The first two reply bytes are read as a ushort in machine byte order, as
        // all BitConverter reads in this file are.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.ETHERNET);
            x.WriteByte(203);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            dnsConfig = BitConverter.ToUInt16(x.ReceivedData, 0);
            return res;
        }
        #endregion

        #region Property Imple:Technical:PerformanceMonitor

        // SubCommand 4 with group word 1. The reply is read as consecutive 32-bit values. The
        // caller's array is reused when it holds at least ReceivedDataLength / 4 elements, and is
        // otherwise replaced. Example: a 12-byte reply with a 2-element array yields a new
        // 3-element array, while a 5-element array keeps its last two old values.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 4;
            x.WriteUShort(1);//group 1
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            if (statistics.Length < x.ReceivedDataLength / 4)
            {
                statistics = new uint[x.ReceivedDataLength / 4];
            }
            for (int i = 0; i < x.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(x.ReceivedData, i);
            }

            return res;
        }

        #endregion

        #region Property Imple:Technical:SPIBusADC

        // SubCommand 5 with the request laid out as ushort 0, uint 0, uint address, ushort offset,
        // ushort 0. The first four reply bytes become value.
        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt32 value)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 5;
            x.WriteUShort(0);
            x.WriteUInt(0);
            x.WriteUInt(address);
            x.WriteUShort(offset);
            x.WriteUShort(0);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            value = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;
        }

        #endregion

        #region Property Imple:Technical:Fan

        // SubCommand 8 for the given inverter. The 16-bit reply is stored in the float unscaled,
        // so a raw 250 reads as 250.0.
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 8;
            x.WriteUShort(Inverter);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            airFlow = BitConverter.ToUInt16(x.ReceivedData, 0);
            return res;
        }

        #endregion

        #region Property Imple:Technical:ACLineVoltages

        // SubCommand 9 with a zero word. The three phases are consecutive ushorts at reply offsets
        // 0, 2 and 4.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 9;
            x.WriteUShort(0);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            phase1 = BitConverter.ToUInt16(x.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(x.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(x.ReceivedData, 4);
            return res;
        }
        #endregion

        #region Property Imple:Technical:UserCard

        // SubCommand 12. The user-card gain/offset getters differ only in SubCommand (12, 13, 14,
        // 15, 17), each sending the source word and reading a signed gain at offset 0 and a signed
        // offset at offset 2.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 12;
            x.WriteUShort(source);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            gain = BitConverter.ToInt16(x.ReceivedData, 0);
            offset = BitConverter.ToInt16(x.ReceivedData, 2);
            return res;
        }

        // Forward-power variant using SubCommand 13.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 13;
            x.WriteUShort(source);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            gain = BitConverter.ToInt16(x.ReceivedData, 0);
            offset = BitConverter.ToInt16(x.ReceivedData, 2);
            return res;
        }

        // Reflected-power variant using SubCommand 14.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 14;
            x.WriteUShort(source);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            gain = BitConverter.ToInt16(x.ReceivedData, 0);
            offset = BitConverter.ToInt16(x.ReceivedData, 2);
            return res;
        }

        // Delivered-power variant using SubCommand 15.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 15;
            x.WriteUShort(source);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            gain = BitConverter.ToInt16(x.ReceivedData, 0);
            offset = BitConverter.ToInt16(x.ReceivedData, 2);
            return res;
        }

        // DC-bias input variant using SubCommand 17.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 17;
            x.WriteUShort(source);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            gain = BitConverter.ToInt16(x.ReceivedData, 0);
            offset = BitConverter.ToInt16(x.ReceivedData, 2);
            return res;
        }
        #endregion

        #region Property Imple:DataLogging

        // SubCommand 21 takes two bytes. The first selects the log: 0 in the internal getters, 1
        // in the communication getters. The second selects the setting: 0 for the enable flag, 3
        // for memory mode, 4 for buffer mode, 5 for the mask. Unlike GetDHCPEnabled, enabled is
        // not reset on failure.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(0);
            x.WriteByte(0);//logging mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToBoolean(x.ReceivedData, 0);
            return res;
        }

        // Communication-log counterpart of GetInternalLoggingEnabled, using log byte 1.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(1);
            x.WriteByte(0);//logging mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToBoolean(x.ReceivedData, 0);
            return res;
        }

        // Setting byte 3, with the reply read as a 32-bit value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(0);
            x.WriteByte(3);//memory mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;
        }

        // Log byte 1, setting byte 3.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(1);
            x.WriteByte(3);//memory mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;
        }
        // Setting byte 4 on the internal log, read as a 32-bit value.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(0);
            x.WriteByte(4);//memory buffer mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;

        }
        // Log byte 1, setting byte 4.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(1);
            x.WriteByte(4);//memory buffer mode
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;
        }

        // Setting byte 5. Only the internal log has this getter here.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 21;
            x.WriteByte(0);
            x.WriteByte(5);//run mask
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            mask = BitConverter.ToUInt32(x.ReceivedData, 0);
            return res;
        }

        // SubCommand 22 with group 0 and item 0. The reply starts with a 16-bit count followed by
        // that many event bytes. Example: reply 03 00 05 07 09 on a little-endian host yields [5,
        // 7, 9]. The list is cleared only after a successful call, so on failure it keeps its old
        // contents.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 22;
            x.WriteUShort(0);
            x.WriteUShort(0);//event list
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            eventList.Clear();
            ushort length = BitConverter.ToUInt16(x.ReceivedData, 0);
            for (int i = 2; i < length + 2; i++)
            {
                eventList.Add(x.ReceivedData[i]);
            }
            return res;
        }

        // SubCommand 22 with group 1 and the event number. Byte 0 of the reply is not read. Bytes
        // 1 through 6 hold the flag and settings, and byte 7 holds the command count.
        // Variable-length records follow from offset 8: a code byte, a parameter count, then that
        // many parameter bytes. commands is cleared only on success.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 22;//logging
            x.WriteUShort(1);
            x.WriteUShort(eventNumber);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToBoolean(x.ReceivedData, 1);
            polarity = x.ReceivedData[2];
            timeBase = x.ReceivedData[3];
            preTriggerEvents = x.ReceivedData[4];
            postTriggerEvents = x.ReceivedData[5];
            rfLoggingMode = x.ReceivedData[6];
            byte commandCount = x.ReceivedData[7];
            commands.Clear();
            // Offset advances through each record. Example: bytes 10 02 AA BB 11 00 at offset 8
            // give (0x10, [AA, BB]) and then (0x11, []).
            int offset = 8;
            for (int i = 0; i < commandCount; i++)
            {
                byte commandCode = x.ReceivedData[offset];
                offset++;
                byte parameterCount = x.ReceivedData[offset];
                offset++;
                byte[] parameter = new byte[parameterCount];
                // A zero parameter count still produces an empty array rather than null, so every
                // tuple carries a non-null array.
                if (parameterCount > 0)
                {
                    Array.Copy(x.ReceivedData, offset, parameter, 0, parameterCount);
                    offset += parameterCount;
                }
                Tuple<byte, byte[]> command = new Tuple<byte, byte[]>(commandCode, parameter);
                commands.Add(command);
            }
            return res;
        }

        // SubCommand 23 with interface id 1. enabled is true only when the reply word is exactly
        // 1; any other value, such as 2, reads as false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 23;//logging interface
            x.WriteUShort(1);//Interface - Coldfire Host Port
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToUInt16(x.ReceivedData, 0) == 1;
            return res;
        }

        // Same check as the host-port getter, with interface id 2.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 23;//logging interface
            x.WriteUShort(2);//Interface - Coldfire Flash Port
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToUInt16(x.ReceivedData, 0) == 1;
            return res;
        }

        // Same check with interface id 4.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 23;//logging interface
            x.WriteUShort(4);//Interface - Ethernet
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            enabled = BitConverter.ToUInt16(x.ReceivedData, 0) == 1;
            return res;
        }

        // Pages through group 0, starting at page 0 and continuing while currentPage <= lastPage.
        // Each page contributes its bytes from offset 6 onward to one joined buffer. A failed page
        // returns its error with logEntries empty, because the list was cleared before the first
        // request and no partial entries are built.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentPage = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> messageBuffer = new List<byte>();
            do
            {
                AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
                x.SubCommand = 24;
                x.WriteUShort(0);//data logging group
                x.WriteUShort(currentPage);

                int res = Comm.Execute(x, true);
                if (res != 0) return res;
                // lastPage is re-read from every reply, so the loop bound follows the most recent
                // page. A reply reporting 0 on the first page ends reading after one request.
                lastPage = BitConverter.ToUInt16(x.ReceivedData, 2);

                for (int i = 6; i < x.ReceivedDataLength; i++)
                {
                    messageBuffer.Add(x.ReceivedData[i]);
                }

                currentPage++;
            }
            while (currentPage <= lastPage);

            // Splits the joined buffer into entries, each starting at a 255 byte. The search
            // begins one past the current start so the marker there is not found again. Example:
            // FF 01 02 FF 03 gives a first search from 1 that finds 3, producing entry [FF 01 02];
            // the next search from 4 finds nothing (-1), so the tail [FF 03] becomes the last
            // entry. Byte 0 is not checked, so any leading bytes form the first entry. An empty
            // buffer yields no entries.
            int previousStartIndex = 0;
            int currentStartIndex = 0;
            logEntries.Clear();
            while (messageBuffer.Count > 0)
            {
                currentStartIndex = messageBuffer.IndexOf(255, previousStartIndex + 1);
                if (currentStartIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(messageBuffer, previousStartIndex, currentStartIndex - previousStartIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(messageBuffer, previousStartIndex, messageBuffer.Count - previousStartIndex));
                    break;
                }
                previousStartIndex = currentStartIndex;
            }

            // Reaching here always returns 0, since per-page errors were returned inside the loop.
            return 0;
        }

        // Identical to GetInternalDataLogContents except for the group word 1. The paging, error
        // handling and 255-marker splitting rules are the same.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort currentPage = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> messageBuffer = new List<byte>();
            do
            {
                AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
                x.SubCommand = 24;
                x.WriteUShort(1);//data logging group
                x.WriteUShort(currentPage);

                int res = Comm.Execute(x, true);
                if (res != 0) return res;
                lastPage = BitConverter.ToUInt16(x.ReceivedData, 2);

                for (int i = 6; i < x.ReceivedDataLength; i++)
                {
                    messageBuffer.Add(x.ReceivedData[i]);
                }

                currentPage++;
            }
            while (currentPage <= lastPage);

            int previousStartIndex = 0;
            int currentStartIndex = 0;
            logEntries.Clear();
            while (messageBuffer.Count > 0)
            {
                currentStartIndex = messageBuffer.IndexOf(255, previousStartIndex + 1);
                if (currentStartIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(messageBuffer, previousStartIndex, currentStartIndex - previousStartIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(messageBuffer, previousStartIndex, messageBuffer.Count - previousStartIndex));
                    break;
                }
                previousStartIndex = currentStartIndex;
            }

            return 0;
        }


        #endregion

        #region Other

        // SubCommand 25 with a zero word. The first two reply bytes become the status.
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 25;//RfDriveStatus
            x.WriteUShort(0);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            RfDriveStatus = BitConverter.ToUInt16(x.ReceivedData, 0);
            return res;
        }

        #endregion

        #region Property Imple:SweepLog

        // Reads one page only; the caller drives paging with the returned lastPage. The reply
        // header holds lastPage at offset 2 and the payload length at offset 4, and 8-byte entries
        // start at offset 6. entries is cleared only after a successful call.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {

            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 27;//sweep log
            x.WriteUShort(page);
            int res = Comm.Execute(x, true);
            if (res != 0) return res;

            lastPage = BitConverter.ToUInt16(x.ReceivedData, 2);

            ushort pageLength = BitConverter.ToUInt16(x.ReceivedData, 4);
            // Turns the payload length into an end index within ReceivedData. Example: a length of
            // 16 gives 22, so entries are read at offsets 6 and 14.
            pageLength = (ushort)(pageLength + 6);

            int index = 6;
            entries.Clear();
            for (; index < pageLength; index = index + 8)
            {
                // Scales a 32-bit tuning word by DDSClockFrequency / 2^32, adding 2^31 first so
                // the division rounds to nearest. Example: with word 2^30 and a clock of
                // 100,000,000, the result is 25,000,000.
                long frequency = (((UInt32)BitConverter.ToUInt32(x.ReceivedData, index)) * DDSClockFrequency + 0x80000000L) / 0x100000000L;

                // Signed fixed-point with 15 fractional bits. Example: a raw 16384 gives 0.5, and
                // -32768 gives -1.0.
                float gammaMagnitude = (float)(((Int16)(BitConverter.ToInt16(x.ReceivedData, index + 4))) / (Math.Pow(2, 15)));//signed integer 2p15

                // The phase word is passed to SweepLogEntry unconverted.
                ushort intGammaPhase = BitConverter.ToUInt16(x.ReceivedData, index + 6);
                entries.Add(new SweepLogEntry(frequency, gammaMagnitude, intGammaPhase));
            }
            return res;
        }

        #endregion

        #region Property Imple:Technical:CEX

        // SubCommand 29 sends the source followed by two zero words. The first reply word becomes
        // offset.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 29;//trim
            x.WriteUShort(source);
            x.WriteUShort(0);//generic dio
            x.WriteUShort(0);//internal
            int res = Comm.Execute(x, true);
            if (res != 0) return res;
            offset = BitConverter.ToUInt16(x.ReceivedData, 0);
            return res;
        }

        #endregion

        #region Property Imple:Technical:ControlLoop
        // SubCommand 30 with source sent as given. Two ushorts at reply offsets 0 and 2 fill the
        // outputs.
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 30;
            x.WriteUShort(source);

            int res = Comm.Execute(x, true);

            if (res != 0) return res;
            MinFrequency = BitConverter.ToUInt16(x.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(x.ReceivedData, 2);

            return res;
        }

        // Uses the same SubCommand 30 as GetRFBiasDACCalValues, but maps source 0 to word 2 and
        // any other source to word 3. Example: source 1 or 5 both request 3. The reply layout is
        // the same.
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 30;
            if (source == 0)
            {
                x.WriteUShort(2);
            }
            else
            {
                x.WriteUShort(3);
            }

            int res = Comm.Execute(x, true);

            if (res != 0) return res;
            MinFrequency = BitConverter.ToUInt16(x.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(x.ReceivedData, 2);

            return res;
        }

        // SubCommand 32 sends source then thermistor. The first two reply bytes are read as a
        // signed 16-bit correction, so a raw 0xFFFE reads as -2.
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData x = new AEBusCmdData((byte)BusCommands.SUBMENUMISC);
            x.SubCommand = 32;
            x.WriteUShort(Source);
            x.WriteUShort(Thermistor);

            int res = Comm.Execute(x, true);

            if (res != 0) return res;
            ResistanceCorrection = BitConverter.ToInt16(x.ReceivedData, 0);

            return res;
        }

        #endregion
    }
}
