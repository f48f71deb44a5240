/*
 * Reads diagnostic and tuning data from the generator: snapshot readings, system, fault and
 * warning statistics, the maximum coldplate temperature record, fault and warning code lists,
 * thermistor temperatures, and frequency-step, gain and gamma-threshold values. Each method that
 * talks to the unit builds an AEBusCmdData with a command byte and a selector or sub-command,
 * sends it through Comm.Execute, and passes back any nonzero result before decoding. Otherwise it
 * reads fields from the reply at fixed offsets with BitConverter, in the host's byte order.
 * GetSnapshot also refreshes the cached RegulationMode and State0RegulationMode, and
 * GetSystemStatisticsDefinition fills the shared systemStatisticsDescriptions cache. The
 * thermistor methods pick their sensor ids from the first character of PIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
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
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

using AECommLibrary;
using VFP.Tools;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    internal partial class Device_7434666_B00
        : AEDevice
        , IPowerOnOff
        , IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode
        , IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo
        , IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimits
        , ISetPointRampingMultiLevelPulsing, IRampingMemoryMode
        , IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus
        , ICexControl, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays
        , IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing
        , IFastIgnition, IFastIgnitionTuning, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain
        , IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated
        , ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow, IFastDAQ
        , IPINEdit, ILoopOperation, IDACSlider
        , IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC
        , IMeasurementData, IMeasurementCorrectionFactors
        , IUserCardBase, IInputLatchData, IOutputLatchData
        , IUserCardSetpointInput, IUserCardDCBiasInput
        , IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC
        , IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor
        , IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics
        , IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow
        , ILEDPanel
        , IACLine3Phase, IDCVoltageCurrent, IBuckLEM
        , IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue
        , IDCFaultLog
        , IEEPROMDigitalSignature, IEEPROM
        , ITuningLogDualPulsing, ITuningLog
        , ISweepLog
        , IResetStatistics
        , IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging
        , IAutoRunDualPulsing, IAutoRun
        , IEasyButton
    {
        //System Info
        /// <summary>
        /// Get Snapshot data from the Generator
        /// </summary>
        /// <param name="snapshotValues">Returned Snapshot Value</param>
        /// <returns></returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // VFP_MODE picks one of two reply layouts. Both branches fill the same dictionary
            // keys, except ControlLoopStatus, which only this branch writes.
            if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // In ALTEVEL mode the snapshot comes from command 0xDE with no payload. Fields
                // start at offset 0 and the setpoint is two bytes wide. Bytes 22-23, 50-51 and 54
                // are not mapped to any field, so ControlMode is read from byte 55.
                AEBusCmdData cmd = new AEBusCmdData(0xDE);
                // A nonzero result is returned before any dictionary entry is written, so the
                // caller's dictionary keeps whatever it held before the call.
                int returnValue = Comm.Execute(cmd);

                if (returnValue != 0)
                {
                    return returnValue;
                }

                // Each field gets a newly allocated array holding raw reply bytes; nothing is
                // decoded here. The dictionary indexer adds or replaces the key, so the caller
                // only needs to supply a non-null dictionary, not one with keys already present.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // The impedance and frequency fields are four bytes each: real impedance at 8–11,
                // reactive impedance at 12–15 and frequency at 16–19.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first of the two regulation-mode bytes is cached. The second byte is
                // available only through the dictionary entry.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block repeats the primary field sequence with the same widths,
                // occupying bytes 24–45.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // ProcessStatus takes bytes 46–49. It must be filled before OutputOn, which is
                // derived from it.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte. For example, 0x20 gives (0x20
                // >> 5) & 1 = 1 and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // ControlLoopStatus is read from bytes 52–53, directly after ProcessStatus.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full copies exactly ReceivedDataLength bytes, so its size follows the length of
                // the actual reply rather than any fixed layout size.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Outside ALTEVEL mode the snapshot comes from command 0xDB with selector 0x07.
                // The first two reply bytes are skipped, the setpoints are four bytes wide, and
                // there is no ControlLoopStatus field. Every offset below is therefore shifted
                // from the ALTEVEL layout, and the two layouts must be kept separate.
                AEBusCmdData cmd = new AEBusCmdData(0xDB);
                // Selector 0x07 is sent as a one-byte payload of command 0xDB.
                cmd.WriteByte(0x07);
                int returnValue = Comm.Execute(cmd);

                if (returnValue != 0)
                {
                    return returnValue;
                }

                // Fields in this layout start at byte 2; bytes 0–1 of the reply are not read.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                // The four-byte setpoint at 8–11 moves every later field along. For example,
                // RealImpedance is at 12 here but at 8 in the AE layout.
                snapshotValues[SnapshotVars.Setpoint] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);

                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // The cached mode takes the first of the two bytes, as in the ALTEVEL layout.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block follows the same sequence at bytes 26–49, with its setpoint
                // again four bytes wide at 32–35.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As with the primary mode, only the first byte of the State0 regulation mode is
                // cached.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // ProcessStatus takes bytes 50–53 here.
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Same bit-5 derivation as in the AE branch, applied to this layout's
                // ProcessStatus.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode sits at byte 54, immediately after ProcessStatus, whereas the AE
                // layout reads it from 55.
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
        }

        /// <summary>
        /// Get System Statistics
        /// </summary>
        /// <param name="stats">Output value for System Statistics</param>
        /// <returns></returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            // Command 0xDC carries two 16-bit words, a selector and an argument. This method uses
            // selector 0. The methods below use 1 for fault statistics, 2 for warning statistics,
            // 3 for the maximum coldplate record and 4 for statistic entries.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(0x0000);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            //Convert the received bytes into UINT32 statistics
            stats = new uint[cmd.ReceivedDataLength / 4];
            // The array length comes from integer division of the reply length by 4, so a trailing
            // partial value is dropped. For example, 42 bytes give 10 values and bytes 40–41 are
            // ignored. An empty reply gives an empty array.
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, (i * 4));
            }

            return returnValue;
        }

        /// <summary>
        /// Get Fault Statistics
        /// </summary>
        /// <param name="faultStats"> Output value for Fault Statistics</param>
        /// <returns></returns>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces whatever the caller passed, and it accumulates entries across
            // every page requested below.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort portion = 0x0000;
            ushort maxPortion = 0x0000;
            ushort entriesCount = 0x0000;
            int valueIndex = 0;

            int returnValue = 0;

            // A do-while loop is used because page 0 must be requested before the last page number
            // is known. Each reply reports that number, and pages are fetched while portion <=
            // maxPortion. For example, maxPortion 2 leads to requests for pages 0, 1 and 2.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                cmd.WriteUShort(0x0001);
                cmd.WriteUShort(portion);

                // On a failure partway through, the method returns at once. Because faultStats is
                // already the caller's list, entries from earlier pages remain in it.
                returnValue = Comm.Execute(cmd);
                if (returnValue != 0)
                {
                    return returnValue;
                }


                // Reply header: bytes 2–3 give the last page index and bytes 4–5 give the number
                // of entries on this page. Bytes 0–1 are not read. maxPortion is reread on every
                // page, so the loop follows the most recent value.
                maxPortion = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                entriesCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < entriesCount; i++)
                {
                    // Each entry is a 6-byte record: a 16-bit code followed by a 32-bit count.
                    // Records start at byte 6, right after the header. For i = 0 the code is at
                    // bytes 6–7 and the count at 8–11; for i = 1 the record starts at 12.
                    valueIndex = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, valueIndex), BitConverter.ToUInt32(cmd.ReceivedData, valueIndex + 2)));
                }

                portion++;
            } while (portion <= maxPortion);

            return returnValue;
        }

        /// <summary>
        /// Get Warning Statistics
        /// </summary>
        /// <param name="warningStats">Output value for Warning Statistics</param>
        /// <returns></returns>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // This is the same paging scheme as GetFaultStats, with selector 2. The caller's list
            // is replaced, and partial results stay in it if a later page fails.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort portion = 0x0000;
            ushort maxPortion = 0x0000;
            ushort entriesCount = 0x0000;
            int valueIndex = 0;

            int returnValue = 0;

            // The first request is for page 0, and later pages are fetched until portion passes
            // the maxPortion reported by the latest reply.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                cmd.WriteUShort(0x0002);
                cmd.WriteUShort(portion);

                returnValue = Comm.Execute(cmd);
                if (returnValue != 0)
                {
                    return returnValue;
                }

                // Header fields match the fault-statistics reply: the last page index at bytes 2–3
                // and the entry count at bytes 4–5.
                maxPortion = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                entriesCount = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < entriesCount; i++)
                {
                    valueIndex = (i + 1) * 6; //Add 1 for the start index which is bypassed, and multiply by 6 bytes per struct
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, valueIndex), BitConverter.ToUInt32(cmd.ReceivedData, valueIndex + 2)));
                }

                portion++;
            } while (portion <= maxPortion);

            return returnValue;
        }

        /// <summary>
        /// Get the Maximum Coldplate Temperature
        /// </summary>
        /// <param name="MaxTemp">Output value for the Maximum Coldplate Temperature</param>
        /// <param name="Year">Output value for the time of record (Year)</param>
        /// <param name="Month">Output value for the time of record (Month)</param>
        /// <param name="Day">Output value for the time of record (Day)</param>
        /// <param name="Hour">Output value for the time of record (Hour)</param>
        /// <param name="Minute">Output value for the time of record (Minute)</param>
        /// <param name="Second">Output value for the time of record (Second)</param>
        /// <param name="Milli">Output value for the time of record (Millisecond)</param>
        /// <returns></returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day,
                                                       ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            // Selector 3 with argument 0 requests the maximum coldplate temperature and the time
            // it was recorded.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0003);
            cmd.WriteUShort(0x0000);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            // The temperature is a signed 32-bit value in bytes 0–3.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);

            // The time fields are read from bytes 11 down to 4, from year to sub-second, and each
            // byte is converted with BCDByteToInt. Byte 8 is not read.
            Year = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            Hour = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The sub-second byte is multiplied by 10 to give milliseconds. For example, a
            // converted value of 45 gives 450.
            Milli = Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            return returnValue;
        }

        /// <summary>
        /// Get the Defnition for a given System Statistics Index
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="description">Output value for the definition/description</param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A cached description is returned without sending any command. The cache is keyed by
            // the byte index and filled below.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // This is the same selector 4 request that GetIndividualSystemStatistic sends. Here
            // the whole reply is decoded as text, and the header is stripped afterwards.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0004);
            cmd.WriteUShort((ushort)index);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            // Encoding.Default depends on the runtime and the machine's settings. If the decoded
            // string is shorter than 8 characters, the Substring call below throws
            // ArgumentOutOfRangeException.
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            //The first 8 characters are the index value, which we don't care about
            description = description.Substring(8);
            // Storing the description means later calls for the same index skip the bus. This
            // method never removes cache entries.
            systemStatisticsDescriptions[index] = description;
            return returnValue;
        }

        /// <summary>
        /// Get an individual System Statistic at a given index
        /// </summary>
        /// <param name="index">Index of the system statistic to retrieve</param>
        /// <param name="lastIndex">Output value for index of the last statistic in memory</param>
        /// <param name="value">Output value for the statistic</param>
        /// <param name="description">Output value for the description of the statistic</param>
        /// <returns></returns>
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            // Selector 4 with the statistic's index as the argument returns one entry: a header, a
            // value and descriptive text.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0004);
            cmd.WriteUShort(index);

            int returnValue = Comm.Execute(cmd);

            if (returnValue != 0)
            {
                return returnValue;
            }

            // A reply shorter than the 8-byte header returns -1 and leaves every output unchanged.
            // A reply of exactly 8 bytes yields an empty description.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            // The last index is at bytes 2–3, the value at 4–7, and the text from byte 8 to the
            // end of the reply. Bytes 0–1 are not read.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return returnValue;
        }

        /// <summary>
        /// Get the total Count of Statistics available in the Generator
        /// </summary>
        /// <param name="StatisticsCount">Output value for the total number of Statistics</param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            // This requests statistic entry 1 through selector 4, like
            // GetIndividualSystemStatistic, and keeps only its last-index field as the count.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x0004);
            cmd.WriteUShort(0x0001);

            int returnValue = Comm.Execute(cmd);

            if (returnValue != 0)
            {
                return returnValue;
            }

            // Only bytes 2–3 are used; the value and text of entry 1 are discarded.
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return returnValue;
        }

        /// <summary>
        /// Get list of Fault Codes supported by the Generator
        /// </summary>
        /// <param name="faultList">Output value for the list of Fault Codes available</param>
        /// <returns></returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The caller's list must be non-null. It is cleared before the command is sent, so a
            // failed request leaves it empty.
            faultList.Clear();

            // Command 0xDF with selector 1 returns fault codes; selector 2, in GetWarningCodeList,
            // returns warning codes.
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(0x01);

            int returnValue = Comm.Execute(cmd);

            if (returnValue != 0)
            {
                return returnValue;
            }

            // The bound ReceivedDataLength - 1 reads whole 16-bit codes and skips an odd trailing
            // byte. For example, a 7-byte reply yields codes at 0, 2 and 4. An empty reply gives a
            // bound of -1, so no codes are read.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return returnValue;
        }

        /// <summary>
        /// Get list of Warning Codes supported by the Generator
        /// </summary>
        /// <param name="warningList">Output value for the list of Warning Codes available</param>
        /// <returns></returns>
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // As in GetFaultCodeList, the list is cleared before the request and stays empty if
            // the command fails.
            warningList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(0x02);

            int returnValue = Comm.Execute(cmd);

            if (returnValue != 0)
            {
                return returnValue;
            }

            // This uses the same 2-byte stepping as the fault code list, so an odd final byte is
            // ignored.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return returnValue;
        }


        /// <summary>
        /// Get the coldplate temperature
        /// </summary>
        /// <param name="coldplateTemp">Output value for the Coldplate Temperature</param>
        /// <returns></returns>
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Command 0xE4 takes a one-byte sensor id and returns a signed 16-bit reading in bytes
            // 0–1. Id 0 is the coldplate, 1 is water in and 2 is water out; the boost,
            // half-bridge, buck and RF control sensors use the ids chosen below.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0x00);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the Water in Thermistor temperature
        /// </summary>
        /// <param name="temp">Output value for the Water In Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            // Sensor id 1 is used here; the decoding is the same as for the coldplate.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0x01);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the Water out Thermistor temperature
        /// </summary>
        /// <param name="temp">Output value for the Water Out Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            // Sensor id 2 is used here, with the same signed 16-bit decoding.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0x02);

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the Boost Thermistor temperature
        /// </summary>
        /// <param name="T">Boost Thermistor #</param>
        /// <param name="temp">Output value for the Boost Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            // The command object is created before T is checked. An out-of-range T returns -1
            // without sending anything and leaves temp unchanged.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            // When PIN starts with 'B', the ids form contiguous blocks: boost 7–12, half-bridge
            // 13–15, buck 16–21 and RF control 22–27. Otherwise there is one block from 7 to 13.
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // With six boost sensors, the id is T + 6. For example, T = 1 gives 7 and T =
                    // 6 gives 12.
                    byte id = (byte)(T + 6);
                    cmd.WriteByte(id);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Only two boost sensors are valid here, with ids 7 and 8, the same as the first
                // two in the 'B' layout.
                if (T == 1)
                {
                    cmd.WriteByte(0x07);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(0x08);
                }
                else
                {
                    return -1;
                }
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the Boost Half Bridge Thermistor temperature
        /// </summary>
        /// <param name="T">Boost Thermistor #</param>
        /// <param name="temp">Output value for the Boost Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            // Here too, an invalid T returns -1 before anything is sent.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    // Three half-bridge sensors map as T + 12. For example, T = 1 gives 13 and T =
                    // 3 gives 15.
                    byte id = (byte)(T + 12);
                    cmd.WriteByte(id);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Only one half-bridge sensor is valid here, with id 9, directly after the two
                // boost ids.
                if (T == 1)
                {
                    cmd.WriteByte(0x09);
                }
                else
                {
                    return -1;
                }
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the Buck Thermistor temperature
        /// </summary>
        /// <param name="T">Buck Thermistor #</param>
        /// <param name="temp">Output value for the Buck Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // Six buck sensors map as T + 15. For example, T = 1 gives 16 and T = 6 gives
                    // 21.
                    byte id = (byte)(T + 15);
                    cmd.WriteByte(id);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Two buck sensors map to ids 0x0A and 0x0B.
                if (T == 1)
                {
                    cmd.WriteByte(0x0A);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(0x0B);
                }
                else
                {
                    return -1;
                }
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Get the RF Control Thermistor temperature
        /// </summary>
        /// <param name="T">RF Control Thermistor #</param>
        /// <param name="temp">Output value for the RF Control Thermistor Temperature</param>
        /// <returns></returns>
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // Six RF control sensors map as T + 21. For example, T = 1 gives 22 and T = 6
                    // gives 27.
                    byte id = (byte)(T + 21);
                    cmd.WriteByte(id);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Two RF control sensors map to ids 0x0C and 0x0D, which end the non-'B' block.
                if (T == 1)
                {
                    cmd.WriteByte(0x0C);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(0x0D);
                }
                else
                {
                    return -1;
                }
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return returnValue;
        }


        //Fast Ignition/Frequency Tuning
        /// <summary>
        /// Get Frequency Step Minimum 
        /// </summary>
        /// <param name="min">Output value for the Frequency Step Minimum</param>
        /// <returns></returns>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Command 0xF8 selects its value through the SubCommand property rather than a payload
            // byte. The methods below use sub-commands 1 to 4, 6 and 7.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x01;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            // The minimum is an unsigned 32-bit value in bytes 0–3.
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return returnValue;
        }

        /// <summary>
        /// Get Frequency Step Maximum
        /// </summary>
        /// <param name="max">Output value for the Frequency Step Maximum</param>
        /// <returns></returns>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x02;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            // The maximum uses the same 32-bit decoding as the minimum, with sub-command 2.
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return returnValue;
        }

        /// <summary>
        /// Get Step Up Gain Value
        /// </summary>
        /// <param name="gain">Output value for the Step Up Gain</param>
        /// <returns></returns>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            // The gains are 16-bit values; sub-command 3 is step up and sub-command 4 is step
            // down.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x03;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }

        /// <summary>
        /// Get Step Down Gain Value
        /// </summary>
        /// <param name="gain">Output value for the Step Down Gain</param>
        /// <returns></returns>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x04;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }


        /// <summary>
        /// Get Gamma Threshold High Value
        /// </summary>
        /// <param name="threshold">Output value for the Gamma Threshold High</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Without a state argument no payload is sent, only sub-command 6.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x06;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }

        // This overload adds a 16-bit argument chosen from state: 0 sends 2, 1 sends 1, and any
        // other value sends 3. For example, state 5 sends 3.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x06;
            if (state == 0)
            {
                cmd.WriteUShort(0x02);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(0x01);
            }
            else
            {
                cmd.WriteUShort(0x03);
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }

        /// <summary>
        /// Get Gamma Threshold Low Value
        /// </summary>
        /// <param name="threshold">Output value for the Gamma Threshold Low</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            // This is the parameterless form for the low threshold, using sub-command 7 with no
            // payload.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x07;

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }

        // This uses the same state-to-argument mapping as the high-threshold overload (0 → 2, 1 →
        // 1, otherwise 3), but with sub-command 7.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 0x07;
            if (state == 0)
            {
                cmd.WriteUShort(0x02);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(0x01);
            }
            else
            {
                cmd.WriteUShort(0x03);
            }

            int returnValue = Comm.Execute(cmd);
            if (returnValue != 0)
            {
                return returnValue;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return returnValue;
        }
    }
}
