using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    ///  Class for the VFPBC0XK Device
    /// </summary>
    partial class Device_7436018_A00 : AEDevice, VFP.Forms.Main.IMLPMainControlGroup, VFP.Forms.Main.Input.IMLPStateCount, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMLP, VFP.Forms.Main.Input.ISetpointMLP, VFP.Forms.Main.Readout.IPowerReadoutMLP, VFP.Forms.Main.Readout.IFrequencyReadoutMLP, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Configuration.IMLPDevice, VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP, VFP.Forms.Configuration.Frequency.ITuningParametersMLP, VFP.Forms.Configuration.Frequency.ITuningStartModeMLP, VFP.Forms.Configuration.Frequency.IFrequencySkipMLP, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection, VFP.Forms.Configuration.Frequency.IModelBasedMLP, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP, VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP, VFP.Forms.Technical.DMA.IZynqRegisterSection, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.IMLPLogging, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChartMLP, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Monitor.IMonitorMLP, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.ConfigFileEditor.IConfigFile
    {
        #region Communication Logging configuration
        /// <summary>
        /// Get the communication logging memory mode
        /// </summary>
        /// <param name="mode">CommunicationLoggingMemoryMode</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_SET_GET;
            cmd.WriteByte(1);   // Communication logging
            cmd.WriteByte(3);   // Logging memory mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the internal logging memory buffer mode
        /// </summary>
        /// <param name="mode">Memory buffer mode</param>
        /// <returns>error code</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_SET_GET;
            cmd.WriteByte(0);   // Internal logging
            cmd.WriteByte(4);   // Memory buffer mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the communication logging memory buffer mode
        /// </summary>
        /// <param name="mode">Memory buffer mode</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_SET_GET;
            cmd.WriteByte(1);   // Communication logging
            cmd.WriteByte(4);   // Memory buffer mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the internal logging process status mask
        /// </summary>
        /// <param name="mask">Process status mask</param>
        /// <returns>error code</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_SET_GET;
            cmd.WriteByte(0);   // Internal logging
            cmd.WriteByte(5);   // Process status mask

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the list of internal logging event numbers
        /// </summary>
        /// <param name="eventList">List of event numbers</param>
        /// <returns>error code</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_EVENTS;
            cmd.WriteUShort(0); // Event list

            //Reserved Bytes
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            eventList.Clear();
            // The first two bytes give the number of event bytes that follow, one event number per
            // byte, beginning at offset 2.
            UInt16 len = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            for (int i = 2; i < len + 2; i++)
            {
                eventList.Add(cmd.ReceivedData[i]);
            }

            return result;
        }

        /// <summary>
        /// Get the event configuration for the desired event
        /// </summary>
        /// <param name="eventNumber">Event number</param>
        /// <param name="enabled">Is event enabled</param>
        /// <param name="polarity">Event polarity</param>
        /// <param name="timeBase">Event time base</param>
        /// <param name="preTriggerEvents">Pre-trigger event count</param>
        /// <param name="postTriggerEvents">Post-trigger event count</param>
        /// <param name="rfLoggingMode">RF logging mode</param>
        /// <param name="commands">Command List</param>
        /// <returns>error code</returns>
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, 
            ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte,byte[]>> commands)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_EVENTS;
            cmd.WriteUShort(1); // Get configuration
            cmd.WriteUShort(eventNumber);  // Event Number

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Byte 0 of the reply is skipped. BitConverter.ToBoolean treats any nonzero byte as
            // true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte commandCount = cmd.ReceivedData[7];

            // parse an return the command list
            commands.Clear();
            // Commands are packed one after another from offset 8, each as a code byte, a length
            // byte and then that many data bytes. index moves forward by the length so the next
            // command is read from the right place.
            int index = 8;
            for (int i = 0; i < commandCount; i++)
            {
                byte commandCode = cmd.ReceivedData[index];
                index++;
                byte dataLength = cmd.ReceivedData[index];
                index++;
                byte[] data = new byte[dataLength];
                // A command with zero length still produces an entry, holding an empty array.
                if (dataLength > 0)
                {
                    Array.Copy(cmd.ReceivedData, index, data, 0, dataLength);
                    index += dataLength;
                }
                commands.Add(new Tuple<byte, byte[]>(commandCode, data));
            }

            return result;
        }

        /// <summary>
        /// Get the communication interface coldfire host port enabled status
        /// </summary>
        /// <param name="enabled">Enabled state</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_COM_IFC_ENB;
            cmd.WriteUShort(1); //Coldfire host port enabled

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Only a value of exactly 1 counts as enabled. Any other nonzero value reads as false.
            enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

            return result;
        }

        /// <summary>
        /// Get the communication interface coldfire flash port enabled status
        /// </summary>
        /// <param name="enabled">Enabled state</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_COM_IFC_ENB;
            cmd.WriteUShort(2); //Coldfire flash port enabled

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

            return result;
        }

        /// <summary>
        /// Get the communication interface ethernet port enabled status
        /// </summary>
        /// <param name="enabled">Enabled state</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
            cmd.SubCommand = (byte)AEBus206Commands.LOGGING_COM_IFC_ENB;
            cmd.WriteUShort(4); //Ethernet port enabled

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

            return result;
        }

        /// <summary>
        /// Get the internal data logging contents
        /// </summary>
        /// <param name="logEntries">List of internal logs</param>
        /// <returns>error code</returns>
        public virtual int GetInternalDataLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            UInt16 currentPage = 0, lastPage = 0;

            logEntries.Clear();
            List<Byte> allData = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
                cmd.SubCommand = (byte)AEBus206Commands.LOGGING_DATA;
                cmd.WriteUShort(0); // Internal logging data
                cmd.WriteUShort(currentPage);

                int result = Comm.Execute(cmd, true);
                if (result != 0) return result;

                // The word at offset 2 of each reply gives the last page number, and paging stops
                // after that page. Page data starts at byte 6. A last page of 0 means a single
                // request is made.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    allData.Add(cmd.ReceivedData[i]);
                }
                currentPage++;
            } while (currentPage <= lastPage);

            int startIndex = 0;
            int logSize = 0;

            // parse into individual logs
            logEntries.Clear();
            while (allData.Count > 0)
            {
                // A 0xFF byte marks the start of each log. The search starts one byte past the
                // current start so the marker that opens the current log is not found again. Each
                // entry runs up to, but not including, the next marker.
                logSize = allData.IndexOf(0xFF, startIndex + 1);
                // IndexOf returns -1 when no marker is found, and a found index is always at least
                // 1 here, so the test tells the two cases apart. The final entry takes the rest of
                // the buffer.
                if (logSize > 0)
                { 
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(allData, startIndex, logSize - startIndex));
                }
                else
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(allData, startIndex, allData.Count - startIndex));
                    break;
                }

                startIndex = logSize;
            }

            // This always returns 0 once paging succeeds; only a failed bus transaction returns a
            // nonzero code.
            return 0;
        }

        /// <summary>
        /// Get the communication logging contents
        /// </summary>
        /// <param name="logEntries">List of communication logs</param>
        /// <returns>error code</returns>
        public virtual int GetCommunicationLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            UInt16 currentPage = 0, lastPage = 0;

            logEntries.Clear();
            List<Byte> allData = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.LOGGING);
                cmd.SubCommand = (byte)AEBus206Commands.LOGGING_DATA;
                cmd.WriteUShort(1); // Communications logging data
                cmd.WriteUShort(currentPage);

                int result = Comm.Execute(cmd, true);
                if (result != 0) return result;

                // The last page number comes from offset 2 of every reply, and page data starts at
                // byte 6.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    allData.Add(cmd.ReceivedData[i]);
                }
                currentPage++;
            } while (currentPage <= lastPage);

            int startIndex = 0;
            int logSize = 0;

            // parse into individual logs
            logEntries.Clear();
            while (allData.Count > 0)
            {
                // The same marker split is used as for the internal log: the search starts at
                // startIndex + 1 so the current 0xFF is skipped, and the last piece runs to the
                // end of the buffer.
                logSize = allData.IndexOf(0xFF, startIndex + 1);
                if (logSize > 0)
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(allData, startIndex, logSize - startIndex));
                }
                else
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(allData, startIndex, allData.Count - startIndex));
                    break;
                }

                startIndex = logSize;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Get the rf drive status
        /// </summary>
        /// <param name="RfDriveStatus">True when RF drive not controlled by slew, ramping, or flashing</param>
        /// <returns>error code</returns>
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.RF_DRIVE_STATUS;
            cmd.WriteUShort(0); // Reserved

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            RfDriveStatus = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #region Sweep log
        /// <summary>
        /// Get the sweep log
        /// </summary>
        /// <param name="page">page of sweep log</param>
        /// <param name="lastPage">Last page number</param>
        /// <param name="entries">List of sweep log entries</param>
        /// <returns>Error code</returns>
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<Forms.SweepLog.SweepLogEntry> entries)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.SWEEP_LOG;
            cmd.WriteUShort(page);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // The word at offset 4 holds the number of payload bytes after the 6-byte header.
            // Adding 6 turns it into the end offset, so 24 payload bytes give end 30 and three
            // 8-byte entries.
            UInt16 index = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // This is UInt16 addition, so a byte count above 65529 wraps and the loop then reads
            // fewer entries.
            index += 6;
            int current = 6;

            entries.Clear();
            while (current < index)
            {
                // The 32-bit word is a fraction of the DDS clock in units of 2^-32. Adding
                // 0x80000000 before dividing by 0x100000000 rounds to the nearest hertz. Example:
                // a word of 0x40000000 with a 100 MHz clock gives (0x40000000 * 100000000 +
                // 0x80000000) / 2^32 = 25000000. The product needs long arithmetic because it can
                // go past 2^32.
                long frequency = ((long)BitConverter.ToUInt32(cmd.ReceivedData, current) * (long)DDSClockFrequency + 0x80000000) / 0x100000000;
                // The signed 16-bit value is Q15. Example: 16384 / 32768 gives 0.5, and -32768
                // gives -1.0.
                float power = (float)((double)BitConverter.ToInt16(cmd.ReceivedData, current + 4) / Math.Pow(2, 15));
                UInt16 signalSource = BitConverter.ToUInt16(cmd.ReceivedData, current + 6);
                entries.Add(new Forms.SweepLog.SweepLogEntry(frequency, power, signalSource));

                // Each entry takes 8 bytes: a 4-byte frequency word, a 2-byte power value and a
                // 2-byte signal source. A byte count that is not a multiple of 8 makes the last
                // pass read past the stated end.
                current += 8;
            }

            return result;
        }
        #endregion

        #region CEX Board

        /// <summary>
        /// Get the CEX phase offset for source provided
        /// </summary>
        /// <param name="source">Source of CEX output</param>
        /// <param name="offset">Offset</param>
        /// <returns>error code</returns>
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.CEX_PHASE_OFFSET_CAL;
            cmd.WriteUShort(source);
            // Both trailing words are sent as zero padding after the source.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region RF bias board

        /// <summary>
        /// Get the RF bias DAC calibration values
        /// </summary>
        /// <param name="source">MLP source</param>
        /// <param name="MinFrequency">Min frequency in Hz</param>
        /// <param name="MaxFrequency">Max frequency in Hz</param>
        /// <returns>error code</returns>
        public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.RF_BIAS_DAC_CAL_VALUES;
            cmd.WriteUShort(source);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Get the RF bias DAC calibration values for the second RF drive circuit
        /// </summary>
        /// <param name="source">MLP source</param>
        /// <param name="MinFrequency">Min frequency in Hz</param>
        /// <param name="MaxFrequency">Max frequency in Hz</param>
        /// <returns>error code</returns>
        public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.RF_BIAS_DAC_CAL_VALUES;
            // The second drive circuit is selected by the value sent to the unit: source 0 sends
            // 2, and every other source sends 3.
            if (source == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        #endregion

        /// <summary>
        /// Get the thermistor resistance correction for a given thermistor
        /// </summary>
        /// <param name="Source">Source</param>
        /// <param name="Thermistor">Thermistor index to correct</param>
        /// <param name="ResistanceCorrection">Returns the correction factor in Ohms</param>
        /// <returns>error code</returns>
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.THERMISTOR_RESISTANCE_CORR;
            cmd.WriteUShort(Source);
            cmd.WriteUShort(Thermistor);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            ResistanceCorrection = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the thermistor delta temperature in deg C
        /// </summary>
        /// <param name="Source">Source</param>
        /// <param name="ThermistorDeltaTemperature">Delta temp in C</param>
        /// <returns>error code</returns>
        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref Single ThermistorDeltaTemperature)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.THERMISTOR_DELTA_TEMP_VAL;
            cmd.WriteUShort(Source);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The raw value is a signed 32-bit number with 16 fractional bits, and the result is
            // then scaled by 2^8. Example: 0x00010000 becomes 1.0, then 256. Converting to float
            // can lose precision on large values.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmd.ReceivedData, 0);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (Single)Math.Pow(2, 8);

            return result;
        }

        /// <summary>
        /// Get the ATX Power Supply Voltage Offset
        /// </summary>
        /// <param name="Source">Source of the offset</param>
        /// <param name="OffsetValue">Offset in KV</param>
        public virtual int GetDCVoltageOffset(ushort Source, ref Single OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.DC_VOLTAGE_OFFSET;
            cmd.WriteUShort(Source);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply is decoded as fixed point using the parameters 14 and 2 of
            // ByteArrayToFixedPoint. The whole received length is passed in.
            OffsetValue = (Single)Tools.ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2);

            return result;
        }

        /// <summary>
        /// Get the DC Current Offset
        /// </summary>
        /// <param name="Source">Curernt sensor source</param>
        /// <param name="OffsetValue">Offset in A</param>
        public virtual int GetDCCurrentOffset(ushort Source, ref Single OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.DC_CURRENT_OFFSET;
            cmd.WriteUShort(Source);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The current offset uses the same fixed-point decoding parameters as the DC voltage
            // offset.
            OffsetValue = (Single)Tools.ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2);

            return result;
        }

        /// <summary>
        /// Get the DC Section interface value from the FPGA
        /// </summary>
        /// <param name="fpgaSelection">FPGA selection</param>
        /// <param name="offset">Offset</param>
        /// <param name="value">Value</param>
        /// <returns>Error code</returns>
        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.DC_SECTION_FPGA_INTERFACE;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the non volatile fault status
        /// </summary>
        /// <param name="status">Fault Status</param>
        /// <returns>Error Code</returns>
        public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.NONVOLATILE_FAULT_STATUS;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the fan smoke detector values
        /// </summary>
        /// <param name="detector1">Value of detector #1</param>
        /// <param name="detector2">Value of detector #2</param>
        /// <returns>Error code</returns>
        public virtual int GetSmokeDetectorValues(ref UInt16 detector1, ref UInt16 detector2)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.SMOKE_DETECTOR_VALUES;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        #region Calibration Extensions
        /// <summary>
        /// Get the CEX output amplitude scale factor
        /// </summary>
        /// <param name="source">CEX source</param>
        /// <param name="scaleFactor">Scale factor value</param>
        /// <returns>Error code</returns>
        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.CEX_OUTPUT_AMPLITUDE_SCALE_FACTOR;
            cmd.WriteUShort(source);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the CEX output phase calibration value
        /// </summary>
        /// <param name="source">CEX source</param>
        /// <param name="value">Value</param>
        /// <returns>Error code</returns>
        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.CEX_OUTPUT_PHASE_CAL_VALUE;
            cmd.WriteUShort(source);
            // Both trailing words are sent as zero padding after the source.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the actual measurement delay time in nanosec
        /// </summary>
        /// <param name="delay">Delay</param>
        /// <returns>Error Code</returns>
        public virtual int GetActualMeasurementDelayTime(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.ACTUAL_MEASUREMENT_DELAY_TIME;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region Extended Generator Status

        /// <summary>
        /// Get the DC Power
        /// </summary>
        /// <param name="power">The DC power provided by the generator (W)</param>
        /// <returns>Error code</returns>
        public virtual int GetDCPower(ref UInt16 power)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.DC_POWER;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region Fast DAQ
        /// <summary>
        /// Get the fast DAQ debug mode
        /// </summary>
        /// <param name="mode">Whether debug mode is enabled or not</param>
        /// <returns>Error Code</returns>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.FAST_DAQ;
            cmd.WriteUShort(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Get the fast DAQ debug read
        /// </summary>
        /// <param name="channel">Channel to read</param>
        /// <param name="variable">Fast DAQ debug channel variable</param>
        /// <returns>Error Code</returns>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.EXPANDED_STATUS);
            cmd.SubCommand = (byte)AEBus206Commands.FAST_DAQ;
            cmd.WriteUShort(channel);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region Configuration Extension

        /// <summary>
        /// Get config error log from RF generator
        /// </summary>
        /// <param name="entries">List to store command processor logs</param>
        /// <param name="startEntry">Number of entries</param>
        /// <param name="nextEntry">Index of next entry or error code if ReceivedDataLength == 2</param>
        /// <returns>Error code</returns>
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.CONFIG_EXTENSION);
            cmd.SubCommand = (byte)AEBus206Commands.CONFIG_ERROR_LOG;
            cmd.WriteUShort(startEntry);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply echoes the start entry at offset 0 and gives the next entry at offset 4.
            // Log text begins at byte 6. Encoding.Default depends on the code page of the PC.
            if (cmd.ReceivedDataLength == 2)
            {
                nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                entries.Clear();
                return nextEntry;
            }
            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            entries.Clear();
            // Read all of the error log data bytes.
            string data = Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);

            int index = 0;
            // Parse the string to see if any errors are in it.
            while (true)
            {
                // Entries are split on ':' first. When no ':' is left, they are split on '.'. A
                // separator at position 0 ends parsing, so any text after it is dropped. Text with
                // no separator at the end is not added as an entry.
                index = data.IndexOf(':');
                if (index > 0)
                {
                    entries.Add(data.Substring(0, index).Trim());
                    data = data.Substring(index + 1);
                }
                else 
                {
                    index = data.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(data.Substring(0, index).Trim());
                        data = data.Substring(index + 1);
                    }
                    else
                        break;
                }
            }

            return result;
        }

        #endregion

        #region Config File

        #region Get Config File Data
        /// <summary>
        /// Get config file data
        /// </summary>
        /// <param name="data">Buffer of data to be populated</param>
        /// <param name="startByte">Starting byte for picking up data</param>
        /// <param name="pageLength">Page length from startByte</param>
        /// <param name="nextByte">Byte to start picking up next block of data</param>
        /// <returns>Error code</returns>
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // Buffers shorter than 248 bytes are replaced with a new one. A larger caller buffer
            // is kept, and bytes past the copied length keep their old contents.
            if (data.Length < 248)
                data = new byte[248];

            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.CONFIG_EXTENSION);
            cmd.SubCommand = (byte)AEBus206Commands.GET_CONFIG_FILE_DATA;
            cmd.WriteUShort(startByte);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The unit's echoed start byte, page length and next byte overwrite the values the
            // caller passed in, so the caller can request the next page with nextByte.
            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // All reply bytes after the 6-byte header are copied. A page longer than the buffer
            // makes Array.Copy throw.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

            return result;
        }
        #endregion

        #region Get Config File Length
        /// <summary>
        /// Get config file length
        /// </summary>
        /// <param name="length">Length of config file</param>
        /// <returns>Error code</returns>
        public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.CONFIG_EXTENSION);
            cmd.SubCommand = (byte)AEBus206Commands.GET_CONFIG_FILE_LENGTH;
            cmd.WriteUShort(0); // Reserved word

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Get config erase status
        /// <summary>
        /// Get the status of the erase operation
        /// </summary>
        /// <param name="status">Erase status</param>
        /// <returns>Error code</returns>
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.CONFIG_EXTENSION);
            cmd.SubCommand = (byte)AEBus206Commands.ERASE_CONFIG_FILE_STATUS;
            cmd.WriteUShort(0); // Reserved word

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #endregion

        #region Control Loop
        
        /// <summary>
        /// Get the measurement correction factors
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="matrix">Matrix</param>
        /// <param name="realK11">Real valued K11</param>
        /// <param name="realK12">Real valued K12</param>
        /// <param name="realK21">Real valued K21</param>
        /// <param name="realK22">Real valued K22</param>
        /// <param name="reacK11">Reactance K11</param>
        /// <param name="reacK12">Reactance K12</param>
        /// <param name="reacK21">Reactance K21</param>
        /// <param name="reacK22">Reactance K22</param>
        /// <returns>Error code</returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22, ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.MEASURE_CORRECTION_FACTORS);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return result;
        }

        #endregion

        #region Serial Port
        /// <summary>
        /// Gets the parameters from the selected port
        /// </summary>
        /// <param name="serialPort">Serial port to read from</param>
        /// <param name="address">Returns address of the port</param>
        /// <param name="rate">Returns baud rate of the port</param>
        /// <param name="serialInterface">Returns the interface set on the port</param>
        /// <returns>error code</returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters are set to 0 first, so they hold defined values when the bus call
            // fails.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.SERIAL_PORT_SETUP);
            cmd.WriteByte(serialPort);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return result;
        }

        #endregion

        #region Masked Faults
        /// <summary>
        /// Get the masked fault code list
        /// </summary>
        /// <param name="faultList">Fault codes</param>
        /// <returns>Error code</returns>
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.MASKED_FAULTS);
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Fault codes are 2 bytes each. The "- 1" bound makes sure the last code has both
            // bytes, so a stray odd byte is ignored.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return result;
        }
        #endregion

        #region RTC

        /// <summary>
        /// Get the time from the generator
        /// </summary>
        /// <param name="Time">Time object to store date and time</param>
        /// <returns>Error code</returns>
        public virtual int GetTime(out Forms.Configuration.RTC.RTC Time)
        {
            // A new RTC object is always created, so a failed read returns a default object, not
            // null.
            Time = new Forms.Configuration.RTC.RTC();
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBus206Commands.RTC_GET_TIME);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply holds seven bytes in the order seconds, minutes, hours, day of week, day,
            // month, year. The values are stored as received, with no conversion.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return result;
        }
        #endregion

        #region Monitor
        /// <summary>
        /// Gets the snapshot from the generator
        /// </summary>
        /// <param name="snapshotValues">list of snapshot values</param>
        /// <returns>error (0 = no error)</returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            #region Get snapshot from each pulse state

            // Pulse state 0 is always read, even when pulseStateCount is zero or negative, because
            // the do/while tests the count only after the first pass; the result handed back is
            // always state 0.
            int i = 0;
            do
            {
                // Per-state dictionaries are created once and then reused, so values from earlier
                // reads stay in place for any key a later read does not overwrite.
                if (!StateSnapshots.ContainsKey(i))
                {
                    StateSnapshots[i] = new Dictionary<SnapshotVars, byte[]>();
                }

                Dictionary<SnapshotVars, byte[]> state = StateSnapshots[i];
                // The result of each state read is ignored, so a failed read leaves that state's
                // previous values in place.
                GetStateSnapshot((UInt16)i, ref state);
                i++;
            } while (i < pulseStateCount);

            #endregion

            // The caller receives the same dictionary object that is kept in StateSnapshots[0], so
            // later snapshot calls write into what the caller holds. The return value is always 0
            // because the result of GetStateSnapshot is not checked.
            snapshotValues = StateSnapshots[0];
            return 0;
        }
        #endregion
    }
}
