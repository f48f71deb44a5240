/*
 * Reads lifetime statistics, fault and warning history, active fault and warning codes, thermistor
 * temperatures, and tuning and auto-stability settings from the device. Each method builds an
 * AEBusCmdData for one command byte (0xdc, 0xdf, 0xe4 or 0xf8), adds a subcommand plus any
 * selector or page, and runs it through Comm.Execute. On a zero response id it decodes
 * ReceivedData with BitConverter into its ref outputs. A nonzero id is returned at once, so scalar
 * outputs keep their old values, while list outputs may already be replaced or cleared. Only
 * GetSystemStatisticsDefinition keeps state between calls, in systemStatisticsDescriptions.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.ISweepAutoFrequency, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParameters, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.UserCard.IUserCardConfiguration, Forms.Configuration.CEX.ICexControl, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.PIN.IPINReadOnly, Forms.Technical.PIN.IPINEdit, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanSmokeDetector2, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA, Forms.Configuration.ControlLoopGain.IControlLoopGain, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain, Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.SmithChart.ISmithChart, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.SweepLog.ISweepLogWithPSync, Forms.SweepLog.ISweepLog, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.FastDAQ.IFastDAQ, Forms.ResetStatistics.IResetStatistics, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButton
    {
        // Fetches page 0 of subcommand 0 only and turns the whole reply into consecutive 32-bit
        // values. No further pages are requested, so stats holds just what one reply carries. On a
        // nonzero response id the caller's array is left untouched.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xdc);  // Cmd
            busCmdData.WriteUShort(0x0000);                    // Subcommand 0
            busCmdData.WriteUShort(0x0000);                    // Page number

            // Comm.Execute sends the request and fills ReceivedData. Zero is the only value
            // treated as success here, and any other id is passed straight back to the caller.
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            // Integer division drops any trailing partial value: an 18-byte reply gives 18 / 4 = 4
            // entries read from offsets 0, 4, 8 and 12, and bytes 16 and 17 are ignored. An empty
            // reply gives an empty array rather than null.
            stats = new uint[busCmdData.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
                stats[i] = BitConverter.ToUInt32(busCmdData.ReceivedData, (i * 4));

            return responseID;
        }
        // Collects (code, count) pairs from subcommand 1, one page per request. It starts at page
        // 0 and stops once the page counter passes the last page number the device reports, so at
        // least one request is always sent. Each reply carries the last page number in bytes 2-3,
        // the item count in bytes 4-5 and then 6-byte items; bytes 0-1 are not read.
        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            // The caller's list is replaced before any request. If a request fails partway
            // through, faultStats holds the entries of the pages already read, or none if page 0
            // failed.
            faultStats = new List<Tuple<UInt16, UInt32>>();

            UInt16 pageNumber = 0;
            UInt16 lastPageNumber = 0;
            UInt16 itemCount = 0;
            int index = 0;
            int responseId = 0;
            do
            {
                AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
                busCmdData.WriteUShort(0x0001);                       // Subcommand 1
                // pageNumber is sent as the page argument and advanced after each reply, so pages
                // 0, 1, up to lastPageNumber are requested in order.
                busCmdData.WriteUShort(pageNumber);                   // Page number

                responseId = Comm.Execute(busCmdData);
                if (responseId != 0) return responseId;

                // Read again from every page, so the reply to the most recent page decides when
                // the loop ends. A device reporting 0 here ends it after the first page.
                lastPageNumber = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
                itemCount = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);

                for (int i = 0; i < itemCount; i++)
                {
                    // Items start after the 6-byte header: item 0 has its code at bytes 6-7 and
                    // its count at 8-11, and item 1 uses 12-13 and 14-17. An item count of 0 adds
                    // nothing, but the loop still moves to the next page.
                    index = (i + 1) * 6;
                    faultStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(busCmdData.ReceivedData, index), BitConverter.ToUInt32(busCmdData.ReceivedData, index + 2)));
                }

                pageNumber++;
            }
            while (pageNumber <= lastPageNumber);
            return responseId;
        }
        // Same paging and 6-byte item layout as GetFaultStats, but for subcommand 2. warningStats
        // is likewise replaced first and keeps earlier pages' items if a later page fails.
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            warningStats = new List<Tuple<UInt16, UInt32>>();

            UInt16 pageNumber = 0;
            UInt16 lastPageNumber = 0;
            UInt16 itemCount = 0;
            int index = 0;
            int responseId = 0;
            do
            {
                AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
                busCmdData.WriteUShort(0x0002);                       // Subcommand 2
                busCmdData.WriteUShort(pageNumber);                   // Page number

                responseId = Comm.Execute(busCmdData);
                if (responseId != 0) return responseId;

                lastPageNumber = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
                itemCount = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);

                for (int i = 0; i < itemCount; i++)
                {
                    // Same offsets as the fault list: the header ends at byte 5 and item i starts
                    // at (i + 1) * 6, so item 2 starts at byte 18.
                    index = (i + 1) * 6;
                    warningStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(busCmdData.ReceivedData, index), BitConverter.ToUInt32(busCmdData.ReceivedData, index + 2)));
                }

                pageNumber++;
            }
            while (pageNumber <= lastPageNumber);
            return responseId;
        }
        // Reads two 12-byte records in one reply, RF at bytes 0-11 and DC at bytes 12-23. Each
        // record holds a signed 32-bit maximum temperature followed by a time stamp of single
        // bytes converted with ByteTools.BCDByteToInt. Within a record, offset 4 is the sub-second
        // field, offsets 5-7 are second, minute and hour, and offsets 9-11 are day, month and
        // year. Offset 8 (reply bytes 8 and 20) is not read. On failure none of the sixteen
        // outputs change.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay,
            ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay,
            ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
            // Subcommand 3 is sent with page 0, and both records are taken from that single reply.
            busCmdData.WriteUShort(0x0003);                       // Subcommand 3
            busCmdData.WriteUShort(0);                            // Page number

            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            rfMaxTemp = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            rfYear = ByteTools.BCDByteToInt(busCmdData.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(busCmdData.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(busCmdData.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(busCmdData.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(busCmdData.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(busCmdData.ReceivedData[5]);
            // The converted byte is multiplied by 10 to give milliseconds, so a converted value of
            // 25 yields 250 and the result always ends in 0.
            rfMilli = ByteTools.BCDByteToInt(busCmdData.ReceivedData[4]) * 10;

            // The DC record repeats the RF layout shifted by 12 bytes; for example, its hour is at
            // 7 + 12 = 19.
            dcMaxTemp = BitConverter.ToInt32(busCmdData.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(busCmdData.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(busCmdData.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(busCmdData.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(busCmdData.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(busCmdData.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(busCmdData.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(busCmdData.ReceivedData[16]) * 10;
            return responseID;
        }
        // Fetches one statistic by index with subcommand 4. Bytes 2-3 of the reply are returned as
        // lastIndex, bytes 4-7 as the value, and everything from byte 8 on as the description
        // text.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
            busCmdData.WriteUShort(0x0004);                       // Subcommand 4
            // The caller's index goes where the other 0xdc requests put the page number.
            busCmdData.WriteUShort(index);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            // A reply shorter than the 8-byte header returns -1 and leaves all outputs unchanged.
            // A reply of exactly 8 bytes yields an empty description.
            if (busCmdData.ReceivedDataLength < 8) return -1;

            lastIndex = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(busCmdData.ReceivedData, 4);
            // The text length is the reply length minus the header. It is decoded with
            // Encoding.Default, so how non-ASCII bytes become characters depends on the runtime's
            // default encoding.
            description = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 8, busCmdData.ReceivedDataLength - 8);
            return responseID;
        }
        // Asks subcommand 4 for index 1 and returns only bytes 2-3, the same field
        // GetIndividualSystemStatistic reports as lastIndex. The value and description in that
        // reply are discarded.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
            busCmdData.WriteUShort(0x0004);                       // Subcommand 4
            busCmdData.WriteUShort(0x0001);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            StatisticsCount = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

            return responseID;
        }
        // Looks up a statistic's description, serving repeat calls for the same index from
        // systemStatisticsDescriptions without touching the bus. On a miss it sends the same
        // subcommand 4 request as GetIndividualSystemStatistic and keeps the text after the first
        // 8 characters. Only a successful reply is cached, so a failed lookup is retried on the
        // next call.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            AEBusCmdData busCmdData = new AEBusCmdData(0xdc);     // Cmd
            busCmdData.WriteUShort(0x0004);                       // Subcommand 4
            // The byte index is widened to 16 bits on the wire, so only indices 0-255 can be
            // described through this method.
            busCmdData.WriteUShort(index);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            // Unlike GetIndividualSystemStatistic, this decodes the whole reply, header included,
            // and then removes 8 characters. With a one-byte-per-character encoding those are the
            // 8 header bytes, so both methods yield the same text.
            description = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength);
            description = description.Substring(8);

            // Cached with the byte index as key. Entries are never removed by this method, so once
            // an index is cached its description is not read from the device again here.
            systemStatisticsDescriptions[index] = description;
            return responseID;
        }
        // Reads the currently reported fault codes with command 0xdf, selector 1, as a packed run
        // of 16-bit values. The list is cleared before the request, so it must not be null, and it
        // ends up empty if the request fails.
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();
            AEBusCmdData busCmdData = new AEBusCmdData(0xdf);      // Cmd
            busCmdData.WriteByte(0x01);                            // Command = 0x01
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            // The bound ReceivedDataLength - 1 starts a read only when two bytes remain. A 5-byte
            // reply gives codes from bytes 0-1 and 2-3 and ignores byte 4, and an empty reply adds
            // nothing.
            for (int i = 0; i < busCmdData.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(busCmdData.ReceivedData, i));
            return responseID;
        }
        // Same as GetFaultCodeList with selector 2; warningList is cleared first and stays empty
        // on failure.
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            warningList.Clear();
            AEBusCmdData busCmdData = new AEBusCmdData(0xdf);      // Cmd
            busCmdData.WriteByte(0x02);                            // Command = 0x02
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            for (int i = 0; i < busCmdData.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(busCmdData.ReceivedData, i));
            return responseID;
        }
        // Command 0xe4 reads one thermistor, chosen by the single subcommand byte, and returns the
        // first two reply bytes as a signed 16-bit value, so below-zero readings come back
        // negative. Subcommand 0 is used here; the sibling methods fix 1-4 and 0x11-0x14.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);      // Cmd
            busCmdData.WriteByte(0x00);                            // Subcommand = 0x00
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            coldplateTemp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Passes itemNum unchecked as the subcommand, so it can reach any of the fixed selectors
        // used below. For example, itemNum 3 sends the same request as
        // GetAmbientThermistorTemperature.
        public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);      // Cmd
            busCmdData.WriteByte(itemNum);                         // Thermistor Subcommand
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Subcommands 1 to 4 back the DC coldplate, RF coldplate, ambient and heated methods in
        // that order, each decoded like GetColdplateTemperature.
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x01);                           // Subcommand = 1
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x02);                           // Subcommand = 2
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x03);                           // Subcommand = 3
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x04);                           // Subcommand = 4
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The Inv2 methods use subcommands 0x11 to 0x14, each 0x10 above the matching DC, RF,
        // ambient and heated selector 1 to 4.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x11);                           // Subcommand = 0x11
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x12);                           // Subcommand = 0x12
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x13);                           // Subcommand = 0x13
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xe4);     // Cmd
            busCmdData.WriteByte(0x14);                           // Subcommand = 0x14
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            temp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The 0xf8 methods set the selector through the SubCommand property rather than writing it
        // into the payload, and any extra argument, such as a state or parameter number, is
        // written after it. This one reads a 32-bit minimum from bytes 0-3.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x01;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            min = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Same request shape as the minimum with selector 2, also read as 32 bits.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x02;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            max = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The step gains, selectors 3 and 4, are unsigned 16-bit values from bytes 0-1.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x03;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            gain = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x04;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            gain = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Without a state argument, selector 6 goes out with no payload; the overload below adds a
        // 16-bit state code.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x06;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Maps state to a wire code before sending: 0 becomes 2, 1 stays 1, and any other value,
        // such as 2 or -1, becomes 3. GetGammaThresholdLow and GetTuningStepTime use the same
        // mapping with their own selectors.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x06;
            if (state == 0)
                busCmdData.WriteUShort(0x0002);
            else if (state == 1)
                busCmdData.WriteUShort(0x0001);
            else
                busCmdData.WriteUShort(0x0003);

            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The low threshold uses selector 7 and is otherwise read like the high threshold.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x07;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Same 0 to 2, 1 to 1, other to 3 mapping as the high-threshold overload, sent with
        // selector 7.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x07;
            if (state == 0)
                busCmdData.WriteUShort(0x0002);
            else if (state == 1)
                busCmdData.WriteUShort(0x0001);
            else
                busCmdData.WriteUShort(0x0003);

            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            threshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Selector 8 with no argument; GetMaxTuningCountPulsing sends the same selector with an
        // argument of 1.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x08;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            count = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            // pulsingsupport
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x08;
            // The argument 1 equals the code the state overloads send for state 1.
            busCmdData.WriteShort(0x0001);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            count = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Ignition mode (selector 0x0F) and, below, CEX lock mode (0x10) are returned as raw
        // 16-bit codes; their meaning is not decoded here.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x0F;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x10;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            LockMode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x11;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            // Only bytes 0-1 are read and widened to uint, so the result never exceeds 65535 even
            // though the output is 32-bit. On a little-endian machine, bytes 0x10 0x27 give 10000.
            stepSize = (uint)BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Selectors 0x14, 0x15 and 0x16 return CEX output mode, gamma threshold mode and tuning
        // step time as unsigned 16-bit values.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x14;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            OutputMode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetGammaThresholdMode(ref UInt16 mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x15;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x16;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Applies the same state mapping as the gamma threshold overloads (0 to 2, 1 to 1, other
        // to 3) with selector 0x16, then reads 16 bits.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x16;
            if (state == 0)
                busCmdData.WriteUShort(0x0002);
            else if (state == 1)
                busCmdData.WriteUShort(0x0001);
            else
                busCmdData.WriteUShort(0x0003);

            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Selector 0x17 is read the same way, from bytes 0-1 as an unsigned value.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x17;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            delay = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Selectors 0x2B and 0x2C return raw 16-bit values with no scaling applied here.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2B;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            IMDFilterFrequency = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2C;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            OutputPhaseOffset = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The only 0xf8 read in this set that is decoded as signed: reply bytes 0xFF 0xFF give -1,
        // not 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2D;
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            coeff = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // The auto-stability reads share selector 0x2F and pick a parameter with a 16-bit number:
        // 1 for mode, 2 for start delay, 3 for enter threshold, 4 for exit threshold and 5 for
        // ramp rate. Each returns bytes 0-1 as an unsigned 16-bit value.
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2F;
            busCmdData.WriteUShort(1);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            StabilityMode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2F;
            busCmdData.WriteUShort(2);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            StartDelay = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2F;
            busCmdData.WriteUShort(3);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            EnterThreshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2F;
            busCmdData.WriteUShort(4);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            ExitThreshold = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }
        // Parameter 5; like the other auto-stability reads, a failed request leaves rampRate as
        // the caller passed it.
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xf8);     // Cmd
            busCmdData.SubCommand = 0x2F;
            busCmdData.WriteUShort(5);
            int responseID = Comm.Execute(busCmdData);
            if (responseID != 0) return responseID;

            rampRate = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return responseID;
        }

    }
}
