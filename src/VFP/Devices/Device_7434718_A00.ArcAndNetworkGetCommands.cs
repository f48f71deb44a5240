/*
 * Reads settings and readings from the device over the AE bus; nothing here changes device state.
 * Each method builds an AECommLibrary.AEBusCmdData with a command code: 0xC7 for arc settings,
 * 0xCC for network items and fault or warning text, and 0xCF with a SubCommand for logs,
 * diagnostics and user card values. It then adds selector bytes, runs the request through
 * Comm.Execute and decodes ReceivedData into the caller's parameters. A nonzero status from
 * Execute is returned at once, before any decoding. The only state shared across calls here is the
 * pair of description dictionaries used as caches by the fault and warning lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {

        // Reads a 32-bit arc event count with command 0xC7, selector 1. Unlike most 0xC7
        // selectors, which return a ushort, this one reads four reply bytes starting at offset 0.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // An out parameter must be assigned on every path, so it starts at 0. A failed Execute
            // therefore gives the caller 0 along with the nonzero status.
            events = 0;

            // 0xC7 is the command code shared by all the arc getters in this file; only the
            // selector byte written next tells them apart.
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(1);
            // Every Execute call in this file passes true as the second argument. The returned
            // status is passed back to the caller unchanged.
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // BitConverter reads in host byte order, so on a little-endian PC the bytes 01 00 00
            // 00 give 1. The reply must hold at least four bytes, or ToUInt32 throws.
            events = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Same request as GetArcEventsPerRun but with selector 2. Both decode a uint, so a wrong
        // selector here would quietly return the other counter.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(2);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            events = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Selector 3 returns a 16-bit value taken from the first two reply bytes; on a
        // little-endian host, 2C 01 gives 300.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(3);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 4. The 16-bit mode is returned as the raw number, with no mapping to named
        // modes here.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(4);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 5, decoded the same way as the other ushort arc settings.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(5);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 6; the latch state comes back as a raw ushort.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(6);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            state = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 7; the control setting comes back as a raw ushort.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(7);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 8; the first two reply bytes are returned as a ushort.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(8);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 9; the first two reply bytes are returned as a ushort.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(9);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 10; the first two reply bytes are returned as a ushort.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(10);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            attempts = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 11; the first two reply bytes are returned as a ushort.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(11);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            window = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Selector 12. It is the third selector decoded as a 32-bit counter, after selectors 1 and
        // 2, so it needs four reply bytes.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(12);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            events = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Selector 13; the first two reply bytes are returned as a ushort.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xC7);
            d.WriteByte(13);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Command 0xCC carries network items, chosen by the first byte written; selector 0 returns
        // a four-byte address.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(0);
            // The array is replaced before Execute runs, so the caller's old array is dropped even
            // when the call fails, and a failure leaves four zero bytes.
            address = new byte[4];
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // Copies the first four reply bytes in wire order, so reply byte 0 becomes address[0].
            // The reply must hold at least four bytes.
            Array.Copy(d.ReceivedData, address, 4);
            return result;
        }

        // Selector 1, with the same allocate-then-copy layout as GetIPAddress.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(1);
            address = new byte[4];
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(d.ReceivedData, address, 4);
            return result;
        }

        // Selector 2, with the same four-byte layout as GetIPAddress.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(2);
            address = new byte[4];
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(d.ReceivedData, address, 4);
            return result;
        }

        // Selector 3 returns six bytes, so the array is sized 6 and the first six reply bytes are
        // copied in order.
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(3);
            macID = new byte[6];
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(d.ReceivedData, macID, 6);
            return result;
        }

        // Selector 4 returns one status byte that is unpacked into six values. None of the ref
        // parameters is touched if Execute fails.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(4);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            byte phyStatus = d.ReceivedData[0];
            // Bits 0 to 3 are independent flags, tested with the masks 0x01, 0x02, 0x04 and 0x08.
            readFail = (phyStatus & 0x01) == 0x01;
            autoNegotiateFail = (phyStatus & 0x02) == 0x02;
            linkDown = (phyStatus & 0x04) == 0x04;
            remoteFault = (phyStatus & 0x08) == 0x08;
            // Bits 4 and 5 together encode the speed: 0x10 gives 100 and 0x00 gives 10. The values
            // 0x20 and 0x30 match neither branch, so linkSpeed keeps whatever the caller passed
            // in. For example, status 0x54 yields linkDown true, speed 100 and fullDuplex true.
            byte speed = (byte)(phyStatus & 0x30);
            if (speed == 0x10)
            {
                linkSpeed = 100;
            }
            else if (speed == 0x00)
            {
                linkSpeed = 10;
            }
            // Bit 6 is the duplex flag; bit 7 is not read.
            fullDuplex = (phyStatus & 0x40) == 0x40;
            return result;
        }

        // Selector 8. enabled is cleared before Execute runs, so a failed call reports false.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(8);
            enabled = false;
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // ToBoolean is true for any nonzero first byte, so both 0x01 and 0xFF mean enabled.
            enabled = BitConverter.ToBoolean(d.ReceivedData, 0);
            return result;
        }

        // Checks the faultDescriptions dictionary first. A code that was already fetched
        // successfully is answered with no bus traffic and returns 0.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            // The request is selector 92, then kind byte 0x01 for faults (warnings use 0x02
            // below), then the 16-bit code.
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(92);
            d.WriteByte(0x01);
            d.WriteUShort(faultCode);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // Decodes exactly ReceivedDataLength bytes with the platform default encoding, then
            // trims whitespace from both ends.
            faultDescription = Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            // Only successful replies reach this point. A failed lookup returns earlier and is not
            // cached, so the next call asks the device again. The indexer adds a new entry or
            // overwrites an existing one.
            faultDescriptions[faultCode] = faultDescription;
            return result;
        }

        // Mirrors GetFaultDescription, but with kind byte 0x02 and its own warningDescriptions
        // cache, so a fault and a warning with the same number never share a cached text.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(92);
            d.WriteByte(0x02);
            d.WriteUShort(warningCode);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            warningDescription = Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return result;
        }

        // Selector 0xC8 returns text decoded like the fault descriptions. domainName is not reset
        // first, so a failure leaves the caller's value unchanged.
        public virtual int GetDomainName(ref string domainName)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(0xC8);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            domainName = Encoding.Default.GetString(d.ReceivedData, 0, d.ReceivedDataLength).Trim();
            return result;
        }

        // Selector 0xCA. Like GetIPAddress, the array is allocated before Execute runs and then
        // filled from the first four reply bytes.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(0xCA);
            address = new byte[4];
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            Array.Copy(d.ReceivedData, address, 4);
            return result;
        }

        // Selector 0xCB. dnsConfig is not preset, so a failed call leaves the caller's value in
        // place.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCC);
            d.WriteByte(0xCB);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            dnsConfig = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Reads the tuning log in up to 64 requests, each using 0xCF subcommand 0x01 with the
        // block number. Each block reply is parsed as eight 16-byte records.
        public virtual int GetTuningLogContents(ref List<Forms.TuningLog.TuningLogEntry> entries)
        {
            // The list is emptied first. If a later block fails, the caller gets the nonzero
            // status together with the records gathered from the earlier blocks.
            entries.Clear();
            for (ushort blockIgnit = 0; blockIgnit < 64; blockIgnit++)
            {
                AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
                d.SubCommand = 0x01;
                d.WriteUShort(blockIgnit);
                int result = Comm.Execute(d, true);
                if (result != 0)
                {
                    return result;
                }
                // A stride of 8 * 2 = 16 bytes over 128 gives offsets 0, 16, ..., 112: eight
                // records per block, and at most 512 in total. Each reply must hold 128 bytes.
                for (int i = 0; i < 128; i += 8 * 2)
                {
                    uint timestampSecs = BitConverter.ToUInt32(d.ReceivedData, i);
                    uint timestampMsecs = BitConverter.ToUInt32(d.ReceivedData, i + 4);
                    // A record whose seconds and milliseconds are both zero ends the log. The
                    // method returns at once with a status of 0 and skips the remaining records
                    // and blocks.
                    if (timestampSecs == 0 && timestampMsecs == 0)
                    {
                        return result;
                    }
                    // The signed 32-bit values are scaled by 1/100, so raw 1234 becomes 12.34 and
                    // raw -50 becomes -0.5.
                    float reflectionCoeff = (float)BitConverter.ToInt32(d.ReceivedData, i + 8) / 100f;
                    float impedance = (float)BitConverter.ToInt32(d.ReceivedData, i + 12) / 100f;
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(timestampSecs, timestampMsecs, reflectionCoeff, impedance));
                }
            }
            // Reached only when all 64 blocks were full and no zero timestamp was found.
            return 0;
        }

        // Same as the other overload, except that the caller's state word is written after the
        // block number in each request. Parsing, scaling and the zero-timestamp stop are
        // identical.
        public virtual int GetTuningLogContents(ushort state, ref List<Forms.TuningLog.TuningLogEntry> entries)
        {
            entries.Clear();
            for (ushort blockIgnit = 0; blockIgnit < 64; blockIgnit++)
            {
                AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
                d.SubCommand = 0x01;
                d.WriteUShort(blockIgnit);
                d.WriteUShort(state);
                int result = Comm.Execute(d, true);
                if (result != 0)
                {
                    return result;
                }
                for (int i = 0; i < 128; i += 8 * 2)
                {
                    uint timestampSecs = BitConverter.ToUInt32(d.ReceivedData, i);
                    uint timestampMsecs = BitConverter.ToUInt32(d.ReceivedData, i + 4);
                    if (timestampSecs == 0 && timestampMsecs == 0)
                    {
                        return result;
                    }
                    float reflectionCoeff = (float)BitConverter.ToInt32(d.ReceivedData, i + 8) / 100f;
                    float impedance = (float)BitConverter.ToInt32(d.ReceivedData, i + 12) / 100f;
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(timestampSecs, timestampMsecs, reflectionCoeff, impedance));
                }
            }
            return 0;
        }

        // Subcommand 0x04 with word 0x01. The reply is read as consecutive 32-bit values.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x04;
            d.WriteUShort(0x01);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // If the caller's array has fewer than ReceivedDataLength / 4 elements, a new, larger
            // array replaces it. Otherwise the existing array is reused, and any elements past the
            // reply keep their old values.
            if (statistics.Length < d.ReceivedDataLength / 4)
            {
                statistics = new uint[d.ReceivedDataLength];
            }
            // Steps four bytes at a time and stores into index i / 4, so a 12-byte reply fills
            // indices 0, 1 and 2.
            for (int i = 0; i < d.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(d.ReceivedData, i);
            }
            return result;
        }

        // Subcommand 0x05. The request holds a zero word, a zero 32-bit value, the 32-bit address,
        // and the offset widened to 32 bits. The first two reply bytes are returned as value.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x05;
            d.WriteUShort(0);
            d.WriteUInt(0);
            d.WriteUInt(address);
            d.WriteUInt(offset);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Subcommand 0x08. The 16-bit reading is converted to float with no scaling, so raw 250
        // yields 250.0f.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x08;
            d.WriteUShort(0);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            airFlow = BitConverter.ToUInt16(d.ReceivedData, 0);
            return result;
        }

        // Subcommand 0x09 returns three consecutive ushorts at offsets 0, 2 and 4, one per phase,
        // so the reply must hold six bytes.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x09;
            d.WriteUShort(0);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            phase1 = BitConverter.ToUInt16(d.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(d.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(d.ReceivedData, 4);
            return result;
        }

        // Subcommand 0x0C sends the source word. The reply holds a signed gain at offset 0 and a
        // signed offset at offset 2; on a little-endian host, FF FF decodes as -1.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x0C;
            d.WriteUShort(source);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(d.ReceivedData, 0);
            offset = BitConverter.ToInt16(d.ReceivedData, 2);
            return result;
        }

        // Subcommand 0x0D, with the same source request and the same signed gain/offset layout.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x0D;
            d.WriteUShort(source);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(d.ReceivedData, 0);
            offset = BitConverter.ToInt16(d.ReceivedData, 2);
            return result;
        }

        // Subcommand 0x0E, with the same source request and the same signed gain/offset layout.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x0E;
            d.WriteUShort(source);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(d.ReceivedData, 0);
            offset = BitConverter.ToInt16(d.ReceivedData, 2);
            return result;
        }

        // Subcommand 0x0F, with the same source request and the same signed gain/offset layout.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x0F;
            d.WriteUShort(source);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(d.ReceivedData, 0);
            offset = BitConverter.ToInt16(d.ReceivedData, 2);
            return result;
        }

        // Subcommand 0x11, with the same source request and the same signed gain/offset layout.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x11;
            d.WriteUShort(source);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            gain = BitConverter.ToInt16(d.ReceivedData, 0);
            offset = BitConverter.ToInt16(d.ReceivedData, 2);
            return result;
        }

        // Subcommand 0x15 reads one logging setting chosen by two bytes. The first byte picks the
        // log: 0x00 for internal, 0x01 for communication. The second picks the item: 0x00 enabled,
        // 0x03 memory mode, 0x04 buffer mode, 0x05 process status mask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x00);
            d.WriteByte(0x00);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // Any nonzero first reply byte means enabled.
            enabled = BitConverter.ToBoolean(d.ReceivedData, 0);
            return result;
        }

        // Same item byte as GetInternalLoggingEnabled, but the first byte 0x01 selects the
        // communication log.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x01);
            d.WriteByte(0x00);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToBoolean(d.ReceivedData, 0);
            return result;
        }

        // Item 0x03 of the internal log, returned as a raw 32-bit value.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x00);
            d.WriteByte(0x03);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Item 0x03 of the communication log, returned as a raw 32-bit value.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x01);
            d.WriteByte(0x03);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Item 0x04 of the internal log, returned as a raw 32-bit value.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x00);
            d.WriteByte(0x04);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Item 0x04 of the communication log, returned as a raw 32-bit value.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x01);
            d.WriteByte(0x04);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Item 0x05 of the internal log, returned as a 32-bit mask with its bits left as received.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x15;
            d.WriteByte(0x00);
            d.WriteByte(0x05);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            mask = BitConverter.ToUInt32(d.ReceivedData, 0);
            return result;
        }

        // Subcommand 0x16 with two zero words. The reply starts with a 16-bit count, followed by
        // that many one-byte event codes.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(0xCF);
            d.SubCommand = 0x16;
            d.WriteUShort(0x00);
            d.WriteUShort(0x00);
            int result = Comm.Execute(d, true);
            if (result != 0)
            {
                return result;
            }
            // The list is cleared only after a successful Execute, so a failed call leaves the
            // caller's list as it was.
            eventList.Clear();
            ushort eventListSize = BitConverter.ToUInt16(d.ReceivedData, 0);
            // The loop runs from index 2 through count + 1. On a little-endian host, the bytes 03
            // 00 0A 0B 0C give a count of 3 and add 0x0A, 0x0B and 0x0C.
            for (int i = 2; i < eventListSize + 2; i++)
            {
                eventList.Add(d.ReceivedData[i]);
            }
            return result;
        }
    }
}
