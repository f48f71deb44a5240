/*
 * Reads diagnostic, log and calibration values from the device. Each method builds an AEBusCmdData
 * request and writes its parameters into it. Most requests use command 0xCF with a subcommand; a
 * few use 0xD0, 0xD4 or 0xD6. The request runs through Comm.Execute, and a nonzero status is
 * returned at once with the result parameters left as they were. Otherwise fixed offsets of
 * ReceivedData are decoded with BitConverter in the host's byte order. The tuning, internal data
 * and communication logs are read across several pages inside one call, while the sweep log
 * returns one page per call and leaves the paging to the caller through lastPage.
 */
using System;
using System.Collections.Generic;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434672_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, 
                                        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
                                        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, 
                                        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, 
                                        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, 
                                        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, 
                                        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, 
                                        IPulsingRamp, IPSyncInMultiplier, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, 
                                        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, 
                                        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, 
                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, 
                                        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, 
                                        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, 
                                        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, 
                                        IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
                                        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, 
                                        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
                                        IPINEdit, IExtendedPINEdit,
                                        ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IMeasurementData, IMeasurementCorrectionFactors, 
                                        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, 
                                        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostIPEMThermistor, IHalfBridgeMasterSlave, 
                                        IAuxControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
                                        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                                        ILEDPanel, IACLine3Phase, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, 
                                        IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
                                        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
                                        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                        IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Reads at most 64 pages of eight 16-byte records each, so at most 512 entries, and ends
        // the whole read at the first all-zero record. The list is cleared before any request, so
        // if a later page fails the caller keeps the entries gathered from earlier pages along
        // with the error status.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            for (ushort page = 0; page < 64; page++)
            {
                // A new request is built for every page, so data written for one page is never
                // carried into the next.
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 0x01;
                // The request carries the page number first and the caller's state second, both as
                // ushorts.
                cmd.WriteUShort(page);
                cmd.WriteUShort(state);
                int status = Comm.Execute(cmd);
                if (status != 0) return status;

                // The loop steps i through 0, 16, …, 112, one step per record. Each record holds a
                // uint time at +0, a uint count at +4 and two signed ints at +8 and +12.
                for (int i = 0; i < 8 * 16; i += 16)
                {
                    uint ddsTime = BitConverter.ToUInt32(cmd.ReceivedData, i + 0);
                    uint count = BitConverter.ToUInt32(cmd.ReceivedData, i + 4);
                    // A record whose time and count are both zero ends every remaining page, not
                    // just this one, and status is 0 here. For example, if the third record of
                    // page 2 is empty, entries holds 2*8+2 = 18 items.
                    if (ddsTime == 0 && count == 0) return status;

                    // Tracker positions arrive in hundredths, so a raw 12345 becomes 123.45f and a
                    // raw -50 becomes -0.5f.
                    float loadTrackerPos = BitConverter.ToInt32(cmd.ReceivedData, i + 8) / 100.0f;
                    float sourceTrackerPos = BitConverter.ToInt32(cmd.ReceivedData, i + 12) / 100.0f;

                    entries.Add(new TuningLogEntry(ddsTime, count, loadTrackerPos, sourceTrackerPos));
                }
            }

            // This line is reached only when all 64 pages were full of nonzero records, giving 512
            // entries.
            return 0;
        }
        // Sends subcommand 0x04 with a ushort 1 and decodes the reply as consecutive uints, one
        // per 4 bytes. For example, a 40-byte reply fills statistics[0] through statistics[9].
        // When the caller's array is too short, a new one replaces it. Otherwise the caller's
        // array is reused, and elements past those the reply fills keep their earlier values.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);

            cmd.SubCommand = 0x04;
            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            if (statistics.Length < cmd.ReceivedDataLength / 4) statistics = new uint[cmd.ReceivedDataLength];
            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }

            return status;
        }
        // The request is 14 bytes: ushort state, uint zero, uint address, ushort offset and ushort
        // zero, in that order. Only the first two reply bytes are read, as the ushort value.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            
            cmd.SubCommand = 0x05;
            
            cmd.WriteUShort(state);
            cmd.WriteUInt((uint)(0x00000000));
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }
        // The reply ushort is stored in the float with no scaling, so a raw 250 becomes 250.0f.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // Returns three raw ushorts taken from reply offsets 0, 2 and 4, with no scaling applied.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x09;
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return status;
        }
        // Subcommands 0x0C, 0x0D, 0x0E, 0x0F and 0x11 share one layout. The request sends the
        // source as a ushort, and the reply holds a signed 16-bit gain at offset 0 and a signed
        // 16-bit offset at offset 2.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0C;
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return status;
        }
        // Same exchange and reply layout as the setpoint input read, using subcommand 0x0D.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0D;
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return status;
        }
        // Same exchange and reply layout as the setpoint input read, using subcommand 0x0E.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return status;
        }
        // Same exchange and reply layout as the setpoint input read, using subcommand 0x0F.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0F;
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return status;
        }
        // Same exchange and reply layout as the setpoint input read, using subcommand 0x11.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x11;
            cmd.WriteUShort(source);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return status;
        }
        // The logging settings reads share one subcommand and send two selector bytes. In the
        // methods here, the first byte is 0 for internal logging and 1 for communication logging.
        // The second byte picks the item: 0 for enabled, 3 for memory mode, 4 for buffer mode and
        // 5 for process status mask.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            // 0x1515 >> 8 is a constant expression that evaluates to 0x15; the low byte is
            // dropped.
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(0);
            cmd.WriteByte(0);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            // BitConverter.ToBoolean treats any nonzero reply byte 0 as true, not only 1.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return status;
        }
        // Same as the internal enabled read, with first selector 1 picking the communication log.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(1);
            cmd.WriteByte(0);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return status;
        }
        // Item selector 3 returns a 4-byte uint mode from reply offset 0.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(0);
            cmd.WriteByte(3);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // Same as the internal memory mode read, with first selector 1 for the communication log.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(1);
            cmd.WriteByte(3);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // Item selector 4 returns a 4-byte uint from reply offset 0.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(0);
            cmd.WriteByte(4);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // Same as the internal buffer mode read, with first selector 1 for the communication log.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(1);
            cmd.WriteByte(4);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // Item selector 5 returns a 4-byte uint mask; only the internal log is queried for it
        // here.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1515 >> 8;
            cmd.WriteByte(0);
            cmd.WriteByte(5);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // Subcommand 0x16 with a first ushort of 0 returns a ushort count at offset 0 followed by
        // count single-byte entries. The list is cleared only after a successful exchange, so on
        // failure the caller's list is unchanged.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(0x0);
            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            eventList.Clear();
            ushort count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The loop runs from index 2 to count+1, so a count of 3 copies reply bytes 2, 3 and
            // 4.
            for (int i = 2; i < count + 2; i++)
            {
                eventList.Add(cmd.ReceivedData[i]);
            }

            return status;
        }
        // Subcommand 0x16 with a first ushort of 1 and the event number returns the event's
        // settings. Reply byte 0 is not read. Bytes 1 to 6 hold the fixed fields, byte 7 holds the
        // number of command records, and the packed variable-length records start at byte 8.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, 
                                                                ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, 
                                                                ref List<Tuple<byte,byte[]>> commands)
        {
            
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(eventNumber);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            // BitConverter.ToBoolean reads byte 1, so any nonzero value there means enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];
            byte numberOfCommands = cmd.ReceivedData[7];
            commands.Clear();
            int dataIndex = 8;
            // Each record is a code byte, a length byte, then that many data bytes, with no
            // padding. For example, bytes 0x20, 2, a, b, 0x21, 0 starting at index 8 give two
            // commands, with data [a, b] and an empty array, and dataIndex moves 8→12→14.
            for (int i=0; i<numberOfCommands; i++){
                byte commandCode = cmd.ReceivedData[dataIndex]; dataIndex++;
                byte numberOfData = cmd.ReceivedData[dataIndex]; dataIndex++;
                // A zero-length record still gets an empty array rather than null, so every tuple
                // has a usable data array.
                byte[] data = new byte[numberOfData];
                if (numberOfData > 0){
                    Array.Copy(cmd.ReceivedData, dataIndex, data, 0, numberOfData);
                    dataIndex += numberOfData;
                }
                commands.Add(new Tuple<byte,byte[]>(commandCode, data));
            }
            
            return status;
        }
        // Subcommand 0x17 takes a port selector ushort: 1 here, 2 and 4 in the next two reads.
        // Only a reply ushort exactly equal to 1 counts as enabled; 0, 2 or any other value gives
        // false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled) { 
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x1);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return status;
        }
        // Same enabled check as the host port read, using port selector 2.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x02);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return status;
        }
        // Same enabled check as the host port read, using port selector 4.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(0x4);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
            return status;
        }
        // Works in two phases. First it fetches pages of the internal log and joins their payloads
        // into one byte buffer. Then it splits that buffer into entries at each 255 byte. Page 0
        // is always requested, and paging stops once the page number passes the last page reported
        // in the most recent reply.
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> buffer = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 0x18;
                // A first ushort of 0 selects the internal log; the communication log read sends 1
                // instead.
                cmd.WriteUShort((ushort)0);
                cmd.WriteUShort(page);

                int status = Comm.Execute(cmd);
                if (status != 0) return status;

                // The last page number is reread from every reply, so the loop follows whatever
                // the latest page reports.
                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // The first 6 bytes of each page are a header, with the last page number in bytes
                // 2 and 3. Only the bytes after the header are kept.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    buffer.Add(cmd.ReceivedData[i]);
                }
                
                page += 1;
            } while (page <= lastPage);

            int lastIndex = 0;
            int currentIndex = 0;
            logEntries.Clear();
            // An empty payload yields an empty list and status 0.
            if (buffer.Count <= 0) return 0;

            // Each entry runs from lastIndex up to, but not including, the next 255 byte. The
            // search begins at lastIndex+1 so the 255 that opens the current entry is not found
            // again. For example, [255,1,2,255,3] gives entry (0, length 3), then IndexOf(255,4)
            // returns -1 and the tail becomes entry (3, length 2).
            do
            {
                currentIndex = buffer.IndexOf(255, lastIndex + 1);
                // IndexOf returns -1 when nothing is found. Because every search starts at index 1
                // or later, any found index is above 0, so this test means a separator was found.
                if (currentIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(buffer, lastIndex, (currentIndex - lastIndex)));
                }
                else
                {
                    // With no further 255 byte, the final entry takes the rest of the buffer and
                    // the loop ends.
                    logEntries.Add(new DataLogEntry(buffer, lastIndex, (buffer.Count - lastIndex)));
                    break;
                }

                lastIndex = currentIndex;
            } while (true); // repeat

            return 0;
        }
        // Same paging and 255-byte splitting as the internal data log read, but for the
        // communication log.
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            ushort page = 0;
            ushort lastPage = 0;
            logEntries.Clear();
            List<byte> buffer = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xCF);
                cmd.SubCommand = 0x18;
                // A first ushort of 1 selects the communication log.
                cmd.WriteUShort((ushort)1);
                cmd.WriteUShort(page);

                int status = Comm.Execute(cmd);
                if (status != 0) return status;

                lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    buffer.Add(cmd.ReceivedData[i]);
                }

                page += 1;
            } while (page <= lastPage);

            int lastIndex = 0;
            int currentIndex = 0;
            logEntries.Clear();
            if (buffer.Count <= 0) return 0;

            do
            {
                currentIndex = buffer.IndexOf(255, lastIndex + 1);
                if (currentIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(buffer, lastIndex, (currentIndex - lastIndex)));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(buffer, lastIndex, (buffer.Count - lastIndex)));
                    break;
                }

                lastIndex = currentIndex;
            } while (true); // repeat

            return 0;
        }
        // Reads a single sweep log page per call. The caller passes page and gets lastPage back,
        // so it can keep calling until it has read the last page. Entries is cleared only after a
        // successful exchange.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(page);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            // Reply bytes 2 and 3 hold the last page number, and bytes 4 and 5 hold the payload
            // byte count.
            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 0x02);
            ushort bytesInPage = BitConverter.ToUInt16(cmd.ReceivedData, 0x04);
            // Adding the 6-byte header turns the payload size into the end offset within
            // ReceivedData. For example, 24 payload bytes give an end of 30, so records start at
            // 6, 14 and 22.
            bytesInPage += (ushort)6; //add the size of the structure

            int dataIndex = 6;
            entries.Clear();
            while (dataIndex < bytesInPage)
            {
                // Scales the raw 32-bit time by DDSClockFrequency / 2^32, rounding to the nearest
                // whole value by adding 2^31 before the integer division. The raw value is widened
                // to long first. For example, a raw 0x80000000 with a frequency of 100 gives
                // (214748364800 + 2147483648) / 4294967296 = 50.5, which truncates to 50.
                long ddsTime = (((long)BitConverter.ToUInt32(cmd.ReceivedData, dataIndex) * DDSClockFrequency) + 0x80000000L) / 0x100000000L;
                // The signed 16-bit position is a fraction over 2^15, giving a range of -1.0 up to
                // just under 1.0; a raw 16384 becomes 0.5.
                float loadPosition = (float)(BitConverter.ToInt16(cmd.ReceivedData, (dataIndex + 4)) / Math.Pow(2, 15));
                ushort direction = BitConverter.ToUInt16(cmd.ReceivedData, (dataIndex + 6));
                entries.Add(new SweepLogEntry(ddsTime, loadPosition, direction));
                // Each record is 8 bytes: a uint time, a short position and a ushort direction.
                dataIndex += 8;
            }

            return status;

        }
        // The request sends the source followed by two zero ushorts, and the offset is the first
        // reply ushort.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // Sends the FPGA selection and register offset as ushorts and reads back one 16-bit
        // register value.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x27;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // The device's result code goes in returnStatus because the output parameter already uses
        // the name status.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x30;
            cmd.WriteUShort(0);

            int returnStatus = Comm.Execute(cmd);
            if (returnStatus != 0) return returnStatus;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnStatus;
        }
        // Sends only the source and reads one ushort scale factor from reply offset 0.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(source);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // Uses the same request shape as the phase offset read (source plus two zero ushorts),
        // with subcommand 0x33.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x33;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // The int state is cast to ushort for the request, and the reply holds a 4-byte uint delay
        // at offset 0.
        public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x34;
            cmd.WriteUShort((ushort)state);

            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }
        // The caller's array is always replaced after success, sized to half the reply length, so
        // a trailing odd byte is ignored. For example, an 11-byte reply yields 5 values.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(0x0000);

            int returnStatus = Comm.Execute(cmd);
            if (returnStatus != 0) return returnStatus;

            data = new ushort[cmd.ReceivedDataLength / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i*2);
            }

            return returnStatus;
        }
        // Subcommand 0xF9 takes a zero ushort and returns the mode as the first reply ushort.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }
        // Command 0xD0 has no subcommand and takes the source and matrix as single bytes. The
        // 16-byte reply holds eight signed shorts: first the real K11, K12, K21 and K22, then the
        // reactive ones in the same order.
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21,
                                                           ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21,
                                                           ref short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xD0);
            cmd.WriteByte(source); cmd.WriteByte(matrix);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return status;
        }
        // The out parameters are set to zero first because C# requires them to be assigned on
        // every path. As a result, a failed exchange leaves the caller with zeros. Command 0xD4
        // returns the address, rate and interface as reply bytes 0, 1 and 2.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xD4);
            cmd.WriteByte(serialPort);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return status;
        }
        // Command 0xD6 takes a single zero byte. The list is cleared before the exchange, so a
        // failure leaves it empty.
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(0xD6);
            cmd.WriteByte(0);
            int status = Comm.Execute(cmd);
            if (status != 0) return status;

            // The bound ReceivedDataLength-1 keeps only complete 2-byte codes. For example, a
            // 7-byte reply reads i = 0, 2 and 4, giving three codes.
            for (int i = 0; i < (cmd.ReceivedDataLength - 1); i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return status;
        }
    }
}
