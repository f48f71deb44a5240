/*
 * Reads arc thresholds, network settings, fault and warning text, tuning logs, performance
 * counters, memory words, AC line voltages, user card gains and logging settings from the
 * generator over the bus. Each method builds an AEBusCmdData with command 0xC7, 0xCC or 0xCF, then
 * writes the selector bytes or words that pick the item and runs it with Comm.Execute. It returns
 * any nonzero result at once, leaving its outputs as they stood before that call. On success it
 * decodes ReceivedData at fixed offsets with BitConverter, which uses host byte order
 * (little-endian on usual Windows machines). The fault and warning text lookups keep codes in the
 * class's faultDescriptions and warningDescriptions caches, so the bus is asked only once for each
 * code that succeeds.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// RFGenerator device class.
    /// </summary>
    // Devices implement many interfaces to support as many ALTEVEL Bus commands as possible.
    // If you change the functionality supported by the device, you will probably also
    // need to change the interfaces that the device implements.
    internal partial class Device_7434693_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IColdplateWaterThermistor,
        IRFControlThermistor,
        IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Sends command 0xC7 with selector byte 0x11. The threshold is zeroed before the call, so
        // a failed call hands back 0. A successful call hands back the first two reply bytes as an
        // unsigned value.
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x11);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            // In host order, reply bytes 0xE8 0x03 give 1000 on a little-endian machine.
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Has the same shape as GetArcLowReflectedPowerThreshold, but selector 0x12 makes command
        // 0xC7 return this delay word instead of the threshold.
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay)
        {
            delay = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x12);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Command 0xCC with selector 0x0 returns the address as four bytes, which are copied in
        // the order received.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x0);
            // The new array is assigned before Execute, so the caller's reference is replaced even
            // when the call fails, and then holds four zeros.
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return result;
        }


        // Works like GetIPAddress, with selector 0x1 of command 0xCC.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x1);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return result;
        }

        // Works like GetIPAddress, with selector 0x2 of command 0xCC.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x2);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return result;
        }

        // Selector 0x3 of command 0xCC returns six bytes instead of four; the array is replaced
        // before the call, as in GetIPAddress.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x3);
            macID = new byte[6];
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(cmd.ReceivedData, macID, 6);

            return result;
        }

        // Decodes a single status byte from selector 0x4 of command 0xCC into flags. For example,
        // status 0x54 sets linkDown (0x04), gives link speed 100 (bits 0x30 equal 0x10) and sets
        // fullDuplex (0x40), while readFail, autoNegotiateFail and remoteFault come out false. On
        // a failed call no ref argument is touched.
        public virtual int GetPHYStatus(ref bool readFail,
                                             ref bool autoNegotiateFail,
                                             ref bool linkDown,
                                             ref bool remoteFault,
                                             ref ushort linkSpeed,
                                             ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x4);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            byte status = cmd.ReceivedData[0];
            readFail = (status & 0x01) == 0x01;
            autoNegotiateFail = (status & 0x02) == 0x02;
            linkDown = (status & 0x04) == 0x04;
            remoteFault = (status & 0x08) == 0x08;

            // Bits 4 and 5 carry the speed. Only the patterns 0x10 and 0x00 are mapped; for 0x20
            // or 0x30 linkSpeed keeps whatever value the caller passed in.
            byte linkSpeedBits = (byte)(status & 0x30);
            if (linkSpeedBits == 0x10)
            {
                linkSpeed = 100;
            }
            else if (linkSpeedBits == 0x00)
            {
                linkSpeed = 10;
            }

            fullDuplex = (status & 0x40) == 0x40;

            return result;
        }

        // enabled is set to false before the call, so a failure reports false. On success any
        // nonzero first reply byte reads as true.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x08);
            enabled = false;
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }

        // Returns the cached text when the code was fetched before and reports success without
        // using the bus. Otherwise it sends command 0xCC, selector 0x5C, kind byte 0x01 for faults
        // and the code as a word. Only successful replies are stored, so a failed lookup is tried
        // again on the next call.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x5C);
            cmd.WriteByte(0x01);
            cmd.WriteUShort(faultCode);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            // The whole reply, up to ReceivedDataLength bytes, is text in Encoding.Default. On
            // .NET Framework that is the machine's ANSI code page. Trim then removes leading and
            // trailing white space.
            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // Caching here means each later call for this code returns without a bus round trip.
            faultDescriptions[faultCode] = faultDescription;

            return result;
        }

        // Matches GetFaultDescription, but kind byte 0x02 and a separate cache are used. The same
        // number can therefore hold different fault and warning text.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x5C);
            cmd.WriteByte(0x02);
            cmd.WriteUShort(warningCode);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;

            return result;
        }

        // Selector 0xC8 of command 0xCC returns the name as text, decoded and trimmed the same way
        // as the fault descriptions. domainName is left unchanged if the call fails.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0xC8);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return result;
        }

        // Works like GetIPAddress, with selector 0xCA of command 0xCC.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0xCA);
            address = new byte[4];
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            Array.Copy(cmd.ReceivedData, address, 4);

            return result;
        }

        // Selector 0xCB of command 0xCC returns one unsigned word, taken from the first two reply
        // bytes. dnsConfig is left unchanged on failure.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0xCB);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Clears the list, then asks for pages 0 to 63 with command 0xCF, subcommand 0x01 and the
        // page index. Each reply page holds eight 16-byte entries: frequency at +0, RF state at
        // +4, and signed reflected power and threshold at +8 and +12, both in hundredths. A bus
        // failure partway through returns the error and keeps the entries already added.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            for (ushort entriesIndex = 0; entriesIndex < 64; entriesIndex++)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 0x01;
                cmd.WriteUShort(entriesIndex);
                int result = Comm.Execute(cmd, true);
                if (result != 0)
                {
                    return result;
                }

                // The step of 16 over 128 bytes gives eight entries per page, so the log is read
                // as at most 64 × 8 = 512 entries.
                for (int entryByteIndex = 0; entryByteIndex < 128; entryByteIndex += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmd.ReceivedData, entryByteIndex);
                    uint rfState = BitConverter.ToUInt32(cmd.ReceivedData, entryByteIndex + 4);
                    // An entry whose frequency and RF state are both zero ends the log. It is not
                    // added, later pages are not requested, and the method returns 0.
                    if ((frequency == 0) && (rfState == 0))
                    {
                        // End of log
                        return result;
                    }

                    // A raw value of 12345 becomes 123.45, and a raw -250 becomes -2.50, because
                    // the field is signed.
                    float reflectedPowerWatts = (float)BitConverter.ToInt32(cmd.ReceivedData, entryByteIndex + 8) / 100.0F;
                    float reflectedPowerThreshold = (float)BitConverter.ToInt32(cmd.ReceivedData, entryByteIndex + 12) / 100.0F;
                    entries.Add(new TuningLogEntry(frequency, rfState, reflectedPowerWatts, reflectedPowerThreshold));
                }
            }

            // Reached only when all 64 pages are full with no zero entry, which gives 512 entries.
            return 0;
        }

        // Reads the log for one pulsing state. The state word is written after the page index, and
        // the reply layout and end rule match the overload without a state.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            for (ushort entriesIndex = 0; entriesIndex < 64; entriesIndex++)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 0x01;
                cmd.WriteUShort(entriesIndex);
                cmd.WriteUShort(state);
                int result = Comm.Execute(cmd, true);
                if (result != 0)
                {
                    return result;
                }

                for (int entryByteIndex = 0; entryByteIndex < 128; entryByteIndex += 16)
                {
                    uint frequency = BitConverter.ToUInt32(cmd.ReceivedData, entryByteIndex);
                    uint rfState = BitConverter.ToUInt32(cmd.ReceivedData, entryByteIndex + 4);
                    if ((frequency == 0) && (rfState == 0))
                    {
                        // End of log
                        return result;
                    }

                    float reflectedPowerWatts = (float)BitConverter.ToInt32(cmd.ReceivedData, entryByteIndex + 8) / 100.0F;
                    float reflectedPowerThreshold = (float)BitConverter.ToInt32(cmd.ReceivedData, entryByteIndex + 12) / 100.0F;
                    entries.Add(new TuningLogEntry(frequency, rfState, reflectedPowerWatts, reflectedPowerThreshold));
                }
            }

            return 0;
        }

        // Subcommand 0x04 of command 0xCF, with a zero word, returns one 32-bit counter for every
        // four reply bytes. statistics must not be null, because its Length is read.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x04;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            // The array is replaced only when it is too short. A larger caller array is reused, so
            // with a 40-byte reply and a 16-element array, slots 0 to 9 get new values and slots
            // 10 to 15 keep their old ones.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
            {
                statistics = new uint[cmd.ReceivedDataLength / 4];
            }

            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }

            return result;
        }

        // Sends subcommand 0x05 of command 0xCF with a request of: state word 0, a zero 32-bit
        // word, the address, the offset and a trailing zero word. The first two reply bytes are
        // returned as the value. This is the same request as the state overload called with state
        // 0.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Builds the same request as the overload without a state, except that state takes the
        // first word.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Subcommand 0x09 of command 0xCF returns three unsigned words at reply offsets 0, 2 and
        // 4, one for each phase. Their units are not given by this code.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x09;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Subcommand 0x0C of command 0xCF, with source as a word, returns a signed gain at offset
        // 0 and a signed offset at offset 2. The next four methods share this layout and change
        // only the subcommand.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0C;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Uses subcommand 0x0D for forward power and the same reply layout as
        // GetUserCardSetpointInputGainOffset.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0D;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Uses subcommand 0x0E for reflected power and the same reply layout.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Uses subcommand 0x0F for delivered power and the same reply layout.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0F;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Uses subcommand 0x11 for DC bias input and the same reply layout.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x11;
            cmd.WriteUShort(source);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Subcommand 0x15 takes two bytes. The first picks the log (0x00 internal, 0x01
        // communication) and the second picks the item (0x00 enabled, 0x03 memory mode, 0x04
        // buffer mode, 0x05 process status mask). Here, a nonzero first reply byte means enabled.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }


        // Uses the communication log selector 0x01 with item 0x00, so it matches
        // GetInternalLoggingEnabled apart from which log is asked.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }

        // Uses internal log 0x00 with item 0x03. The mode is the first four reply bytes as an
        // unsigned 32-bit value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Uses communication log 0x01 with item 0x03, decoded like the internal memory mode.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Uses internal log 0x00 with item 0x04, decoded as an unsigned 32-bit value.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Uses communication log 0x01 with item 0x04, decoded as an unsigned 32-bit value.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Uses internal log 0x00 with item 0x05. The mask is the first four reply bytes; there is
        // no communication log counterpart for this item.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x05);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Subcommand 0x16 with a first word of 0 asks for the list. The reply starts with an
        // unsigned count word followed by one byte per event. The list is cleared only after a
        // successful call, so on failure the caller's entries remain.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(0x00);
            cmd.WriteUShort(0x00);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            eventList.Clear();
            ushort numEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Events start at reply byte 2, so a count of 3 reads bytes 2, 3 and 4 in that order.
            for (int i = 2; i < (numEvents + 2); i++)
            {
                eventList.Add(cmd.ReceivedData[i]);
            }

            return result;
        }

        // The reply is read from byte 1, so byte 0 is not used here. Byte 7 gives the command
        // count, and each command then follows as an ALTEVEL bus command byte, a data length and
        // that many data bytes.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // A first word of 1 switches subcommand 0x16 from the event list to the settings of
            // the event given in the second word.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(eventNumber);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte numCommands = cmd.ReceivedData[7];
            // Cleared only after the call succeeds, so on failure the caller's commands list, like
            // the other ref values, is left as passed in.
            commands.Clear();
            // Command records begin right after the count byte. For example, bytes 0x85 0x02 0x10
            // 0x20 0x41 0x00 from here give (0x85, [0x10, 0x20]) and then (0x41, []).
            int returnDataIndex = 8;
            for (int i = 0; i < numCommands; i++)
            {
                byte aeBus = cmd.ReceivedData[returnDataIndex];
                returnDataIndex += 1;
                byte numData = cmd.ReceivedData[returnDataIndex];
                returnDataIndex += 1;
                // A zero data length still yields an empty array rather than null, and the index
                // moves past only the two header bytes.
                byte[] commandData = new byte[numData];
                if (numData > 0)
                {
                    Array.Copy(cmd.ReceivedData, returnDataIndex, commandData, 0, numData);
                    returnDataIndex += numData;
                }

                commands.Add(new Tuple<byte, byte[]>(aeBus, commandData));
            }

            return result;
        }

        // Subcommand 0x17 takes a word that picks the interface: 1 in this method, 2 for the flash
        // port and 4 for Ethernet. The port counts as enabled only when the reply word equals
        // exactly 1; any other value gives false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x01);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }

        // Sends interface word 0x02 and decodes the reply like the host port check.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x02);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }

        // Sends interface word 0x04. As in the other two checks, only a reply word of 1 means
        // enabled.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x04);
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }
    }
}
