/*
 * Reads network, fault and warning text, logging, sweep log, user card and hardware register
 * values from the device over its command bus. Every getter builds an AEBusCmdData request, either
 * command 0xCC followed by a selector byte or command 0xCF with a SubCommand and a small payload,
 * and hands it to Comm.Execute. On a nonzero result it returns that code at once, leaving most ref
 * outputs unchanged. On success the reply bytes in ReceivedData are decoded into the ref
 * parameters and 0 is returned. Fault and warning texts are cached in the shared faultDescriptions
 * and warningDescriptions dictionaries, and the log readers page through replies up to the
 * device's reported last page.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using VFP;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IOutputVoltageCurrentDualPulsingControl,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDev2,
        IFrequencyReadoutDev2,
        IOutputVoltageCurrentDev2,
        IPhaseReadoutSingleDev2,
        IMediumFrequencyInput,
        ISerialPort,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IMatchControlMode,
        IMatchFactoryRestoreControl,
        IMatchPinDiode,
        IMatchProcessStatus,
        IMatchTuningParameters,
        IIgnitionPresetPinDiode,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementDataADC,
        IMeasurementCorrectionFactorsDynamicPIN,
        IInstantaneousCoefficients,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {

        // Decodes a single status byte of link flags into the six outputs. Returns the
        // Comm.Execute code, and on failure none of the outputs are touched.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            // Command 0xCC with selector 0x04 asks for the status byte; the first byte of the
            // reply carries every flag read here.
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0x04);

            // Every getter in this file passes true as the second argument to Execute; a nonzero
            // return is the error code handed back to the caller.
            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            byte status = command.ReceivedData[0];

            // Bits 0 to 3 map to readFail, autoNegotiateFail, linkDown and remoteFault in that
            // order, and bit 6 maps to fullDuplex. For example, a status of 0x54 sets linkDown and
            // fullDuplex, clears the other three flags, and its speed bits 0x10 give 100.
            readFail = (status & 0x01) == 0x01 ? true : false;
            autoNegotiateFail = (status & 0x02) == 0x02 ? true : false;
            linkDown = (status & 0x04) == 0x04 ? true : false;
            remoteFault = (status & 0x08) == 0x08 ? true : false;
            // Bits 4 and 5 together hold the speed code: 0x10 yields 100 and 0x00 yields 10. For
            // 0x20 or 0x30 neither branch runs, so linkSpeed keeps whatever value the caller
            // passed in.
            byte speed = (byte)(status & 0x30);
            if (0x10 == speed)
            {
                linkSpeed = 100;
            }
            else if (0x00 == speed)
            {
                linkSpeed = 10;
            }
            fullDuplex = (status & 0x40) == 0x40 ? true : false;
            return errorCode;
        }

        // Reports whether DHCP is on by reading one byte through command 0xCC with selector 0x08.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0x08);

            // Cleared before the bus call, so a failed request still leaves the caller with false
            // rather than an old value.
            enabled = false;
            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // BitConverter.ToBoolean treats any nonzero first byte as true, so values such as 0x01
            // and 0xFF both mean enabled.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);

            return errorCode;
        }

        // Looks the text up in the faultDescriptions cache first and asks the device only on a
        // miss, so each distinct code costs at most one successful bus transaction.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // A cache hit returns 0 immediately without touching the bus, even if the device has
            // since become unreachable.
            if(faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            // Command 0xCC with selector 0x5C and type byte 0x01 requests a fault text, followed
            // by the 16-bit code. GetWarningDescription uses type 0x02 with the same layout.
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0x5C);
            command.WriteByte(0x01);
            command.WriteUShort(faultCode);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // The whole reply is decoded with Encoding.Default and trimmed of leading and trailing
            // whitespace. Only a successful read is stored, so a failed lookup is retried on the
            // next call.
            faultDescription = System.Text.Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            faultDescriptions[faultCode] = faultDescription;
            return errorCode;
        }

        // Follows the same lookup-then-query steps as GetFaultDescription, but uses
        // warningDescriptions and type byte 0x02. A fault code and a warning code with the same
        // number therefore never share a cached text.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0x5C);
            command.WriteByte(0x02);
            command.WriteUShort(warningCode);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // Stored only after a successful read; an error leaves warningDescription and the
            // cache unchanged.
            warningDescription = System.Text.Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return errorCode;
        }

        // Reads the domain name string through selector 0xC8. The full reply length is decoded
        // with Encoding.Default and trimmed, so an empty reply gives an empty string; nothing is
        // cached.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0xC8);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            domainName = System.Text.Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();

            return errorCode;
        }

        // Returns the DNS server address as four raw bytes, in the order the device sends them.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0xCA);

            // Replaced with a fresh four-byte zero array before the request, so a failure still
            // hands back a four-element array. Any array the caller passed in is never written
            // into.
            address = new byte[4];
            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // Only the first four reply bytes are copied; any extra bytes are ignored.
            Array.Copy(command.ReceivedData, address, 4);

            return errorCode;
        }

        // Reads a 16-bit DNS configuration word from the first two reply bytes, decoded by
        // BitConverter in host byte order; dnsConfig is left unchanged on error.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData command = new AEBusCmdData(0xCC);
            command.WriteByte(0xCB);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            dnsConfig = BitConverter.ToUInt16(command.ReceivedData, 0);

            return errorCode;
        }

        // Reads a block of 32-bit statistics counters with SubCommand 4 and a leading word of 1,
        // filling the caller's array from index 0.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 4;
            command.WriteUShort(1);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // The array is kept when it already has room for ReceivedDataLength / 4 words.
            // Otherwise it is replaced with an array of ReceivedDataLength elements, which leaves
            // unused slots past the decoded words. For example, a 12-byte reply with a 2-element
            // array gives a 12-element array whose first three entries are filled.
            if (statistics.Length < command.ReceivedDataLength / 4)
            {
                statistics = new uint[command.ReceivedDataLength];
            }

            // Each four-byte step becomes one counter at index i / 4, so bytes 0-3 land in slot 0
            // and bytes 4-7 in slot 1. Entries beyond the reply keep their previous contents.
            for (int i = 0; i < command.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(command.ReceivedData, i);
            }
            return errorCode;
        }

        // Reads a 16-bit value at address plus offset through SubCommand 5, with the state word
        // fixed at 0. The payload is the state word, a zero 32-bit field, the address, and then
        // offset written through WriteUInt.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 5;
            command.WriteUShort(0);
            command.WriteUInt(0);
            command.WriteUInt(address);
            command.WriteUInt(offset);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }

        // Performs the same SubCommand 5 read as the other overload, but with a caller-chosen
        // state word. Here offset is written through WriteUShort followed by a zero WriteUShort,
        // instead of a single WriteUInt. Only the first two reply bytes are decoded.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 5;
            command.WriteUShort(state);
            command.WriteUInt(0);
            command.WriteUInt(address);
            command.WriteUShort(offset);
            command.WriteUShort(0);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }

        // The two-byte reply is read as an unsigned integer and widened to float without any
        // scaling, so airFlow is always a whole number from 0 to 65535.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 8;
            command.WriteUShort(0);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            airFlow = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads three consecutive 16-bit line values from reply offsets 0, 2 and 4 with SubCommand
        // 9; all three are assigned only after a successful call.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 9;
            command.WriteUShort(0);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            phase1 = BitConverter.ToUInt16(command.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(command.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(command.ReceivedData, 4);
            return errorCode;
        }

        // The user card gain and offset getters all share one shape. A source word is sent with a
        // SubCommand (12 here, and 13, 14, 15 and 17 for the other inputs). The reply holds a
        // signed 16-bit gain at offset 0 followed by a signed 16-bit offset at offset 2.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 12;
            command.WriteUShort(source);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return errorCode;
        }

        // SubCommand 13 variant of the gain and offset read; the reply layout matches
        // GetUserCardSetpointInputGainOffset.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 13;
            command.WriteUShort(source);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return errorCode;
        }

        // SubCommand 14 variant, with the same two signed words in the reply.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 14;
            command.WriteUShort(source);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return errorCode;
        }

        // SubCommand 15 variant, with the same reply layout.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 15;
            command.WriteUShort(source);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return errorCode;
        }

        // SubCommand 17 variant, with the same reply layout; gain and offset stay unchanged on
        // error.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 17;
            command.WriteUShort(source);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return errorCode;
        }

        // The logging settings share SubCommand 21 with two selector bytes. The first picks the
        // log: 0x00 for the internal-logging getters and 0x01 for the communication-logging ones.
        // The second picks the setting: 0x00 for the enable flag, 0x03 for memory mode, 0x04 for
        // buffer mode and 0x05 for the process status mask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x00);
            command.WriteByte(0x00);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // Any nonzero first reply byte counts as enabled.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);
            return errorCode;
        }

        // Uses log selector 0x01 with setting 0x00, and is decoded the same way as
        // GetInternalLoggingEnabled.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x01);
            command.WriteByte(0x00);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads setting 0x03 of log 0x00; the mode is the first four reply bytes as a 32-bit
        // unsigned value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x00);
            command.WriteByte(0x03);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads setting 0x03 of log 0x01, decoded as a 32-bit value like the internal variant.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x01);
            command.WriteByte(0x03);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads setting 0x04 of log 0x00, a 32-bit value from reply offset 0.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x00);
            command.WriteByte(0x04);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads setting 0x04 of log 0x01, decoded the same way.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x01);
            command.WriteByte(0x04);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);
            return errorCode;
        }

        // Reads setting 0x05 of log 0x00; the mask is returned as the raw 32-bit word, with no
        // bits interpreted here.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 21;
            command.WriteByte(0x00);
            command.WriteByte(0x05);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            mask = BitConverter.ToUInt32(command.ReceivedData, 0);
            return errorCode;
        }

        // Sending SubCommand 22 with two zero words lists the configured event numbers. The reply
        // starts with a 16-bit count, followed by that many one-byte entries.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 22;
            command.WriteUShort(0x00);
            command.WriteUShort(0x00);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            // Cleared only after a successful call, so on error the caller's list keeps its old
            // contents.
            eventList.Clear();

            ushort eventCount = BitConverter.ToUInt16(command.ReceivedData, 0);

            // Reads bytes 2 through count + 1. For a reply of 03 00 05 07 09 on a little-endian
            // host, the count is 3 and the list becomes 5, 7, 9. A count of 0 leaves the list
            // empty.
            for (int i = 2; i < eventCount + 2; i++)
            {
                eventList.Add(command.ReceivedData[i]);
            }

            return errorCode;
        }

        // Sending SubCommand 22 with a leading word of 1 and the event number reads one event's
        // settings. Reply byte 0 is skipped, and bytes 1 to 6 map to enabled, polarity, timeBase,
        // preTriggerEvents, postTriggerEvents and rfLoggingMode. Byte 7 gives the number of
        // command records that follow.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 22;
            command.WriteUShort(1);
            command.WriteUShort(eventNumber);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            enabled = BitConverter.ToBoolean(command.ReceivedData, 1);
            polarity = command.ReceivedData[2];
            timeBase = command.ReceivedData[3];
            preTriggerEvents = command.ReceivedData[4];
            postTriggerEvents = command.ReceivedData[5];
            rfLoggingMode = command.ReceivedData[6];
            byte commandCount = command.ReceivedData[7];
            commands.Clear();
            // Records are variable length and start at offset 8: a command byte, an argument
            // count, then that many argument bytes. For bytes 10 02 AA BB 11 00, the loop yields
            // (0x10, [AA, BB]) and then (0x11, []), moving offset from 8 to 12 and then to 14.
            int offset = 8;
            for (int i = 0; i < commandCount; ++i)
            {
                byte com = command.ReceivedData[offset++];
                byte argCount = command.ReceivedData[offset++];
                byte[] args = new byte[argCount];
                // A zero argument count yields an empty array, and offset only moves past the two
                // header bytes.
                if (argCount > 0)
                {
                    Array.Copy(command.ReceivedData, offset, args, 0, argCount);
                    offset += argCount;
                }
                commands.Add(new Tuple<byte, byte[]>(com, args));
            }
            return errorCode;
        }

        // The interface getters send SubCommand 23 with selector 0x01, 0x02 or 0x04. They report
        // enabled only when the 16-bit reply equals exactly 1; any other value, including 2, reads
        // as disabled.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 23;
            command.WriteUShort(0x01);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0) == 0x0001;
            return errorCode;
        }

        // Selector 0x02 variant, with the same exact-match test on the reply word.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 23;
            command.WriteUShort(0x02);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0) == 0x0001;
            return errorCode;
        }

        // Selector 0x04 variant, with the same exact-match test.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 23;
            command.WriteUShort(0x04);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            enabled = BitConverter.ToUInt16(command.ReceivedData, 0) == 0x0001;
            return errorCode;
        }

        // Downloads the internal log page by page with SubCommand 24 and log selector 0x00. It
        // joins the page payloads into one byte list, then cuts that list into DataLogEntry
        // records at each 0xFF byte.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> fullLog = new List<byte>();
            // Page 0 is always requested, and bytes 2-3 of each reply give the last page number,
            // so the loop ends once page passes it. A last page of 0 means a single request. Any
            // failed page returns its error with logEntries left empty.
            do
            {
                AEBusCmdData command = new AEBusCmdData(0xCF);
                command.SubCommand = 24;
                command.WriteUShort(0x00);
                command.WriteUShort(page);

                int errorCode = Comm.Execute(command, true);
                if (0 != errorCode)
                {
                    return errorCode;
                }

                lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);
                // The first six reply bytes are a header and are skipped; everything after them is
                // log payload.
                for (int i = 6; i < command.ReceivedDataLength; ++i)
                {
                    fullLog.Add(command.ReceivedData[i]);
                }
                ++page;
            } while (page <= lastPage);
            int start = 0;
            int end = 0;
            logEntries.Clear();
            // If there are no payload bytes at all, the result is no entries and a return of 0.
            if (0 == fullLog.Count)
            {
                return 0;
            }
            while (true)
            {
                // Each entry runs from start up to, but not including, the next 0xFF found after
                // start. For a log of FF 01 02 FF 03, the first search finds index 3, giving an
                // entry at 0 of length 3. The next search from 4 finds nothing, so the last entry
                // covers index 3 with length 2. The first entry always begins at index 0, whatever
                // that byte is.
                end = fullLog.IndexOf(0xFF, start + 1);
                if (end > 0)
                {
                    // A found marker is at least start + 1, so every entry before the last is at
                    // least one byte long.
                    logEntries.Add(new DataLogEntry(fullLog, start, (end - start)));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(fullLog, start, fullLog.Count - start));
                    break;
                }
                start = end;
            }
            return 0;
        }

        // Uses the same paging and splitting as GetInternalDataLogContents but with log selector
        // 0x01, so any change to the entry format has to be made in both methods.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> fullLog = new List<byte>();
            do
            {
                AEBusCmdData command = new AEBusCmdData(0xCF);
                command.SubCommand = 24;
                command.WriteUShort(0x01);
                command.WriteUShort(page);

                int errorCode = Comm.Execute(command, true);
                if (0 != errorCode)
                {
                    return errorCode;
                }

                // The last page number comes from reply bytes 2-3 of each page, as in the internal
                // log reader.
                lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);
                for (int i = 6; i < command.ReceivedDataLength; ++i)
                {
                    fullLog.Add(command.ReceivedData[i]);
                }
                ++page;
            } while (page <= lastPage);
            int start = 0;
            int end = 0;
            logEntries.Clear();
            if (0 == fullLog.Count)
            {
                return 0;
            }
            while (true)
            {
                // Splits at 0xFF markers exactly as the internal log reader does; the final entry
                // takes whatever follows the last marker.
                end = fullLog.IndexOf(0xFF, start + 1);
                if (end > 0)
                {
                    logEntries.Add(new DataLogEntry(fullLog, start, (end - start)));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(fullLog, start, fullLog.Count - start));
                    break;
                }
                start = end;
            }
            return 0;
        }

        // Reads one page of the sweep log with SubCommand 27; the caller drives paging by passing
        // page and checking the returned lastPage. entries is cleared and refilled with this page
        // only.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 27;
            command.WriteUShort(page);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }
            // Reply bytes 2-3 hold the last page number and bytes 4-5 the payload size. Adding the
            // six header bytes turns the size into the end index, so a size of 16 reads two 8-byte
            // records at offsets 6 and 14.
            lastPage = BitConverter.ToUInt16(command.ReceivedData, 2);
            ushort commandDataSize = BitConverter.ToUInt16(command.ReceivedData, 4);
            commandDataSize += 6;
            int i = 6;
            entries.Clear();
            for (; i < commandDataSize; i += 8)
            {
                // The first four bytes of a record are a 32-bit word scaled by DDSClockFrequency
                // over 2^32, and adding 2^31 before the divide rounds to the nearest integer. A
                // word of 2^30 gives a quarter of DDSClockFrequency. The long cast makes the
                // multiply 64-bit.
                long freq = (((long)BitConverter.ToUInt32(command.ReceivedData, i)) * DDSClockFrequency + 0x80000000) / 0x100000000;
                // Bytes 4-5 are a signed 16-bit fraction divided by 2^15, so 16384 gives 0.5 and
                // -32768 gives -1.0.
                float pwr = (float)(BitConverter.ToInt16(command.ReceivedData, (i + 4)) / Math.Pow(2, 15));
                // Bytes 6-7 are passed to SweepLogEntry unchanged.
                ushort startSweep = BitConverter.ToUInt16(command.ReceivedData, (i + 6));
                entries.Add(new SweepLogEntry(freq, pwr, startSweep));
            }
            return errorCode;
        }

        // SubCommand 29 sends the source word followed by two zero words, and returns the first
        // two reply bytes as the offset.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 29;
            command.WriteUShort(source);
            command.WriteUShort(0x0000);
            command.WriteUShort(0x0000);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            offset = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }

        // SubCommand 39 reads one 16-bit register from the chosen FPGA at the given offset; value
        // is left unchanged on error.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 39;
            command.WriteUShort(fpgaSelection);
            command.WriteUShort(offset);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }
        // SubCommand 48 with a zero word returns a 16-bit status word from the first two reply
        // bytes; status is left unchanged on error.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData command = new AEBusCmdData(0xCF);
            command.SubCommand = 48;
            command.WriteUShort(0x0000);

            int errorCode = Comm.Execute(command, true);
            if (0 != errorCode)
            {
                return errorCode;
            }

            status = BitConverter.ToUInt16(command.ReceivedData, 0);
            return errorCode;
        }
    }
}
