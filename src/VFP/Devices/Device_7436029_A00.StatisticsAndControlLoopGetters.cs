/*
 * Reads statistics, fault and warning lists, impedance, temperatures, control-loop settings and
 * FastDAQ settings from the generator. Each getter builds an AEBusCmdData around a command byte:
 * 0xDC for statistics, 0xDD for the temporary PIN, 0xDF for fault lists, 0xE1 for impedance, 0xE4
 * for temperatures, and 0xF8 for control-loop and FastDAQ items. It then adds a selector, either
 * as payload words or through SubCommand, and passes the command to Comm.Execute. When the code is
 * zero, the getter unpacks ReceivedData at fixed byte offsets with BitConverter, in host byte
 * order, into its ref or out parameters. Any other code is returned at once. The only state shared
 * between calls is the systemStatisticsDescriptions cache, which GetSystemStatisticsDefinition
 * reads and fills.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.ISleepMode,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Limits.IPowerLimitsScorpius,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncSignals,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedanceCurrent,
        VFP.Forms.Configuration.SpecialAlgorithms.INoPlasmaMonitoringConfiguration,
        VFP.Forms.Configuration.SpecialAlgorithms.IRFOnDelay,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Test.IChamberTest,
        VFP.Forms.Configuration.Test.IChamberTestEngineering,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.Input.IPhaseAngleMode,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpointPowerAndCurrentDLP,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.FastDAQ.IFastDAQDebug,
        VFP.Forms.FastDAQ.IFastDAQPhaseChannel,
        VFP.Forms.FastDAQ.IFastDAQDebugPhaseChannel,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,

        VFP.Forms.SmithChart.ISmithChart,

        VFP.Forms.Technical.Thermistor.IColdplateRFDCThermistor,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
        VFP.Forms.Technical.Measurement.IPhaseAngleFET,
        VFP.Forms.Technical.Measurement.IActualMeasurementDelay,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitDLP,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.ConfigFileEditor.IConfigFile
    {
        #region Statistics
        /// <summary>
        /// Retrieves warings and count from device.
        /// </summary>
        /// <returns>Comm Error code</returns>
        public virtual int GetWarningStats(ref System.Collections.Generic.List<Tuple<ushort, uint>> warningStats)
        {
            // The ref parameter is given a fresh list before any traffic, so the list the caller
            // passed in is replaced even if the first request fails; after a failure on a later
            // page the new list keeps the records from the pages already read.
            warningStats = new List<Tuple<ushort, uint>>();

            // index is the page number sent with each request. It starts at page 0 and climbs
            // until it passes the last page number the device reports.
            ushort index = 0;		 // First list item
            // Every reply overwrites lastIndex, so the loop bound follows the most recent page.
            // Its starting value is never tested, because the do-while body assigns it before the
            // first check.
            ushort lastIndex = 0;	 // Last list item
            // countPerReport is the number of 6-byte warning records in the current reply only,
            // not a running total.
            ushort countPerReport = 0;
            // Byte offset in ReceivedData of the record being unpacked; it is recomputed for each
            // record.
            int positionPointer = 0;
            int Err = 0;

            // A do-while makes sure page 0 is always requested, even when the device reports 0 as
            // its last page. With lastIndex 2 the loop sends three requests, for pages 0, 1 and 2.
            do
            {
                // Load the buffer with the read command.
                AEBusCmdData cmd = new AEBusCmdData((byte)(0xDC));
                // Selector 2 picks the warning-statistics table of the 0xDC read; the second word
                // is the page number.
                cmd.WriteUShort((ushort)(2));
                cmd.WriteUShort(index);

                // Formally execute the command.
                Err = Comm.Execute(cmd, true);
                // Returning here leaves warningStats holding only the records from earlier pages.
                if (Err != 0) { return (Err); }

                // Unpack reply stream to populate an array of Tuples
                lastIndex = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // Reply header: bytes 2-3 hold the last page number and bytes 4-5 the record count
                // for this page. Bytes 0-1 are not read.
                countPerReport = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);

                // A reply with a count of 0 adds nothing, but the loop still moves on to the next
                // page.
                for (int count = 0; count < countPerReport; count++)
                {
                    // Records follow the 6-byte header and are 6 bytes each. Record 0 sits at
                    // offset 6, record 1 at 12 and record 2 at 18.
                    positionPointer = (count + 1) * 6;
                    // Each record is a 16-bit code followed by a 32-bit count. For the record at
                    // offset 12, the code comes from bytes 12-13 and the count from bytes 14-17.
                    warningStats.Add(new Tuple<ushort, uint>(System.BitConverter.ToUInt16(cmd.ReceivedData, positionPointer), System.BitConverter.ToUInt32(cmd.ReceivedData, positionPointer + 2)));
                }

                // Moves to the next page; the loop condition then compares it with the lastIndex
                // from the reply just read.
                index++;
            }
            while (index <= lastIndex);

            // Err is always 0 here, because every non-zero result has already returned.
            return (Err);
        }

        /// <summary>
        /// Retrieves maximum coldplate temperature from device.
        /// </summary>
        /// <returns>Comm Error code</returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDC));
            // Selector 3 with a second word of 0 asks the 0xDC read for the maximum coldplate
            // temperature record.
            cmd.WriteUShort((ushort)(3));
            cmd.WriteUShort((ushort)(0));

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            // On failure none of the ref parameters are touched, so the caller's values remain.
            if (Err != 0) { return (Err); }

            // Bytes 0-3 hold the temperature as a signed 32-bit value; the timestamp fields fill
            // bytes 4-11.
            MaxTemp = System.BitConverter.ToInt32(cmd.ReceivedData, 0);
            // The timestamp is read from byte 11 down to byte 4, with the largest unit in the
            // highest byte. Byte 8 sits between Hour and Day and is not decoded.
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The lowest timestamp byte is scaled by 10 into Milli, so a decoded value of 47 gives
            // 470.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;


            return (Err);
        }

        /// <summary>
        /// Retrieves the system statistics description either from cache or from the generator.
        /// </summary>
        /// <param name="index">Index into the list of statistics</param>
        /// <param name="description">Description of the statistic.</param>
        /// <returns>Communication error code</returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Check the local cache before asking the generator.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                // On a cache hit the method returns 0 without bus traffic. Once read, a
                // description is served from memory and is never refreshed by this method.
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDC));
            // This is the same selector-4 request that GetIndividualSystemStatistic sends. Because
            // index is a byte here, only entries 0-255 can be reached through this method.
            cmd.WriteUShort((ushort)(4));
            cmd.WriteUShort((ushort)(index));

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            // Nothing is cached on failure, so the next call for the same index asks the generator
            // again.
            if (Err != 0) { return (Err); }

            // The first eight bytes of the reply are not part of the description and must be stripped off of the string
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // Substring counts decoded characters, not bytes, so it matches the 8-byte header only
            // when each header byte decodes to a single character.
            description = description.Substring(8);

            // Place description into the local cache.
            systemStatisticsDescriptions[index] = description;

            // The cache entry written just above is keyed by the byte index, so a later call with
            // the same index takes the early return.
            return (Err);
        }

        /// <summary>
        /// Retrieves the count and an individual system statistic and description.
        /// </summary>
        /// <param name="index">Index into the list of statistics</param>
        /// <param name="description">Description of the statistic.</param>
        /// <returns>Communication error code</returns>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDC));
            // Same request as GetSystemStatisticsDefinition, but with a full 16-bit index and no
            // cache, so every call reaches the generator.
            cmd.WriteUShort((ushort)(4));
            cmd.WriteUShort((ushort)(index));

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }
            // A reply shorter than 8 bytes yields the local result -1 before any field is read,
            // which guarantees that offsets 2-7 exist.
            if (cmd.ReceivedDataLength < 8) { return (-1); }

            // Reply layout: bytes 2-3 hold the last valid index, bytes 4-7 the 32-bit value, and
            // byte 8 onward the description text.
            lastIndex = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // An 8-byte reply decodes zero bytes and gives an empty description.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return (Err);
        }

        /// <summary>
        /// Retrieves the maximum number of system statistics.
        /// </summary>
        /// <param name="StatisticsCount">The maximum number of system statistics.</param>
        /// <returns>Communication error code</returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDC));
            cmd.WriteUShort((ushort)(4));
            // The index is fixed at 1; only the header field of that entry's reply is used.
            cmd.WriteUShort(1);

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // The count is the same bytes 2-3 field that GetIndividualSystemStatistic returns as
            // lastIndex.
            StatisticsCount = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return (Err);
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Retrieves the PIN number based upon the section of the generator.
        /// </summary>
        /// <param name="section">Section that the PIN number is being requested for.</param>
        /// <param name="pinNum">String holding the PIN number retrieved from the generator.</param>
        /// <returns>Communication error code</returns>
        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {

            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDD));
            // The section number is offset by 256, so section 0 sends 256 and section 3 sends 259.
            // The ushort cast wraps for sections above 65279.
            cmd.WriteUShort((ushort)(256 + section));

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            if (Err != 0)
            {
                // On failure the caller still receives a fixed-width value of 31 '0' characters
                // instead of the earlier string.
                pinNum = new string('0', 31);
                return Err;
            }

            // The temporary PIN number is always provided as a 31 character string.
            pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);

            // Err is always 0 here.
            return (Err);
        }

        /// <summary>
        /// Retrieves the faults codes.
        /// </summary>
        /// <param name="faultList">List of faults that are active on the digital signal processor</param>
        /// <returns>Communication error code</returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so it comes back empty on a comm failure.
            // Clear is called on the argument directly, so the caller must pass a non-null list.
            faultList.Clear();

            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDf));
            // Data byte 1 selects the fault list of the 0xDF read; GetWarningCodeList sends 2 on
            // the same command.
            cmd.WriteByte(1);

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // The reply is a packed run of 16-bit codes. The bound of length minus 1 drops a
            // trailing odd byte: a 6-byte reply yields codes at offsets 0, 2 and 4, and a 7-byte
            // reply yields the same three. An empty reply yields no codes.
            for (int i = 0; i < cmd.ReceivedDataLength-1; i+=2)
                faultList.Add(System.BitConverter.ToUInt16(cmd.ReceivedData, i));

            return (Err);
        }

        // Same request and unpacking as GetFaultCodeList, with data byte 2 on the 0xDF read
        // selecting the warning list.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // The list is cleared before the request, so it is empty on a comm failure, and a null
            // argument cannot be used.
            warningList.Clear();

            // Load the buffer with the read command.
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xDf));
            cmd.WriteByte(2);

            // Formally execute the command.
            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Each pair of bytes becomes one code; a trailing odd byte is ignored, as in the fault
            // list.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                warningList.Add(System.BitConverter.ToUInt16(cmd.ReceivedData, i));

            return (Err);
        }
        #endregion

        #region Measurement
        // state chooses the data byte: 0 sends 2 and 1 sends 1. Any other value sends the 0xE1
        // command with no data byte at all.
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xE1));
            if (state == 0) { cmd.WriteByte(2); }   // Dual pulsing
            else if (state == 1) { cmd.WriteByte(1); } // Single pulsing.

            int Err = Comm.Execute(cmd, true);
            // On failure real and imaginary keep the caller's values.
            if (Err != 0) { return (Err); }

            // The reply holds two signed 32-bit values: real in bytes 0-3 and imaginary in bytes
            // 4-7. Both are returned without scaling.
            real = System.BitConverter.ToInt32(cmd.ReceivedData, 0);
            imaginary = System.BitConverter.ToInt32(cmd.ReceivedData, 4);

            return (Err);
        }
        #endregion

        #region Thermistor
        // Each thermistor getter sends 0xE4 with a one-byte sensor selector, here 0, and reads a
        // signed 16-bit value from bytes 0-1.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // The value is signed, so readings below zero come back negative; no scaling is
            // applied here.
            coldplateTemp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Same 0xE4 read as GetColdplateTemperature, with selector 1.
        public virtual int Get2MHzRFThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(1);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

			temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Same 0xE4 read, with selector 2.
        public virtual int Get13MHzRFThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(2);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

			temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Same 0xE4 read, with selector 3.
        public virtual int GetDCThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(3);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

			temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return (Err);
        }
        #endregion

        #region Control Loop
        // The 0xF8 getters carry their item number in SubCommand rather than in the payload. This
        // one sends no further data and reads a 32-bit value from offset 0.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 1;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            min = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 2 of 0xF8, with the same 32-bit reply as item 1.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 2;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            max = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 3 returns a 16-bit gain from bytes 0-1.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 3;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 4 returns a 16-bit gain from bytes 0-1, with the same reply shape as item 3.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 4;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 6 with no payload; the overload below adds a level selector to the same item.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 6;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }
        // This overload appends a 16-bit level word: state 0 sends 2, state 1 sends 1, and any
        // other state sends 3. For example, state 5 reads the same value as state 2.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 6;

            // Invoke dual pulsing
            if (state == 0) { cmd.WriteUShort(2); }
            // Invoke high level.
            else if (state == 1) { cmd.WriteUShort(1); }
            // Invoke low level pulsing
            else { cmd.WriteUShort(3); }

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }
        // Item 7 with no payload; the overload below adds a level selector to the same item.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 7;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Uses the same state-to-level mapping as the item-6 overload: 0 sends 2, 1 sends 1,
        // anything else sends 3.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 7;

            // Invoke dual pulsing
            if (state == 0) { cmd.WriteUShort(2); }
            // Invoke high level.
            else if (state == 1) { cmd.WriteUShort(1); }
            // Invoke low level pulsing
            else { cmd.WriteUShort(3); }

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 8 with no payload; GetMaxTuningCountPulsing reads the same item with an added
        // argument.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 8;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 8 with a signed 16-bit argument of 1 appended, so the reply differs from the
        // no-argument read in GetMaxTuningCount.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 8;

            // 0 = ignition, 1 = dual pulsing
            cmd.WriteShort(1);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 15 returns a 16-bit mode value from bytes 0-1.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 15;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 17; the parameter is 32-bit, but the value is filled from the reply as shown below.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 17;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Only bytes 0-1 are read and widened into the uint, so stepSize always lies between 0
            // and 65535.
            stepSize = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return (Err);
        }

        // Item 22 with no payload; the overload below adds a level selector to the same item.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 22;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return (Err);
        }

        // Uses the same state-to-level mapping as the gamma threshold overloads: 0 sends 2, 1
        // sends 1, anything else sends 3.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 22;

            // Invoke dual pulsing
            if (state == 0) { cmd.WriteUShort(2); }
            // Invoke high level.
            else if (state == 1) { cmd.WriteUShort(1); }
            // Invoke low level pulsing
            else { cmd.WriteUShort(3); }

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return (Err);
        }

        // Item 23 returns a 16-bit delay from bytes 0-1.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 23;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            delay = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 43 returns a 16-bit value from bytes 0-1.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 43;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            IMDFilterFrequency = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 45 is read as a signed 16-bit value, so negative coefficients come back negative.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 45;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            coeff = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 49 returns a 16-bit mode from bytes 0-1.
        public virtual int GetUserLimitMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 49;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 51 returns a 16-bit mode from bytes 0-1.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 51;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Item 52 with no payload. GetFixedToVariableTuningMode reads the same item, and the two
        // are told apart only by the argument.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 52;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        // Shares item 52 with GetVariableToFixedTuningMode; the argument 1 written below is what
        // makes it a different read.
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 52;

            cmd.WriteUShort(1);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            // The out parameters are zeroed first because C# requires them to be assigned on every
            // path, including the early return after a comm failure.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 53;

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Byte 0 of the reply is the single DAC selection byte.
            UserReadbackDAC = cmd.ReceivedData[0];
            // The 32-bit time constant starts at byte 1, right after the DAC byte, so the reply
            // must hold at least five bytes.
            UserFilterTimeConstant = System.BitConverter.ToUInt32(cmd.ReceivedData, 1);

            return (Err);
        }

        // Reads every dual-pulsing control in one request and splits a single reply into a common
        // header and two per-state blocks. On failure all ref parameters keep the caller's values.
        public virtual int GetDualPulsingControls(
            ref ushort pulsingEnabled,
            ref ushort pulsingDutyCycle,
            ref uint pulsingFrequency,
            ref uint stateOneSyncDelay,
            ref uint stateOneSetpoint,
            ref ushort stateOneRegulationMode,
            ref ushort stateOneAutoFreqTuning,
            ref uint stateOneFixedFreq,
            ref uint stateOneTuningStartFreq,
            ref uint stateZeroSyncDelay,
            ref uint stateZeroSetpoint,
            ref ushort stateZeroRegulationMode,
            ref ushort stateZeroAutoFreqTuning,
            ref uint stateZeroFixedFreq,
            ref uint stateZeroTuningStartFreq
            )
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)(0xF8));
            cmd.SubCommand = 54;
            cmd.WriteUShort((ushort)(1));   // Command type value; indicates DECRAMPER3 structure to be read back.

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Header: bytes 0-1 hold the enable flag, bytes 2-3 the duty cycle and bytes 4-7 the
            // 32-bit pulsing frequency.
            pulsingEnabled = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);

            // The state-one block covers bytes 8-31: sync delay at +0, setpoint at +4 and
            // regulation mode at +8.
            stateOneSyncDelay = System.BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = System.BitConverter.ToUInt32(cmd.ReceivedData, 12);
            stateOneRegulationMode = System.BitConverter.ToUInt16(cmd.ReceivedData, 16);
            // Auto tuning is read at +14 from the block start, so bytes 18-21 between regulation
            // mode and auto tuning are skipped.
            stateOneAutoFreqTuning = System.BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = System.BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = System.BitConverter.ToUInt32(cmd.ReceivedData, 28);

            // The state-zero block has the same layout 24 bytes later. Sync delay moves from 8 to
            // 32 and fixed frequency from 24 to 48, so the reply must hold at least 56 bytes.
            stateZeroSyncDelay = System.BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = System.BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = System.BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = System.BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = System.BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = System.BitConverter.ToUInt32(cmd.ReceivedData, 52);

            return (Err);
        }
        #endregion

        #region FastDAQ
        /// <summary>
        /// This function will get the memory type that is in use for the FastDAQ instance for Comm.
        /// The calling function needs to know all valid reply types
        /// </summary>
        /// <param name="type">Indication of memory that is being used</param>
        /// <returns>Communication Error</returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            // The FastDAQ getters use item 55 of 0xF8 with a 16-bit selector. Selector 1 returns
            // the memory type, and the caller interprets its value.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            type = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        /// <summary>
        /// This function will get the FastDAQ trigger source configuration.  
        /// The calling function needs to know all valid reply types
        /// </summary>
        /// <param name="source">Indication of the trigger source that is being used</param>
        /// <returns>Communication Error</returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 55;
            // Selector 2 returns the trigger source, read from bytes 0-1.
            cmd.WriteUShort(2);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            source = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        /// <summary>
        /// This function will get the static point where FastDAQ data starts when a snapshot is initiated. 
        /// The calling function needs to know all valid reply types
        /// </summary>
        /// <param name="position">Index of sample number where trigger occurs</param>
        /// <returns>Communication Error</returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 55;
            // Selector 3 returns the trigger position, read from bytes 0-1.
            cmd.WriteUShort(3);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            position = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }

        /// <summary>
        /// This function will get the current data sample rate of the generator in Hertz.  
        /// The calling function needs to know all valid reply types
        /// </summary>
        /// <param name="rate">Sample rate in Hertz</param>
        /// <returns>Communication Error</returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 55;
            // Selector 4 returns the sample rate; it is the only FastDAQ item read as 32 bits.
            cmd.WriteUShort(4);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Bytes 0-3 hold the rate in Hertz, so rates above 65535 fit.
            rate = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return (Err);
        }

        /// <summary>
        /// This function will get the type of sampled data - not system configurable
        /// The calling function needs to know all valid reply types
        /// </summary>
        /// <param name="rate">Indication of the sampled data channel</param>
        /// <returns>Communication Error</returns>
        public virtual int GetFastDAQDataChannel(ref ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 55;
            // Selector 5 returns the data channel indication, even though the parameter is named
            // rate.
            cmd.WriteUShort(5);

            int Err = Comm.Execute(cmd, true);
            if (Err != 0) { return (Err); }

            // Only bytes 0-1 are read, so the channel value lies between 0 and 65535.
            rate = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return (Err);
        }
        #endregion
    }
}
