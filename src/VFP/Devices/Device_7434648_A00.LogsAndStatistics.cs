/*
 * Reads logs, statistics, calibration values, status codes and snapshots from the device over the
 * AE bus. A method builds an AEBusCmdData with a command, often a sub-command, and selector words,
 * then runs it through Comm.Execute. A nonzero result is returned to the caller unchanged.
 * Otherwise the method decodes fields from ReceivedData at fixed byte offsets with BitConverter
 * and writes them into its ref or out parameters. The paged reads start at page 0 and keep
 * requesting while the page is at or below the last-page value the device reports at reply offset
 * 2. GetSnapshot also updates RegulationMode, and GetSystemStatisticsDefinition caches text in
 * systemStatisticsDescriptions.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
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

namespace VFP.Devices {
    internal partial class Device_7434648_A00 : AEDevice,
        // Views         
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
        IRegisterEditor, IFanSpeed4SingleCommand, 
        IColdplateWaterThermistor, 
        ISerialPort, 
        IRealTimeClock, 
        IEEPROMDigitalSignature, 
        IEEPROM, 
        ILogging,
        IThermistorResistanceCorrection, 
        IOutputLatchData, 
        IInputLatchData, 
        IUserCardSetpointInput, 
        IUserCardDCBiasInput,
        IForwardPowerDAC, 
        IReflectedPowerDAC, 
        IDeliveredPowerDAC, 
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
        // Gathers every page of log 0 into one byte list, then cuts that list into entries.
        // logEntries is cleared before the first request, so a failure on any page returns that
        // code and leaves the list empty.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries) {
            ushort curPage = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();
            do {
                AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
                cmdData.SubCommand = Sub_CMD.GET_LOG_PAGE;
                cmdData.WriteUShort(0);  // Write internal datalog selection number of log
                cmdData.WriteUShort(curPage);
                int result = Comm.Execute(cmdData, true);
                if(result != 0) {
                    return result;
                }
                // The last-page index is read again from each reply, so the device's latest value
                // decides when the loop ends. For example, if it reports 2, pages 0, 1 and 2 are
                // fetched.
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // The first six reply bytes are a header, with the last-page index at offset 2.
                // Only bytes from offset 6 up to ReceivedDataLength are log data.
                for(int c = 6; c < cmdData.ReceivedDataLength; c++) {
                    logData.Add(cmdData.ReceivedData[c]);
                }
                curPage++;
            } while(curPage <= lastPage);
            int endIndex = 0;
            int startIndex = 0;
            logEntries.Clear();
            // A log with no data bytes gives zero entries and still counts as success.
            if(logData.Count == 0) {
                return 0;
            }
            // Each entry runs from startIndex up to the next 255 byte. The search starts at
            // startIndex + 1 so the 255 that opens the current entry is not found again. For
            // example, data [255,a,b,255,c] gives entries (0,3) and (3,2). The first entry always
            // starts at index 0, whatever that byte holds.
            do {
                endIndex = logData.IndexOf(255, startIndex + 1);
                // IndexOf returns -1 when no further 255 exists. Because the search starts at 1 or
                // later, any found index is positive, so this test separates the two cases. The
                // remainder of the list becomes the final entry.
                if(endIndex > 0) {
                    logEntries.Add(new DataLogEntry(logData, startIndex, endIndex - startIndex));
                } else {
                    logEntries.Add(new DataLogEntry(logData, startIndex, logData.Count - startIndex));
                    break;
                }
                startIndex = endIndex;
            } while(true);
            return 0;
        }

        // Works like GetInternalDataLogContents, with the same paging, header skip and splitting
        // at 255 bytes, but reads a different log.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries) {
            ushort curPage = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> logData = new List<byte>();
            do {
                AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
                cmdData.SubCommand = Sub_CMD.GET_LOG_PAGE;
                // Log selector 1, where the internal data log uses selector 0.
                cmdData.WriteUShort(1);
                cmdData.WriteUShort(curPage);
                int result = Comm.Execute(cmdData, true);
                if(result != 0) {
                    return result;
                }
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                for(int c = 6; c < cmdData.ReceivedDataLength; c++) {
                    logData.Add(cmdData.ReceivedData[c]);
                }
                curPage++;
            } while(curPage <= lastPage);
            int endIndex = 0;
            int startIndex = 0;
            logEntries.Clear();
            if(logData.Count == 0) {
                return 0;
            }
            do {
                endIndex = logData.IndexOf(255, startIndex + 1);
                if(endIndex > 0) {
                    logEntries.Add(new DataLogEntry(logData, startIndex, endIndex - startIndex));
                } else {
                    logEntries.Add(new DataLogEntry(logData, startIndex, logData.Count - startIndex));
                    break;
                }
                startIndex = endIndex;
            } while(true);
            return 0;
        }

        // Sends a single zero word and returns the 16-bit value at reply offset 0. RfDriveStatus
        // is left unchanged if the command fails.
        public virtual int GetRFDriveStatus(ref ushort RfDriveStatus) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_RF_DRIVE_STATUS;
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Fetches only the requested page. The caller does the paging, using the lastPage value
        // returned here.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_SWEEP_LOG;
            cmdData.WriteUShort(page);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            // Offset 4 holds the number of entry bytes in this page. Adding the 6-byte header
            // turns it into the end offset. For example, a count of 16 gives an end of 22, so
            // entries are read at offsets 6 and 14.
            ushort upperByte = BitConverter.ToUInt16(cmdData.ReceivedData, 4);            
            upperByte += 6;
            int i = 6;
            // entries is cleared only after a successful reply, so a failed call leaves the
            // caller's previous list in place.
            entries.Clear();
            while(i < upperByte) {
                // Converts the 32-bit word into a frequency: word × DDSClockFrequency / 2^32.
                // Adding 2^31 before dividing rounds to the nearest value instead of truncating.
                // For example, with a clock of 100,000,000 and word 0x80000000, the result is
                // (2^31·1e8 + 2^31)/2^32 = 50,000,000 after integer division.
                long freq = ((long)BitConverter.ToUInt32(cmdData.ReceivedData, i) * (long)DDSClockFrequency + 2147483648L) / 4294967296;
                // Reads a signed 16-bit fraction scaled by 2^15, giving a range of -1 up to just
                // under 1. For example, 16384 gives 0.5.
                float forwardpower = (float)((short)(BitConverter.ToInt16(cmdData.ReceivedData, (i + 4))) / Math.Pow(2.0, 15.0));
                ushort impedance = BitConverter.ToUInt16(cmdData.ReceivedData, (i + 6));
                entries.Add(new SweepLogEntry(freq, forwardpower, impedance));
                // Each entry takes 8 bytes: a 4-byte frequency word, a 2-byte power value and a
                // 2-byte impedance.
                i += 8;
            }
            return result;
        }

        // Sends the source followed by two zero words, and reads the 16-bit offset at reply offset
        // 0.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_CEX_PHASE_OFFSET;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Both selectors are sent as words. The reply is read as a signed 16-bit value, so
        // negative corrections are kept.
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_THERMISTOR_RESISTANCE_CORR;
            cmdData.WriteUShort(Source);
            cmdData.WriteUShort(Thermistor);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Sends the FPGA selection and register offset under sub-command GET_DC_IDENTIFICATION,
        // and returns the 16-bit register contents from offset 0.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_DC_IDENTIFICATION;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Sends only the source word, unlike the phase getters, which add two zero words.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_CEX_OUTPUT_SCALE;
            cmdData.WriteUShort(source);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            scaleFactor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Same request shape as GetCEXPhaseOffsetCalibration, with a different sub-command.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_CEX_PHASE_CALIBRATION;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Sends one zero word and reads the mode from reply offset 0.
        public virtual int GetCalibrationMode(ref ushort mode) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.CONFIGURE_SYSTEM);
            cmdData.SubCommand = Sub_CMD.GET_CALIBRATION_MODE;
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, 
                                                           ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22) {
            // Uses its own command with no sub-command, and sends source and matrix as single
            // bytes. The reply holds two 2×2 signed 16-bit matrices: the real one at offsets 0–6
            // and the reactive one at 8–14, each in K11, K12, K21, K22 order.
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_MEASUREMENT_CORRECTION_FACTORS);
            cmdData.WriteByte(source);
            cmdData.WriteByte(matrix);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            realK11 = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmdData.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmdData.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmdData.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmdData.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmdData.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmdData.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmdData.ReceivedData, 14);
            return result;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface) {
            // The outputs are zeroed first so the caller sees zeros, not stale values, when the
            // command fails.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SERIAL_PARAMETERS);
            cmdData.WriteByte(serialPort);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            // The reply holds three single bytes in order: address, rate and interface.
            address = cmdData.ReceivedData[0];
            rate = cmdData.ReceivedData[1];
            serialInterface = cmdData.ReceivedData[2];
            return result;
        }

        // The list is cleared before the request, so a failure returns an empty list.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList) {
            faultList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_MASKED_FAULT_CODE);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            // The reply is read as back-to-back 16-bit codes. The bound ReceivedDataLength - 1
            // drops a trailing odd byte. For example, a 5-byte reply gives codes from offsets 0
            // and 2 and ignores byte 4.
            for(int c = 0; c < cmdData.ReceivedDataLength - 1; c+= 2) {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, c));
            }
            return result;
        }

        public virtual int GetTime(out RTC Time) {
            // A default RTC is created before the request, so the caller gets a valid object even
            // when the command fails.
            Time = new RTC();
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_TIMESTAMP);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            // Seven reply bytes map in order to seconds, minutes, hours, day of week, day, month
            // and year, each copied as a raw byte.
            Time.Seconds = cmdData.ReceivedData[0];
            Time.Minutes = cmdData.ReceivedData[1];
            Time.Hours = cmdData.ReceivedData[2];
            Time.DayOfWeek = cmdData.ReceivedData[3];
            Time.Day = cmdData.ReceivedData[4];
            Time.Month = cmdData.ReceivedData[5];
            Time.Year = cmdData.ReceivedData[6];
            return result;
        }

        // Fills snapshotValues by key, overwriting entries already present. Keys this call does
        // not set keep their earlier values; for example, ControlLoopStatus is not refreshed in
        // the non-AE branch. The caller must pass a non-null dictionary.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues) {
            // In AE mode the extended snapshot is read. It shares offsets 0–23 with the normal
            // snapshot but places control-loop status at 26 and regulation/control mode at 28/29.
            // Bytes 24–25 are not read.
            if(AppStatus.VFP_MODE == VFPMode.AE) {
                AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_EXTENDED_SNAPSHOT);
                int readValue = Comm.Execute(cmdData, true);
                if(readValue != 0) {                    
                    return readValue;
                }
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x20 gives 1 and
                // 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                // The array is two bytes, but only one reply byte is copied into it, so its second
                // byte is always 0.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // Keeps the device's RegulationMode in step with the latest snapshot.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full keeps the entire reply for readers that need fields not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
                return 0;
            } else {
                // In other modes the shorter snapshot is read, with regulation and control mode at
                // offsets 24 and 25 and no control-loop status.
                AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SNAPSHOT);
                int readValue = Comm.Execute(cmdData, true);
                if(readValue != 0) {
                    return readValue;
                }
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmdData.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmdData.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, snapshotValues[SnapshotVars.Full], cmdData.ReceivedDataLength);
                return 0;
            }
        }

        // Selector 0, page 0. The whole reply is split into 32-bit counters, and any trailing
        // bytes short of four are ignored. For example, a 10-byte reply gives 2 values. stats is
        // replaced only on success.
        public virtual int GetSystemStats(ref uint[] stats) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            stats = new uint[cmdData.ReceivedDataLength / 4];
            for(int c = 0; c < stats.Length; c++) {
                stats[c] = BitConverter.ToUInt32(cmdData.ReceivedData, c * 4);
            }
            return result;
        }

        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats) {
            // A new list replaces the caller's one before any request. On failure the caller keeps
            // a list holding only the pages read so far.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort page = 0;
            ushort lastPage = 0;
            ushort numStats = 0;
            int curIndex = 0;
            int result = 0;
            do {
                AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
                cmdData.WriteUShort(1);
                cmdData.WriteUShort(page);
                result = Comm.Execute(cmdData, true);
                if(result != 0) {
                    return result;
                }
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // Offset 4 gives the number of records on this page. Records follow the 6-byte
                // header, each 6 bytes long: a 16-bit code, then a 32-bit count.
                numStats = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for(int c = 0; c < numStats; c++) {
                    // (c + 1) × 6 skips the header. For example, record 0 is at offset 6 and
                    // record 1 at offset 12.
                    curIndex = (c + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(    BitConverter.ToUInt16(cmdData.ReceivedData, curIndex), 
                                                    BitConverter.ToUInt32(cmdData.ReceivedData, curIndex + 2)));
                 }
                page++;
            } while(page <= lastPage);
            return result;
        }

        // Same paging and record layout as GetFaultStats, but with selector 2 for warnings.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats) {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort page = 0;
            ushort lastPage = 0;
            ushort numStats = 0;
            int curIndex = 0;
            int result = 0;
            do {
                AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
                cmdData.WriteUShort(2);
                cmdData.WriteUShort(page);
                result = Comm.Execute(cmdData, true);
                if(result != 0) {
                    return result;
                }
                lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                numStats = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                for(int c = 0; c < numStats; c++) {
                    curIndex = (c + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmdData.ReceivedData, curIndex),
                                                    BitConverter.ToUInt32(cmdData.ReceivedData, curIndex + 2)));
                }
                page++;
            } while(page <= lastPage);
            return result;
        }

        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour,  
                                                                            ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp,
                                                                            ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour,
                                                                            ref int dcMinute, ref int dcSecond, ref int dcMilli) {
            // Selector 3 returns two 12-byte blocks, RF at offsets 0–11 and DC at 12–23. Each
            // block holds a signed 32-bit temperature and then time bytes.
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
            cmdData.WriteUShort(3);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            rfMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            // Time bytes within a block: 4 is the sub-second value, 5 seconds, 6 minutes, 7 hours,
            // 9 day, 10 month and 11 year. Byte 8 is not read. Each is decoded with
            // Tools.ByteTools.BCDByteToInt.
            rfYear = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[11]);
            rfMonth = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[10]);
            rfDay = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[9]);
            rfHour = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[7]);
            rfMinute = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[6]);
            rfSecond = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[5]);
            // The decoded sub-second value is multiplied by 10, so a decoded 47 becomes 470
            // milliseconds.
            rfMilli = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[4]) * 10;
            // The DC block repeats the RF layout 12 bytes further on.
            dcMaxTemp = BitConverter.ToInt32(cmdData.ReceivedData, 12);
            dcYear = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[23]);
            dcMonth = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[22]);
            dcDay = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[21]);
            dcHour = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[19]);
            dcMinute = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[18]);
            dcSecond = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[17]);
            dcMilli = Tools.ByteTools.BCDByteToInt(cmdData.ReceivedData[16]) * 10;
            return result;
        }

        public virtual int GetSystemStatisticsDefinition(byte index, ref string description) {
            // Descriptions are served from systemStatisticsDescriptions when present, which avoids
            // a bus request.
            if(systemStatisticsDescriptions.ContainsKey(index)) {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
            cmdData.WriteUShort(4);
            cmdData.WriteUShort(index);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            // The whole reply is decoded with Encoding.Default, and the first eight characters are
            // dropped. With one byte per character, these line up with the eight header bytes that
            // GetIndividualSystemStatistic skips.
            description = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength);
            description = description.Substring(8);
            // Only successful reads are cached, so a failed index is requested again on the next
            // call.
            systemStatisticsDescriptions[index] = description;
            return result;
        }

        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description) {
            // Same selector-4 request as GetSystemStatisticsDefinition. Here the header is
            // decoded: offset 2 holds the last index, offset 4 the 32-bit value, and text starts
            // at offset 8.
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
            cmdData.WriteUShort(4);
            cmdData.WriteUShort(index);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            // A reply too short to hold the 8-byte header returns -1 and leaves all outputs
            // unchanged.
            if(cmdData.ReceivedDataLength < 8) {
                return -1;
            }       
            lastIndex = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmdData.ReceivedData, 4);            
            description = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 8, cmdData.ReceivedDataLength - 8);
            return result;
        }

        // Requests statistic index 1 and returns the last-index field from offset 2, the same
        // field GetIndividualSystemStatistic reports as lastIndex.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_SYSTEM_STATISTICS);
            cmdData.WriteUShort(4);
            cmdData.WriteUShort(1);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            StatisticsCount = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return result;
        }
        
        // Selector byte 1 requests the fault codes. The list is cleared first and parsed as 16-bit
        // codes, as in GetMaskedFaultCodeList.
        public virtual int GetFaultCodeList(ref List<ushort> faultList) {
            faultList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_CODE_LIST);
            cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            for(int c = 0; c < cmdData.ReceivedDataLength - 1; c += 2) {
                faultList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, c));
            }
            return result;
        }

        // Selector byte 2 requests warnings, with otherwise the same handling as GetFaultCodeList.
        public virtual int GetWarningCodeList(ref List<ushort> warningList) {
            warningList.Clear();
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_CODE_LIST);
            cmdData.WriteByte(2);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            for(int c = 0; c < cmdData.ReceivedDataLength - 1; c += 2) {
                warningList.Add(BitConverter.ToUInt16(cmdData.ReceivedData, c));
            }
            return result;
        }        

        // Item 0 of the status variables, read as a signed 16-bit value. GetItemTemperature with
        // item 0 sends the same request.
        public virtual int GetColdplateTemperature(ref short coldplateTemp) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_VARIABLES);
            cmdData.WriteByte(0);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            coldplateTemp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // General form of the three temperature getters: the item number is sent as a single byte,
        // and the signed value is read from offset 0.
        public virtual int GetItemTemperature(byte itemNum, ref short temp) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_VARIABLES);
            cmdData.WriteByte(itemNum);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Item 1, the same as GetItemTemperature(1).
        public virtual int GetWaterInThermistorTemperature(ref short temp) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_VARIABLES);
            cmdData.WriteByte(1);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Item 2, the same as GetItemTemperature(2).
        public virtual int GetWaterOutThermistorTemperature(ref short temp) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GET_STATUS_VARIABLES);
            cmdData.WriteByte(2);
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            temp = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        // Sends no parameters and reads an unsigned 32-bit value at offset 0.
        // GetFrequencyStepMaximum differs only in its sub-command.
        public virtual int GetFrequencyStepMinimum(ref uint min) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GRAPH);
            cmdData.SubCommand = Sub_CMD.GET_MIN_FREQUENCY_STEP;
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            min = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }

        public virtual int GetFrequencyStepMaximum(ref uint max) {
            AEBusCmdData cmdData = new AEBusCmdData(CMD.GRAPH);
            cmdData.SubCommand = Sub_CMD.GET_MAX_FREQUENCY_STEP;
            int result = Comm.Execute(cmdData, true);
            if(result != 0) {
                return result;
            }
            max = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return result;
        }
    }
}
