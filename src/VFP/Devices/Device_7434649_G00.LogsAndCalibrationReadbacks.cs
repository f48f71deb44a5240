namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Collections.Generic;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;
    using VFP.Lib;
    using VFP.Tools;

    /// <summary>
    /// Device_7434649_G00 class.
    /// </summary>
    internal partial class Device_7434649_G00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveMaxOnTime,
        IPowerLimits,
        ISetPointRamping,
        IRampingMemoryMode,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IIMDControl,
        IRecipe,
        IEditRecipe,
        IWatchdog,
        IPINReadOnly,
        ICexControl,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanel,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSection12CHADCControl,
        IDCSectionADC1,
        IMeasurementOnboardADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IRegisterEditor,
        IFanSpeed,
        IThermistorDCRFColdplateHeatedAmbient,
        IThermistorResistanceCorrection,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        ISerialPort,
        IRealTimeClock,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IResetStatistics,
        IEasyButton
    {
        /// <summary>
        /// Gets the delivered power readback gain and offset for a user card source.
        /// </summary>
        /// <param name="source">The user card source.</param>
        /// <param name="gain">The delivered power gain.</param>
        /// <param name="offset">The delivered power offset.</param>
        /// <returns>Status.</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x000F;

            // Source
            cmdData.WriteUShort(source);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse out gain and offsets
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return status;
        }

        /// <summary>
        /// Gets the DC bias input gain and offset for a user card source.
        /// </summary>
        /// <param name="source">The user card source.</param>
        /// <param name="gain">The DC Bias gain.</param>
        /// <param name="offset">The DC Bias offset.</param>
        /// <returns>Status.</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0011;

            // Source
            cmdData.WriteUShort(source);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse out gain and offsets
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            return status;
        }

        /// <summary>
        /// Gets the internal logging enabled.
        /// </summary>
        /// <param name="enabled">The internal logging enabled.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x00);

            // Sub-Action
            cmdData.WriteByte(0x00);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the communication logging enabled.
        /// </summary>
        /// <param name="enabled">The communication logging enabled.</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x01);

            // Sub-Action
            cmdData.WriteByte(0x00);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the internal memory mode.
        /// </summary>
        /// <param name="mode">The internal memory mode</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x00);

            // Sub-Action
            cmdData.WriteByte(0x03);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the communication log memory mode.
        /// </summary>
        /// <param name="mode">The communication log memory mode</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x01);

            // Sub-Action
            cmdData.WriteByte(0x03);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the internal memory buffer mode.
        /// </summary>
        /// <param name="mode">The internal memory buffer mode</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x00);

            // Sub-Action
            cmdData.WriteByte(0x04);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the communication log memory buffer mode.
        /// </summary>
        /// <param name="mode">The communication log memory buffer mode</param>
        /// <returns></returns>
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x01);

            // Sub-Action
            cmdData.WriteByte(0x04);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the internal process status mask.
        /// </summary>
        /// <param name="mask">The internal process status mask.</param>
        /// <returns></returns>
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0015;

            // Action
            cmdData.WriteByte(0x00);

            // Sub-Action
            cmdData.WriteByte(0x05);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse data
            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the internal logging event list.
        /// </summary>
        /// <param name="eventList">Event list.</param>
        /// <returns>Status code.</returns>
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand
            cmdData.SubCommand = 0x0016;

            // Action
            cmdData.WriteUShort((ushort)EVENT_CONFIG_ACTION.READ_EVENT_LIST);

            // Error code (N/A)
            cmdData.WriteUShort(0x0000);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Clear out the list
            eventList.Clear();

            // Get the length of the list
            ushort len = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Build the output.
            for (int i = 2; i < (len + 2); i++)
            {
                eventList.Add(cmdData.ReceivedData[i]);
            }

            return status;
        }

        /// <summary>
        /// Gets the internal logging event configuration.
        /// </summary>
        /// <param name="eventNumber">The internal logging event number.</param>
        /// <param name="enabled">Event configuration enabled.</param>
        /// <param name="polarity">Event configuration polarity.</param>
        /// <param name="timeBase">Event configuration time base.</param>
        /// <param name="preTriggerEvents">Event configuration pre trigger events.</param>
        /// <param name="postTriggerEvents">Event configuration post trigger events.</param>
        /// <param name="rfLoggingMode">Event configuration RF logging mode.</param>
        /// <param name="commands">Event configuration command list.</param>
        /// <returns>Status code.</returns>
        public virtual int GetInternalLoggingEventConfiguration(
            ushort eventNumber,
            ref bool enabled,
            ref byte polarity,
            ref byte timeBase,
            ref byte preTriggerEvents,
            ref byte postTriggerEvents,
            ref byte rfLoggingMode,
            ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0016;
            cmdData.WriteUShort((ushort)EVENT_CONFIG_ACTION.READ_CONFIG);

            // Event number
            cmdData.WriteUShort((ushort)eventNumber);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse out the data.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 1);
            polarity = cmdData.ReceivedData[2];
            timeBase = cmdData.ReceivedData[3];
            preTriggerEvents = cmdData.ReceivedData[4];
            postTriggerEvents = cmdData.ReceivedData[5];
            rfLoggingMode = cmdData.ReceivedData[6];

            byte numCommands = cmdData.ReceivedData[7];

            commands.Clear();
            // Past the fixed 8-byte header, commands are packed back to back as a command byte, a
            // length byte and that many data bytes. The offset moves by 2 + dataLen for each
            // command, so a wrong length shifts every command that follows.
            int cmdStartIndex = 8;
            for (int i = 0; i < numCommands; i++)
            {
                // Command
                byte cmd = cmdData.ReceivedData[cmdStartIndex];
                cmdStartIndex++;

                // Data Length
                byte dataLen = cmdData.ReceivedData[cmdStartIndex];
                cmdStartIndex++;

                // Data
                byte[] data = new byte[dataLen];
                // Zero-length commands still get an empty array, never null, so callers can always
                // read Data.Length.
                if (dataLen > 0)
                {
                    Array.Copy(cmdData.ReceivedData, cmdStartIndex, data, 0, dataLen);
                    cmdStartIndex += dataLen;
                }

                // Move the command and data into the output.
                commands.Add(new Tuple<byte, byte[]>(cmd, data));
            }

            return status;
        }

        /// <summary>
        /// Gets the enabled state of the Coldfire Host port.
        /// </summary>
        /// <param name="enabled">The enabled state of the Coldfire Host port. True, enabled, false, disabled.</param>
        /// <returns>Status</returns>
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand
            cmdData.SubCommand = 0x0017;

            // Port
            cmdData.WriteUShort(0x0001);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;

            return status;
        }

        /// <summary>
        /// Gets the enabled state of the Coldfire Flash port.
        /// </summary>
        /// <param name="enabled">The enabled state of the Coldfire Flash port. True, enabled, false, disabled.</param>
        /// <returns>Status</returns>
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand
            cmdData.SubCommand = 0x0017;

            // Port
            cmdData.WriteUShort(0x0002);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;

            return status;
        }

        /// <summary>
        /// Gets the enabled state of the Ethernet port.
        /// </summary>
        /// <param name="enabled">The enabled state of the Ethernet port. True, enabled, false, disabled.</param>
        /// <returns>Status</returns>
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand
            cmdData.SubCommand = 0x0017;

            // Port
            cmdData.WriteUShort(0x0004);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1 ? true : false;
            return status;
        }

        /// <summary>
        /// Gets the internal datalog contents.
        /// </summary>
        /// <param name="logEntries">The internal datalog contents.</param>
        /// <returns>Status.</returns>
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();

            List<byte> rawData = new List<byte>();

            // First retrieve all the logs into a big list.
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);

                // SubCommand
                cmdData.SubCommand = 0x0018;

                // Log Type
                cmdData.WriteUShort((ushort)LOGGING_TYPE.INTERNAL);

                // Page
                cmdData.WriteUShort(page);

                // Execute command.
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                {
                    return status;
                }

                // Parse data
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int index = 6; index < cmdData.ReceivedDataLength; index++)
                {
                    rawData.Add(cmdData.ReceivedData[index]);
                }

                // The do-while always requests page 0 at least once. If lastPage were 65535, page
                // would wrap to 0 and the loop would never end.
                page++;
            } while (page <= lastPage);

            // Now disseminate it to the entries.
            int startByte = 0;
            int endByte = 0;
            logEntries.Clear();
            if (rawData.Count == 0)
            {
                return 0;
            }

            do
            {
                // Entries are split at each END_OF_CYCLE byte, and the search starts one past
                // startByte so the marker that opened the current entry is not found again. Each
                // entry therefore begins with its marker and runs up to, but not including, the
                // next one.
                endByte = rawData.IndexOf((byte)LOGGING_EVENTS.END_OF_CYCLE, startByte + 1);
                // IndexOf returns -1 when no marker is left; the tail from startByte to the end of
                // the data becomes the last entry. Because the search starts at startByte + 1, a
                // result of 0 is never possible, so > 0 only separates found from not found.
                if (endByte > 0)
                {
                    logEntries.Add(new DataLogEntry(rawData, startByte, endByte - startByte));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(rawData, startByte, rawData.Count - startByte));
                    break;
                }

                startByte = endByte;
            } while (true);

            // Returns 0 and not the last command status, because every failed page has already
            // returned early.
            return 0;
        }

        /// <summary>
        /// Gets the communication datalog contents.
        /// </summary>
        /// <param name="logEntries">The communication datalog contents.</param>
        /// <returns>Status.</returns>
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();

            List<byte> rawData = new List<byte>();

            // First retrieve all the logs into a big list.
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData(0xCF);

                // SubCommand
                cmdData.SubCommand = 0x0018;

                // Log Type
                cmdData.WriteUShort((ushort)LOGGING_TYPE.COMMUNICATION);

                // Page
                cmdData.WriteUShort(page);

                // Execute command.
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                {
                    return status;
                }

                // Parse data
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for (int index = 6; index < cmdData.ReceivedDataLength; index++)
                {
                    rawData.Add(cmdData.ReceivedData[index]);
                }

                // Pages are fetched from 0 through the lastPage value in the latest reply and
                // joined in order before the entries are split.
                page++;
            } while (page <= lastPage);

            // Now disseminate it to the entries.
            int startByte = 0;
            int endByte = 0;
            logEntries.Clear();
            if (rawData.Count == 0)
            {
                return 0;
            }

            do
            {
                // Same splitting as the internal log: each entry runs from one END_OF_CYCLE marker
                // up to the next, and the remainder becomes the final entry.
                endByte = rawData.IndexOf((byte)LOGGING_EVENTS.END_OF_CYCLE, startByte + 1);
                if (endByte > 0)
                {
                    logEntries.Add(new DataLogEntry(rawData, startByte, endByte - startByte));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(rawData, startByte, rawData.Count - startByte));
                    break;
                }

                startByte = endByte;
            } while (true);

            return 0;
        }

        /// <summary>
        /// Gets the RF Drive status.
        /// </summary>
        /// <param name="RfDriveStatus">The RF drive status.</param>
        /// <returns>Status.</returns>
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
        {
            // Create a command.
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0019;

            // Page number
            cmdData.WriteUShort(0x0000);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse data
            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the sweep log.
        /// </summary>
        /// <param name="page">The requested page.</param>
        /// <param name="lastPage">The last page available.</param>
        /// <param name="entries">The sweep log entries.</param>
        /// <returns>Status.</returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // SubCommand
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x001B;

            // Page
            cmdData.WriteUShort(page);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse data
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            // Constrain purposefully
            ushort numBytesRead = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // The byte count covers payload only; adding the 6-byte header turns it into an end
            // index within ReceivedData. The sum is held in a ushort, so a count above 65529 wraps
            // to a small value and ends the loop early.
            numBytesRead += 6; // Header
            int currentByte = 6;

            // Extract the data
            entries.Clear();
            // Each sweep entry is 8 bytes: a 4-byte tuning word, a 2-byte phase and a 2-byte
            // reading. A byte count that is not a multiple of 8 still starts a final entry that
            // reads past the counted bytes.
            for (; currentByte < numBytesRead; currentByte += 8)
            {
                // Converts the 32-bit tuning word to Hz by scaling with DDSClockFrequency and
                // dividing by 2^32; adding 0x80000000 before the shift rounds to nearest. Example:
                // word 0x40000000 with a 100,000,000 Hz clock gives 25,000,000 Hz. The product is
                // done in long so a full 32-bit word times the clock does not overflow.
                long freq = (((long)BitConverter.ToUInt32(cmdData.ReceivedData, currentByte) * (long)DDSClockFrequency) + 0x80000000) >> 32;
                // Phase is a signed Q15 fraction, so the raw value divided by 32768 lies in [-1,
                // 1). Example: raw 16384 gives 0.5.
                float phase = (float)(BitConverter.ToInt16(cmdData.ReceivedData, (currentByte + 4)) / Math.Pow(2, 15));
                ushort reading = BitConverter.ToUInt16(cmdData.ReceivedData, (currentByte + 6));

                entries.Add(new SweepLogEntry(freq, phase, reading));
            }

            return status;
        }

        /// <summary>
        /// Gets the CEX phase offset calibration for a user card source.
        /// </summary>
        /// <param name="source">The user card source.</param>
        /// <param name="offset">The CEX phase offset.</param>
        /// <returns>Status</returns>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // Create Command
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x001D;

            // Source
            cmdData.WriteUShort(source);

            // Offset
            cmdData.WriteUShort(0x0000);

            // Gain
            cmdData.WriteUShort(0x0000);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the thermistor resistance correction associated with the heated ambient RF Generator.
        /// </summary>
        /// <param name="Source">The user card source selection.</param>
        /// <param name="Thermistor">The thermistor selection.</param>
        /// <param name="ResistanceCorrection">Resistance correction value.</param>
        /// <returns>Status</returns>
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0020;

            // Source
            cmdData.WriteUShort(Source);

            // Thermistor
            cmdData.WriteUShort(Thermistor);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return status;
        }

        /// <summary>
        /// Gets the thermistor delta temperature. This is the difference between the cold plate temperature and the ambient temperature.
        /// </summary>
        /// <param name="Source">The user card source selection.</param>
        /// <param name="ThermistorDeltaTemperature">Delta Temperature Value.</param>
        /// <returns>Status</returns>
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0021;

            // Source
            cmdData.WriteUShort(Source);

            // Execute
            int status = Comm.Execute(cmdData, true);

            // Check Status
            if (status != 0)
            {
                return status;
            }

            // Return the delta temperature containing 2 decimal places. However, Celsius value was multiplied by 256 for
            // transfer across Comm.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // The device sends the delta temperature as a signed 32-bit value with 16 fraction
            // bits, scaled up by 256 before sending. Dividing by 65536 and then multiplying by 256
            // nets a divide by 256. Example: raw 0x00000A00 (2560) gives 10.0.
            ThermistorDeltaTemperature = (float)(ThermistorDeltaTemperature / 65536.0);
            ThermistorDeltaTemperature = (float)(ThermistorDeltaTemperature * Math.Pow(2, 8));
            return status;
        }

        /// <summary>
        /// Gets the DC Voltage Offset.
        /// </summary>
        /// <param name="Source">The user card source selection.</param>
        /// <param name="OffsetValue">DC Voltage Offset Value.</param>
        /// <returns>Status</returns>
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0022;

            // Source
            cmdData.WriteUShort(Source);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // The offset is a fixed-point value parsed by ByteTools with 14 and 2 as its format
            // arguments, over the whole received length.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength, 14, 2);
            return status;
        }

        /// <summary>
        /// Gets the DC Current Offset.
        /// </summary>
        /// <param name="Source">The user card source selection.</param>
        /// <param name="OffsetValue">DC Current Offset Value.</param>
        /// <returns>Status</returns>
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // SubCommand
            cmdData.SubCommand = 0x0023;

            // Source
            cmdData.WriteUShort(Source);

            // Execute command.
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // This uses the same fixed-point decoding as the DC voltage offset.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength, 14, 2);
            return status;
        }

        /// <summary>
        /// Gets the DC Section FPGA Register.
        /// </summary>
        /// <param name="fpgaSelection">The FPGA selection to read from (initially supports only 0x0000).</param>
        /// <param name="offset">FPGA block offset by byte.</param>
        /// <param name="value">Value read from the section FPGA.</param>
        /// <returns>Status</returns>
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand.
            cmdData.SubCommand = 0x0027;

            // FPGA Selection.
            cmdData.WriteUShort(fpgaSelection);

            // FPGA Offset (in bytes).
            cmdData.WriteUShort(offset);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse data
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the Non-Volatile Fault and Status.
        /// </summary>
        /// <param name="status">Non-Volatile Fault and Status.</param>
        /// <returns>Status</returns>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand.
            cmdData.SubCommand = 0x0030;

            // Data
            cmdData.WriteUShort(0x0000);

            // Execute command.
            int ret_status = Comm.Execute(cmdData, true);
            if (ret_status != 0)
            {
                return ret_status;
            }

            // Parse data
            status = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret_status;
        }

        /// <summary>
        /// Gets the smoke detector values.
        /// </summary>
        /// <param name="detector1">Detector 1 value.</param>
        /// <param name="detector2">Detector 2 value.</param>
        /// <returns>Status code.</returns>
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x0031;
            cmdData.WriteUShort(0x0000);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse data
            detector1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return status;
        }

        /// <summary>
        /// Gets the CEX output amplitude scale factor for a user card source.
        /// </summary>
        /// <param name="source">The user card source.</param>
        /// <param name="scaleFactor">The scale factor.</param>
        /// <returns>Status.</returns>
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand.
            cmdData.SubCommand = 0x0032;

            // Source ID.
            cmdData.WriteUShort(source);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse response.
            scaleFactor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the CEX output phase calibration value for a specified user card source.
        /// </summary>
        /// <param name="source">The source</param>
        /// <param name="value">Calibration value</param>
        /// <returns>Status</returns>
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);

            // Subcommand.
            cmdData.SubCommand = 0x0033;

            // Source.
            cmdData.WriteUShort(source);

            // Unused params
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(0x0000);

            // Execute command.
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Parse response.
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Gets the calibration mode from the RF generator.
        /// </summary>
        /// <param name="mode">The calibration mode.</param>
        /// <returns>Status.</returns>
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Create a command.
            AEBusCmdData cmdData = new AEBusCmdData(0xCF);
            cmdData.SubCommand = 0x00F9;
            cmdData.WriteUShort(0x0000);
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse mode
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            // Return
            return status;
        }

        /// <summary>
        /// Gets the measurement correction factors from the RF gen.
        /// </summary>
        /// <param name="source">The source</param>
        /// <param name="matrix">The matrix</param>
        /// <param name="realK11">Real K11</param>
        /// <param name="realK12">Real K12</param>
        /// <param name="realK21">Real K21</param>
        /// <param name="realK22">Real K22</param>
        /// <param name="reacK11">Reactive K11</param>
        /// <param name="reacK12">Reactive K12</param>
        /// <param name="reacK21">Reactive K21</param>
        /// <param name="reacK22">Reactive K22</param>
        /// <returns>Status</returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            // Write the command
            AEBusCmdData cmdData = new AEBusCmdData(0xD0);

            // Data
            cmdData.WriteByte((byte)source);
            cmdData.WriteByte((byte)matrix);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Return the setting
            realK11 = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmdData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmdData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmdData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmdData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmdData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmdData.ReceivedData, 14);

            return status;
        }

        /// <summary>
        /// Gets the serial port parameters.
        /// </summary>
        /// <param name="serialPort">the serial port to retrieve settings for.</param>
        /// <param name="address">The current address.</param>
        /// <param name="rate">The current baudrate.</param>
        /// <param name="serialInterface">the current serial interface</param>
        /// <returns>Status</returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned on every path, so they start at 0 and stay 0 when
            // the command fails.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Write the command
            AEBusCmdData cmdData = new AEBusCmdData(0xD4);

            // Data
            cmdData.WriteByte(serialPort);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Get the response.
            address = cmdData.ReceivedData[0];
            rate = cmdData.ReceivedData[1];
            serialInterface = cmdData.ReceivedData[2];

            return status;
        }

        /// <summary>
        /// Gets the fault list.
        /// </summary>
        /// <param name="faultList">The output of current faults.</param>
        /// <returns>Status.</returns>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // Clear the fault list
            faultList.Clear();

            // Write the command
            AEBusCmdData cmdData = new AEBusCmdData(0xD6);

            // Data
            cmdData.WriteByte(0x00);

            // Execute
            int status = Comm.Execute(cmdData, true);
            if (status != 0)
            {
                return status;
            }

            // Iterate through received data, converting 2 bytes to a ushort.
            for (int i = 0; i < cmdData.ReceivedDataLength - 1; i += sizeof(ushort))
            {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, i));
            }

            return status;
        }

        /// <summary>
        /// Gets the RTC time from the RF generator.
        /// </summary>
        /// <param name="Time">The current date and time according to the RF generator.</param>
        /// <returns>Status.</returns>
        public virtual int GetTime(out RTC Time)
        {
            // Initialize
            Time = default(RTC);

            // Create a command.
            AEBusCmdData cmdData = new AEBusCmdData(0xD7);

            // Execute
            int status = Comm.Execute(cmdData, true);

            // Check status
            if (status != 0)
            {
                return status;
            }

            // Parse time
            Time.Seconds = cmdData.ReceivedData[0];
            Time.Minutes = cmdData.ReceivedData[1];
            Time.Hours = cmdData.ReceivedData[2];
            Time.DayOfWeek = cmdData.ReceivedData[3];
            Time.Day = cmdData.ReceivedData[4];
            Time.Month = cmdData.ReceivedData[5];
            Time.Year = cmdData.ReceivedData[6];

            // Return
            return status;
        }

        /// <summary>
        /// Gets a snapshot of information from the generator.
        /// </summary>
        /// <param name="snapshotValues">Container for the response.</param>
        /// <returns></returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // ALTEVEL mode uses command 0xDE with a longer layout; any other mode uses 0xDB. Both
            // share the offsets 0–23 for power, setpoint, impedance, frequency and process status.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Send the command
                AEBusCmdData cmdData = new AEBusCmdData(0xDE);

                // Execute
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                {
                    return status;
                }

                // Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                // Reflected Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // Delivered Power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // Output On
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Output On is bit 5 of the first process status byte, copied out as a 0 or 1
                // byte.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Control Loop Status
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // This reply format carries control loop status at offset 26, so bytes 24–25 are
                // skipped. The other reply format puts regulation mode at 24 and has no control
                // loop status.
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // Regulation Mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // The regulation mode slot is 2 bytes long but only the first byte is filled; the
                // second stays 0. The cached RegulationMode takes that single byte.
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Big Blob
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);

                // Done
                return 0;
            }
            else
            {
                // Send the command
                AEBusCmdData cmdData = new AEBusCmdData(0xDB);

                // Execute
                int status = Comm.Execute(cmdData, true);
                if (status != 0)
                {
                    return status;
                }

                // Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                // Reflected Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // Delivered Power
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // Output On
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Output On comes from bit 5 of the first process status byte, the same as in the
                // ALTEVEL layout.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Regulation Mode
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Big Blob
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);

                // Done
                return 0;
            }
        }
    }
}
