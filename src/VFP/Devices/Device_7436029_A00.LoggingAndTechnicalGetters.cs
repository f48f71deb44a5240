/*
 * Reads settings, measurements and logs from the generator. Each method builds an AEBusCmdData
 * request, sends it through Comm.Execute and decodes fixed offsets of the reply buffer into ref or
 * out parameters. Most requests use command 0xCF with a sub-command and one or two selector words,
 * while the network and description lookups use 0xCC with a leading byte. Every method returns 0
 * on success or the nonzero code from Comm.Execute, and outputs the method does not set before the
 * request keep their old values on failure. Fault and warning texts are cached in shared
 * dictionaries, and the internal, communication and sweep logs are fetched page by page and turned
 * into entry objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IPhaseAngleMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointPowerAndCurrentDLP,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsScorpius,
        VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedanceCurrent,
        VFP.Forms.Configuration.SpecialAlgorithms.IRFOnDelay,
        VFP.Forms.Configuration.SpecialAlgorithms.INoPlasmaMonitoringConfiguration,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseSyncSignals,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Configuration.General.ISleepMode,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQDebugPhaseChannel,
        VFP.Forms.FastDAQ.IFastDAQDebug,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.FastDAQ.IFastDAQPhaseChannel,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
        VFP.Forms.Technical.Measurement.IPhaseAngleFET,
        VFP.Forms.Technical.Measurement.IActualMeasurementDelay,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.Thermistor.IColdplateRFDCThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitDLP,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Configuration.Test.IChamberTest,
        VFP.Forms.Configuration.Test.IChamberTestEngineering
    {
        #region Virtual Methods
        #region Misc Functions
        // Returns a fault's text from the faultDescriptions cache when present, otherwise asks the
        // device with selector 0x01 under byte 0x5C. Only a successful reply is cached, so a
        // failed lookup leaves faultDescription unchanged and is retried on the next call.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // Request layout: command 0xCC, byte 0x5C, selector byte 0x01 for faults, then the
            // 16-bit code; GetWarningDescription differs only in the selector.
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(0x01);
            cmdData.WriteUShort(faultCode);

            int error = Comm.Execute(cmdData, true);

            if(error == 0)
            {
                // The whole reply payload is the text. It is decoded with Encoding.Default, whose
                // code page depends on the runtime, and trimmed so padding or trailing whitespace
                // does not reach the cache.
                faultDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
                faultDescriptions[faultCode] = faultDescription;
            }

            return error;
        }

        // Same lookup-then-cache flow as GetFaultDescription but against warningDescriptions with
        // selector 0x02. The two caches are separate, so the same number can hold one text as a
        // fault and another as a warning.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(0x02);
            cmdData.WriteUShort(warningCode);

            int error = Comm.Execute(cmdData, true);

            if (error == 0)
            {
                warningDescription = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
                warningDescriptions[warningCode] = warningDescription;
            }

            return error;
        }

        // Reads the configured domain name as text; on failure domainName keeps its previous
        // value.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0xC8);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            domainName = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return error;
        }

        // Returns the DNS server address as the first four reply bytes, in reply order.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0xCA);

            // The array is replaced before the request, so on failure the caller receives four
            // zero bytes rather than its old array.
            address = new byte[4];
            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            Array.Copy(cmdData.ReceivedData, address, 4);
            return error;
        }

        // Reads a 16-bit DNS configuration word from the first two reply bytes and returns it raw,
        // without interpretation.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCC);
            cmdData.WriteByte(0xCB);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }

        // Fills statistics with consecutive 32-bit counters decoded from the reply, four bytes
        // each.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x04;
            cmdData.WriteUShort(0x0001);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            // The caller's array is reused when it holds at least ReceivedDataLength / 4 items,
            // and elements past the decoded count keep their old values. Otherwise a new array
            // with ReceivedDataLength elements is allocated. For example, a 40-byte reply gives 10
            // counters, so an 8-element array is replaced by a 40-element one with only the first
            // 10 set.
            if (statistics.Length < cmdData.ReceivedDataLength / 4)
                statistics = new uint[cmdData.ReceivedDataLength];

            for (int i = 0; i < cmdData.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(cmdData.ReceivedData, i);

            return error;
        }

        // Reads a 16-bit value at address plus offset. The request is a zero state word, a zero
        // 32-bit word, the 32-bit address, and the offset written with WriteUInt, so the offset
        // takes four bytes.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x05;
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUInt(offset);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return error;
        }

        // Reads a 32-bit value at address plus offset with a zero state word. The offset is
        // written as a 16-bit word followed by a zero word, filling four bytes just as the 16-bit
        // overload's offset does.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref uint value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x05;
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return error;
        }

        // Same as the 32-bit overload above, but the caller chooses the leading state word instead
        // of sending 0.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref uint value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x05;
            cmdData.WriteUShort(state);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return error;
        }

        // Reads three raw 16-bit AC line values in one request, taken from reply bytes 0, 2 and 4
        // in phase order; no scaling is applied here.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x09;
            cmdData.WriteUShort(0);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return error;
        }

        #region Internal Data Log Functions
        // Logging parameters share sub-command 0x15 with two selector bytes. The first picks the
        // log (0x00 internal, 0x01 communication) and the second the parameter (0x00 enabled, 0x03
        // memory mode, 0x04 buffer mode, 0x05 process status mask).
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            // BitConverter.ToBoolean treats any nonzero first byte as true.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return error;
        }

        // Same request as GetInternalLoggingEnabled, with log selector 0x01 for the communication
        // log.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return error;
        }

        // Returns the raw 32-bit memory mode of the internal log;
        // GetCommunicationLoggingMemoryMode reads the same parameter for the communication log.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return error;
        }

        // Communication-log counterpart of GetInternalLoggingMemoryMode, differing only in the
        // first selector byte.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return error;
        }

        // Parameter selector 0x04 returns the buffer mode as a raw 32-bit value; the communication
        // variant below differs only in the log selector.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return error;
        }

        // Communication-log counterpart of GetInternalLoggingMemoryBufferMode.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return error;
        }

        // Returns the 32-bit process status mask of the internal log using parameter selector
        // 0x05; this group has no communication-log version.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return error;
        }

        // Reads the list of event bytes with sub-command 0x16 and two zero words. The reply starts
        // with a 16-bit count followed by one byte per event, so a reply of 03 00 05 07 09 yields
        // the list 5, 7, 9.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            // The list is cleared only after a successful reply, so on failure the caller keeps
            // its previous contents.
            eventList.Clear();

            ushort numEvents = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            for (int i = 2; i < numEvents + 2; i++)
            {
                eventList.Add(cmdData.ReceivedData[i]);
            }

            return error;
        }

        // Reads one event's configuration with sub-command 0x16, selector word 0x01 and the event
        // number. Fixed fields sit at reply bytes 1 to 7 (byte 0 is not read), and a
        // variable-length command list follows from byte 8.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase,
            ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(0x01);
            cmdData.WriteUShort(eventNumber);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0x01);
            polarity = cmdData.ReceivedData[0x02];
            timeBase = cmdData.ReceivedData[0x03];
            preTriggerEvents = cmdData.ReceivedData[0x04];
            postTriggerEvents = cmdData.ReceivedData[0x05];
            rfLoggingMode = cmdData.ReceivedData[0x06];

            // Each command is encoded as a command byte, a length byte and that many parameter
            // bytes, read back to back. For example, with two commands and the bytes 10 02 AA BB
            // 20 00 from offset 8, the list becomes (0x10, [AA, BB]) and (0x20, empty).
            byte numCommands = cmdData.ReceivedData[0x07];
            commands.Clear();

            int index = 8;
            for (int i = 0; i < numCommands; i++)
            {
                byte command = cmdData.ReceivedData[index];
                index++;

                byte numBytes = cmdData.ReceivedData[index];
                index++;

                // A zero length still yields an empty array, so every tuple has a non-null
                // parameter.
                byte[] parameter = new byte[numBytes];
                if (numBytes > 0)
                {
                    Array.Copy(cmdData.ReceivedData, index, parameter, 0, numBytes);
                    index += numBytes;
                }

                commands.Add(new Tuple<byte, byte[]>(command, parameter));
            }

            return error;
        }
        #endregion Internal Data Log Functions

        // The three port queries share sub-command 0x17 and differ only in the selector word
        // (0x01, 0x02, 0x04). A port counts as enabled only when the reply word is exactly 1; any
        // other value gives false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x01);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 0x01;

            return error;
        }

        // Flash port variant of the query, with selector word 0x02.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x02);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 0x01;

            return error;
        }

        // Ethernet port variant of the query, with selector word 0x04.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(0x04);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 0x01;

            return error;
        }

        // Downloads the whole internal data log page by page with sub-command 0x18 and log
        // selector 0x00, then splits the collected bytes into DataLogEntry objects. Returns 0 when
        // finished, or the first failing page's error with logEntries left empty.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();

            List<byte> dataLog = new List<byte>();

            // The do-while always requests page 0 first. Each reply carries the last page number
            // at bytes 2 and 3, and the loop continues until page exceeds it. Payload bytes start
            // at offset 6 and are appended in page order.
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(0x00);
                cmdData.WriteUShort(page);

                int error = Comm.Execute(cmdData, true);
                if (error != 0)
                    return error;

                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    dataLog.Add(cmdData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            int indexStart = 0;
            int indexEnd = 0;

            logEntries.Clear();
            if (dataLog.Count == 0)
                return 0;

            while (true)
            {
                // Entries are split at 0xFF bytes. The search starts one past the current start,
                // so the 0xFF that opens an entry stays inside it instead of ending it at once.
                // For the bytes FF a b FF c, the first search finds index 3 and gives entry (0,
                // 3); the next search finds nothing and gives the tail entry (3, 2).
                indexEnd = dataLog.IndexOf(0xFF, indexStart + 1);
                // IndexOf returns -1 when no further 0xFF exists, which selects the last entry
                // reaching to the end of the buffer. The first byte always starts an entry, even
                // if it is not 0xFF.
                if (indexEnd > 0)
                {
                    logEntries.Add(new DataLogEntry(dataLog, indexStart, indexEnd - indexStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(dataLog, indexStart, dataLog.Count - indexStart));
                    break;
                }

                indexStart = indexEnd;
            }

            return 0;
        }

        #region Communication Log Functions
        // Same paging and splitting as GetInternalDataLogContents, but with log selector 0x01 to
        // read the communication log.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();

            List<byte> dataLog = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);
                cmdData.SubCommand = 0x18;
                cmdData.WriteUShort(0x01);
                cmdData.WriteUShort(page);

                int error = Comm.Execute(cmdData, true);
                if (error != 0)
                    return error;

                // The last page number is refreshed from every reply, so the loop bound follows
                // the most recent page.
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    dataLog.Add(cmdData.ReceivedData[i]);
                }

                page++;
            } while (page <= lastPage);

            int indexStart = 0;
            int indexEnd = 0;

            logEntries.Clear();
            if (dataLog.Count == 0)
                return 0;

            // Entries are split at 0xFF markers exactly as in the internal log, with the opening
            // marker kept inside each entry.
            while (true)
            {
                indexEnd = dataLog.IndexOf(0xFF, indexStart + 1);
                if (indexEnd > 0)
                {
                    logEntries.Add(new DataLogEntry(dataLog, indexStart, indexEnd - indexStart));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(dataLog, indexStart, dataLog.Count - indexStart));
                    break;
                }

                indexStart = indexEnd;
            }

            return 0;
        }
        #endregion Communication Log Functions

        #region Sweep Log Functions
        // Reads one page of the sweep log with sub-command 0x1B. Unlike the data logs, the caller
        // drives paging: it passes page and receives lastPage to decide whether to ask again.
        // entries is cleared and refilled only on success.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(page);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            // Reply bytes 2-3 hold the last page and bytes 4-5 the payload length. Adding the
            // 6-byte header turns the length into an end offset, so 24 payload bytes give records
            // at offsets 6, 14 and 22.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort dataLength = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            dataLength += 6;

            int index = 6;

            entries.Clear();
            while (index < dataLength)
            {
                // Each 8-byte record holds a 32-bit tuning word, a signed 16-bit phase and a
                // 16-bit reflected power. The word is scaled by DDSClockFrequency / 2^32, with
                // 2^31 added before the division to round to nearest. For example, a word of
                // 0x40000000 with a 100,000,000 clock gives 25,000,000.
                long frequency = ((long)BitConverter.ToUInt32(cmdData.ReceivedData, index) * (long)DDSClockFrequency + (1L << 31)) / (1L << 32);
                // Phase is a signed fraction in [-1, 1): a raw value of 16384 gives 0.5 and -32768
                // gives -1.
                float phase = (float)(BitConverter.ToInt16(cmdData.ReceivedData, index + 4) / Math.Pow(2, 15));
                ushort reflectedPower = BitConverter.ToUInt16(cmdData.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(frequency, phase, reflectedPower));
                index += 8;
            }

            return error;
        }
        #endregion Sweep Log Functions
        #endregion Misc Functions

        #region Technical Functions

        #region 1.4 Phase Offset Calibration
        // Reads the phase offset calibration for the given source by sending the source and two
        // zero words with sub-command 0x1D; the reply word is returned raw.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.5 DC Section FPGA
        // Reads one 16-bit register of the selected DC section FPGA at offset and returns it raw.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x27;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.7 Masked Faults
        // Returns the 16-bit non-volatile fault status word as received, without decoding bits.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x30;
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            status = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.8 Dynamic Measurement Correction
        // Any nonzero state is sent as 1, so only 0 and 1 reach the device. delay is set to 0
        // first because it is an out parameter, so callers see 0 after a failed request.
        public virtual int GetActualMeasurementDelay(int state, out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort((state == 0) ? (ushort)0x0000 : (ushort)0x0001);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.13 DC Section
        // DC voltage, current and power use sub-commands 0x42, 0x43 and 0x44 with a zero selector
        // and return the raw, unscaled 16-bit reply.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            voltage = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }

        // Same pattern as GetDCVoltage, with sub-command 0x43.
        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x43;
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            current = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }

        // Same pattern as GetDCVoltage, with sub-command 0x44.
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x44;
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            power = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.14 DC Fault Log
        // Reads the latched DC fault log as 16-bit words. The array is replaced by one sized to
        // half the reply length, so a 10-byte reply gives 5 words and an odd trailing byte is
        // dropped. On failure data keeps its previous array.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(0x00);
            
            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            data = new ushort[cmdData.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = BitConverter.ToUInt16(cmdData.ReceivedData, i * 2);

            return error;
        }
        #endregion
        #endregion


        #region Measurement
        // State 0 is sent as 1 and any other state as 0, the reverse of the mapping in
        // GetActualMeasurementDelay. The first four reply bytes are read as a float, and angle is
        // 0 after a failure.
        public virtual int GetPhaseAngleAtFETs(int state, out float angle)
        {
            angle = 0f;

            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x4C;
            cmdData.WriteUShort(state == 0 ? (ushort)0x0001 : (ushort)0x0000);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            angle = BitConverter.ToSingle(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.17 FastDAQ Debug
        // Mode and channel reads share sub-command 0x4E; this one sends selector 0.
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x4E;
            cmdData.WriteUShort(0x00);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }

        // Sends the channel number as the selector, so channel 0 produces the same request as
        // GetFastDAQDebugMode.
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x4E;
            cmdData.WriteUShort(channel);

            int error = Comm.Execute(cmdData, true);
            if (error != 0)
                return error;

            variable = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #endregion Virtual Methods
    }
}
