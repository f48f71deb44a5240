/*
 * Reads configuration and status from the generator over the AE bus. Most getters build an
 * AEBusCmdData for command 0xC7, 0xCC or 0xCF, add a selector and arguments, and send it with
 * Comm.Execute(data, true). On a zero result they decode ReceivedData into their out or ref
 * parameters; any non-zero result is returned at once with decoding skipped, so callers must check
 * the return value before using the outputs. Fault and warning texts are cached in the
 * faultDescriptions and warningDescriptions dictionaries, so each code is fetched from the device
 * at most once after a successful read. The single-state and dual-pulsing tuning log readers
 * request the log page by page and share ReadTuningLogPage to decode entries.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Derived Class of VFP Parent Class For Generator With Base Firmware "A.00.xx" and Revision "7434738"
    /// </summary>
    partial class Device_7434738_A00 : AEDevice
    {
        #region IPowerOnOff
        #endregion

        #region IPowerReadout
        #endregion

        #region IFrequencyReadout
        #endregion

        #region IPhaseReadout
        #endregion

        #region IOutputVoltageCurrent
        #endregion

        #region DualPulsingControl
        #endregion

        #region ISetPointRampingMultiLevelPulsing
        #endregion

        #region IRegulationModeMultiLevelPulsing
        #endregion

        #region IRegulationMode
        #endregion

        #region IControlMode
        #endregion

        #region ISetpoint
        #endregion

        #region IExternalReadbackBias
        #endregion

        #region IUnitInfo
        #endregion

        #region IGeneratorReadings
        #endregion

        #region IFenneRo
        #endregion

        #region IProcessStatus
        #endregion

        #region IFaultsWarnings
        #endregion

        #region SerialPort
        #endregion

        #region Network
        #region Set Commands
        #endregion

        #region Get Commands

        /// <inheritdoc/>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            // An out parameter must be assigned on every path, so events is zeroed before the
            // request; a failed read therefore hands back 0 rather than leaving it unassigned.
            events = 0;
            // Command 0xC7 takes one selector byte. Selector 12 gives the 32-bit counter read
            // here, and GetArcGammaDetectionMode uses selector 13 of the same command for a 16-bit
            // value.
            AEBusCmdData data = new AEBusCmdData(0xC7);
            data.WriteByte(12);
            // Execute sends the request and fills ReceivedData. Its return value is the status
            // code of the whole method: zero means the reply may be decoded, anything else is
            // passed straight back to the caller.
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The first four reply bytes are decoded by BitConverter in host byte order, which is
            // little-endian on the usual x86 and x64 targets; reply bytes 0A 00 00 00 give 10
            // events.
            events = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            // As in GetCumulativeArcEvents, the out value is cleared first so a failed request
            // reports 0.
            mode = 0;
            AEBusCmdData data = new AEBusCmdData((0xC7));
            data.WriteByte(13);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Only the first two reply bytes are read, as an unsigned 16-bit value; any further
            // reply bytes are ignored.
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetIPAddress(ref byte[] address)
        {
            // Command 0xCC groups the network reads, chosen by the first data byte: 0 here, then
            // 1, 2, 3, 4, 8, 0x5C, 0xC8, 0xCA and 0xCB in the methods below, each with its own
            // reply layout.
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(0);
            // The array is allocated before the request, so after a failed Execute the caller gets
            // a new four-byte array of zeros instead of whatever it passed in.
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Exactly four bytes are copied from the start of the reply, in the order the device
            // sent them; any extra reply bytes are ignored.
            Array.Copy(data.ReceivedData, address, 4);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            // Same request and decoding as GetIPAddress, with selector 1 instead of 0.
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(1);
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(data.ReceivedData, address, 4);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            // Same request and decoding as GetIPAddress, with selector 2.
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(2);
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(data.ReceivedData, address, 4);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(3);
            // Six bytes are allocated and copied here instead of four, because the reply carries a
            // six-byte identifier.
            macID = new byte[6];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(data.ReceivedData, macID, 6);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            // Selector 4 returns a status byte; only the first reply byte is used, and every
            // output below is decoded from it.
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(4);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Bit layout of this byte: bit 0 readFail, bit 1 autoNegotiateFail, bit 2 linkDown,
            // bit 3 remoteFault, bits 4 and 5 speed code, bit 6 fullDuplex. Bit 7 is not read.
            byte returnStatus = data.ReceivedData[0];

            // Each flag tests one bit. For a status byte of 0x52 (0x40 + 0x10 + 0x02),
            // autoNegotiateFail is true, readFail, linkDown and remoteFault are false, the speed
            // code is 0x10 and fullDuplex is true.
            readFail = (returnStatus & 0x01) == 0x01;
            autoNegotiateFail = (returnStatus & 0x02) == 0x02;
            linkDown = (returnStatus & 0x04) == 0x04;
            remoteFault = (returnStatus & 0x08) == 0x08;
            // Masking with 0x30 keeps bits 4 and 5 in place, so the code is compared as 0x00,
            // 0x10, 0x20 or 0x30 rather than shifted down to 0 to 3.
            byte speed = (byte)(returnStatus & 0x30);
            // Only codes 0x10 and 0x00 map to a speed, 100 and 10. For 0x20 or 0x30 no branch
            // runs, so linkSpeed, being a ref parameter, keeps the value the caller passed in.
            if (speed == 0x10)
            {
                linkSpeed = 100;
            }
            else if (speed == 0x00)
            {
                linkSpeed = 10;
            }
            // With the 0x52 example, 0x52 & 0x40 is 0x40, so fullDuplex is true.
            fullDuplex = (returnStatus & 0x40) == 0x40;
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(8);
            // enabled is set to false before the request, so a failed read reports disabled rather
            // than the caller's previous value.
            enabled = false;
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // BitConverter.ToBoolean is true for any non-zero first byte, so a reply of 0x02 also
            // reads as enabled.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetFaultDescription(UInt16 faultCode, ref string faultDescription)
        {
            // A cached description is returned with 0 and no bus traffic. Only a successful read
            // is stored below, so a code whose lookup failed is requested again on the next call.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            AEBusCmdData data = new AEBusCmdData((0xCC));
            // Selector 0x5C is followed by a kind byte, 1 here and 2 in GetWarningDescription, and
            // then the code as a 16-bit value, so faults and warnings with the same number are
            // looked up separately.
            data.WriteByte(0x5c);
            data.WriteByte(1);
            data.WriteUShort(faultCode);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Only ReceivedDataLength bytes are decoded, then surrounding whitespace is trimmed.
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so non-ASCII text can decode differently between runtimes.
            faultDescription = (Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength)).Trim();
            // The indexer assignment stores the text under its code; it replaces rather than
            // throws if the key already exists, so a repeated store cannot fail.
            faultDescriptions[faultCode] = faultDescription;
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetWarningDescription(UInt16 warningCode, ref string warningDescription)
        {
            // The warning lookup mirrors GetFaultDescription but uses its own cache, so a warning
            // and a fault with the same code each keep their own text.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(0x5c);
            // Kind byte 2 selects the warning table; the code follows as a 16-bit value.
            data.WriteByte(2);
            data.WriteUShort(warningCode);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            warningDescription = (Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength)).Trim();
            // Stored only after a successful read, as for faults.
            warningDescriptions[warningCode] = warningDescription;
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData data = new AEBusCmdData((0xCC));
            // Selector 0xC8 returns text of variable length; the decoded string is bounded by
            // ReceivedDataLength, not by a fixed size.
            data.WriteByte(0xC8);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Unlike the address readers, nothing is assigned before Execute, so on failure
            // domainName keeps the caller's value.
            domainName = (Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength)).Trim();
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData((0xCC));
            data.WriteByte(0xCA);
            // As with the other IPv4 readers, the four-byte array exists before the request, so a
            // failure leaves the caller with zeros.
            address = new byte[4];
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(data.ReceivedData, address, 4);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetDNSConfiguration(ref UInt16 dnsConfig)
        {
            AEBusCmdData data = new AEBusCmdData((0xCC));
            // Selector 0xCB returns a 16-bit configuration word taken from the first two reply
            // bytes; on failure dnsConfig keeps the caller's value.
            data.WriteByte(0xCB);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            dnsConfig = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }
        #endregion
        #endregion

        #region RealTimeClock
        #endregion

        #region LimitsBasic
        #endregion

        #region LimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOC
        #endregion

        #region LimitsCorrectionCoeffUserMemoryModeCurrentRegMode
        #endregion

        #region LimitsCorrectionCoeffUserMemoryMode
        #endregion

        #region LimitsCorrectionCoeff
        #endregion

        #region LimitsUserMemoryMode
        #endregion

        #region LimitsUserMemoryModeCurrentRegMode
        #endregion

        #region LimitsUserMemoryModeCurrentRegModeIgnitionOC_IgnitionRegMode
        #endregion

        #region LimitsUserMemoryModeCurrentRegModeIgnitionOC
        #endregion

        #region WatchdogLegacy
        #endregion

        #region IFrequencyBasic
        #endregion

        #region IFrequencyBasicAndMemoryMode
        #endregion

        #region IFrequencyBasicHighPrecisionMemoryMode
        #endregion

        #region IFrequencyBasicAndMemoryModeRamping

        #region IFrequencyStepMultiLevelPulsing
        #endregion

        #region IGammaThresholdMultiLevelPulsing
        #endregion

        #region IFastIgnition
        #endregion

        #region IIgnitionMode
        #endregion

        #region IFrequencyTuningMode
        #endregion

        #region IFrequencyTuningModeVarToFixedSolo
        #endregion

        #region IFrequencySkip
        #endregion

        #region IFrequencyStepGain
        #endregion

        #region IFrequencyStep
        #endregion

        #region IConfigurableIgnitionMultiLevelPulsing
        #endregion

        #region IFrequencyTuningMaskTimeMultiLevelPulsing
        #endregion

        #region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        #endregion

        #region IFrequencySweepStepDirectionMultiLevelPulsing      
        #endregion

        #region IModelBasedMultiLevelPulsingDetuneTenthsIgnition
        #endregion

        #region IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle
        #endregion

        #region IModelBasedMultiLevelPulsingDetuneTenths
        #endregion

        #region IModelBasedPhaseAngleThreshold
        #endregion

        #region IModelBasedMultiLevelPulsing
        #endregion

        #region IModelBasedMultiLevelPulsingAE
        #endregion

        #region IFastIgnitionTuning
        #endregion

        #region IFastIgnitionTuningStepBounds
        #endregion

        #endregion

        #region IFrequencyBasicMemoryModeRamping
        #endregion

        #region IFrequencyBasicMultiLevelPulsing
        #endregion

        #region IFrequencyBasicAndMemoryModeMultiLevelPulsing
        #endregion

        #region IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing
        #endregion

        #region IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        #endregion

        #region ISetpointDualLevelPulsing
        #endregion

        #region ISetpointDualLevelPulsingCurrentRegulation
        #endregion

        #region PowerLimits64Basic
        #endregion

        #region IPowerLimitsPower24

        #region PowerLimits24Basic
        #endregion

        #region PowerLimits24Basic_V2
        #endregion

        #endregion

        #region IPowerLimitsPower32

        #region PowerLimits32Basic
        #endregion

        #region PowerLimits32Basic_V2
        #endregion

        #endregion

        #region IMemoryWriteBoard

        #region MemoryWriteBoard
        #endregion

        #endregion

        #region ICustomerCodeConfiguration

        #region DMAAndParametersCustomerCodeConfiguration
        #endregion

        #endregion

        #region ISpecialAlgorithms

        #region ExternalImpedanceMatchingManagement
        #endregion

        #region ArcManagement
        #endregion

        #region ArcRecoveryAndDetectionWarning
        #endregion

        #region ArcDetectAndRecoveryEnable
        #endregion

        #region ArcDetectAndRecovery

        #region ArcDetectAndRecoveryConfigEnableErrorReset
        #endregion

        #region ArcDetectAndRecoveryConfigEnable
        #endregion

        #region ArcDetectAndRecoveryConfig
        #endregion

        #region ArcDetectAndRecoveryEnableErrorReset
        #endregion

        #region ArcDetect
        #endregion

        #region ArcDetectConfigAndRecovery
        #endregion

        #region CCGControlLoop

        #region CCGControlLoopConfig
        #endregion

        #region CCGControlLoopEnable
        #endregion

        #region CCGControlLoopEnableConfig
        #endregion

        #region CCGControlLoopEnableReset
        #endregion

        #region CCGControlLoopResetConfig
        #endregion

        #region CCGControlLoopEnableResetConfig
        #endregion

        #endregion

        #region IMD
        #endregion

        #region LowRealImpedance
        #endregion

        #region LowFrequencyPulsingLowRealImpedance

        #region LRI_PulsingEnable
        #endregion

        #endregion

        #region FMFaultProtect
        #endregion

        #region CurrentRegulationModeIgnition
        #endregion

        #region LowPowerLimpHome
        #endregion

        #region TuningAlgorithm
        #endregion

        #endregion

        #endregion

        #region ICommunicationInterface

        /// <inheritdoc/>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // The 0xCF reads set SubCommand on the command object and then write their arguments;
            // subcommand 23 is shared by the three port readers, which differ only in the 16-bit
            // word written next.
            data.SubCommand = 23;
            // The argument word is 1 here, 2 in the flash port reader and 4 in the Ethernet port
            // reader.
            data.WriteUShort(1);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Only a reply word of exactly 1 counts as enabled; 0, 2 or any other value gives
            // false. On failure enabled is not assigned and keeps the caller's value.
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 23;
            // Same request as the host port reader, with argument word 2.
            data.WriteUShort(2);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 23;
            // Same request as the host port reader, with argument word 4.
            data.WriteUShort(4);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }
        #endregion

        #region IPulsingMode

        #region PulsingSettings
        #endregion

        #region PulsingSettingsSimultaneousSend
        #endregion

        #endregion

        #region ISyncDelayDualPulsing

        #region SyncDelayDualPulsing
        #endregion

        #endregion

        #region ISlaveDualPulsing

        #region PulsingModeSyncSourceSlaveDisableMultiLevel
        #endregion

        #region PulsingModeSyncSourceSlaveDisableTrigger500HzMultiLevel
        #endregion

        #endregion

        #region IPhaseReadoutDualPulsing
        #endregion

        #region IPowerReadoutDualPulsingDeliveredOnly
        #endregion

        #region IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation
        #endregion

        #region IPulsingOutput

        #region SinglePulsingOutputPulseByPulse
        #endregion

        #endregion

        #region IPulsingRamp

        #region PulsingRamp
        #endregion
        #endregion

        #region IPulseMeasurementDelays

        #region PulseMeasurementDelays
        #endregion
        #endregion

        #region IPulsingCapabilities

        #region SimultaneousSendHighLevelCapabilities
        #endregion

        #endregion

        #region IMeasuredPulsingParameters

        #region MeasuredPulsingParameters
        #endregion

        #region PulseWarningErrorThreshold
        #endregion

        #region PulseWarningFaultStatus
        #endregion

        #region PulseWarningFaultStatusPrecisionHighCount
        #endregion

        #region PulseWarningFaultStatusCount
        #endregion

        #endregion

        #region DualPulsingRampingConsolidated

        #region DualPulsingRampingConsolidated32
        #endregion

        #region DualPulsingRampingConsolidated24
        #endregion

        #region DualPulsingRampingConsolidatedCurrentRegModeIgnition
        #endregion

        #region DualPulsingRampingConsolidatedCurrentRegModeIgnition_V2
        #endregion

        #endregion

        #region IPulsingParameters

        #region PulseConfiguration
        #endregion

        #region SimultaneousSendPulseConfiguration
        #endregion

        #endregion

        #region IPulsingParametersSimultaneousSend

        #region SimultaneousSendPulseConfig
        #endregion

        #endregion

        #region IDualPulsingParamConsolidated

        #region DualPulsingParametersConsolidatedCurrentRegModeIgnition
        #endregion

        #region DualPulsingParametersConsolidatedCurrentRegModeIgnition_V2
        #endregion

        #region DualPulsingParametersConsolidatedCurrentRegModeIgnition_V3
        #endregion

        #region DualPulsingParametersConsolidated24
        #endregion

        #region DualPulsingParametersConsolidated32
        #endregion

        #region DualPulsingParametersConsolidated32NV
        #endregion

        #endregion

        #region IRegulationModeDualPulsing
        #endregion

        #region ISetpointChangeMaskTime
        #endregion

        #region IStopRunLimitationBasic
        #endregion

        #region IPulsingRampState
        #endregion

        #region IUnlockedFaultLatchState
        #endregion

        #region IRecipe
        #endregion

        #region IUserCardConfiguration

        #region UserCardConfigurationInputOutput
        #endregion

        #region UserCardConfigurationForwarding
        #endregion

        #region UserCardConfigurationDCBias
        #endregion

        #region UserCardConfigurationDAC
        #endregion

        #region UserCardConfigurationGainOffset
        #endregion

        #region UserCardConfigurationFPGA
        #endregion

        #region UserCardConfigurationFPGAV2
        #endregion

        #region UserCardConfigurationFPGAV3
        #endregion

        #endregion

        #region IUserCardLowScale
        #endregion

        #region IUserReadbackFilterConfig
        #endregion

        #region IDeviceConfig
        #endregion

        #region SyncTech2
        #endregion

        #region ISmithChart

        #region SmithChartOperationCanBusSource
        #endregion

        #endregion

        #region IDMASettingsCustomerCodeConfiguration

        #region DMASettingsCustomerCodeConfigurationFPGA
        #endregion

        #region DMASettingsCustomerCodeConfigurationFPGA_V2
        #endregion

        #region DMASettingsCustomerCodeConfigurationFPGA_V3
        #endregion

        #endregion

        #region IRunBlock
        #endregion

        #region ILogging

        #region Logging
        #endregion

        #region LoggingFPGA
        #endregion

        #endregion

        #region SharedMemoryData

        #region IInternalLogging

        /// <inheritdoc/>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 21 takes two bytes: the first picks the logger (0 in these internal
            // logging reads, 1 in the communication logging reads below) and the second picks the
            // item (0, 3, 4 or 5).
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Item 0 is decoded as a boolean from the first reply byte; any non-zero byte means
            // enabled.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(3);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Item 3 returns a 32-bit word from the first four reply bytes.
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(4);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Item 4 returns a 32-bit word, decoded the same way as item 3.
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(0);
            data.WriteByte(5);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Item 5 returns a 32-bit mask from the first four reply bytes.
            mask = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #region ILoggingEvent

        /// <inheritdoc/>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 22 takes two 16-bit words: a request kind (0 for the event list, 1 for
            // one event's configuration) and an event number, which is 0 and not used for the list
            // request.
            data.SubCommand = 22;
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The caller's list is cleared only after a successful Execute, so a failed request
            // leaves its previous contents intact.
            eventList.Clear();
            // The reply starts with a 16-bit count followed by one byte per event; with a count of
            // 3 the loop copies ReceivedData[2], [3] and [4], and a count of 0 yields an empty
            // list.
            ushort count = BitConverter.ToUInt16(data.ReceivedData, 0);
            for (int index = 2; index < count + 2; index++)
            {
                eventList.Add(data.ReceivedData[index]);
            }
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 22;
            data.WriteUShort(1);
            // Request kind 1 asks for the configuration of the event number written here.
            data.WriteUShort(eventNumber);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Reply byte 0 is skipped. The fixed header runs from byte 1 (enabled flag) to byte 7
            // (command count), and command records start at byte 8.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 1);
            polarity = data.ReceivedData[2];
            timeBase = data.ReceivedData[3];
            preTriggerEvents = data.ReceivedData[4];
            postTriggerEvents = data.ReceivedData[5];
            rfLoggingMode = data.ReceivedData[6];
            byte commandCount = data.ReceivedData[7];
            // commands is cleared only after a successful reply, so a failure leaves the caller's
            // list unchanged, as the scalar ref outputs are also left untouched.
            commands.Clear();
            // Each record is a command byte, a length byte and that many payload bytes. With two
            // records 10 02 AA BB and 11 00, position goes 8, 12, 14, giving (0x10, {AA, BB}) and
            // (0x11, {}).
            int position = 8;
            for (int i = 0; i < commandCount; i++)
            {
                byte command = data.ReceivedData[position++];
                byte length = data.ReceivedData[position++];
                byte[] payload = new byte[length];
                // A zero length gives an empty payload array and skips the copy, so the next
                // record starts right after the length byte.
                if (length > 0)
                {
                    Array.Copy(data.ReceivedData, position, payload, 0, length);
                    position += length;
                }
                commands.Add(new Tuple<byte, byte[]>(command, payload));
            }
            return result;
        }
        #endregion

        #region ICommunicationLogging

        /// <inheritdoc/>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(3);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        /// <inheritdoc/>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 21;
            data.WriteByte(1);
            data.WriteByte(4);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #endregion

        #region IStatisticsDisplay

        #region StatisticsDisplayBasic
        #endregion

        #endregion

        #region IStatisticsParametersDualPulsingAcquisitionPercentMode
        #endregion

        #region IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
        #endregion

        #region IFastDAQ
        #endregion

        #region Monitor
        #endregion

        #region PINControl
        #endregion

        #region PINMemory
        #endregion

        #region ILoopOperation
        #endregion

        #region GeneratorTechnicalPage

        #region GeneratorTechnicalPagePreAeria2
        #endregion

        #endregion

        #region IRegisterEditor

        #region RegisterEditorAcquisitionPercent

        /// <inheritdoc/>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 5 sends a 16-bit state word, a 32-bit zero, the 32-bit address and the
            // offset. Here the state is 0 and the offset is written with WriteUInt; the
            // dual-pulsing overload passes its state and writes the offset with WriteUShort
            // followed by a zero WriteUShort.
            data.SubCommand = 5;
            data.WriteUShort(0);
            data.WriteUInt(0);
            data.WriteUInt(address);
            data.WriteUInt(offset);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The value at the address comes back as one unsigned 16-bit word in the first two
            // reply bytes.
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #endregion

        #region IRegisterEditorDualPulsing

        #region RegisterEditorDualPulsing

        /// <inheritdoc/>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 5;
            // The caller's state word goes first, in place of the 0 used by the single-state
            // overload; the remaining fields follow in the same order.
            data.WriteUShort(state);
            data.WriteUInt(0);
            data.WriteUInt(address);
            data.WriteUShort(offset);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #endregion

        #region IFanOperation4
        #endregion

        #region IFanSpeed4SingleCommand
        #endregion

        #region IFanAirFlow

        /// <inheritdoc/>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 8 with a zero argument word returns the reading as one unsigned 16-bit
            // value.
            data.SubCommand = 8;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The 16-bit integer is widened to float without scaling, so a successful read gives a
            // whole number from 0 to 65535.
            airFlow = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }
        #endregion

        #region ILEDPanel
        #endregion

        #region IPulseModulation
        #endregion

        #region IACLine3Phase

        /// <inheritdoc/>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 9 with a zero argument returns three consecutive unsigned 16-bit words.
            data.SubCommand = 9;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The phases are read from offsets 0, 2 and 4; reply bytes E6 00 E8 00 E7 00 give 230,
            // 232 and 231.
            phase1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(data.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(data.ReceivedData, 4);
            return result;
        }
        #endregion

        #region IDCVoltageCurrent
        #endregion

        #region CEX

        #region IPhaseOffsetCalibration
        #endregion

        #region IOutputAmplitudeScaleFactor
        #endregion

        #region IOutputPhaseCalibrationValue
        #endregion

        #endregion

        #region IMasterMode
        #endregion

        #region IUserCardBase

        #region UserCardBase
        #endregion

        #endregion

        #region IUserCardSetpointInput

        #region UserCardSetpointInput

        /// <inheritdoc/>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 12 takes the 16-bit source number; the reply is two signed 16-bit words,
            // gain then offset.
            data.SubCommand = 12;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The values are signed, so reply bytes FF FF decode as -1 rather than 65535.
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);
            return result;
        }
        #endregion

        #endregion

        #region IUserCardDCBiasInput

        #region UserCardDCBiasInput

        /// <inheritdoc/>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Same request and layout as the setpoint input reader, with subcommand 17.
            data.SubCommand = 17;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);
            return result;
        }
        #endregion

        #endregion

        #region IForwardPowerDAC

        #region ForwardPowerDAC

        /// <inheritdoc/>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Same request and layout as the setpoint input reader, with subcommand 13.
            data.SubCommand = 13;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);
            return result;
        }
        #endregion

        #endregion

        #region IReflectedPowerDAC

        #region ReflectedPowerDAC

        /// <inheritdoc/>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Same request and layout as the setpoint input reader, with subcommand 14.
            data.SubCommand = 14;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);
            return result;
        }
        #endregion

        #endregion

        #region IDeliveredPowerDAC

        #region DeliveredPowerDAC

        /// <inheritdoc/>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Same request and layout as the setpoint input reader, with subcommand 15.
            data.SubCommand = 15;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(data.ReceivedData, 0);
            offset = BitConverter.ToInt16(data.ReceivedData, 2);
            return result;
        }
        #endregion

        #endregion

        #region IDCFaultLog
        #endregion

        #region IMaskedFaultsNVSetState
        #endregion

        #region IMaskedFaultsNV
        #endregion

        #region IInputLatchData
        #endregion

        #region IOutputLatchData
        #endregion

        #region IMeasurementData
        #endregion

        #region IMeasurementCorrectionFactors
        #endregion

        #region IColdplateWaterThermistor
        #endregion

        #region IBoostThermistor
        #endregion

        #region IBuckThermistor
        #endregion

        #region IRFControlThermistor
        #endregion

        #region IMotherboardOnboardADC
        #endregion

        #region IMainBoostADC
        #endregion

        #region IBuckADC
        #endregion

        #region IRFControlADC
        #endregion

        #region IEEPROM
        #endregion

        #region IEEPROMDigitalSignature
        #endregion

        #region IInterruptStatisticsBasic
        #endregion

        #region IInterruptStatistics
        #endregion

        #region ITuningLog

        #region TuningLogBasic
        #endregion

        #region TuningLog

        /// <inheritdoc/>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared before the first page, so the result holds only entries from
            // this call.
            entries.Clear();
            // At most 64 pages are requested, each holding eight 16-byte entries, so the log can
            // yield at most 512 entries.
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData data = new AEBusCmdData(0xCF);
                data.SubCommand = 1;
                // Subcommand 1 takes the page number as its only argument in this overload.
                data.WriteUShort(page);
                int result = Comm.Execute(data, true);
                // A failure on any page returns at once, leaving the entries from earlier pages in
                // the list.
                if (result != 0)
                {
                    return result;
                }
                // ReadTuningLogPage returns true at the terminating entry, which ends the read and
                // returns the current result, which is 0. If no page holds a terminator, all 64
                // pages are read and 0 is returned after the loop.
                if (ReadTuningLogPage(data, entries))
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds the entries of one received tuning log page; returns true when the end of the log was reached.
        /// </summary>
        private static bool ReadTuningLogPage(AEBusCmdData data, List<TuningLogEntry> entries)
        {
            // Each page is walked in 16-byte steps over the first 128 reply bytes: two unsigned
            // 32-bit values, then two signed 32-bit values. The offsets are fixed and do not
            // depend on ReceivedDataLength.
            for (int position = 0; position < 128; position += 16)
            {
                uint firstValue = BitConverter.ToUInt32(data.ReceivedData, position);
                uint secondValue = BitConverter.ToUInt32(data.ReceivedData, position + 4);
                // An entry whose first two values are both zero ends the log. It is not added, and
                // the entries after it on the page are not read.
                if (firstValue == 0 && secondValue == 0)
                {
                    return true;
                }
                // The signed values are stored as hundredths: a raw 1234 becomes 12.34 and a raw
                // -250 becomes -2.5.
                float thirdValue = BitConverter.ToInt32(data.ReceivedData, position + 8) / 100f;
                float fourthValue = BitConverter.ToInt32(data.ReceivedData, position + 12) / 100f;
                entries.Add(new TuningLogEntry(firstValue, secondValue, thirdValue, fourthValue));
            }
            // Returning false means all eight entries on this page were real, so the caller moves
            // on to the next page.
            return false;
        }
        #endregion

        #endregion

        #region ITuningLogDualPulsing

        #region TuningLogDualPulsing

        /// <inheritdoc/>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            // Works like the single-state overload: cleared list, at most 64 pages, stop at the
            // terminating entry.
            entries.Clear();
            for (ushort page = 0; page < 64; page++)
            {
                AEBusCmdData data = new AEBusCmdData(0xCF);
                data.SubCommand = 1;
                data.WriteUShort(page);
                // The state word follows the page number in each page request; the reply is
                // decoded by the same ReadTuningLogPage.
                data.WriteUShort(state);
                int result = Comm.Execute(data, true);
                if (result != 0)
                {
                    return result;
                }
                if (ReadTuningLogPage(data, entries))
                {
                    return result;
                }
            }
            return 0;
        }
        #endregion

        #endregion

        #region IPerformanceMonitorStatistics

        #region TimPerformanceMonitorStatistics

        /// <inheritdoc/>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            // Subcommand 4 with argument word 1 returns a run of 32-bit values, one per four reply
            // bytes.
            data.SubCommand = 4;
            data.WriteUShort(1);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The caller's array is kept when it can hold every value in the reply; elements past
            // the received count keep their previous contents.
            if (statistics.Length < data.ReceivedDataLength / 4)
            {
                statistics = new uint[data.ReceivedDataLength];
            }
            // Each four reply bytes fill one element: a 12-byte reply fills elements 0, 1 and 2.
            for (int position = 0; position < data.ReceivedDataLength; position += 4)
            {
                statistics[position / 4] = BitConverter.ToUInt32(data.ReceivedData, position);
            }
            return result;
        }
        #endregion

        #endregion

        #region IMultipoleMemory
        #endregion

        #region ILoadedConfigFile
        #endregion

        #region ISweepLog

        #region SweepLog
        #endregion

        #endregion

        #region IResetStatistics
        #endregion

        #region IConfigFile
        #endregion

        #region IEasyButtonConfigFile
        #endregion

        #region IEasyButton

        #region EasyButtonWithConfigSave
        #endregion

        #region EasyButtonWithConfigLoad
        #endregion

        #region EasyButtonWithConfigFile
        #endregion

        #endregion

        #region IAutoRunDualPulsing
        #endregion

        #region IAutoRun

        #region AutoRunLoadAndStart
        #endregion

        #region AutoRunLoadRFFrequencyPower
        #endregion

        #region AutoRunLoadRFFrequencyPowerWithMax
        #endregion

        #region AutoRunLoadRFFrequencyPowerWithMaxAndBias
        #endregion

        #region AutoRunExternalIOPowerFactor
        #endregion

        #region AutoRunExternalIOTuningFactor
        #endregion

        #region AutoRunExternalInputs

        #region AutoRunExternalInputs24
        #endregion

        #region AutoRunExternalInputs64
        #endregion

        #endregion

        #endregion
    }
}
