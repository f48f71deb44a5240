/*
 * Reads diagnostic data from the device over the AE bus: masked, active and warning code lists,
 * real-time clock, an operating snapshot, system statistics, fault and warning histograms,
 * thermistor temperatures and frequency-step limits and gains. Each getter builds an AEBusCmdData
 * with a command byte and optional selector bytes, runs it through Comm.Execute, and parses
 * ReceivedData only when the result is 0. Multi-byte fields are decoded with BitConverter, so they
 * follow the host's byte order. Every method returns the Execute result or -1 for its own range
 * checks. Output parameters are written only on success, except where a list is cleared or
 * replaced first.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;
using static VFP.Forms.DataLogging.DataLoggingItem;
using static VFP.Forms.Logging.LoggingConversions;

namespace VFP.Devices
{
    partial class Device_7434687_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ICustomerInternalDataLogging, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
        {
            // Returns the masked code list as consecutive 16-bit values taken from the reply of
            // command 0xD6 with selector byte 0.
            public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
            {
                // The list is cleared before the bus call, so a failed Execute hands the caller an
                // empty list rather than stale codes; the caller must pass a non-null list.
                faultList.Clear();
                AEBusCmdData busCmd = new AEBusCmdData(0xD6);
                busCmd.WriteByte(0);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    // The bound of ReceivedDataLength - 1 with a step of 2 reads only whole pairs:
                    // a 5-byte reply yields codes at offsets 0 and 2, and the odd last byte is
                    // ignored.
                    for (int i = 0; i < busCmd.ReceivedDataLength - 1; i +=2)
                    {
                        faultList.Add(System.BitConverter.ToUInt16(busCmd.ReceivedData, i));
                    }
                }
                return result;
            }

            // Fills an RTC from the first seven reply bytes of command 0xD7, in the order seconds,
            // minutes, hours, day of week, day, month, year; the bytes are stored as received with
            // no conversion.
            public virtual int GetTime(out RTC Time)
            {
                // Time is assigned before the call because it is an out parameter, so on failure
                // the caller still gets a fresh RTC with default fields.
                Time = new RTC();
                AEBusCmdData busCmd = new AEBusCmdData(0xD7);

                int result = this.Comm.Execute(busCmd, true);
                if (result == 0)
                {
                    Time.Seconds = busCmd.ReceivedData[0];
                    Time.Minutes = busCmd.ReceivedData[1];
                    Time.Hours = busCmd.ReceivedData[2];
                    Time.DayOfWeek = busCmd.ReceivedData[3];
                    Time.Day = busCmd.ReceivedData[4];
                    Time.Month = busCmd.ReceivedData[5];
                    Time.Year = busCmd.ReceivedData[6];
                }
                return result;
            }

            // Splits one snapshot reply into per-variable byte arrays keyed by SnapshotVars, and
            // also stores the whole reply under Full. The request and the byte layout depend on
            // AppStatus.VFP_MODE. The dictionary is not cleared, so keys written by an earlier
            // call stay in it if this call fails or uses the layout that omits them.
            public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
            {
                // The AE mode sends 0xDE with no data; any other mode sends 0xDB with selector
                // 0x07 and reads a layout shifted by two bytes, with wider setpoints.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    AEBusCmdData busCmd = new AEBusCmdData(0xDE);
                    int result = this.Comm.Execute(busCmd, true);
                    if (result == 0)
                    {
                        // AE layout: powers and setpoint are 2 bytes each at 0–7, impedances and
                        // frequency are 4 bytes each at 8–19, and regulation mode is at 20; the
                        // state-0 group repeats the same pattern from offset 24.
                        snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                        snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                        snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                        snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                        snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                        snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                        snapshotValues[SnapshotVars.Frequency] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                        snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                        // RegulationMode on the device object is refreshed from the low byte of
                        // the 2-byte field, so the snapshot also updates cached state that other
                        // code reads.
                        RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                        snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                        snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                        snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                        snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                        snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                        snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                        snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                        State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                        snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                        snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                        // OutputOn is bit 5 of the first ProcessStatus byte: 0x20 or 0x3F gives 1,
                        // and 0x1F gives 0.
                        snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                        snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                        // ControlLoopStatus at 52–53 and ControlMode at byte 55 are filled only in
                        // this branch; the non-AE branch writes no ControlLoopStatus entry.
                        Array.Copy(busCmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                        snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                        Array.Copy(busCmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                        // Full keeps the entire reply, including bytes not split into named
                        // entries, so callers can decode fields this method does not extract.
                        snapshotValues[SnapshotVars.Full] = new byte[busCmd.ReceivedDataLength];
                        Array.Copy(busCmd.ReceivedData, snapshotValues[SnapshotVars.Full], busCmd.ReceivedDataLength);
                    }
                    return result;
                }
                else
                {
                    // Non-AE request: command 0xDB with selector 0x07. Its reply is read starting
                    // at offset 2.
                    AEBusCmdData busCmd = new AEBusCmdData(0xDB);
                    busCmd.WriteByte(0x07);
                    int result = this.Comm.Execute(busCmd, true);

                    if (result == 0)
                    {
                        // Non-AE layout: forward, reflected and delivered power are 2 bytes each
                        // at 2–7, and the setpoint is 4 bytes at 8. Impedances and frequency
                        // follow at 12–23, regulation mode at 24, and the state-0 group runs from
                        // 26 to 49.
                        snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                        snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                        snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                        snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);
                        snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                        snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                        snapshotValues[SnapshotVars.Frequency] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                        snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                        // As in the AE branch, the cached RegulationMode and State0RegulationMode
                        // properties take the low byte of their 2-byte snapshot fields.
                        RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                        snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
                        snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
                        snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                        snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);
                        snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
                        snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                        snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                        Array.Copy(busCmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                        State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                        snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                        Array.Copy(busCmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                        snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                        // The same bit-5 test is used here, but ProcessStatus now sits at offset
                        // 50, so OutputOn comes from reply byte 50.
                        snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                        // Control mode is the single byte at 54 in this layout, one byte earlier
                        // than the AE layout reads it.
                        snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                        Array.Copy(busCmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                        snapshotValues[SnapshotVars.Full] = new byte[busCmd.ReceivedDataLength];
                        Array.Copy(busCmd.ReceivedData, snapshotValues[SnapshotVars.Full], busCmd.ReceivedDataLength);
                    }
                    return result;
                }
            }

            // Reads the whole system statistics block with command 0xDC, selectors 0 and 0, and
            // reinterprets the reply as an array of 32-bit counters.
            public virtual int GetSystemStatistics(ref uint[] stats)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(0); //Int16 index
                busCmd.WriteUShort(0); //Int16 index

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    // The array length is the reply length divided by 4 using integer division, so
                    // a 10-byte reply yields 2 counters and the last 2 bytes are dropped. On
                    // failure the caller's array is left unchanged.
                    stats = new uint[busCmd.ReceivedDataLength / 4];

                    for (int i = 0; i < stats.Length; i++)
                    {
                        stats[i] = System.BitConverter.ToUInt32(busCmd.ReceivedData, i * 4);
                    }
                }
                return result;
            }

            // Collects the fault histogram as (code, count) pairs by paging through command 0xDC
            // with selector 1 and a packet index that starts at 0.
            public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
            {
                // A new list replaces the caller's reference immediately, so an error partway
                // through returns the entries from the packets already read, together with the
                // error code.
                faultStats = new List<Tuple<UInt16, UInt32>>();

                UInt16 i = 0;
                UInt16 totalNumberofPackets = 0;
                UInt16 EntriesPerPacket = 0;
                int ofs = 0;
                int result = 0;

                do
                {
                    AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                    busCmd.WriteUShort(1); //Int16 index
                    busCmd.WriteUShort(i); //Int16 index

                    // Any bus failure ends the paging at once and returns that error; no retry is
                    // made.
                    result = this.Comm.Execute(busCmd, true);
                    if (result != 0)
                    {
                        return result;
                    }

                    // Each reply starts with a 6-byte header. Bytes 2–3 hold the total packet
                    // count and bytes 4–5 hold the entry count of this packet, and both are
                    // re-read on every iteration.
                    totalNumberofPackets = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                    EntriesPerPacket = System.BitConverter.ToUInt16(busCmd.ReceivedData, 4);

                    for (int j = 0; j < EntriesPerPacket; j++ )
                    {
                        // Entries are 6 bytes each and start after the header: entry 0 has its
                        // code at 6 and its count at 8, and entry 1 has its code at 12 and its
                        // count at 14.
                        ofs = (j + 1) * 6;
                        faultStats.Add(new Tuple<ushort, uint>(System.BitConverter.ToUInt16(busCmd.ReceivedData, ofs), System.BitConverter.ToUInt32(busCmd.ReceivedData, ofs + 2)));
                    }

                    // The loop continues while the index is at most the reported total, so a total
                    // of 2 requests packets 0, 1 and 2. Because the total is re-read each time,
                    // the device's latest value decides when paging stops.
                    i++;
                } while(i <= totalNumberofPackets);

                return result;
            }

            // Same paging and 6-byte entry layout as GetFaultStats, but with selector 2, producing
            // the warning histogram.
            public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
            {
                warningStats = new List<Tuple<UInt16, UInt32>>();

                UInt16 i = 0;
                UInt16 totalNumberofPackets = 0;
                UInt16 EntriesPerPacket = 0;
                int ofs = 0;
                int result = 0;

                do
                {
                    AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                    busCmd.WriteUShort(2); //Int16 index
                    busCmd.WriteUShort(i); //Int16 index

                    result = this.Comm.Execute(busCmd, true);
                    if (result != 0)
                    {
                        return result;
                    }

                    totalNumberofPackets = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                    EntriesPerPacket = System.BitConverter.ToUInt16(busCmd.ReceivedData, 4);

                    for (int j = 0; j < EntriesPerPacket; j++)
                    {
                        ofs = (j + 1) * 6;
                        // Each warning entry is a 16-bit code followed by a 32-bit count, read at
                        // offsets (j + 1) * 6 and (j + 1) * 6 + 2.
                        warningStats.Add(new Tuple<ushort, uint>(System.BitConverter.ToUInt16(busCmd.ReceivedData, ofs), System.BitConverter.ToUInt32(busCmd.ReceivedData, ofs + 2)));
                    }

                    i++;
                } while (i <= totalNumberofPackets);

                return result;
            }

            // Reads the maximum coldplate temperature record with command 0xDC, selectors 3 and 0:
            // a signed 32-bit value and the time it was logged.
            public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second, ref int Milli)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(3); //Int16 index
                busCmd.WriteUShort(0); //Int16 index

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {

                    // The temperature occupies bytes 0–3. The timestamp fields are decoded one
                    // byte each from bytes 4–11, and byte 8 is not read.
                    MaxTemp = System.BitConverter.ToInt32(busCmd.ReceivedData, 0);
                    // The date and time fields are read in reverse byte order: year from 11, month
                    // 10, day 9, hour 7, minute 6, second 5.
                    Year = ByteTools.BCDByteToInt(busCmd.ReceivedData[11]);
                    Month = ByteTools.BCDByteToInt(busCmd.ReceivedData[10]);
                    Day = ByteTools.BCDByteToInt(busCmd.ReceivedData[9]);
                    Hour = ByteTools.BCDByteToInt(busCmd.ReceivedData[7]);
                    Minute = ByteTools.BCDByteToInt(busCmd.ReceivedData[6]);
                    Second = ByteTools.BCDByteToInt(busCmd.ReceivedData[5]);
                    // The sub-second byte is converted and multiplied by 10: a converted value of
                    // 45 gives Milli = 450.
                    Milli = ByteTools.BCDByteToInt(busCmd.ReceivedData[4]) * 10;
                }
                return result;
            }

            // Returns the text label for a statistics index, querying the device only the first
            // time each index is asked for. Labels are kept in systemStatisticsDescriptions for
            // later calls.
            public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
            {
                // A cache hit returns 0 without any bus traffic, so a label read once is not
                // refreshed while this object lives.
                if (systemStatisticsDescriptions.ContainsKey(index))
                {
                    description = systemStatisticsDescriptions[index];
                    return 0;
                }
                else
                {
                    AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                    busCmd.WriteUShort(4);
                    busCmd.WriteUShort(index);

                    int result = this.Comm.Execute(busCmd, true);

                    if (result == 0)
                    {
                        // The reply has the same layout GetIndividualSystemStatistic reads: an
                        // 8-byte header of index and value, then the label bytes. The whole reply
                        // is decoded here, header included.
                        description = Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength);

                        // Dropping the first 8 characters removes the decoded header. This relies
                        // on the header bytes decoding to exactly 8 characters under
                        // Encoding.Default.
                        description = description.Substring(8);
                        // Only successful reads are cached, so an index whose query failed is
                        // queried again on the next call.
                        systemStatisticsDescriptions[index] = description;
                    }
                    return result;
                }
            }
            // Fetches one statistic by index with command 0xDC, selector 4. It returns the last
            // valid index, the 32-bit value and the label in a single round trip.
            public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(4);
                busCmd.WriteUShort(index);

                int result = this.Comm.Execute(busCmd, true);
                if(result != 0)
                {
                    return result;
                }

                // Replies shorter than 8 bytes return -1 before any field is read. This keeps the
                // reads at offsets 2–7 inside the reply, and the ref outputs stay unchanged.
                if(busCmd.ReceivedDataLength < 8)
                {
                    return -1;
                }
                lastIndex = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                value = System.BitConverter.ToUInt32(busCmd.ReceivedData, 4);
                // The label is every byte after the 8-byte header; a reply of exactly 8 bytes
                // gives an empty string.
                description = Encoding.Default.GetString(busCmd.ReceivedData, 8, busCmd.ReceivedDataLength - 8);

                return result;
            }
            // Gets the number of statistics by querying index 1 through selector 4. The count is
            // the same 16-bit field that GetIndividualSystemStatistic returns as lastIndex.
            public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xDC);
                busCmd.WriteUShort(4);
                busCmd.WriteUShort(1);

                int result = this.Comm.Execute(busCmd, true);
                if (result != 0)
                {
                    return result;
                }
                // The top 2 bytes is the UShort of the index sent. The bottom two is what we want
                StatisticsCount = System.BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                return result;
            }
            // Reads the fault code list with command 0xDF, selector 1, as 16-bit codes. It pairs
            // bytes the same way as GetMaskedFaultCodeList, including clearing the list first and
            // skipping an odd trailing byte.
            public virtual int GetFaultCodeList(ref List<ushort> faultList)
            {
                faultList.Clear();
                AEBusCmdData busCmd = new AEBusCmdData(0xDF);
                busCmd.WriteByte(1);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    for (int i = 0; i < busCmd.ReceivedDataLength - 1; i +=2)
                    {
                        faultList.Add(System.BitConverter.ToUInt16(busCmd.ReceivedData, i));
                    }
                }
                return result;
            }

            // Same as GetFaultCodeList with selector 2, producing the warning codes; a failed call
            // leaves the caller's list empty.
            public virtual int GetWarningCodeList(ref List<ushort> warningList)
            {
                warningList.Clear();
                AEBusCmdData busCmd = new AEBusCmdData(0xDF);
                busCmd.WriteByte(2);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    for (int i = 0; i < busCmd.ReceivedDataLength - 1; i += 2)
                    {
                        warningList.Add(System.BitConverter.ToUInt16(busCmd.ReceivedData, i));
                    }
                }
                return result;
            }

            // Command 0xE4 takes a one-byte thermistor selector, and every temperature getter here
            // reads a signed 16-bit value from reply bytes 0–1. Selector 0 is the coldplate.
            public virtual int GetColdplateTemperature(ref short coldplateTemp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                busCmd.WriteByte(0);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    coldplateTemp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Selector 1 with command 0xE4; the signed 16-bit reading is written to temp only when
            // Execute returns 0.
            public virtual int GetWaterInThermistorTemperature(ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                busCmd.WriteByte(1);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Selector 2 with command 0xE4; on failure temp keeps whatever value the caller passed
            // in.
            public virtual int GetWaterOutThermistorTemperature(ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                busCmd.WriteByte(2);

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Maps a 1-based thermistor number to a 0xE4 selector. The valid range and offset
            // depend on whether the first PIN character is 'B'.
            public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                // In the 'B' case T runs from 1 to 6 and the selector is T + 6, so T = 4 sends 10.
                // The boost range 7–12 sits below the half-bridge range 13–15.
                if (PIN[0] == 'B')
                {
                    if (T >= 1 && T <= 6)
                    {
                        byte Thermistor = (byte)(T + 6);
                        busCmd.WriteByte(Thermistor);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // In all other cases only T = 1 or 2 are accepted and they map to fixed
                    // selectors 7 and 8. Any other T returns -1 without a bus call.
                    if (T == 1)
                    {
                        busCmd.WriteByte(7);
                    }
                    else if (T == 2)
                    {
                        busCmd.WriteByte(8);
                    }
                    else
                    {
                        return -1;
                    }
                }

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Half-bridge thermistors: with a leading 'B' in the PIN, T runs from 1 to 3 and maps
            // to selectors 13–15. Otherwise only T = 1 is valid and it maps to 9.
            public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                if (PIN[0] == 'B')
                {
                    if (T >= 1 && T <= 3)
                    {
                        // The offset of 12 places these selectors just after the boost range: T =
                        // 1 sends 13 and T = 3 sends 15.
                        byte Thermistor = (byte)(T + 12);
                        busCmd.WriteByte(Thermistor);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (T == 1)
                    {
                        busCmd.WriteByte(9);
                    }
                    else
                    {
                        return -1;
                    }
                }

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Buck thermistors: with a leading 'B' in the PIN, T runs from 1 to 6 and T + 15 gives
            // selectors 16–21, so T = 2 sends 17. Otherwise T = 1 or 2 send 10 or 11.
            public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                if (PIN[0] == 'B')
                {
                    if (T >= 1 && T <= 6)
                    {
                        byte Thermistor = (byte)(T + 15);
                        busCmd.WriteByte(Thermistor);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (T == 1)
                    {
                        busCmd.WriteByte(10);
                    }
                    else if (T == 2)
                    {
                        busCmd.WriteByte(11);
                    }
                    else
                    {
                        return -1;
                    }
                }

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // RF control thermistors: with a leading 'B' in the PIN, T runs from 1 to 6 and T + 21
            // gives selectors 22–27. Otherwise T = 1 or 2 send 12 or 13, next to the buck
            // selectors of that case.
            public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xE4);
                if (PIN[0] == 'B')
                {
                    if (T >= 1 && T <= 6)
                    {
                        byte Thermistor = (byte)(T + 21);
                        busCmd.WriteByte(Thermistor);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (T == 1)
                    {
                        busCmd.WriteByte(12);
                    }
                    else if (T == 2)
                    {
                        busCmd.WriteByte(13);
                    }
                    else
                    {
                        return -1;
                    }
                }

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    temp = System.BitConverter.ToInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Command 0xF8 selects its value through SubCommand instead of a written data byte.
            // Subcommands 1 and 2 return 32-bit values, read here as the minimum and maximum.
            public virtual int GetFrequencyStepMinimum(ref uint min)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xF8);

                // The subcommand number alone picks the value: 1 for the minimum, 2 for the
                // maximum, 3 and 4 for the two gains.
                busCmd.SubCommand = (byte)1;

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    min = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
                }
                return result;
            }

            public virtual int GetFrequencyStepMaximum(ref uint max)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xF8);

                busCmd.SubCommand = (byte)2;

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    max = System.BitConverter.ToUInt32(busCmd.ReceivedData, 0);
                }
                return result;
            }

            // Subcommands 3 and 4 of 0xF8 return 16-bit values from reply bytes 0–1. The ref
            // output is left untouched when Execute fails.
            public virtual int GetStepUpGain(ref ushort gain)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xF8);

                busCmd.SubCommand = (byte)3;

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    gain = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }

            public virtual int GetStepDownGain(ref ushort gain)
            {
                AEBusCmdData busCmd = new AEBusCmdData(0xF8);

                busCmd.SubCommand = (byte)4;

                int result = this.Comm.Execute(busCmd, true);

                if (result == 0)
                {
                    gain = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                }
                return result;
            }
        }
}
