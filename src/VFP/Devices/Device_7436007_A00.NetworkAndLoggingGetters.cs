/*
 * Reads network settings, diagnostics, logging configuration, logs and calibration values from the
 * generator for this device class. Each getter builds an AEBusCmdData for either the extended comm
 * config command or the technical parameter command with a subcommand, and writes selector bytes
 * or words as its payload. It then runs the request through Comm.Execute and returns any nonzero
 * result at once. On a zero result it decodes ReceivedData at fixed offsets into its ref
 * parameters. The getters share no state except the fault and warning description caches, and the
 * log readers, which issue several requests in a row and then split the joined bytes into entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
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
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    /// <summary>
    /// 7436007_A00-VFP Generator Control ALTEVEL Device
    /// </summary>
    partial class Device_7436007_A00 : AEDevice,
        Forms.ResetStatistics.IResetStatistics,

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
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.ConfigFileEditor.IConfigFile,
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
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton
    {

        #region device specific methods


        // Sends extended comm config with selector 0 and copies the first 4 reply bytes into
        // address. The array is replaced before the request runs, so on a failed request the
        // caller gets a new zeroed array rather than the one passed in.
        public virtual int GetIPAddress(ref byte[] address) {
            // The single selector byte written next picks which setting the reply carries; the
            // sibling getters differ only in this byte and in how the reply is decoded.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(0);
            address = new byte[4];

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // Copies only 4 bytes, so the reply must hold at least 4 or Array.Copy throws.
            Array.Copy(cmdData.ReceivedData, address, 4);

            return r;
        }


        // Same pattern as GetIPAddress, with selector 1, returning 4 address bytes in reply order.
        public virtual int GetDefaultGateway(ref byte[] address) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(1);
            address = new byte[4];

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            Array.Copy(cmdData.ReceivedData, address, 4);

            return r;
        }

        // Same pattern as GetIPAddress, with selector 2.
        public virtual int GetSubnetMask(ref byte[] address) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(2);
            address = new byte[4];

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            Array.Copy(cmdData.ReceivedData, address, 4);

            return r;
        }

        // Selector 3; unlike the address getters it allocates and copies 6 bytes.
        public virtual int GetMACID(ref byte[] macID) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(3);
            macID = new byte[6];

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            Array.Copy(cmdData.ReceivedData, macID, 6);

            return r;
        }

        // Decodes one status byte (selector 4) into flags. Bits 0 to 3 are the four fault flags,
        // bits 4 and 5 are a speed code and bit 6 is duplex; bit 7 is ignored. None of the outputs
        // is touched when the request fails.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(4);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            byte phyStat = cmdData.ReceivedData[0];

            // Each flag tests one bit of the first reply byte, so 0x54 (binary 0101 0100) gives
            // linkDown true, the other three flags false, speed code 01 and full duplex.
            readFail = (phyStat & (1 << 0)) > 0;
            autoNegotiateFail = (phyStat & (1 << 1)) > 0;
            linkDown = (phyStat & (1 << 2)) > 0;
            remoteFault = (phyStat & (1 << 3)) > 0;

            // Masks bits 4 and 5 without shifting, so the comparisons below use shifted constants.
            // Code 00 gives 10, 01 gives 100 and 10 gives 1000; code 11 matches none and leaves
            // linkSpeed as the caller passed it.
            byte speed = (byte)(phyStat & (3 << 4));
            if (speed == (1 << 4)) {
                linkSpeed = 100;
            }
            else if (speed == (0 << 4)) {
                linkSpeed = 10;
            }
            else if(speed == (2 << 4)) {
                linkSpeed = 1000;
            }

            fullDuplex = (phyStat & (1 << 6)) > 0;

            return r;
        }

        // Selector 8. enabled is forced to false before the request, so a failed request reports
        // false rather than a stale value.
        public virtual int GetDHCPEnabled(ref bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(8);

            enabled = false;

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // BitConverter.ToBoolean treats any nonzero first byte as true.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return r;
        }

        // Selector 92 with sub-selector 1 and the 16-bit code asks for the text of one fault code.
        // On success the text is returned and also stored under faultCode in faultDescriptions,
        // replacing any earlier entry for that code.
        public virtual int GetFaultDescription(UInt16 faultCode, ref string faultDescription) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(92);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(faultCode);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // Decodes the whole reply with the system default encoding and trims leading and
            // trailing whitespace. The text length is ReceivedDataLength, not a fixed size.
            faultDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            faultDescriptions[faultCode] = faultDescription;

            return r;
        }

        // Mirror of GetFaultDescription using sub-selector 2, caching into warningDescriptions
        // instead.
        public virtual int GetWarningDescription(UInt16 warningCode, ref string warningDescription) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(92);
            cmdData.WriteByte(2);
            cmdData.WriteUShort(warningCode);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            warningDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            warningDescriptions[warningCode] = warningDescription;

            return r;
        }

        // Selector 200. The entire reply becomes the domain name, decoded and trimmed as in
        // GetFaultDescription; nothing is cached.
        public virtual int GetDomainName(ref string domainName) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(200);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            domainName = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return r;
        }

        // Selector 202, decoded as a 4-byte address exactly like GetIPAddress, including the
        // zeroed array on failure.
        public virtual int GetDNSIPAddress(ref byte[] address) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(202);
            address = new byte[4];

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            Array.Copy(cmdData.ReceivedData, address, 4);

            return r;
        }

        // Selector 203. The first two reply bytes are read as an unsigned 16-bit value in the host
        // byte order that BitConverter uses.
        public virtual int GetDNSConfiguration(ref UInt16 dnsConfig) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_EXTENDED_COMM_CONFIG);
            cmdData.WriteByte(203);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return r;
        }

        // performance monitor statistics
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics) {
            // The statistics array must not be null, because its Length is read. It is reallocated
            // only when it is shorter than the reply's 32-bit word count; a longer array keeps its
            // extra trailing values from before.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.PERFORMANCE_MONITOR_STATISTICS;


            // 0 - clear after reading
            // 1 - do not clear after reading
            cmdData.WriteUShort(1);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // For a 40-byte reply the array needs 10 entries, so a caller passing 8 gets a new
            // array of 10.
            if (statistics.Length < (cmdData.ReceivedDataLength / 4))
            {
                statistics = new uint[cmdData.ReceivedDataLength / 4];
            }

            // Steps through the reply in 4-byte words; word i/4 comes from bytes i to i+3, so
            // bytes 8 to 11 fill statistics[2].
            for (int i = 0; i < cmdData.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmdData.ReceivedData, i);
            }

            return r;
        }

        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt32 value)
        {
            // The payload is 14 bytes: a 16-bit and a 32-bit filler, then the 32-bit address, the
            // 16-bit offset and a 16-bit read/write flag. The device reads fields by position, so
            // this order must stay.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.READ_WRITE_MEMORY_ADDRESS;


            // dummy data
            cmdData.WriteUShort(0);
            // Completes the 6 filler bytes that come before the address.
            cmdData.WriteUInt(0);

            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);

            // read = 0, write = 1
            cmdData.WriteUShort(0);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // Only the first 4 reply bytes are used, as one unsigned 32-bit value.
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        public virtual int GetAirFlow(UInt16 Inverter, ref float airFlow) {
            // The inverter number is sent as the 16-bit selector.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.AIR_FLOW;
            cmdData.WriteUShort(Inverter);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // unit is cfm
            airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return r;
        }

        // Sends a 16-bit zero as its only payload and reads three unsigned 16-bit values from
        // reply bytes 0, 2 and 4.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.AC_LINE_VOLTAGES;
            cmdData.WriteUShort(0);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            //units are V peak (volts peak)
            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return r;
        }

        // Sends the source as a 16-bit selector and reads a signed gain from reply bytes 0 and 1
        // and a signed offset from bytes 2 and 3. The four getters that follow differ only in
        // subcommand.
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref short gain, ref short offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.USER_CARD_SETPOINT_INPUT_GAIN_OFFSET;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return r;
        }

        // Same layout as GetUserCardSetpointInputGainOffset, for the forward power subcommand.
        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref short gain, ref short offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.USER_CARD_FORWARD_POWER_GAIN_OFFSET;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return r;
        }

        // Same layout as GetUserCardSetpointInputGainOffset, for the reflected power subcommand.
        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref short gain, ref short offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.USER_CARD_REFLECTED_POWER_GAIN_OFFSET;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return r;
        }

        // Same layout as GetUserCardSetpointInputGainOffset, for the delivered power subcommand.
        public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref short gain, ref short offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.USER_CARD_DELIVERED_POWER_GAIN_OFFSET;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return r;
        }

        // Same layout as GetUserCardSetpointInputGainOffset, for the DC bias input subcommand.
        public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref short gain, ref short offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.USER_CARD_DC_BIAS_INPUT_GAIN_OFFSET;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return r;
        }

        #region Logging
        // All logging-parameter getters send two bytes, a log selector and then an item code. Here
        // item 0 returns a flag, and any nonzero first reply byte means enabled.
        public virtual int GetInternalLoggingEnabled(ref bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(0);   // internal logging
            cmdData.WriteByte(0);   // read
            
            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return r;
        }

        // Same request as GetInternalLoggingEnabled with log selector 1.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(1);   // communication logging
            cmdData.WriteByte(0);   // read

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return r;
        }

        // Item code 3 returns a 32-bit mode, read from the first 4 reply bytes.
        public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(0);   // internal logging
            cmdData.WriteByte(3);   // internal logging options

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        // Uses the same item code 3 as GetInternalLoggingMemoryMode, so only the first byte
        // differs between the two requests.
        public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(1);   // communication logging
            cmdData.WriteByte(3);   // internal logging options

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        // Item code 4, returning a 32-bit value read from the first 4 reply bytes.
        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(0);   // internal logging
            cmdData.WriteByte(4);   // memory buffer behavior option

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        // Item code 4 with log selector 1.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(1);   // communication logging
            cmdData.WriteByte(4);   // memory buffer behavior option

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        // Item code 5 for the internal log only, returning a 32-bit mask.
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_ENABLE_PARAMETER;
            cmdData.WriteByte(0);   // internal logging
            cmdData.WriteByte(5);   // process status mask

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return r;
        }

        // The reply is a 16-bit count followed by that many one-byte event numbers. eventList must
        // not be null and is cleared only after a successful request, so a failure leaves its old
        // contents.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_EVENT_CONFIG;
            cmdData.WriteUShort(0);     // get event list
            cmdData.WriteUShort(0);     // dummy event number

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            eventList.Clear();

            ushort numEvents = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Event bytes start after the 2-byte count, so a reply of 03 00 05 07 09 yields the
            // list 5, 7, 9.
            for (int i = 2; i < numEvents + 2; i++) {
                eventList.Add(cmdData.ReceivedData[i]);
            }

            return r;
        }

        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands) {
            // The payload is a 16-bit request code (1) and then the event number. The reply holds
            // fixed fields in bytes 1 to 7 and then variable-length command records; byte 0 is not
            // read.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.LOGGING_EVENT_CONFIG;
            cmdData.WriteUShort(1);     // get active event configuration
            cmdData.WriteUShort(eventNumber);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];
            // Byte 7 gives the record count. commands is cleared only at this point, after the
            // scalar outputs are set, so the list must not be null.
            byte numCommands = cmdData.ReceivedData[7];
            commands.Clear();

            // Each record is a command byte, a length byte and that many data bytes. pos advances
            // past each record in turn, so records must be parsed in order.
            int pos = 8;
            for (int i = 0; i < numCommands; i++) {
                byte cmd = cmdData.ReceivedData[pos];
                pos++;
                byte len = cmdData.ReceivedData[pos];
                pos++;
                byte[] data = new byte[len];
                // A zero length still yields an empty array. For example, bytes 10 02 AA BB 11 00
                // become (0x10, [AA, BB]) and (0x11, []).
                if (len > 0) {
                    Array.Copy(cmdData.ReceivedData, pos, data, 0, len);
                    pos += len;
                }

                commands.Add(new Tuple<byte, byte[]>(cmd, data));
            }

            return r;
        }

        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled) 
        {
            // The communication-interface getters send one 16-bit port selector (1, 2 or 4 here).
            // They report enabled only when the reply word equals exactly 1; any other value gives
            // false.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.COMMUNICATION_INTERFACE_CONTROL;
            cmdData.WriteUShort(1);     // get value for Coldfire Host port

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return r;
        }

        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled) 
        {
            // Same as the host-port getter with selector 2.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.COMMUNICATION_INTERFACE_CONTROL;
            cmdData.WriteUShort(2);     // get value for Coldfire Flash port

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return r;
        }

        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled) 
        {
            // Same as the host-port getter with selector 4.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.COMMUNICATION_INTERFACE_CONTROL;
            cmdData.WriteUShort(4);     // get value for Ethernet port

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

            return r;
        }

        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries) {
            // Fetches the internal log page by page, joins the payloads into one byte list, then
            // splits it into DataLogEntry objects at each 0xFF byte. logEntries is cleared first,
            // so a failure partway through returns the error code with an empty list and discards
            // any pages already read.
            UInt16 pageIndex = 0;
            UInt16 pages = 0;

            logEntries.Clear();

            List<byte> totalBytes = new List<byte>();

            do {
                AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
                cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.READ_LOG_PARAMETER;
                cmdData.WriteUShort(0);     // internal log
                // pageIndex starts at 0 and rises by one per request.
                cmdData.WriteUShort(pageIndex);

                int r = Comm.Execute(cmdData, true);

                if (r != 0)
                    return r;

                // Reply bytes 2 and 3 give the last page index, which is inclusive. If it is 2,
                // pages 0, 1 and 2 are fetched, three requests in all. It is re-read on every
                // reply, so the device can change the bound mid-read.
                pages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // The first 6 bytes of each reply are a header and are left out of the joined
                // data.
                for (int i = 6; i < cmdData.ReceivedDataLength; i++) {
                    totalBytes.Add(cmdData.ReceivedData[i]);
                }

                pageIndex++;
                
            } while (pageIndex <= pages);

            int startPos = 0;
            int endPos = 0;
            logEntries.Clear();

            // An empty result returns success with no entries instead of creating one empty entry.
            if (totalBytes.Count == 0)
                return 0;

            do {
                // The search begins one past startPos, so an entry's own leading 0xFF stays in
                // that entry and the next 0xFF ends it. For bytes FF 01 02 FF 03 the entries are
                // (start 0, length 3) and (start 3, length 2).
                endPos = totalBytes.IndexOf(0xff, startPos + 1);
                // IndexOf starts at 1 or later, so a result of 0 cannot occur and only -1, meaning
                // no further 0xFF, takes the else branch. That branch makes the remaining bytes
                // the final entry.
                if (endPos > 0) {
                    logEntries.Add(new DataLogEntry(totalBytes, startPos, endPos - startPos));
                }
                else {
                    logEntries.Add(new DataLogEntry(totalBytes, startPos, totalBytes.Count - startPos));
                    break;
                }
                startPos = endPos;
            } while (true);

            // Returns 0 directly, since any request failure has already returned from inside the
            // paging loop.
            return 0;
        }

        // Identical to GetInternalDataLogContents except that it sends log selector 1. The paging,
        // header skip and 0xFF splitting follow the same rules and give the same results.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries) {
            UInt16 pageIndex = 0;
            UInt16 pages = 0;

            logEntries.Clear();

            List<byte> totalBytes = new List<byte>();

            do {
                AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
                cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.READ_LOG_PARAMETER;
                cmdData.WriteUShort(1);     // communication log
                cmdData.WriteUShort(pageIndex);

                int r = Comm.Execute(cmdData, true);

                if (r != 0)
                    return r;

                // Inclusive last page index, read as in the internal log reader.
                pages = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int i = 6; i < cmdData.ReceivedDataLength; i++) {
                    totalBytes.Add(cmdData.ReceivedData[i]);
                }
                
                pageIndex++;
                
            } while (pageIndex <= pages);

            int startPos = 0;
            int endPos = 0;
            logEntries.Clear();

            if (totalBytes.Count == 0)
                return 0;

            // Splits on 0xFF exactly as in GetInternalDataLogContents.
            do {
                endPos = totalBytes.IndexOf(0xff, startPos + 1);
                if (endPos > 0) {
                    logEntries.Add(new DataLogEntry(totalBytes, startPos, endPos - startPos));
                }
                else {
                    logEntries.Add(new DataLogEntry(totalBytes, startPos, totalBytes.Count - startPos));
                    break;
                }
                startPos = endPos;
            } while (true);

            return 0;
        }
        #endregion

        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            // Reads one unsigned 16-bit status word from the first two reply bytes.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.RF_DRIVE_STATUS;
            cmdData.WriteUShort(0); // index of RF drive

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return r;
        }

        #region Sweep Log

        // Reads one page per call. The caller walks the pages, using lastPage from each reply to
        // know when to stop, and entries is cleared and refilled only on success.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.READ_SWEEP_LOG;
            cmdData.WriteUShort(page);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            // The reply header is 6 bytes: bytes 2 and 3 hold the last page index and bytes 4 and
            // 5 the byte count of the entries that follow.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort entriesTotalBytesInPage = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // Adding the header size turns the byte count into the end offset in ReceivedData. A
            // count of 24 ends at offset 30, giving three 8-byte entries.
            entriesTotalBytesInPage += 6;

            int pos = 6;
            entries.Clear();

            long frequencyLong;
            float amplitude;
            ushort sweepTime;
            for (; pos < entriesTotalBytesInPage; pos += 8) {
                   // Each 8-byte entry is a 32-bit tuning word, a signed 16-bit amplitude and a
                   // 16-bit sweep time. The frequency is word × DDSClockFrequency / 2^32 in
                   // integer arithmetic; adding 2^31 first rounds to nearest instead of
                   // truncating. With DDSClockFrequency = 100000000, a word of 0x40000000 gives
                   // 25000000.
                   frequencyLong = ((UInt32)BitConverter.ToUInt32(cmdData.ReceivedData, pos) * DDSClockFrequency + 0x80000000) / 0x100000000;
                   // The amplitude is a signed 15-bit fraction scaled by 2^15, so 16384 becomes
                   // 0.5 and the range is -1 to just under 1.
                   amplitude = (float)(BitConverter.ToInt16(cmdData.ReceivedData, pos+4) / Math.Pow(2, 15));
                   sweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, pos+6);
                   entries.Add(new SweepLogEntry(frequencyLong, amplitude, sweepTime));
            }

            return r;
        }

        #endregion

        #region Technical

        #region CEX

        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset) {
            // The payload is the source as a 16-bit word, a 16-bit zero, then the Read value of
            // TechnicalReadWriteInterface. The reply's first two bytes are the offset.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.CEX_PHASE_OFFSET;
            cmdData.WriteUShort(source);    // lower source byte
            cmdData.WriteUShort(0);         // upper source byte
            cmdData.WriteUShort((UInt16)Forms.Technical.TechnicalReadWriteInterface.Read); // read from memory

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return r;
        }

        #endregion

        #region Control Loop

        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency) {
            // Sends the source unchanged as the 16-bit selector and reads two unsigned 16-bit
            // values from reply bytes 0 to 3.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.RF_BIAS_DAC_CAL_VALUES;
            cmdData.WriteUShort(source);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return r;
        }

        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            // Uses the same subcommand as GetRFBiasDACCalValues but maps the source to selectors 2
            // and 3.
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.RF_BIAS_DAC_CAL_VALUES;
            // Only source 0 maps to selector 2; any other value, such as 1 or 5, maps to selector
            // 3.
            if (source == 0)
            {
                cmdData.WriteUShort(2);
            }
            else
            {
                cmdData.WriteUShort(3);
            }
            
            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return r;
        }

        #endregion

        #region Thermistor

        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection) {
            // Sends the source and then the thermistor number, both as 16-bit words, and reads
            // back a signed 16-bit correction.
            AEBusCmdData cmdData = new AEBusCmdData((byte)Commands.COMM_GET_SET_TECH_PARAM);
            cmdData.SubCommand = (byte)Forms.Technical.PerformanceMonitor.TechSubcommands.THERMISTOR_RESISTANCE_CORRECTION;
            cmdData.WriteUShort(Source);
            cmdData.WriteUShort(Thermistor);

            int r = Comm.Execute(cmdData, true);

            if (r != 0)
                return r;

            ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return r;
        }

        #endregion

        #endregion

        #endregion
    }
}
