/*
 * Reads device state over the bus. Each getter builds an AEBusCmdData, either command 0xCF with a
 * subcommand or one of 0xD0, 0xD4, 0xD6 or 0xD7 on its own. It writes the request parameters, runs
 * the command through Comm.Execute and, only when that returns zero, decodes ReceivedData into its
 * ref or out parameters. A nonzero result is passed straight back to the caller. The config error
 * log and config file getters page through device data: they return start and next positions that
 * the caller sends on the following call. Words are decoded with BitConverter, so byte order
 * follows the host machine.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms.Monitor;
using System.Windows.Forms;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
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
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl,
        IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2,
        IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2, IMediumFrequencyInput,
        ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe,
        IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus,
        ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend,
        IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IMatchControlMode, IMatchFactoryRestoreControl, IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters,
        IIgnitionPresetPinDiode, IDeviceConfig,
        ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug,
        IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation,
        IDACSlider, IMotherboardOnboardADC, IMainBoostADC,
        IBuckADC, IRFControlADC, IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN,
        IInstantaneousCoefficients, IUserCardBase, IInputLatchData, IOutputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IRegisterEditorDualPulsing,
        IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        // Sends source as the only request word under subcommand 0x32 and reads the scale factor
        // from the first two reply bytes. On a nonzero result scaleFactor keeps the value the
        // caller passed in.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(source);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0) return retVal;
            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Unlike the scale-factor getter, writes source followed by two zero words, so the request
        // carries six bytes. The first reply word becomes value.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x33;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0) return retVal;
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // The zero word is the whole request payload. GetDCCurrent and GetDCPower below follow the
        // same pattern with subcommands 0x43 and 0x44, and each decodes one word from offset 0.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x42;
            cmd.WriteUShort(0);
            var retval = Comm.Execute(cmd, true);
            if (retval != 0)
                return retval;

            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x43;
            cmd.WriteUShort(0);
            var retval = Comm.Execute(cmd, true);
            if (retval != 0)
                return retval;

            current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x44;
            cmd.WriteUShort(0);
            var retval = Comm.Execute(cmd, true);
            if (retval != 0)
                return retval;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        // data is replaced only after a successful exchange, so a failed call leaves the caller's
        // array as it was.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(0);
            var retval = Comm.Execute(cmd, true);
            if (retval != 0)
                return retval;

            // The reply is read as consecutive two-byte words, and integer division drops an odd
            // trailing byte. For example, 9 received bytes give 4 entries taken from offsets 0, 2,
            // 4 and 6.
            data = new ushort[cmd.ReceivedDataLength/2];
            for (var i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i*2);
            }

            return retval;
        }

        // Mode and channel variable share subcommand 0x4E and differ only in the request word.
        // This call sends zero, so GetFastDAQDebugChannelVariable with channel 0 sends an
        // identical request.
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x4E;
            cmd.WriteUShort(0);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            mode = (BitConverter.ToUInt16(cmd.ReceivedData, 0));
            return retVal;
        }

        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x4E;
            cmd.WriteUShort(channel);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // data is set to null first, so callers see null when Execute fails. On success it
        // receives its own copy of exactly ReceivedDataLength bytes, separate from the command's
        // buffer.
        public virtual int GetInstantaneousCoefficients(ushort table, out byte[] data)
        {
            data = null;
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0x56;
            cmd.WriteUShort(table);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return retVal;
        }

        // startEntry is sent as the request word. The reply then overwrites startEntry with the
        // device's start position from bytes 0-1 and sets nextEntry from bytes 4-5, which a caller
        // can send next to page through the log. Bytes 2-3 are not read, and the entry text begins
        // at byte 6.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0xE1;
            cmd.WriteUShort(startEntry);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // entries is cleared only after a successful exchange, so a failed call leaves the
            // previous list intact.
            entries.Clear();
            // The text is decoded with the system default encoding, so how non-ASCII bytes come
            // out depends on the machine's settings.
            string strLogEntries = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);

            // Splits the text at each ':' first, then at '.' once no usable colon remains, and
            // trims each piece. For example, "A1: B2: C3." yields "A1", "B2" and "C3", then leaves
            // an empty remainder that ends the loop.
            int index = 0;
            for (; ; )
            {
                index = strLogEntries.IndexOf(':');
                // A separator at index 0 does not count. A leading ':' sends the text to the '.'
                // branch, so ":X." becomes the single entry ":X". A leading '.' with no colon past
                // index 0 ends the loop.
                if (index > 0)
                {
                    entries.Add(strLogEntries.Substring(0, index).Trim());
                    strLogEntries = strLogEntries.Substring(index + 1);
                }
                else
                {
                    index = strLogEntries.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(strLogEntries.Substring(0, index).Trim());
                        strLogEntries = strLogEntries.Substring(index + 1);
                    }
                    else
                        break;
                }
            }

            return retVal;
        }

        // The buffer is grown to at least 248 bytes before the request, so a smaller caller array
        // is replaced even if the exchange then fails.
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength,
            ref ushort nextByte)
        {
            if (data.Length < 248)
                data = new byte[248];

            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0xE4;
            cmd.WriteUShort(startByte);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // A reply shorter than the six-byte header returns -1 and leaves startByte, pageLength
            // and nextByte unchanged.
            if (cmd.ReceivedDataLength < 6)
                return -1;

            // The header holds three words: start at offset 0, page length at 2 and next at 4. The
            // payload after byte 6 is copied into data from index 0, so data must hold
            // ReceivedDataLength - 6 bytes; a 254-byte reply fills all 248. pageLength is passed
            // back as reported and is not used to size the copy.
            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);
            return retVal;
        }

        // This is the only 32-bit value read here: the length is taken as four bytes from offset
        // 0.
        public virtual int GetConfigFileLength(ref uint length)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0xE5;
            cmd.WriteUShort(0);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Uses the same zero-word request pattern as GetDCVoltage, under subcommand 0xE6, and
        // returns the first reply word as status.
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0xE6;
            cmd.WriteUShort(0);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Uses the same zero-word pattern under subcommand 0xF9. mode is written only when Execute
        // returns zero.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            var cmd = new AEBusCmdData((byte) 0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Uses command 0xD0 with no subcommand. The four-byte request is the source byte, the
        // matrix byte, then the pinSelect word. The reply holds eight signed 16-bit values, real
        // K11 to K22 then reac K11 to K22, at offsets 0 through 14, so it needs at least 16 bytes.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ushort pinSelect, ref short realK11,
            ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            var cmd = new AEBusCmdData((byte) 0xD0);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);
            cmd.WriteUShort(pinSelect);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return retVal;
        }

        // The out parameters are zeroed first so they are defined when Execute fails. On success
        // the first three reply bytes give address, rate and interface, in that order.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;
            var cmd = new AEBusCmdData((byte)0xD4);
            cmd.WriteByte(serialPort);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return retVal;
        }

        // faultList is cleared before the exchange, so on failure the caller gets an empty list.
        // The loop takes two bytes per code while at least two remain, so an odd trailing byte is
        // ignored; for example, 5 bytes give codes at offsets 0 and 2.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            var cmd = new AEBusCmdData((byte)0xD6);
            cmd.WriteByte(0);
            var retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            for (var i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return retVal;
        }

        // Command 0xD7 is sent with no request payload. A new RTC is created first, so Time is
        // always an object, and on failure it keeps whatever its constructor sets.
        public virtual int GetTime(out RTC Time)
        {
            Time = new RTC();

            var cmd = new AEBusCmdData((byte)0xD7);
            var retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // Reply bytes 0 to 6 map in order to seconds, minutes, hours, day of week, day, month
            // and year. Each is a single byte, so the year arrives as a value from 0 to 255.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return retVal;
        }
    }
}
