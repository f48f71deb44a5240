/*
 * Reads values from the generator: DC section readings, fast DAQ debug values, configuration file
 * data and its error log, calibration mode, measurement correction factors, serial port settings,
 * masked fault codes, the real-time clock, a power and impedance snapshot, and system statistics.
 * Each method builds an AECommLibrary.AEBusCmdData request, sends it through Comm.Execute, and on
 * a zero result decodes bytes at fixed offsets of ReceivedData into its ref or out parameters. A
 * nonzero result is returned at once, so callers must check it before trusting the outputs.
 * GetSnapshot is the only method here that also changes device state, because it stores the
 * reported regulation modes in RegulationMode and State0RegulationMode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.AutoRun;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;

using System.Data;
using System.IO.Ports;


using System.Windows.Forms;


namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing,
        ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
        IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend,ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock,
        IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC,
        IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState,
        IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
        IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        #region IDCSectionADC1 Members
        // Sends command 0xCF with subcommand 0x43 and a zero 16-bit parameter, then reads the
        // first two reply bytes as an unsigned value. The value is passed through raw, with no
        // scaling. On a communication error, current keeps whatever value the caller passed in.
        public virtual int GetDCCurrent(ref ushort current)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x43;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            // A nonzero code from Comm.Execute goes straight back to the caller. ReceivedData is
            // only decoded after a zero result, so a failed exchange never leaves a half-written
            // output.
            if (error != 0)
            {
                return error;
            }

            // BitConverter uses the host byte order. On a little-endian host, reply byte 0 is the
            // low byte, so bytes 0x10 0x02 decode to 0x0210 (528).
            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }
        #endregion

        #region IDCSectionADC2 Members
        // Same request shape as GetDCCurrent, but with subcommand 0x44. The first two reply bytes
        // come back as a raw unsigned 16-bit value.
        public virtual int GetDCPower(ref ushort power)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x44;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }
        #endregion

        #region IFastDAQThresholdTriggersDebug Members
        // Sends the same request as GetFastDAQDebugChannelVariable with a channel of 0. The first
        // reply word is returned as the mode.
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x4E;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Uses the same subcommand with the channel as parameter to read the debug channel variable.
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x4E;
            cmd.WriteUShort(channel);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }
        #endregion

        #region IConfigFile Members
        /// <summary>
        /// Allows you to access the list of errors you might have had when loading
        /// the generator configuration file.
        /// </summary>
        /// <param name="entries">
        /// On output, a list containing the error entries, split at each ':' and '.'.
        /// </param>
        /// <param name="startEntry">
        /// On input, the error # you would like to start retrieving.
        /// On output, the start entry reported by the generator.
        /// </param>
        /// <param name="nextEntry">
        /// On output, the number of the next error you should use to request
        /// any additional errors available.
        /// </param>
        /// <returns>
        /// 0 on success, otherwise the communication error code.
        /// </returns>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0xE1;
            // The caller's startEntry is sent as the only parameter, so each call returns the log
            // from that entry onward.
            cmd.WriteUShort(startEntry);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The reply header holds the start entry the generator echoes back at offset 0 and the
            // next entry at offset 4. Bytes 2 and 3 are not read here. Text starts at offset 6.
            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // The list is cleared only after a successful exchange. On a communication error the
            // caller's previous entries stay in place.
            entries.Clear();

            // The bytes after the 6-byte header are decoded with the system default encoding into
            // one string. That string is then cut into entries.
            string totalEntry = Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
            int index = 0;
            // Each pass removes one entry. A ':' anywhere in the remaining text takes priority
            // over a '.', even if the '.' comes first. For example, "a.b:c." yields "a.b", then
            // "c". Text left after the last separator is dropped.
            while (true)
            {
                index = totalEntry.IndexOf(':');
                // The test is index > 0, not >= 0. A separator at position 0 does not count as a
                // split point. For example, ":x." skips the leading ':' and yields ":x" at the
                // '.'.
                if (index > 0)
                {
                    // Entries are trimmed, so "E12: bad value." produces "E12" and "bad value".
                    entries.Add(totalEntry.Substring(0, index).Trim());
                    totalEntry = totalEntry.Substring(index + 1);
                }
                else
                {
                    index = totalEntry.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(totalEntry.Substring(0, index).Trim());
                        totalEntry = totalEntry.Substring(index + 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return error;
        }



        // Reads one page of the configuration file starting at startByte. On success it overwrites
        // startByte, pageLength and nextByte from the 6-byte reply header and copies the remaining
        // bytes into data. Each call reads a single page; the method itself does not loop over the
        // file.
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is replaced only when it is shorter than 248 bytes. A larger array
            // supplied by the caller is reused as is.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0xE4;
            cmd.WriteUShort(startByte);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // A reply shorter than the 6-byte header cannot be decoded, so -1 is returned. In that
            // case the ref values and data are left untouched.
            if (cmd.ReceivedDataLength < 6)
            {
                return -1;
            }

            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // Page bytes land at index 0 of data. The count comes from the actual reply length,
            // not from pageLength, so a reply of 6 + 200 bytes copies 200 bytes.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);
            return error;
        }

        // Sends subcommand 0xE5 and reads the first four reply bytes as an unsigned 32-bit length.
        public virtual int GetConfigFileLength(ref uint length)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0xE5;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Sends subcommand 0xE6 and returns the first reply word as the raw erase status.
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0xE6;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }
        #endregion

        // Sends subcommand 0xF9 and returns the first reply word unchanged.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        #region IMeasurementCorrectionFactors Members
        // Command 0xD0 carries the source and matrix selectors as two single bytes. The reply
        // holds eight signed 16-bit values in order. First come the real K11, K12, K21 and K22 at
        // offsets 0 to 6. Then come the reactive K11 to K22 at offsets 8 to 14, so at least 16
        // reply bytes are read.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xD0);
            cmd.WriteByte((byte)source);
            cmd.WriteByte((byte)matrix);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return error;
        }
        #endregion

        #region ISerialPort Members
        // Reads the settings of the serial port selected by serialPort. Address, rate and
        // interface are taken from reply bytes 0, 1 and 2 as raw codes.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, including the early error return.
            // They are zeroed first, so a failed call reports 0 for all three.
            address = (byte)0;
            rate = (byte)0;
            serialInterface = (byte)0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xD4);
            cmd.WriteByte(serialPort);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return error;
        }
        #endregion

        #region IMaskedFaultsNVSetState Members
        // Returns the masked fault codes as a list of 16-bit values read two bytes at a time from
        // the whole reply.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // Clearing before the request means that a communication error leaves the caller with
            // an empty list, not stale codes.
            faultList.Clear();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xD6);
            cmd.WriteByte(0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }
            // The bound ReceivedDataLength - 1 keeps i + 1 inside the reply. With 7 bytes, i runs
            // 0, 2 and 4, giving three codes, and the odd last byte is ignored.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return error;
        }
        #endregion

        #region IRealTimeClock Members
        // Command 0xD7 takes no parameters. The reply's first seven bytes fill the clock fields in
        // a fixed order: seconds, minutes, hours, day of week, day, month, year.
        public virtual int GetTime(out RTC Time)
        {
            // A fresh RTC is created before the exchange, so the out parameter is always assigned.
            // On error, the caller gets a default-constructed object.
            Time = new RTC();

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xD7);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Each field gets the raw reply byte with no conversion or range check.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return error;
        }
        #endregion

        #region IGeneratorReadings Members
        // Fills the caller's dictionary with one byte array per SnapshotVars key, copied from
        // fixed reply offsets. It also stores the reported regulation modes on the device. The
        // dictionary must exist before the call. The indexer adds missing keys and replaces
        // existing arrays with new ones, so arrays that callers held from an earlier call are not
        // modified.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The ALTEVEL mode uses the dedicated snapshot command. Every other mode builds the
            // same snapshot keys from the full RF statistics reply, whose fields sit at different
            // offsets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xDE);
                int error = Comm.Execute(cmd, true);
                if (error != 0)
                {
                    return error;
                }

                // Multi-byte fields are copied as raw bytes in reply order, not converted.
                // Consumers must decode them with the same byte order as the rest of the reply.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte field is kept in RegulationMode. On a
                // little-endian reply, that byte is the low byte.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x20 gives (0x20
                // >> 5) & 1 = 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // ControlLoopStatus is written only in this branch. When the other branch runs on
                // a reused dictionary, any earlier ControlLoopStatus entry is left as it was.
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the single byte at offset 55. Bytes 50, 51 and 54 of this reply
                // are not mapped to any key, and are kept only in Full.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full holds a copy of the whole reply. Fields without their own key can still be
                // read from it.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
            }
            else
            {
                AECommLibrary.AEBusCmdData rfBurstCmd = new AECommLibrary.AEBusCmdData((byte)0xDB);
                // Subcommand 0x07 requests the full statistics block, which carries the same
                // quantities as the ALTEVEL snapshot.
                rfBurstCmd.WriteByte(0x07);     // Full statistics

                int rfBurstError = Comm.Execute(rfBurstCmd, true);
                if (rfBurstError != 0)
                {
                    return rfBurstError;
                }

                // The statistics reply places the same quantities at other offsets. Bytes 0–1 and
                // 10–11 are skipped, and the State0 block starts at 26 instead of 24.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(rfBurstCmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As in the first branch, only the first byte of the two-byte State0 regulation
                // mode field is stored on the device.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(rfBurstCmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn uses the same rule as in the first branch: bit 5 of the first
                // ProcessStatus byte.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                // Here ControlMode is the byte at offset 54, right after the four ProcessStatus
                // bytes at 50–53.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(rfBurstCmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[rfBurstCmd.ReceivedDataLength];
                Array.Copy(rfBurstCmd.ReceivedData, snapshotValues[SnapshotVars.Full], rfBurstCmd.ReceivedDataLength);
            }
            // Both error paths return earlier, so reaching this point means the exchange
            // succeeded.
            return 0;
        }
        #endregion

        #region IFenneRo Members
        // Sends command 0xDC with two zero 16-bit parameters. The whole reply is decoded as a
        // sequence of unsigned 32-bit counters, in reply order.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xDC);
            cmd.WriteUShort((ushort)0);
            cmd.WriteUShort((ushort)0);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The array is sized from the reply, replacing the caller's array. A 10-byte reply
            // gives 10 / 4 = 2 values, and the trailing 2 bytes are ignored.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, (i * 4));
            }

            return error;
        }
        #endregion

    }
}
