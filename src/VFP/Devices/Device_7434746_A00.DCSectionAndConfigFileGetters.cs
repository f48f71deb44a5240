/*
 * Reads configuration, measurement, calibration, log and clock values from the generator, sending
 * one bus request per method and unpacking the reply. Each method fills an AEBusCmdData with a
 * command number and, in most cases, a sub-command and argument words. It then runs the request
 * through Comm.Execute with the second argument true and returns that integer status. A zero
 * status means the bytes in ReceivedData are decoded into the ref or out parameters; any other
 * status is returned at once, before any decoding. The methods use no shared state other than
 * Comm, and the paged config-file and error-log readers report a next index that can be passed
 * back as the start of the following request.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Forms.Configuration.RTC;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, 
        VFP.Forms.Main.Input.IPowerOnOff, 
        VFP.Forms.Main.Input.IControlMode, 
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing, 
        VFP.Forms.Main.Input.ISetpoint, 
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, 
        VFP.Forms.Main.Input.IRegulationMode, 
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, 
        VFP.Forms.Main.Readout.IExternalReadbackBias, 
        VFP.Forms.Main.Info.IUnitInfo, 
        VFP.Forms.Main.Info.IGeneratorReadings, 
        VFP.Forms.Main.Info.IFenneRo, 
        VFP.Forms.Main.Info.IProcessStatus, 
        VFP.Forms.Main.Info.IFaultsWarnings, 
        VFP.Forms.Main.IBasicViewDualPulsing, 
        VFP.Forms.Main.IBasicViewStandard, 
        VFP.Forms.Configuration.Watchdog.IWatchdog, 
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, 
        VFP.Forms.Configuration.Limits.IPowerLimits, 
        VFP.Forms.Configuration.Network.INetwork, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasic, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, 
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, 
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IIgnitionMode, 
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencyStep, 
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain, 
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, 
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFrequencySkip, 
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IContinuousSweep, 
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, 
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, 
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, 
        VFP.Forms.Configuration.Frequency.IFastIgnition, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, 
        VFP.Forms.Configuration.Pulsing.IPulsingMode, 
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, 
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, 
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, 
        VFP.Forms.Configuration.Pulsing.IPulsingOutput, 
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, 
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, 
        VFP.Forms.Configuration.Pulsing.IPulsingRamp, 
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, 
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, 
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, 
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, 
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, 
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, 
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, 
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, 
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, 
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, 
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, 
        VFP.Forms.Configuration.Pulsing.IPulseModulation, 
        VFP.Forms.Configuration.Pulsing.IPulseBoost, 
        VFP.Forms.Configuration.PIN.IPINReadOnly, 
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, 
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, 
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, 
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, 
        VFP.Forms.Configuration.SerialPort.ISerialPort, 
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, 
        VFP.Forms.Configuration.AutoStability.IAutoStability, 
        VFP.Forms.Configuration.Recipe.IRecipe, 
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, 
        VFP.Forms.Configuration.IEditRecipeDualPulsing, 
        VFP.Forms.Configuration.IEditRecipe, 
        VFP.Forms.Configuration.IMD.IIMDControl, 
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, 
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, 
        VFP.Forms.Configuration.ArcManagement.IArcStatus, 
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, 
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, 
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, 
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, 
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, 
        VFP.Forms.Configuration.RTC.IRealTimeClock, 
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, 
        VFP.Forms.Configuration.UserCard.IUserCardLowScale, 
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, 
        VFP.Forms.Configuration.CEX.ICexControl, 
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig, 
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState, 
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, 
        VFP.Forms.Configuration.General.IStateControlMethodOverride, 
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, 
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, 
        VFP.Forms.Configuration.SyncTech.ISyncTech, 
        VFP.Forms.Logging.ILogging, 
        VFP.Forms.SmithChart.ISmithChart, 
        VFP.Forms.Monitor.IMonitor, 
        VFP.Forms.DataLogging.ICustomerInternalDataLogging, 
        VFP.Forms.Statistics.IStatisticsDisplay, 
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, 
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, 
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, 
        VFP.Forms.FastDAQ.IFastDAQ, 
        VFP.Forms.Technical.PIN.IPINEdit, 
        VFP.Forms.Technical.PIN.IExtendedPINEdit, 
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, 
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, 
        VFP.Forms.Technical.ControlLoop.IDACSlider, 
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, 
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC, 
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, 
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, 
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, 
        VFP.Forms.Technical.Measurement.IMeasurementData, 
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, 
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, 
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, 
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, 
        VFP.Forms.Technical.UserCard.IUserCardBase, 
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput, 
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, 
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, 
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC, 
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, 
        VFP.Forms.Technical.UserCard.IOutputLatchData, 
        VFP.Forms.Technical.UserCard.IInputLatchData, 
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, 
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, 
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, 
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, 
        VFP.Forms.Technical.Thermistor.IAirFlowCFM, 
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, 
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, 
        VFP.Forms.Technical.Fan.IFanOperation4, 
        VFP.Forms.Technical.LEDPanel.ILEDPanel, 
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, 
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, 
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, 
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, 
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, 
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, 
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, 
        VFP.Forms.EEPROM.IEEPROM, 
        VFP.Forms.ConfigFileEditor.IConfigFile, 
        VFP.Forms.TuningLog.ITuningLogDualPulsing, 
        VFP.Forms.TuningLog.ITuningLog, 
        VFP.Forms.SweepLog.ISweepLog, 
        VFP.Forms.ResetStatistics.IResetStatistics, 
        VFP.Forms.DataLogging.IInternalLoggingWithStatus, 
        VFP.Forms.DataLogging.IInternalLogging, 
        VFP.Forms.DataLogging.ILoggingEvent, 
        VFP.Forms.DataLogging.ICommunicationLogging, 
        VFP.Forms.DataLogging.IDataLogging, 
        VFP.Forms.AutoRun.IAutoRunDualPulsing, 
        VFP.Forms.AutoRun.IAutoRun, 
        VFP.Forms.EasyButton.IEasyButtonConfigFile, 
        VFP.Forms.EasyButton.IEasyButton 
    {

        #region Configuration
        #region 3. Communication PORT
        // Asks command 207, sub-command 0x23, for the DC current offset of the given source and
        // returns it as a float built from the fixed-point reply. OffsetValue is only written when
        // Comm.Execute returns zero.
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x23; /*GetDCCurrentOffset*/
            // Source is sent as a single 16-bit word and is the only request argument.
            data.WriteUShort(Source);
            int status = Comm.Execute(data, true);
            // On failure the caller's OffsetValue keeps its prior value. On success
            // ByteArrayToFixedPoint is handed the reply from offset 0 together with the full
            // received length, not a fixed two bytes.
            if (status != 0) return status;

            // 2. ComVal
            OffsetValue = (float)Tools.ByteTools.ByteArrayToFixedPoint(
                                          data.ReceivedData, 0, data.ReceivedDataLength, 14, 2);

            return status;
        }
        #endregion 3. Communication PORT

        #region 5. Generator
        // Reads the non-volatile fault status word through sub-command 0x30. The local result is
        // named res because the ref parameter already uses the name status; the returned int is
        // the bus status, while the fault word goes to the ref parameter.
        public virtual int GetNonVolatileFaultStatus(ref ushort status) 
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x30; /*GetNvFaults*/
            // The single argument word is always zero for this query.
            data.WriteUShort(0);
            int res = Comm.Execute(data, true);
            // The first two reply bytes hold the fault word, read in host byte order by
            // BitConverter; nothing is written to status when the bus call fails.
            if (res != 0) return res;

            // 2. ComVal
            status = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }
        #endregion 5. Generator

        #region 6. CEX PARAM
        // Reads the CEX output amplitude scale factor for one source as a raw 16-bit value, with
        // no scaling applied here.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {

            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x32; /*GetCEXOutputAmplitudeScaleFactor*/
            data.WriteUShort(source);
            int status = Comm.Execute(data, true);
            // A failed call leaves scaleFactor untouched; otherwise it takes reply bytes 0 and 1.
            if (status != 0) return status;

            // 2. ComVal
            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        // Reads the CEX output phase calibration value for a source. Unlike the amplitude query it
        // sends three words, six bytes in all: the source followed by two zero words.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x33; /*GetCEXOutputPhaseCalibrationValue*/
            data.WriteUShort(source);
            data.WriteUShort(0); //state
            data.WriteUShort(0); //DataValue

            int status = Comm.Execute(data, true);

            // Only the first reply word is decoded, as an unsigned 16-bit value, and only when the
            // status is zero.
            if (status != 0) return status;

            // 2. ComVal
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        #endregion 6.CEX PARAM

        #region 7. Output Measurement
        // Reads the measurement delay time for a pulsing state via sub-command 0x34 and returns it
        // as a 32-bit unsigned value taken from the first four reply bytes.
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x34; //GetMeasurementTime
            // The int state is narrowed to a 16-bit word without a range check, so only its low 16
            // bits are sent; for example 65537 goes out as 1 and -1 as 65535.
            data.WriteUShort((ushort)state);

            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return status;
        }
        #endregion 7. Output Measurement

        #region 10.DC OUTPUT MEASURE

        // Reads the DC voltage as a raw 16-bit value through sub-command 0x42; no unit scaling is
        // applied in this method.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x42; //GetDCVoltage
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            // On a non-zero status voltage is left as the caller passed it.
            if (status != 0) return status;

            // 2. ComVal
            voltage = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        // Same request shape as GetDCVoltage with sub-command 0x43: one zero word out, one
        // unsigned word back.
        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x43; //GetDCCurrent
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            current = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        // Same request shape again with sub-command 0x44, giving DC power as a raw unsigned 16-bit
        // value.
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x44; //GetDCPower
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            power = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        #endregion 10. DC OUTPUT MEASURE

        #region 13. Fast DAQ
        // Reads the fast DAQ debug mode by sending sub-command 0x4E with a zero word;
        // GetFastDAQDebugChannelVariable uses the same sub-command with a channel number in place
        // of that zero.
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x4E; //GetDebugMode
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }

        // Uses the same sub-command 0x4E as GetFastDAQDebugMode, but with the channel as argument to
        // select the channel-variable query.
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0x4E; //GetDebugMode
            // With channel 0 the request built here is the same as the one GetFastDAQDebugMode
            // builds.
            data.WriteUShort(channel); // GetDebugChVariable
            int status = Comm.Execute(data, true);
            // On failure variable is not written; on success it takes the first reply word.
            if (status != 0) return status;

            // 2. ComVal
            variable = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        #endregion 13. Fast DAQ

        #region 19.NonVolatile EEPROM
        // Reads one page of the configuration error log starting at startEntry and splits its text
        // into entries. On success startEntry is overwritten with the start index echoed by the
        // device, nextEntry with the index reported for the following page, and entries with the
        // parsed items; on failure all three are left unchanged.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {

            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0xE1; //GetConfigErrorLog
            
            data.WriteUShort(startEntry);     // Start entry index
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // The reply begins with a six-byte header: a start index word at offset 0 and the next
            // index word at offset 4. Bytes 2 and 3 are not decoded here, and the text starts at
            // offset 6.
            startEntry = BitConverter.ToUInt16(data.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(data.ReceivedData, 4);

            entries.Clear();
            // The text after the header is decoded with Encoding.Default, so how non-ASCII bytes
            // come out depends on the runtime's default encoding.
            string log = Encoding.Default.GetString(data.ReceivedData, 6, data.ReceivedDataLength - 6);

            int p = 0;

            // Splitting favours colons: while a colon remains past the first character, everything
            // before it becomes an entry, and only when no such colon remains is a period used as
            // the separator. For example "A:B:C." yields "A", "B" and then "C", after which the
            // empty remainder ends the loop.
            while (true)
            {
                p = log.IndexOf(':');
                // A colon at index 0 is not accepted as a separator; control then falls through to
                // the period search, which can produce an entry that starts with that colon.
                if (p > 0)
                {
                    // Entries are trimmed, so spaces around separators do not appear in the list;
                    // an entry made only of spaces becomes an empty string.
                    entries.Add(log.Substring(0, p).Trim());
                    log = log.Substring(p + 1);
                    continue;
                }

                p = log.IndexOf('.');
                // The loop stops when no period is left or the text starts with one, so any
                // trailing text with no terminating period or colon is dropped.
                if (p <= 0) break;

                entries.Add(log.Substring(0, p).Trim());
                log = log.Substring(p + 1);
            }

            return status;
        }

        // Reads one page of the stored configuration file starting at startByte into data. Through
        // the ref parameters it also returns the device's echo of the start offset, the page
        // length and the offset of the next page.
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is grown to 0xF8 (248) bytes before the bus call, so a short array passed
            // by the caller is replaced even when the call later fails; a larger array is reused
            // as is.
            if (data.Length < 0xF8)
            {
                data = new byte[0xF8];
            }

            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = 0xE4; //GetConfigFileData
            
            cmd.WriteUShort(startByte);
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // A reply shorter than the six-byte header is reported as -1 rather than a bus status,
            // and leaves startByte, pageLength and nextByte unchanged.
            if (cmd.ReceivedDataLength < 6) return -1;

            startByte     = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength    = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte      = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // Payload bytes after the header are copied to the start of data. The copy length
            // comes from the received length, not from pageLength, and bytes past it keep whatever
            // they held before; for example a 54-byte reply fills data[0] to data[47].
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

                       
            return status;
        }

        // Reads the total configuration file length as a 32-bit unsigned value from the first four
        // reply bytes.
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0xE5; //GetConfigFileLength
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            length = BitConverter.ToUInt32(data.ReceivedData, 0);
            return status;
        }

        // Reads the configuration erase status word via sub-command 0xE6; as in
        // GetNonVolatileFaultStatus, the bus result is kept in res because the ref parameter is
        // named status.
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0xE6; //GetConfigEraseStatus
            data.WriteUShort(0);     // reserved
            int res = Comm.Execute(data, true);
            if (res != 0) return res;

            // 2. ComVal
            status = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }
        #endregion 19. Non-Volatile

        #region 20. Calibration
        // Reads the calibration mode word through sub-command 0xF9 with a zero argument word.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(207);
            data.SubCommand = 0xF9; //GetCalibrationMode
            data.WriteUShort(0);     // reserved
            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // 2. ComVal
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return status;
        }
        // Reads two 2x2 sets of signed correction values for the given source and matrix selector
        // using command 208, which sets no sub-command; the request is just the two selector
        // bytes.
        public virtual int GetMeasurementCorrectionFactors(
                   byte source, byte matrix,
                   ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                   ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData data = new AEBusCmdData(208);

            data.WriteByte(source);
            data.WriteByte(matrix);

            int status = Comm.Execute(data, true);
            // The reply holds eight signed 16-bit values: realK11, realK12, realK21 and realK22 at
            // offsets 0, 2, 4 and 6, then the reac values in the same order at offsets 8 to 14, so
            // sixteen bytes are read in all. None of the outputs is written when the call fails.
            if (status != 0) return status;

            // 2. ComVal
            realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(data.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);

            return status;
        }
        #endregion 20. Calibration

        #region 22. Serial Port
        // Reads the settings of one serial port with command 212. Unlike the ref-based getters,
        // the out parameters are set to zero first, so a failed call still yields defined values
        // of 0.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData data = new AEBusCmdData(212);
            data.WriteByte(serialPort);

            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // Address, rate and interface come from reply bytes 0, 1 and 2 as raw codes; no
            // mapping to baud rates or interface types is done here.
            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            return status;
        }

        #endregion 22. Serial Port

        #endregion Configuration


        #region Service
        #region 25. Masked Faults
        // Reads the list of masked fault codes with command 214 and a leading 0 selector byte.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList) 
        {
            // The list is cleared before the request, so a failed call leaves the caller with an
            // empty list rather than the previous contents.
            faultList.Clear();

            AEBusCmdData data = new AEBusCmdData(214);
            data.WriteByte((byte)0); /*GetFaultCodes*/

            int status = Comm.Execute(data, true);

            if (status != 0) return status;

            // Codes are read as 16-bit pairs, and the bound of length minus one stops before a
            // lone trailing byte. For example a 7-byte reply gives three codes from offsets 0, 2
            // and 4, and an empty reply gives none.
            for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData,i));
            }

            return status;
        }
        #endregion 25. Masked Faults

        #region 27. RTC
        // Reads the real-time clock with command 215, which sends no arguments. Time is created
        // before the call, so on failure the caller still gets a new RTC object rather than null.
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();
            AEBusCmdData data = new AEBusCmdData(215);

            int status = Comm.Execute(data, true);
            if (status != 0) return status;

            // Each field takes one raw reply byte in the order seconds, minutes, hours, day of
            // week, day, month, year, with no conversion, so the values keep whatever encoding the
            // device uses.
            Time.Seconds =      data.ReceivedData[0];
            Time.Minutes =      data.ReceivedData[1];
            Time.Hours =        data.ReceivedData[2];
            Time.DayOfWeek =    data.ReceivedData[3];
            Time.Day =          data.ReceivedData[4];
            Time.Month =        data.ReceivedData[5];
            Time.Year =         data.ReceivedData[6];

            return status;
        }
        #endregion 27. RTC
        #endregion Service
    }
}
