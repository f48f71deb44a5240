using System;
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;
using System.Xml.Serialization;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
namespace VFP.Devices
{
    partial class Device_7434666_B00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, 
            VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, 
            VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, 
            VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, 
            VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, 
            VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, 
            VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, 
            VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, 
            VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, 
            VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, 
            VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, 
            VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, 
            VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, 
            VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, 
            VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, 
            VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, 
            VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, 
            VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, 
            VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, 
            VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
            VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, 
            VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, 
            VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, 
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, 
            VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, 
            VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, 
            VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, 
            VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, 
            VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, 
            VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, 
            VFP.Forms.Statistics.IStatisticsPulsingSampleTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, 
            VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, 
            VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, 
            VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, 
            VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, 
            VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, 
            VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, 
            VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, 
            VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, 
            VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, 
            VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, 
            VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, 
            VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, 
            VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, 
            VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, 
            VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, 
            VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, 
            VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, 
            VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, 
            VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, 
            VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, 
            VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, 
            VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, 
            VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, 
            VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Gets a value indicating whether internal logging is enabled or disabled.
        /// </summary>
        /// <param name="enabled">Whether or not internal logging is enabled.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            // Subcommand 0x15 takes two bytes: the log selector (0 internal, 1 communication) and
            // the setting index (0 enabled, 3 memory mode, 4 buffer mode, 5 status mask).
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x00);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            // Return read error.
            return error;
        }

        /// <summary>
        /// Gets a value indicating whether communication logging is enabled or disabled.
        /// </summary>
        /// <param name="enabled">Whether or not communication logging is enabled.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x00);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            // Return read error.
            return error;
        }

        /// <summary>
        /// Gets the memory mode of the internal logging.
        /// </summary>
        /// <param name="mode">Logging memory mode.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x03);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the memory mode of the communication logging.
        /// </summary>
        /// <param name="mode">Logging memory mode.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x03);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the memory buffer mode of the internal logging.
        /// </summary>
        /// <param name="mode">Logging memory buffer mode.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x04);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the memory buffer mode of the communication logging.
        /// </summary>
        /// <param name="mode">Logging memory buffer mode.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x01);
            data.WriteByte(0x04);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the status modes mask used to trigger internal logging.
        /// </summary>
        /// <param name="mask">Status mode mask.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x15;
            data.WriteByte(0x00);
            data.WriteByte(0x05);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            mask = BitConverter.ToUInt32(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the list of the currently configured internal logging events.
        /// </summary>
        /// <param name="eventList">Current internal logging event list.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x16;
            // The first word selects the operation: 0 lists the events here, while 1 reads one
            // event's configuration in GetInternalLoggingEventConfiguration.
            data.WriteUShort(0);
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            eventList.Clear();
            // The reply is a 16-bit count followed by that many single-byte event numbers, which
            // start at offset 2.
            UInt16 count = BitConverter.ToUInt16(data.ReceivedData, 0);
            for (int index = 2; index < (count + 2); index++)
            {
                eventList.Add(data.ReceivedData[index]);
            }

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the configuration for the specified internal logging event.
        /// </summary>
        /// <param name="eventNumber">Event to retrieve configuration for</param>
        /// <param name="enabled">Whether or not the event is enabled.</param>
        /// <param name="polarity">Event polarity.</param>
        /// <param name="timeBase">Event time base.</param>
        /// <param name="preTriggerEvents">Number of pre-trigger events.</param>
        /// <param name="postTriggerEvents">Number of post-trigger events.</param>
        /// <param name="rfLoggingMode">RF logging mode.</param>
        /// <param name="commands">Commands to be executed when the event occurs.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x16;
            data.WriteUShort(1);
            data.WriteUShort(eventNumber);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = Convert.ToBoolean(data.ReceivedData[1]);
            polarity = data.ReceivedData[2];
            timeBase = data.ReceivedData[3];
            preTriggerEvents = data.ReceivedData[4];
            postTriggerEvents = data.ReceivedData[5];
            rfLoggingMode = data.ReceivedData[6];

            // Parse commands
            byte numCommands  = data.ReceivedData[7];
            commands.Clear();
            int responseIndex = 8;
            for(int commandIndex = 0; commandIndex < numCommands; commandIndex++)
            {
                // Get command number
                byte command = data.ReceivedData[responseIndex];
                responseIndex++;

                // Get command length
                byte length = data.ReceivedData[responseIndex];
                responseIndex++;

                // Get command data
                byte[] commandData = new byte[length];
                if(length > 0)
                {
                    Array.Copy(data.ReceivedData, responseIndex, commandData, 0, length);
                    responseIndex += length;
                }

                // Add command
                commands.Add(new Tuple<byte, byte[]>(command, commandData));
            }
            
            // Return error code
            return error;
        }

        /// <summary>
        /// Gets a value indicating if the Coldfire host port is enabled or disabled.
        /// </summary>
        /// <param name="enabled">Whether or nto the Coldfire host port is enabled.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            // Subcommand 0x17 selects the interface by value: 1 host port, 2 flash port, 4
            // Ethernet.
            data.SubCommand = 0x17;
            data.WriteUShort(1);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets a value indicating if the Coldfire host serial port is enabled or disabled.
        /// </summary>
        /// <param name="enabled">Whether or nto the Coldfire host serial port is enabled.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x17;
            data.WriteUShort(2);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets a value indicating if the Ethernet port is enabled or disabled.
        /// </summary>
        /// <param name="enabled">Whether or nto the Ethernet port is enabled.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x17;
            data.WriteUShort(4);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            enabled = BitConverter.ToUInt16(data.ReceivedData, 0) == 1;

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the contents of the internal buffer.
        /// </summary>
        /// <param name="logEntries">Retrieved log entries.</param>
        /// <returns>Standard communication error code.</returns>
        public virtual int GetInternalDataLogContents(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
        {
            // Define variables.
            UInt16 startPage = 0;
            UInt16 endPage = 0;

            // Retrieve data from all of the buffer pages
            logEntries.Clear();
            List<byte> buffer = new List<byte>();
            // A do/while always requests page 0 first, because the last page number is only known
            // from the first response. Pages are requested in order until startPage passes the
            // endPage reported by the most recent reply.
            do
            {
                // Create command data
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
                data.SubCommand = 0x18;
                data.WriteUShort(0);
                data.WriteUShort(Convert.ToUInt16(startPage));

                // Execute command
                int error = Comm.Execute(data, true);
                if (error != 0)
                {
                    return error;
                }

                // Retrieve response
                endPage = BitConverter.ToUInt16(data.ReceivedData, 2);

                // Retrieve data from the page
                for (int index = 6; index < data.ReceivedDataLength; index++)
                {
                    buffer.Add(data.ReceivedData[index]);
                }

                // Increment to the next page
                startPage++;
            }
            while (startPage <= endPage);

            // Parse buffer data
            int start = 0;
            int end = 0;
            logEntries.Clear();
            if(buffer.Count == 0)
            {
                return 0;
            }
            while(true)
            {
                // Find event entry
                end = buffer.IndexOf(Convert.ToByte(0xFF), start + 1);

                // If terminator is not found, add last entry and exit loop
                if(end > 0)
                {
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(buffer, start, end - start));
                }
                else
                {
                    // The final entry runs to the end of the buffer; it has no closing marker.
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(buffer, start, buffer.Count - start));
                    break;
                }

                // Jump to next entry.
                start = end;
            }

            // Return okay.
            return 0;
        }

        // Reads every page of the communication log and splits it into entries at 0xFF markers.
        // The paging and parsing rules are the same as in GetInternalDataLogContents; only the log
        // selector written first differs (1 here, 0 there).
        public virtual int GetCommunicationLogContents(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
        {
            // Define variables.
            UInt16 startPage = 0;
            UInt16 endPage = 0;

            // Retrieve data from all of the buffer pages
            logEntries.Clear();
            List<byte> buffer = new List<byte>();
            do
            {
                // Create command data
                AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
                data.SubCommand = 0x18;
                // Log selector 1 picks the communication log; 0 picks the internal log.
                data.WriteUShort(1);
                data.WriteUShort(Convert.ToUInt16(startPage));

                // Execute command
                int error = Comm.Execute(data, true);
                if (error != 0)
                {
                    return error;
                }

                // Retrieve response
                endPage = BitConverter.ToUInt16(data.ReceivedData, 2);

                // Retrieve data from the page
                for (int index = 6; index < data.ReceivedDataLength; index++)
                {
                    buffer.Add(data.ReceivedData[index]);
                }

                // Increment to the next page
                startPage++;
            }
            while (startPage <= endPage);

            // Parse buffer data
            int start = 0;
            int end = 0;
            logEntries.Clear();
            if(buffer.Count == 0)
            {
                return 0;
            }
            while(true)
            {
                // Find event entry
                end = buffer.IndexOf(Convert.ToByte(0xFF), start + 1);

                // If terminator is not found, add last entry and exit loop
                if(end > 0)
                {
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(buffer, start, end - start));
                }
                else
                {
                    logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(buffer, start, buffer.Count - start));
                    break;
                }

                // Jump to next entry.
                start = end;
            }

            // Return okay.
            return 0;
        }

        // Reads one page of the sweep log. The caller walks the pages using lastPage. Each sample
        // is 8 bytes: a 32-bit frequency tuning word, a signed 16-bit amplitude and a 16-bit
        // phase.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<VFP.Forms.SweepLog.SweepLogEntry> entries)
        {
            // Get page of sweep data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xCF);
            data.SubCommand = 0x1B;
            data.WriteUShort(page);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
                return error;

            // Retrieve response
            lastPage = BitConverter.ToUInt16(data.ReceivedData, 2);
            // Bytes 4-5 hold a count that is used as a byte length. Adding the 6-byte header turns
            // it into the end index of the samples. A count of 0 yields no entries.
            ushort numSamples = BitConverter.ToUInt16(data.ReceivedData, 4);
            // The ushort cast wraps if the count is above 65529, which would end the loop early.
            numSamples = (ushort)(numSamples + 6);
            int index = 6;

            entries.Clear();
            while (index < numSamples)
            {
                // Retrieve entry data.
                long frequency = ((long)BitConverter.ToUInt32(data.ReceivedData, index) * DDSClockFrequency + 2147483648L) / 4294967296L;

                // Treats the amplitude as Q15 fixed point: 16384 gives 0.5, and -32768 gives -1.0.
                float amplitude = (float)(BitConverter.ToInt16(data.ReceivedData, index + 4) / Math.Pow(2, 15));
                ushort phase = BitConverter.ToUInt16(data.ReceivedData, index + 6);

                entries.Add(new VFP.Forms.SweepLog.SweepLogEntry(frequency, amplitude, phase));
                // Moves to the next 8-byte sample. The loop reads up to 8 bytes past index, so the
                // count is expected to be a multiple of 8.
                index += 8;
            }

            // Return error code.
            return error;
        }

        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x1D;
            data.WriteUShort(source);
            // The two zero words pad the request after the source;
            // GetCEXOutputPhaseCalibrationValue sends the same padding.
            data.WriteUShort(0);
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref ushort value)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x27;
            // The first word selects the FPGA and the second gives the register offset; one 16-bit
            // register value comes back.
            data.WriteUShort(fpgaSelection);
            data.WriteUShort(offset);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve value
            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x30;
            data.WriteUShort(0);
            
            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }
            
            // Retrieve status
            status = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(UInt16 source, ref UInt16 scaleFactor)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x32;
            data.WriteUShort(source);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            scaleFactor = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        public virtual int GetCEXOutputPhaseCalibrationValue(UInt16 source, ref UInt16 value)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x33;
            data.WriteUShort(source);
            data.WriteUShort(0);
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve response
            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        public virtual int GetBuckLEMCurrent(UInt16 lem, ref UInt16 current)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x41;
            data.WriteUShort(lem);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve current
            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetDCVoltage(ref ushort voltage)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x42;
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve voltage
            voltage = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetDCCurrent(ref ushort current)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x43;
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve current
            current = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetDCPower(ref ushort power)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0x44;
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve power
            power = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return okay.
            return error;
        }

        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            // Create command data
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            commandData.SubCommand = 0x45;
            commandData.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(commandData, true);
            if (error != 0)
            {
                // Error
                return error;
            }

            // Retrieve latched fault log
            data = new UInt16[commandData.ReceivedDataLength / 2];
            for (int index = 0; index < data.Length; index++)
            {
                data[index] = BitConverter.ToUInt16(commandData.ReceivedData, index * 2);
            }

            // Return okay.
            return error;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(207));
            data.SubCommand = 0xF9;
            data.WriteUShort(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve mode
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            // Return error code
            return error;
        }

        /// <summary>
        /// Gets the correction factors for a specified measurement source.
        /// </summary>
        /// <param name="source">Source to get matrix for.</param>
        /// <param name="matrix">1 = High Power Correction, 2 = Low Power Correction</param>
        /// <param name="realK11">K11 factor for real values.</param>
        /// <param name="realK12">K12 factor for real values.</param>
        /// <param name="realK21">K21 factor for real values.</param>
        /// <param name="realK22">K22 factor for real values.</param>
        /// <param name="reacK11">K11 factor for reactive values.</param>
        /// <param name="reacK12">K12 factor for reactive values.</param>
        /// <param name="reacK21">K21 factor for reactive values.</param>
        /// <param name="reacK22">K22 factor for reactive values.</param>
        /// <returns>Err.No code for command transaction.</returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(208));
            data.WriteByte(source);
            data.WriteByte(matrix);

            // Execute command
            int errNo = Comm.Execute(data, true);
            if (errNo != 0)
            {
                // Error
                return errNo;
            }

            // Extract values
            realK11 = BitConverter.ToInt16(data.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(data.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(data.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(data.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(data.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(data.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(data.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(data.ReceivedData, 14);

            // Return okay.
            return errNo;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Initialize values.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(212));
            data.WriteByte(serialPort);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                // Error
                return error;
            }

            // Get Data
            address = data.ReceivedData[0];
            rate = data.ReceivedData[1];
            serialInterface = data.ReceivedData[2];

            // Return error code.
            return error;
        }

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // Clear list of masked faults
            faultList.Clear();

            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(214));
            // The single 0 byte is the only payload sent with command 214.
            data.WriteByte(0);

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Retrieve list of masked faults
            for (int index = 0; index < data.ReceivedDataLength - 1; index += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, index));
            }

            // Return error code
            return error;
        }

        /// <summary>
        /// Queries the generator for the time
        /// </summary>
        /// <param name="Time">Time structure.</param>
        /// <returns>Err.NO Code for communication transaction.</returns>
        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // Initialize time.
            Time = new VFP.Forms.Configuration.RTC.RTC();

            // Create command data
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(Convert.ToByte(215));

            // Execute command
            int error = Comm.Execute(data, true);
            if (error != 0)
            {
                return error;
            }

            // Extract time from buffer returned.
            Time.Seconds = data.ReceivedData[0];
            Time.Minutes = data.ReceivedData[1];
            Time.Hours = data.ReceivedData[2];
            Time.DayOfWeek = data.ReceivedData[3];
            Time.Day = data.ReceivedData[4];
            Time.Month = data.ReceivedData[5];
            Time.Year = data.ReceivedData[6];

            // Return error code
            return error;
        }

    }
}
