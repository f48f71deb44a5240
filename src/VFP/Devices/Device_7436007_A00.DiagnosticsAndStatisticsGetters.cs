/*
 * Reads diagnostic, measurement, EEPROM, network, masked-fault, clock, snapshot and statistics
 * values from the generator. Most methods make one request per call; the fault and warning
 * statistics page through replies inside the method. Each getter builds an AEBusCmdData for a
 * command byte, mostly 207 with a sub-command number, writes its request arguments and runs it
 * through Comm.Execute. A nonzero status is returned at once, and fields are decoded from
 * ReceivedData at fixed offsets with BitConverter or ByteTools only after success. GetSnapshot
 * overrides the base class, picks one of two reply layouts by AppStatus.VFP_MODE, fills the
 * caller's dictionary and updates the RegulationMode member; the other methods keep no state
 * between calls.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// The VFP Device class. Once I find a way to generalize this AE-specific implementation, it 
    /// shall be all-encompassing.
    /// 
    /// AE XPF Virtual Front Panel, SINGLE CHANNEL.
    /// AE Part # : PP106042-01 A00
    /// AE PDF    : 			Control with individual user card ranges for voltage and current, using user card HW A00
    /// AE .cpp   : 			SM0067-20
    /// </summary>
    internal partial class Device_7436007_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region CONFIG PAGE
        #region MEASUREMENT

        /// <summary>
        /// This command is used to get the thermistor delta temperature measurement.
        /// </summary>
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            // The request is command 207, sub-command 33, with Source as its only 16-bit argument.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 33;
            packet.WriteUShort(Source);

            // A nonzero status from Comm.Execute is handed straight back and
            // ThermistorDeltaTemperature keeps the caller's value, so callers must check the
            // return before using the output.
            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The first four reply bytes are read as a signed 32-bit integer, so a negative delta
            // keeps its sign when widened to float.
            ThermistorDeltaTemperature = BitConverter.ToInt32(packet.ReceivedData, 0);
            // Dividing by 65536 and then multiplying by 256 amounts to dividing the raw count by
            // 256: a raw value of 512 gives 512 / 65536 = 0.0078125, and times 256 that is 2.0.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / ((float)65536);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)(Math.Pow(2, 8));
            
            return stat;
        }

        /// <summary>
        /// This command is used to get the DC Voltage Offset value.
        /// </summary>
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            // Same request shape as the thermistor getter but with sub-command 34; Source is
            // passed through unchanged as the single argument.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 34;
            packet.WriteUShort(Source);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The whole reply, from byte 0 for ReceivedDataLength bytes, is decoded by
            // ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2 and cast to float.
            // GetDCCurrentOffset decodes with the same arguments, so a change to this format
            // belongs in both methods.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(packet.ReceivedData, 0, packet.ReceivedDataLength, 14, 2);
            
            return stat;
        }

        /// <summary>
        /// This command is used to the get DC Current Offset value.
        /// </summary>
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            // Sub-command 35 is the only difference from the voltage-offset request; a nonzero
            // status leaves OffsetValue as the caller passed it.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 35;
            packet.WriteUShort(Source);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(packet.ReceivedData, 0, packet.ReceivedDataLength, 14, 2);
            
            return stat;
        }

        /// <summary>
        /// This command is used to read the FPGA registers from the DC board.
        /// </summary>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // Two 16-bit arguments go out, FPGA selection first and register offset second; the
            // order of the two writes sets their order in the request.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 39;
            packet.WriteUShort(fpgaSelection);
            packet.WriteUShort(offset);
            
            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Only the first two reply bytes are used, as one unsigned 16-bit register value; any
            // further reply bytes are ignored.
            value = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return stat;
        }

        /// <summary>
        /// This command is used to get the non-volatile fault status.
        /// </summary>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            // Sub-command 48 takes no caller argument, so a zero word fills the argument slot, as
            // in the other parameterless 207 requests below.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 48;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The status is returned as raw 16 bits; no bit in it is interpreted here.
            status = BitConverter.ToUInt16(packet.ReceivedData, 0);
            
            return stat;
        }

        /// <summary>
        /// This command is used to get the smoke detector values.
        /// </summary>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            // Sub-command 49, sent with a zero argument word.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 49;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Two consecutive 16-bit values: bytes 0-1 fill detector1 and bytes 2-3 fill
            // detector2, so ReceivedData must hold at least four bytes or BitConverter throws.
            detector1 = BitConverter.ToUInt16(packet.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(packet.ReceivedData, 2);
            
            return stat;
        }

        /// <summary>
        /// This command is used to get the CEX output amplitude scale factor.
        /// </summary>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // Sub-command 50 carries the caller's source word as its argument.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 50;
            packet.WriteUShort(source);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The scale factor comes back as an unscaled 16-bit integer; any conversion to a ratio
            // is left to the caller.
            scaleFactor = BitConverter.ToUInt16(packet.ReceivedData, 0);
            
            return stat;
        }

        /// <summary>
        /// This command is used to get the output phase cal value.
        /// </summary>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            // Sub-command 51 sends three words: the source followed by two zero words. Only source
            // comes from the caller.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 51;
            packet.WriteUShort(source);
            packet.WriteUShort((ushort)0);
            packet.WriteUShort((ushort)0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // As with the other 16-bit getters, only bytes 0-1 of the reply are read.
            value = BitConverter.ToUInt16(packet.ReceivedData, 0);
            
            return stat;
        }

        /// <summary>
        /// This command is used to the actual measurement delay time.
        /// </summary>
        public virtual int GetActualMeasurementDelayTime(ref uint delay)
        {
            // Sub-command 52, sent with a zero argument word.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 52;
            packet.WriteUShort(0);
            
            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The delay is an unsigned 32-bit value from bytes 0-3, returned without any unit
            // conversion.
            delay = BitConverter.ToUInt32(packet.ReceivedData, 0);
            
            return stat;
        }

        #region DC USER CARD

        /// <summary>
        /// This command is used to get the dc voltage value reported to the user.
        /// </summary>
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            // Sub-commands 66 and 67 form a pair read the same way, each with a zero argument word
            // and a 16-bit result.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 66;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The voltage is the raw 16-bit count from bytes 0-1, without scaling.
            voltage = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return stat;
        }

        /// <summary>
        /// This command is used to get the dc current value reported to the user.
        /// </summary>
        public virtual int GetDCCurrent(ref ushort current)
        {
            // Sub-command 67 differs from GetDCVoltage only in this number.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 67;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Bytes 0-1 give the raw current count, unscaled like GetDCVoltage.
            current = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return stat;
        }
        #endregion DC USER CARD
        #endregion MEASUREMENT
        #region EEPROM

        /// <summary>
        /// This command is used to get config error log entries from eeprom
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // The caller's startEntry is the only request argument for sub-command 225.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 225;
            packet.WriteUShort(startEntry);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Both ref counters are overwritten from the reply: startEntry from bytes 0-1 and
            // nextEntry from bytes 4-5. Bytes 2-3 are not read.
            startEntry = BitConverter.ToUInt16(packet.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(packet.ReceivedData, 4);

            // The list is cleared only after a successful exchange, so on a nonzero status it
            // still holds what the caller passed in; on success the old entries are never kept
            // alongside the new ones.
            entries.Clear();

            // The text starts at byte 6, after the three header words, and is decoded with
            // Encoding.Default rather than a fixed encoding.
            string rawEntries = System.Text.Encoding.Default.GetString(packet.ReceivedData, 6, packet.ReceivedDataLength - 6);
            int splitIndex = 0;

            while (true)
            {
                // Each pass cuts one entry from the front, and the first ':' is tried before any
                // '.'. In "x. y: z" the first entry is therefore "x. y", because the colon wins
                // even though the period comes earlier.
                splitIndex = rawEntries.IndexOf(':');
                // A separator at index 0 does not count, because the test is > 0. A leading ':'
                // falls through to the '.' search, and a leading '.' ends the loop unless a ':'
                // follows later in the text.
                if (splitIndex > 0)
                {
                    // Entries are trimmed of surrounding whitespace before being stored, and the
                    // remaining text starts just past the separator.
                    entries.Add(rawEntries.Substring(0, splitIndex).Trim());
                    rawEntries = rawEntries.Substring(splitIndex + 1);
                }
                else
                {
                    splitIndex = rawEntries.IndexOf('.');
                    if (splitIndex > 0)
                    {
                        entries.Add(rawEntries.Substring(0, splitIndex).Trim());
                        rawEntries = rawEntries.Substring(splitIndex + 1);
                    }
                    else
                    {
                        // Text after the last separator is never added: for "A1: B2. C3" the list
                        // ends as "A1" and "B2", and " C3" is dropped.
                        break;
                    }

                }
            }

            return stat;
        }

        /// <summary>
        /// This command is used to get a page of generator configuration file data from eeprom
        /// </summary>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // An array shorter than 248 bytes is replaced by a new 248-byte array, and because
            // data is passed by ref the caller sees the new one. A longer array is kept as is.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 228;
            // startByte is the only request argument for sub-command 228.
            packet.WriteUShort(startByte);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The six header bytes must be present before they are parsed. A shorter reply returns
            // -1 with the counters unchanged, even though the exchange itself reported success.
            if (packet.ReceivedDataLength < 6)
            {
                return -1;
            }

            // The reply's own startByte, pageLength and nextByte overwrite the caller's values;
            // each is a 16-bit field, at bytes 0, 2 and 4.
            startByte   = BitConverter.ToUInt16(packet.ReceivedData, 0);
            pageLength  = BitConverter.ToUInt16(packet.ReceivedData, 2);
            nextByte    = BitConverter.ToUInt16(packet.ReceivedData, 4);

            // Everything after the header is copied to the start of data: ReceivedDataLength - 6
            // bytes, not pageLength bytes. A 248-byte array holds the payload of a reply of up to
            // 254 bytes. Bytes of data past the copied count keep their earlier contents.
            Array.Copy(packet.ReceivedData, 6, data, 0, packet.ReceivedDataLength - 6);

            return stat;
        }

        /// <summary>
        /// This command is used to get the length of generator configuration file eeprom
        /// </summary>
        public virtual int GetConfigFileLength(ref uint length)
        {
            // Sub-command 229, sent with a zero argument word.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 229;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Bytes 0-3 give the length as an unsigned 32-bit count, with no scaling.
            length = BitConverter.ToUInt32(packet.ReceivedData, 0);

            return stat;
        }

        /// <summary>
        /// This command is used to get the erase status of generator configuration file eeprom
        /// </summary>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            // Sub-command 230, sent with a zero argument word.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 230;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The erase status comes back as an uninterpreted 16-bit value.
            status = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return stat;
        }

        /// <summary>
        /// This command is used to get the calibration mode.
        /// </summary>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Sub-command 249, sent with a zero argument word.
            AEBusCmdData packet = new AEBusCmdData((byte)207);
            packet.SubCommand = 249;
            packet.WriteUShort(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // mode is the raw 16-bit value from bytes 0-1.
            mode = BitConverter.ToUInt16(packet.ReceivedData, 0);

            return stat;
        }
        #endregion
        #region NETWORK
        /// <summary>
        /// This command is used to read the measurement correction factors from eeprom
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
            ref short realK11, ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 208 uses no sub-command; its request is two single bytes, source and then
            // matrix.
            AEBusCmdData packet = new AEBusCmdData((byte)208);
            packet.WriteByte(source);
            packet.WriteByte(matrix);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The reply is eight signed 16-bit values in fixed order: the four real coefficients
            // K11, K12, K21, K22 at bytes 0-7, then the four reactive ones at bytes 8-15. A
            // nonzero status leaves all eight ref arguments unchanged.
            realK11 = BitConverter.ToInt16(packet.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(packet.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(packet.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(packet.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(packet.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(packet.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(packet.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(packet.ReceivedData, 14);

            return stat;
        }

        /// <summary>
        /// This command is used to the get both the front and rear serial ports
        /// </summary>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, so all three start at zero. A failed
            // exchange therefore reports 0 for address, rate and serialInterface.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 212 takes a single byte naming the serial port.
            AEBusCmdData packet = new AEBusCmdData((byte)212);
            packet.WriteByte(serialPort);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The three settings come back as single bytes at 0, 1 and 2 and are returned as raw
            // codes, with no lookup.
            address         = packet.ReceivedData[0];
            rate            = packet.ReceivedData[1];
            serialInterface = packet.ReceivedData[2];

            return stat;
        }

        #endregion
        #region MASKED FAULT

        /// <summary>
        /// This command is used to get the masked fault code list.
        /// </summary>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is emptied before the exchange, so a failed read hands back an empty list
            // rather than the caller's old codes.
            faultList.Clear();

            // Command 214, with one zero byte as its argument.
            AEBusCmdData packet = new AEBusCmdData((byte)214);
            packet.WriteByte(0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Codes are read in 16-bit pairs while a full pair remains. A 7-byte reply gives three
            // codes from bytes 0-5 and ignores byte 6. An empty reply gives none, because 0 < -1
            // is false.
            for (int i = 0; i < packet.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(packet.ReceivedData, i));
            }

            return stat;
        }
        #endregion

        #region RTC

        // Reads the real-time clock with command 215, which carries no argument bytes, into a new
        // RTC object.
        public virtual int GetTime(out Forms.Configuration.RTC.RTC Time)
        {
            // Time is created before the exchange because an out parameter must be set on every
            // path; a failed read returns this newly constructed RTC unfilled.
            Time = new Forms.Configuration.RTC.RTC();

            AEBusCmdData packet = new AEBusCmdData((byte)215);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // Seven reply bytes map in order to seconds, minutes, hours, day of week, day, month
            // and year. Each is copied as the raw byte, with none of the ByteTools.BCDByteToInt
            // conversion that GetMaximumColdplateTemperatureStats applies.
            Time.Seconds        = packet.ReceivedData[0];
            Time.Minutes        = packet.ReceivedData[1];
            Time.Hours          = packet.ReceivedData[2];
            Time.DayOfWeek      = packet.ReceivedData[3];
            Time.Day            = packet.ReceivedData[4];
            Time.Month          = packet.ReceivedData[5];
            Time.Year           = packet.ReceivedData[6];

            return stat;
        }

        #endregion
        #endregion CONFIG PAGE
        #region STATUS PAGE

        /// <summary>
        /// We are to ensure that the forms call into specific functions therein. We must figure-out
        /// a way to do that last part, but we may be able to assert the existence of the 
        /// functionality at runtime as well, and fail if the device does not have the same (cross-
        /// reference the VFP object which defines these Info Groups to do so as well).
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // ALTEVEL mode reads snapshot command 222 and the other mode reads command 219. Their
            // layouts match through byte 23. After that, 222 carries ControlLoopStatus at bytes
            // 26-27, which pushes RegulationMode to 28 and ControlMode to 29. In 219 those two sit
            // at 24 and 25, and no ControlLoopStatus entry is made.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // This branch runs only when AppStatus.VFP_MODE equals VFPMode.AE. Command 222 is
                // sent with no argument bytes, and a failure returns before any dictionary entry
                // is touched.
                AEBusCmdData packet = new AEBusCmdData((byte)222);

                int stat = Comm.Execute(packet, true);

                if (stat != 0)
                {
                    return stat;
                }

                // Each entry gets a fresh array, so arrays handed out by an earlier call are not
                // modified. Assigning through the indexer adds a missing key or replaces an
                // existing one.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(packet.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // The impedance, frequency and process-status fields are four bytes wide, twice
                // the width of the power and setpoint fields.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(packet.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(packet.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(packet.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(packet.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte: 0x20 or 0x3F gives 1, and
                // 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(packet.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // The RegulationMode entry is two bytes long, but only its first byte is filled
                // from the reply; the second always stays zero.
                Array.Copy(packet.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // The same byte is also stored in the RegulationMode member, so every successful
                // snapshot updates that device state as well as the dictionary.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // In this layout ControlMode is the single byte at 29.
                Array.Copy(packet.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full keeps the complete reply, including bytes that have no named entry, such as
                // 24-25 in the ALTEVEL layout.
                snapshotValues[SnapshotVars.Full] = new byte[packet.ReceivedDataLength];
                // Full is sized by ReceivedDataLength, so its length follows the actual reply
                // rather than a fixed layout size.
                Array.Copy(packet.ReceivedData, snapshotValues[SnapshotVars.Full], packet.ReceivedDataLength);

                // The constant 0 returned here equals stat, since any nonzero stat has already
                // returned.
                return 0;
            }
            else
            {
                // Any other VFP_MODE value uses command 219, again with no argument bytes; a
                // failure returns its status before any dictionary entry changes.
                AEBusCmdData packet = new AEBusCmdData((byte)219);

                int stat = Comm.Execute(packet, true);

                if (stat != 0)
                {
                    return stat;
                }

                // Bytes 0-23 are split exactly as in the first branch, so a change to these
                // offsets has to be made in both branches.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(packet.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(packet.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(packet.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(packet.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(packet.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(packet.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same bit-5 extraction as in the ALTEVEL branch, taken from the ProcessStatus
                // bytes copied just above.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // As in the first branch, this is a two-byte entry with only one byte filled; here
                // the byte comes from offset 24.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(packet.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode comes from byte 25, right after RegulationMode.
                Array.Copy(packet.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // The whole 219 reply is kept under Full, as in the ALTEVEL branch.
                snapshotValues[SnapshotVars.Full] = new byte[packet.ReceivedDataLength];
                Array.Copy(packet.ReceivedData, snapshotValues[SnapshotVars.Full], packet.ReceivedDataLength);

                return 0;
            }
        }
        #endregion

        #region STATISTICS PAGE

        /// <summary>
        /// This command is used to get the generator system statistics.
        /// Index 0: System Runtime
        /// Index 1: System Powered On Time
        /// Index 2: RF Relay Runtime
        /// Index 3: RF Relay Minimum Power
        /// Index 4: RF Relay Maximum Power
        /// Index 5: Generator Supply Count
        /// Index 6: Generator Running Time
        /// Index 7: Chamber Process Count
        /// </summary>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 220 with selection 0 and page 0 reads the system totals; the fault, warning
            // and maximum statistics below use selections 1, 2 and 3 of the same command.
            AEBusCmdData packet = new AEBusCmdData((byte)220);
            packet.WriteUShort((ushort)0);
            packet.WriteUShort((ushort)0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The array is replaced, not filled, and its size follows the reply. A 32-byte reply
            // yields the eight values listed above; a 34-byte reply still yields eight, and its
            // last two bytes are dropped.
            stats = new uint[packet.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
            {
                // Each value is an unsigned 32-bit word at offset i * 4, in reply order.
                stats[i] = BitConverter.ToUInt32(packet.ReceivedData, i * 4);
            }

            return stat;
        }

        /// <summary>
        /// This command is used to get the fault statistics. Up to 16 per transfer, so 
        /// may take several transfers to get them all.
        /// </summary>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces the caller's at the start. If a later transfer fails, the caller
            // keeps the entries gathered from the earlier transfers along with the error status.
            faultStats = new List<Tuple<ushort, uint>>();

            ushort selection    = 0;
            ushort stats        = 0;
            ushort max          = 0;
            int start           = 0;
            int stat            = 0;

            do
            {
                AEBusCmdData packet = new AEBusCmdData((byte)220);
                packet.WriteUShort((ushort)1);  // Statistics Selection (1 = Faults)
                // The second word is the page number: it starts at 0 and rises by one per
                // transfer.
                packet.WriteUShort(selection);

                stat = Comm.Execute(packet, true);

                if (stat != 0)
                {
                    return stat;
                }

                stats = BitConverter.ToUInt16(packet.ReceivedData, 2);  // 2-3 is number of stats stored in buffer
                max = BitConverter.ToUInt16(packet.ReceivedData, 4);    // 4-5 is max stats in single packet
                // Each page adds as many tuples as bytes 4-5 of that reply state; with max 16, a
                // page is read from reply bytes 6 to 101.
                for (int i = 0; i < max; i++)
                {
                    start = (i + 1) * 6;    // 0-1 is selection, 2-3 is buffer count, so data starts at index 'i + 1' times bytes per data entry ('6')
                    // Each 6-byte entry is a 16-bit code followed by a 32-bit count: for i = 0 the
                    // code is at bytes 6-7 and the count at 8-11, and for i = 1 the entry starts
                    // at 12.
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(packet.ReceivedData, start),
                        BitConverter.ToUInt32(packet.ReceivedData, start + 2)));
                }

                // The loop repeats while the page number does not exceed the value from bytes 2-3
                // of the latest reply. A value of 2 leads to pages 0, 1 and 2, three transfers; a
                // value of 0 stops after one.
                selection++;
            }
            while (selection <= stats);

            return stat;
        }

        /// <summary>
        /// This command is used to get the warning statistics. Up to 16 per transfer, so 
        /// may take several transfers to get them all.
        /// </summary>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // Same paging as GetFaultStats, with selection 2. The caller's list is replaced first,
            // so a failure partway leaves the earlier pages in it.
            warningStats = new List<Tuple<ushort, uint>>();

            ushort selection    = 0;
            ushort stats        = 0;
            ushort max          = 0;
            int start           = 0;
            int stat            = 0;

            do
            {
                AEBusCmdData packet = new AEBusCmdData((byte)220);
                packet.WriteUShort((ushort)2);  // Statistics Selection (2 = Warnings)
                // The page number follows the selection word, starting at 0.
                packet.WriteUShort(selection);

                stat = Comm.Execute(packet, true);

                if (stat != 0)
                {
                    return stat;
                }

                stats = BitConverter.ToUInt16(packet.ReceivedData, 2);  // 2-3 is number of stats stored in buffer
                max = BitConverter.ToUInt16(packet.ReceivedData, 4);    // 4-5 is max stats in single packet
                // Each page adds the max entries stated in its own reply, spaced 6 bytes apart
                // from byte 6, as in the fault statistics.
                for (int i = 0; i < max; i++)
                {
                    start = (i + 1) * 6;    // 0-1 is selection, 2-3 is buffer count, so data starts at index 'i + 1' times bytes per data entry ('6')
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(packet.ReceivedData, start),
                        BitConverter.ToUInt32(packet.ReceivedData, start + 2)));
                }

                // Paging stops once the page number passes the value read from bytes 2-3; that
                // value is reread on every transfer, so the latest reply decides.
                selection++;
            }
            while (selection <= stats);

            return stat;
        }

        #endregion STATISTICS PAGE

        #region STATISTICS PAGE 7602 TO 7602 D TEMPORARY STATS

        /// <summary>
        /// This command is used to get the maximum coldplate temperatures along with their TOD. 
        /// </summary>
        public virtual int GetMaximumColdplateTemperatureStats(
            ref int rfMaxTemp,
            ref int rfYear,
            ref int rfMonth,
            ref int rfDay,
            ref int rfHour,
            ref int rfMinute,
            ref int rfSecond,
            ref int rfMilli,
            ref int dcMaxTemp,
            ref int dcYear,
            ref int dcMonth,
            ref int dcDay,
            ref int dcHour,
            ref int dcMinute,
            ref int dcSecond,
            ref int dcMilli)
        {
            // Selection 3, page 0: a single transfer holds both records, RF in bytes 0-11 and DC
            // in bytes 12-23, with the same internal layout.
            AEBusCmdData packet = new AEBusCmdData((byte)220);
            packet.WriteUShort((ushort)3);  // Statistics Selection (3 = Maximums)
            packet.WriteUShort((ushort)0);

            int stat = Comm.Execute(packet, true);

            if (stat != 0)
            {
                return stat;
            }

            // The RF maximum temperature is a signed 32-bit value from bytes 0-3, returned
            // unscaled.
            rfMaxTemp = BitConverter.ToInt32(packet.ReceivedData, 0);

            // The date bytes run in reverse order, year at byte 11 down to day at byte 9, and each
            // is converted by ByteTools.BCDByteToInt. Byte 8 is not read.
            rfYear = ByteTools.BCDByteToInt(packet.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(packet.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(packet.ReceivedData[9]);

            // Hours to milliseconds are also stored
            rfHour = ByteTools.BCDByteToInt(packet.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(packet.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(packet.ReceivedData[5]);
            // Hour, minute and second sit at bytes 7, 6 and 5. The converted byte at 4 is
            // multiplied by 10, so a result of 45 gives 450 milliseconds, and the finest step is
            // 10.
            rfMilli = ByteTools.BCDByteToInt(packet.ReceivedData[4]) * 10;

            // The DC record mirrors the RF one, with every offset shifted by 12.
            dcMaxTemp = BitConverter.ToInt32(packet.ReceivedData, 12);

            // The DC date bytes are 23, 22 and 21 for year, month and day. Byte 20 is not read,
            // just as byte 8 is skipped in the RF record.
            dcYear = ByteTools.BCDByteToInt(packet.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(packet.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(packet.ReceivedData[21]);

            // Hours to milliseconds are also stored
            dcHour = ByteTools.BCDByteToInt(packet.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(packet.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(packet.ReceivedData[17]);
            // Hour, minute and second come from 19, 18 and 17, and the byte at 16 times 10 gives
            // milliseconds, matching the RF timestamp. If the exchange fails, all sixteen ref
            // values are left unchanged.
            dcMilli = ByteTools.BCDByteToInt(packet.ReceivedData[16]) * 10;

            return stat;
        }

        #endregion STATISTICS PAGE 7602 TO 7602 D TEMPORARY STATS

    }
}
