using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Tools;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    /// <summary>
    /// Device definition: 7436040_A00
    /// </summary>
    internal partial class Device_7436040_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, 
        IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, 
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, 
        IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing,
        IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeParametersMLP,
        IFrequencyEdgeRampingMLP, IRAIEParameters, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IExternalReadbackBias, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog,
        IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, 
        IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, 
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, 
        IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, 
        IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, 
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, 
        IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, 
        IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, 
        ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, 
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        #region Device Functions

        /// <summary>
        /// Gets the communication logging enabled
        /// </summary>
        /// <param name="enabled">True if communication logging is enabled</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            // The first byte selects the log (0 for the internal data log, 1 for the communication
            // log), and the second selects the item to read.
            data.WriteByte(0x01);
            data.WriteByte(0x00);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // The flag is byte 0 of the reply, and any non-zero value means enabled.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the internal data logging memory mode used for logging
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x03);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the communication logging memory mode used for logging
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x03);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the internal data logging memory buffer memory mode used for logging
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x04);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the communication logging memory buffer memory mode used for logging
        /// </summary>
        /// <param name="mode">The memory mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x04);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the status mask for the process status log
        /// </summary>
        /// <param name="mask">The mask of process status items for logging</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x05);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mask = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }


        /// <summary>
        /// Gets the internal data logging trigger event list
        /// </summary>
        /// <param name="eventList">The list of events to get configurations for</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x16;
            // Selector 0 asks for the event list, and selector 1 asks for the configuration of a
            // single event.
            data.WriteUShort(0x00);
            data.WriteUShort(0x00);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            eventList.Clear();

            ushort num = BitConverter.ToUInt16(data.ReceivedData, 0);
            // The reply starts with a 2-byte event count, and one byte per event follows. For a
            // count of 3, bytes 2, 3 and 4 are read.
            for (int i = 2; i < num + 2; i++)
            {
                eventList.Add(data.ReceivedData[i]);
            }

            return result;
        }

        /// <summary>
        /// Gets the data logging configuration for the specified event
        /// </summary>
        /// <param name="eventNumber">The event to get the configuration for</param>
        /// <param name="enabled">True if logging enabled for the specified event</param>
        /// <param name="polarity">The polarity of the specified trigger event</param>
        /// <param name="timeBase">The time base code for the time between logging samples</param>
        /// <param name="preTriggerEvents">The number of samples to store before the trigger event</param>
        /// <param name="postTriggerEvents">The number of samples to store after the trigger event</param>
        /// <param name="rfLoggingMode">The RF logging mode for the specified event</param>
        /// <param name="commands">The registers to log in the specified mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase,
            ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x16;
            data.WriteUShort(0x01);
            data.WriteUShort(eventNumber);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Reply byte 0 is not used. The enable flag is at byte 1, and the fixed fields run
            // through byte 6.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 1);
            polarity = data.ReceivedData[2];
            timeBase = data.ReceivedData[3];
            preTriggerEvents = data.ReceivedData[4];
            postTriggerEvents = data.ReceivedData[5];
            rfLoggingMode = data.ReceivedData[6];

            // The command records start at byte 8. Each record is a command byte, a length byte,
            // and then that many data bytes, so the index moves forward by 2 + length per record.
            byte numCommands = data.ReceivedData[7];
            commands.Clear();
            int index = 8;
            for (int i = 0; i < numCommands; i++)
            {
                byte command = data.ReceivedData[index];
                index++;
                byte numDataBytes = data.ReceivedData[index];
                index++;
                byte[] dataBytes = new byte[numDataBytes];
                // A record with zero length gets an empty array, and no bytes are copied.
                if (numDataBytes > 0)
                {
                    Array.Copy(data.ReceivedData, index, dataBytes, 0, numDataBytes);
                    index += numDataBytes;
                }
                commands.Add(new Tuple<byte, byte[]>(command, dataBytes));
            }

            return result;
        }

        /// <summary>
        /// Gets the enabled state of the coldfire host port
        /// </summary>
        /// <param name="enabled">True if enabled, false otherwise</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x17;
            data.WriteUShort(1);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // The port counts as enabled only when the reply word equals exactly 1.
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }

        /// <summary>
        /// Gets the enabled state of the coldfire flash configuration port
        /// </summary>
        /// <param name="enabled">True if enabled, false otherwise</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x17;
            data.WriteUShort(2);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }

        /// <summary>
        /// Gets the enabled state of the ethernet port
        /// </summary>
        /// <param name="enabled">True if enabled, false otherwise</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x17;
            data.WriteUShort(4);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;
            return result;
        }

        /// <summary>
        /// Gets the contents of the internal data log
        /// </summary>
        /// <param name="logEntries">The log entries</param>
        /// <returns>The status of the request</returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Reads every page of the internal log into one buffer, then splits it into entries.
            // The device reports the last page index at byte 2 of each reply, so the loop runs
            // until the page counter passes it. With a last page of 3, pages 0, 1, 2 and 3 are
            // read.
            ushort line = 0;
            ushort maxLines = 0;
            logEntries.Clear();
            List<byte> allData = new List<byte>();

            do
            {
                AEBusCmdData data = new AEBusCmdData(0xCF);
                data.SubCommand = 0x18;
                data.WriteUShort(0x00);
                data.WriteUShort(line);
                int result = Comm.Execute(data, true);
                if (result != 0)
                {
                    return result;
                }

                // The last page index is re-read from every reply, so the page count follows the
                // newest reply and not only the first.
                maxLines = BitConverter.ToUInt16(data.ReceivedData, 2);

                // The first six reply bytes are a header and are skipped. Only the bytes after
                // them are log data.
                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    allData.Add(data.ReceivedData[i]);
                }

                // The counter is a ushort, so a last page index of 65535 would make line wrap to 0
                // and the loop would never end.
                line++;
            } while (line <= maxLines);

            //parse all the data into the data log entries
            int pos = 0;
            int next = 0;
            logEntries.Clear();
            if (allData.Count == 0)
                return 0;
            do
            {
                // Each entry begins with a 0xFF marker. The search starts at pos + 1 so that it
                // skips the marker at the start of the current entry. For data FF a b FF c, the
                // entries are [FF a b] and [FF c].
                next = allData.IndexOf(0xFF, pos + 1);
                // IndexOf returns -1 when no further marker is found, and that means this is the
                // last entry. Since the search starts at pos + 1, a match is never at index 0, so
                // a test of > 0 is enough.
                if (next > 0)
                {
                    logEntries.Add(new DataLogEntry(allData, pos, next - pos));
                }
                else
                {
                    // The last entry runs to the end of the buffer.
                    logEntries.Add(new DataLogEntry(allData, pos, allData.Count - pos));
                    break;
                }
                pos = next;
            } while (true);

            // The success value is returned directly because every bus error has already returned
            // from inside the read loop.
            return 0;
        }

        /// <summary>
        /// Gets the contents of the communication log
        /// </summary>
        /// <param name="logEntries">The log entries</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // Same paging and 0xFF splitting as the internal data log, with selector 1 (the
            // communication log) in place of 0.
            ushort line = 0;
            ushort maxLines = 0;
            logEntries.Clear();
            List<byte> allData = new List<byte>();

            do
            {
                AEBusCmdData data = new AEBusCmdData(0xCF);
                data.SubCommand = 0x18;
                data.WriteUShort(0x01);
                data.WriteUShort(line);
                int result = Comm.Execute(data, true);
                if (result != 0)
                {
                    return result;
                }

                maxLines = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    allData.Add(data.ReceivedData[i]);
                }

                line++;
            } while (line <= maxLines);

            //parse all the data into the data log entries
            int pos = 0;
            int next = 0;
            logEntries.Clear();
            if (allData.Count == 0)
                return 0;
            do
            {
                // The search starts after the marker at pos. A result of -1 ends the loop, after
                // the tail entry is added.
                next = allData.IndexOf(0xFF, pos + 1);
                if (next > 0)
                {
                    logEntries.Add(new DataLogEntry(allData, pos, next - pos));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(allData, pos, allData.Count - pos));
                    break;
                }
                pos = next;
            } while (true);

            return 0;
        }

        /// <summary>
        /// Get RF Drive Status
        /// </summary>
        /// <param name="RfDriveStatus">The RF drive status</param>
        /// <returns>The status of the request</returns>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x19;
            data.WriteUShort(0x00);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            RfDriveStatus = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets a page of the sweep log list
        /// </summary>
        /// <param name="page">The page to get</param>
        /// <param name="lastPage">The last page in the list</param>
        /// <param name="entries">The page list</param>
        /// <returns>The status of the request</returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x1B;
            data.WriteUShort(page);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Reply layout: bytes 2-3 hold the last page, bytes 4-5 hold the payload byte count,
            // and entries start at byte 6. The count is raised by 6 so that it becomes an end
            // index into the reply.
            lastPage = BitConverter.ToUInt16(data.ReceivedData, 2);
            ushort count = BitConverter.ToUInt16(data.ReceivedData, 4);
            // The ushort addition wraps if the reported count is above 65529.
            count += 6;
            int index = 6;
            entries.Clear();
            // Each entry is 8 bytes: a 4-byte frequency tuning word, a 2-byte signed time value
            // and a 2-byte log word.
            for (; index < count; index += 8)
            {
                // Converts the 32-bit tuning word to a frequency as word * DDSClockFrequency /
                // 2^32. Adding 2^31 first rounds to the nearest value instead of truncating. With
                // a clock of 100000000 and a word of 2^31, the result is 50000000. The cast to
                // long keeps the product from overflowing 32 bits.
                long frequency = ((long)BitConverter.ToUInt32(data.ReceivedData, index) * DDSClockFrequency + 2147483648L) / 4294967296L;
                // The time value is a signed Q15 fraction, so it falls in [-1, 1). For example,
                // 16384 / 32768 = 0.5.
                float time = (float)(BitConverter.ToInt16(data.ReceivedData, index + 4) / Math.Pow(2, 15));
                ushort log = BitConverter.ToUInt16(data.ReceivedData, index + 6);

                entries.Add(new SweepLogEntry(frequency, time, log));
            }

            return result;
        }

        /// <summary>
        /// Gets the per degree offset calibration for the C/EX
        /// </summary>
        /// <param name="source">The source of the C/EX</param>
        /// <param name="offset">The offset calibration for the specified source</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x1D;
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the primary and second RF bias DAC calibration values
        /// </summary>
        /// <param name="source">The generator to get the calibration values</param>
        /// <param name="MinFrequency">The DAC value at the minimum calibration frequency</param>
        /// <param name="MaxFrequency">The DAC value at the maximum calibration frequency</param>
        /// <returns>The status of the request</returns>
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x1E;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            MinFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(data.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Gets the primary and secondary calibration values for the second RF bias DAC
        /// </summary>
        /// <param name="source">The generator to get the calibration values</param>
        /// <param name="MinFrequency">The DAC value at the minimum calibration frequency</param>
        /// <param name="MaxFrequency">The DAC value at the maximum calibration frequency</param>
        /// <returns>The status of the request</returns>
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x1E;
            // Source 0 maps to DAC channel 2, and any other source maps to channel 3. Those are
            // the same subcommand with the second-DAC selectors.
            if (source == 0)
            {
                data.WriteUShort(2);
            }
            else
            {
                data.WriteUShort(3);
            }
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            MinFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(data.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Gets the thermistor resistance correction
        /// </summary>
        /// <param name="Source">The source of the thermistor to get</param>
        /// <param name="Thermistor">The thermistor to get</param>
        /// <param name="ResistanceCorrection">The returned value</param>
        /// <returns>The status of the request</returns>
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x20;
            data.WriteUShort(Source);
            data.WriteUShort(Thermistor);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            ResistanceCorrection = BitConverter.ToInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the thermistor delta temperature
        /// </summary>
        /// <param name="Source">The generator to get the thermistor value for</param>
        /// <param name="ThermistorDeltaTemperature">The thermistor delta temperature</param>
        /// <returns>The status of the request</returns>
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x21;
            data.WriteUShort(Source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }                
            // The reply is a signed 32-bit value. Dividing by 65536 and multiplying by 2^8 is the
            // same as dividing by 256. For example, 0x00001900 (6400) becomes 25.0.
            ThermistorDeltaTemperature = BitConverter.ToInt32(data.ReceivedData, 0);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536;
            ThermistorDeltaTemperature = (float)(ThermistorDeltaTemperature * Math.Pow(2, 8));
            return result;
        }

        /// <summary>
        /// Gets the DC voltage offset value
        /// </summary>
        /// <param name="Source">DC section to get the offset value</param>
        /// <param name="OffsetValue">Current offset</param>
        /// <returns>The status of the request</returns>
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x22;
            data.WriteUShort(Source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // 14.2 fixed format
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(data.ReceivedData, 0, data.ReceivedDataLength, 14, 2);
            return result;
        }

        /// <summary>
        /// Gets the DC current offset value
        /// </summary>
        /// <param name="Source">DC section to get the offset value</param>
        /// <param name="OffsetValue">Current offset</param>
        /// <returns>The status of the request</returns>
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x23;
            data.WriteUShort(Source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // 14.2 fixed format
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(data.ReceivedData, 0, data.ReceivedDataLength, 14, 2);
            return result;
        }

        /// <summary>
        /// Gets the offset value for the DC section FPGA registers
        /// </summary>
        /// <param name="fpgaSelection">The FPGA number</param>
        /// <param name="offset">The offset</param>
        /// <param name="value">The current value</param>
        /// <returns>The status of the request</returns>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x27;
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the non-volatile fault status
        /// </summary>
        /// <param name="status">The current status</param>
        /// <returns>The status of the request</returns>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x30;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            status = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the current smoke detector values
        /// </summary>
        /// <param name="detector1">Chamber 1 value</param>
        /// <param name="detector2">Chamber 2 value</param>
        /// <returns>The status of the request</returns>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x31;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Each chamber reading is a 2-byte value. Chamber 1 is at byte 0 and chamber 2 at byte
            // 2.
            detector1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(data.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Gets the C/EX output amplitude scale factor
        /// </summary>
        /// <param name="source">The source to get the factor for</param>
        /// <param name="scaleFactor">The scale factor returned</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x32;
            data.WriteUShort(source);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the C/EX output phase calibration value
        /// </summary>
        /// <param name="source">The source to get the factor for</param>
        /// <param name="value">The calibration value returned</param>
        /// <returns>The status of the request</returns>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x33;
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the actual measurement delay in us (based on frame rate)
        /// </summary>
        /// <param name="delay">The actual delay in us</param>
        /// <returns>The status of the request</returns>
        public virtual int GetActualMeasurementDelayTime(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x34;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the DC power
        /// </summary>
        /// <param name="power">The dc power</param>
        /// <returns>The status of the request</returns>
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x44;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            power = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get the fast DAQ debug mode
        /// </summary>
        /// <param name="mode">The debug mode</param>
        /// <returns>The status of the request</returns>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x4E;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Get the fast DAQ debug channel variable
        /// </summary>
        /// <param name="channel">The channel number</param>
        /// <param name="variable">The indexed variable</param>
        /// <returns>The status of the request</returns>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            // The channel number is sent in the same word that GetFastDAQDebugMode sends as 0, so
            // channel 0 returns the debug mode value.
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x4E;
            data.WriteUShort(channel);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            variable = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Gets the config error log
        /// </summary>
        /// <param name="entries">The error log entries</param>
        /// <param name="startEntry">The start index for the entries</param>
        /// <param name="nextEntry">The start index for the next batch of entries</param>
        /// <returns>The status of the request</returns>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0xE1;
            data.WriteUShort(startEntry);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Reply layout: the start entry is at bytes 0-1 and the next entry is at bytes 4-5.
            // The text starts at byte 6 and is decoded with the system ANSI code page.
            startEntry = BitConverter.ToUInt16(data.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(data.ReceivedData, 4);
            entries.Clear();

            string fullError = Encoding.Default.GetString(data.ReceivedData, 6, data.ReceivedDataLength - 6);
            int index = 0;
            do
            {
                // Entries are separated by ':'. When no ':' is left, a '.' ends the final entry.
                // Any text after the last separator is dropped. A separator at position 0 also
                // stops the parse, so an empty leading entry ends the list.
                index = fullError.IndexOf(':');
                if (index > 0)
                {
                    entries.Add(fullError.Substring(0, index).Trim());
                    fullError = fullError.Substring(index + 1);
                }
                else
                {
                    index = fullError.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(fullError.Substring(0, index).Trim());
                        fullError = fullError.Substring(index + 1);
                    }
                    else
                    {
                        break;
                    }
                }

            } while (true);

            return result;
        }

        /// <summary>
        /// Gets the config file data
        /// </summary>
        /// <param name="data">The data received</param>
        /// <param name="startByte">The first byte in the returned data</param>
        /// <param name="pageLength">The current length of the data</param>
        /// <param name="nextByte">The byte in the file of the next page</param>
        /// <returns>The status of the request</returns>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is grown to 248 bytes if it is shorter, and a larger caller buffer is
            // reused. The copy below writes ReceivedDataLength - 6 bytes, so a reply payload over
            // 248 bytes would not fit.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0xE4;
            cmdData.WriteUShort(startByte);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Bytes 0-1 hold the start offset, bytes 2-3 the page length and bytes 4-5 the offset
            // of the next page. The file data follows from byte 6 on.
            startByte = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            Array.Copy(cmdData.ReceivedData, 6, data, 0, cmdData.ReceivedDataLength - 6);

            return result;
        }

        /// <summary>
        /// Gets the config file length
        /// </summary>
        /// <param name="length">The data received</param>
        /// <returns>The status of the request</returns>
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0xE5;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            length = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the config erase status
        /// </summary>
        /// <param name="status">The current status data</param>
        /// <returns>The status of the request</returns>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0xE6;
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the measurement correction factors
        /// </summary>
        /// <param name="source">The source of the matrix</param>
        /// <param name="matrix">The matrix to use</param>
        /// <param name="realK11">The real part of the K11 value</param>
        /// <param name="realK12">The real part of the K12 value</param>
        /// <param name="realK21">The real part of the K21 value</param>
        /// <param name="realK22">The real part of the K22 value</param>
        /// <param name="reacK11">The imaginary part of the K11 value</param>
        /// <param name="reacK12">The imaginary part of the K12 value</param>
        /// <param name="reacK21">The imaginary part of the K21 value</param>
        /// <param name="reacK22">The imaginary part of the K22 value</param>
        /// <returns>The status of the request</returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Command 0xD0 takes a source byte and a matrix byte. The reply holds eight signed
            // 16-bit values: the real parts of K11, K12, K21 and K22, followed by their imaginary
            // parts in the same order.
            AEBusCmdData data = new AEBusCmdData(0xD0);
            data.WriteByte(source);
            data.WriteByte(matrix);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(data.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);
            return result;
        }

        /// <summary>
        /// Gets the address of the serial port
        /// </summary>
        /// <param name="serialPort">The serial port to get the address for</param>
        /// <param name="address">The address of the serial port to use</param>
        /// <param name="rate">The serial port baud rate</param>
        /// <param name="serialInterface">The serial port interface</param>
        /// <returns>The status of the request</returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out values are set to zero before the call so that they have a defined value
            // even when the request fails.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData data = new AEBusCmdData(0xD4);
            data.WriteByte(serialPort);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            return result;
        }

        /// <summary>
        /// Gets the masked fault list
        /// </summary>
        /// <param name="faultList">The list of masked fault codes that are set</param>
        /// <returns>The status of the request</returns>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();
            AEBusCmdData data = new AEBusCmdData(0xD6);
            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Fault codes are 2-byte values. The bound of length - 1 drops a trailing odd byte,
            // and an empty reply gives an empty list.
            for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
            }
            return result;
        }

        /// <summary>
        /// Gets the current time
        /// </summary>
        /// <param name="Time">The time structure</param>
        /// <returns>The status of the request</returns>
        public virtual int GetTime(out RTC Time)
        {
            // A fresh RTC is created before the call, so a failed read still returns a default
            // time structure.
            Time = new RTC();

            AEBusCmdData data = new AEBusCmdData(0xD7);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Reply bytes 0-6 are seconds, minutes, hours, day of week, day, month and year, in
            // that order, each one byte.
            Time.Seconds = data.ReceivedData[0];
            Time.Minutes = data.ReceivedData[1];
            Time.Hours = data.ReceivedData[2];
            Time.DayOfWeek = data.ReceivedData[3];
            Time.Day = data.ReceivedData[4];
            Time.Month = data.ReceivedData[5];
            Time.Year = data.ReceivedData[6];
            return result;
        }

        /// <summary>
        /// Gets the snapshot data values
        /// </summary>
        /// <param name="snapshotValues">Dictionary of snapshot values keyed by the snapshot var enumeration. (reused for each generator state)</param>
        /// <returns>The status of the request</returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // Takes a snapshot of each pulse state into its own cached dictionary and reuses the
            // dictionaries across calls. The do/while loop always reads state 0, even when
            // pulseStateCount is 0 or less, so the StateSnapshots[0] lookup below always has an
            // entry.
            int stateCount = 0;
            do
            {
                if (!StateSnapshots.ContainsKey(stateCount))
                {
                    StateSnapshots[stateCount] = new Dictionary<SnapshotVars, byte[]>();
                }
                Dictionary<SnapshotVars, byte[]> data = StateSnapshots[stateCount];
                // The result of each state's read is not checked, so a failed state keeps whatever
                // values its dictionary held before.
                GetStateSnapshot(stateCount, ref data);

                stateCount++;
            } while (stateCount < pulseStateCount);

            // The caller gets the state 0 dictionary. The other states stay available only through
            // StateSnapshots.
            snapshotValues = StateSnapshots[0];

            return 0;
        }
        #endregion
    }
}
