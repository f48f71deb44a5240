/*
 * Reads live snapshots, lifetime statistics, active fault and warning code lists, impedance and
 * thermistor temperatures from the generator. Each method builds an AEBusCmdData request from a
 * command byte plus selector arguments, runs it through Comm.Execute, and slices the reply bytes
 * at fixed offsets into its ref outputs. A nonzero status from Comm.Execute is returned unchanged,
 * and some methods return -1 for bad input or a short reply. GetSnapshot chooses between two reply
 * layouts by AppStatus.VFP_MODE and also caches the regulation mode on the object. System
 * statistic descriptions are cached in a dictionary keyed by index, so repeated lookups cost one
 * device round trip per index.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using VFP.Tools;
using VFP.Lib;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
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
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Devices
{
    // Uses the AE Serial Protocol (ASvP)
    internal partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Fills snapshotValues with raw byte slices keyed by SnapshotVars, leaving their
        // interpretation to the caller. Entries are overwritten in place, so a key this call does
        // not set keeps whatever value the dictionary already held.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two modes use different snapshot commands with different reply layouts, so every
            // offset below belongs to its own branch only.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 0xDE with selector byte 2 returns the whole snapshot block in one reply.
                AEBusCmdData cmd = new AEBusCmdData(0xDE);
                cmd.WriteByte(2);
                int status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                // Each field is copied into a fresh array so that later commands reusing a buffer
                // cannot change the stored values.
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte regulation mode field is kept in the cached
                // property.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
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
                this.State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is bit 5 of the first ProcessStatus byte, so a byte of 0x20 gives 1 and
                // 0xDF gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // ControlMode is the single byte at offset 55, so the byte at 54 is skipped.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                // The output voltage and current fields sit at offsets 120 to 135, well past the
                // earlier fields, which remain reachable only through the Full entry.
                Array.Copy(cmd.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);
                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // This mode reads DC values with separate commands, and one ushort is reused for
                // all three. A failed read skips only that key, and its status is later
                // overwritten.
                ushort DC = 0;
                status = GetDCVoltage(ref DC);
                if (status == 0)
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(DC);

                status = GetDCCurrent(ref DC);
                if (status == 0)
                    snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(DC);

                status = GetDCPower(ref DC);
                if (status == 0)
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(DC);

                // The complete reply is also stored so that consumers can pick out fields that are
                // not split out above.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Returns 0 even when a DC read failed, because only the main snapshot command
                // decides success.
                return 0;
            }
            else
            {
                // Command 0xDB with selector byte 16 returns this mode's snapshot block, where
                // every field sits at a different offset from the AE layout.
                AEBusCmdData cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(16);
                int status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                // Delivered power starts at offset 6 here, not 4, and the impedance fields are
                // absent from this block.
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // In this layout DC power, voltage and current come straight from the block at
                // offsets 58 to 63, with no extra round trips.
                snapshotValues[SnapshotVars.DCPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);
                snapshotValues[SnapshotVars.DCVoltage] = new byte[2];
                Array.Copy(cmd.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);
                snapshotValues[SnapshotVars.DCCurrent] = new byte[2];
                Array.Copy(cmd.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);
                snapshotValues[SnapshotVars.OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);
                snapshotValues[SnapshotVars.State0OutputVoltage] = new byte[4];
                Array.Copy(cmd.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);
                snapshotValues[SnapshotVars.State0OutputCurrent] = new byte[4];
                Array.Copy(cmd.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Impedance needs its own command in this mode. State 1 fills the main impedance
                // keys, and a failure leaves those keys untouched without failing the snapshot.
                int realImpedance = 0;
                int reactiveImpedance = 0;
                status = GetImpedance(1, ref realImpedance, ref reactiveImpedance);
                if (status == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(realImpedance);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance);
                }
                // The state 0 impedance is queried only when the dual pulsing feature is present.
                // Otherwise the State0 impedance keys are not written in this branch.
                if (Features.DualPulsing)
                {
                    status = GetImpedance(0, ref realImpedance, ref reactiveImpedance);
                    if (status == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(realImpedance);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance);
                    }
                }

                return 0;
            }
        }

        // Sub-command 0 of 0xDC returns the whole block of system statistics as consecutive 4-byte
        // unsigned values.
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // Integer division drops any trailing bytes, so an 18-byte reply yields 4 values and
            // an empty reply yields an empty array.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int x = 0; x < stats.Length; x++)
                stats[x] = BitConverter.ToUInt32(cmd.ReceivedData, x * 4);
            return status;
        }

        // Collects fault statistics page by page through sub-command 1 of 0xDC. The list is
        // replaced before the first request, so a failure on a later page returns its status with
        // the earlier pages' entries already in the list.
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numStats = 0;
            int status = 0;
            int bytesRead = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                cmd.WriteUShort(1);
                // The second argument selects the page, starting at 0.
                cmd.WriteUShort(index);
                status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                // Every reply states the last page index, and the loop re-reads it each time. A
                // value of 0 means a single request.
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // This is the number of 6-byte entries in the current page.
                numStats = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int x = 0; x < numStats; x++)
                {
                    // Entries start after a 6-byte header, so entry 0 has its code at bytes 6-7
                    // and its count at bytes 8-11, and entry 1 starts at byte 12.
                    bytesRead = (x + 1) * 6; //Each stat is a number and a stat.  Numbers are 2-byte unsigned and stats are 4-byte unsigned
                    faultStats.Add(
                        new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, bytesRead),
                        BitConverter.ToUInt32(cmd.ReceivedData, bytesRead + 2))
                        );
                }
                // The loop ends once the page index passes the reported last index.
                index++;
            } while (index <= lastIndex);
            return status;
        }

        // Mirrors GetFaultStats with sub-command 2, collecting warning statistics with the same
        // paging and the same 6-byte entry layout.
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort numStats = 0;
            int status = 0;
            int bytesRead = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                cmd.WriteUShort(2);
                cmd.WriteUShort(index);
                status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                numStats = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int x = 0; x < numStats; x++)
                {
                    bytesRead = (x + 1) * 6; //Each stat is a number and a stat.  Numbers are 2-byte unsigned and stats are 4-byte unsigned
                    warningStats.Add(
                        new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, bytesRead),
                        BitConverter.ToUInt32(cmd.ReceivedData, bytesRead + 2))
                        );
                }
                index++;
            } while (index <= lastIndex);
            return status;
        }

        // Sub-command 3 of 0xDC returns the highest coldplate temperature recorded and the time it
        // was recorded.
        public virtual int GetMaximumColdplateTemperatureStats(ref int MaxTemp, ref int Year, ref int Month, ref int Day,
                                                                ref int Hour, ref int Minute, ref int Second, ref int Milli)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The temperature is a signed 32-bit value at bytes 0-3, and the timestamp fields
            // follow at bytes 4-11.
            MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            // Byte 8 is not read. The time fields run from byte 7 down to byte 4, and the date
            // fields from byte 11 down to byte 9.
            Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // The last field is multiplied by 10 to give milliseconds, so a converted value of 45
            // becomes 450.
            Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;

            return status;
        }

        // Returns a description from the cache when possible. Otherwise it fetches the entry
        // through sub-command 4 and caches the result, so later calls for the same index need no
        // device traffic.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The text is decoded with the system default encoding, matching
            // GetIndividualSystemStatistic.
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The 8 characters removed correspond to the 8 header bytes of the reply whenever the
            // encoding maps one byte to one character.
            description = description.Substring(8); //Remove the index and the type descriptions from the beginning of the string
            // Only successful reads are cached, so a failed lookup is retried on the next call.
            systemStatisticsDescriptions[index] = description;
            return status;
        }

        // Fetches one statistic entry through sub-command 4. The reply gives the last valid index,
        // this statistic's value and its description.
        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            if (cmd.ReceivedDataLength < 8)
                return -1; //8 gets us through all the index and type designation.  Something's wrong with the command.

            // Bytes 2-3 hold the last valid index, bytes 4-7 hold the unsigned value, and the text
            // follows from byte 8.
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            //Note encoding by Default instead of Unicode
            description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return status;
        }

        // Asks for entry 1 of sub-command 4 only to read the last-index field of the reply, which
        // is returned as the count.
        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xDC);  //Command code
            cmd.WriteUShort(4);
            cmd.WriteUShort(1);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The field at bytes 2-3 is the same last index that GetIndividualSystemStatistic
            // reports.
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return status;
        }

        // Command 0xDF returns the active codes as packed 2-byte values. The caller must pass an
        // existing list, because it is cleared before the request is sent.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the command runs, so a failed request leaves it empty.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(1); //Command designation for faults
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            // With a 5-byte reply this reads offsets 0 and 2 and ignores the odd last byte, and an
            // empty reply adds nothing.
            for (int x = 0; x < cmd.ReceivedDataLength - 1; x += 2) //Stop 1 early since we need 2 bytes for each message.
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, x));

            return status;
        }

        // Mirrors GetFaultCodeList with selector 2, which returns the active warning codes in the
        // same 2-byte format.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(2); //Command designation for warnings
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            for (int x = 0; x < cmd.ReceivedDataLength - 1; x += 2) //Stop 1 early since we need 2 bytes for each message.
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, x));

            return status;
        }

        // Command 0xE1 returns impedance as two signed 32-bit values. GetSnapshot calls this with
        // state 1 for the main values and state 0 for the State0 values.
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE1);
            // The selector byte is reversed relative to the state: state 0 sends 2 and state 1
            // sends 1. Any other state sends the command with no selector byte.
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            // The real part is at bytes 0-3 and the imaginary part at bytes 4-7.
            real = BitConverter.ToInt32(cmd.ReceivedData, 0);
            imaginary = BitConverter.ToInt32(cmd.ReceivedData, 4);
            return status;
        }

        // Command 0xE4 reads one thermistor chosen by the selector byte. Selector 0 is the
        // coldplate, and the reading is the signed 16-bit value at the start of the reply.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Same thermistor command with selector 1.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(1);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Same thermistor command with selector 2.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(2);
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Maps the thermistor number T to a 0xE4 selector according to the first character of PIN.
        // An unsupported T returns -1 before anything is sent, leaving temp unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            // When PIN starts with 'B', there are six thermistors instead of two.
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // T from 1 to 6 maps to selectors 7 to 12, so T 3 sends 9.
                    byte tempAddress = (byte)(T + 6);
                    cmd.WriteByte(tempAddress);
                }
                else
                    return -1;
            }
            else
            {
                // Otherwise only T 1 and 2 are valid, and they map to selectors 7 and 8.
                if (T == 1)
                    cmd.WriteByte(7);
                else if (T == 2)
                    cmd.WriteByte(8);
                else
                    return -1;
            }
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Works like GetBoostThermistorTemperature for the half-bridge thermistors, with three
        // when PIN starts with 'B' and one otherwise.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    // T from 1 to 3 maps to selectors 13 to 15, just past the six boost selectors
                    // that end at 12.
                    byte tempAddress = (byte)(T + 12);
                    cmd.WriteByte(tempAddress);
                }
                else
                    return -1;
            }
            else
            {
                // Otherwise only T 1 is valid, and it maps to selector 9.
                if (T == 1)
                    cmd.WriteByte(9);
                else
                    return -1;
            }
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }

        // Works like GetBoostThermistorTemperature for the buck thermistors, with the same limit
        // of six or two by PIN.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // T from 1 to 6 maps to selectors 16 to 21, so T 1 sends 16.
                    byte tempAddress = (byte)(T + 15);
                    cmd.WriteByte(tempAddress);
                }
                else
                    return -1;
            }
            else
            {
                // Otherwise T 1 and 2 map to selectors 10 and 11, following the single half-bridge
                // selector 9.
                if (T == 1)
                    cmd.WriteByte(10);
                else if (T == 2)
                    cmd.WriteByte(11);
                else
                    return -1;
            }
            int status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return status;
        }
    }
}
