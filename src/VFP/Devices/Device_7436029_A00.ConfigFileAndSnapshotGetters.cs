/*
 * Reads configuration, status and live measurement data from the device over the AE bus. Each
 * method builds an AEBusCmdData from a command byte, plus a sub-command or arguments where needed,
 * and runs it through Comm.Execute. Any nonzero result is returned at once; otherwise fixed
 * offsets of ReceivedData are decoded into the ref or out parameters in the host's byte order. The
 * error-log, config-file and fault-statistics readers work in pages: they take a start position
 * and report where the next page begins, so repeated calls (or the loop in GetFaultStats) walk the
 * whole set. GetSnapshot fills a caller-owned dictionary keyed by SnapshotVars with raw byte
 * slices, picks one of two reply layouts from AppStatus.VFP_MODE, and also calls this class's
 * tuning-plane, DC and impedance getters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane,
                                       IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IOutputVoltageCurrentDualPulsingTuningPlaneControl,
                                       IRegulationModeMultiLevelPulsing, IRegulationMode,
                                       IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo,
                                       IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
                                       IPowerReadoutDualPulsingDeliveredOnly,
                                       ISerialPort, INetwork, IWatchdog,
                                       IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing,
                                        IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock,
                                       IRecipe, IEditRecipeDualPulsing, IEditRecipe,
                                       IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend,
                                       IPulsingParameters, ISyncDelayDualPulsing,
                                       ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals,
                                       IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                       IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                       IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
                                       IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
                                       IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                                       IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths,
                                       IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig,
                                       IUserCardLowScale, IDualPulsingParamConsolidated,
                                       ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart,
                                       ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
                                       IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel,
                                       ITemporaryPINEdit, IPINEdit,
                                       ILoopOperation, IDACSlider,
                                       IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay,
                                       IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA,
                                       IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase,
                                       IDCVoltageCurrent, IPhaseOffsetCalibration,
                                       IDCFaultLog,
                                       IEEPROMDigitalSignature, IEEPROM,
                                       IMeasuredPulsingParameters,
                                       ISweepLog,
                                       IPulsingCapabilities,
                                       IResetStatistics,
                                       IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                       IPulseModulation,
                                       IConfigFile,
                                       IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun,
                                       IChamberTest, IChamberTestEngineering, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseMeasurementDelays
    {
        /// <summary>
        /// Retrieve error log
        /// </summary>
        public virtual int GetConfigErrorLog(ref List<String> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            // Sends command 207, sub-command 225, with the entry to start from; the reply's first
            // six bytes are a header and the text follows.
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 225;
            cmd.WriteUShort(startEntry);
            int retVal = Comm.Execute(cmd, true);

            // On failure the list and both counters are left exactly as the caller passed them.
            if (retVal != 0)
                return retVal;

            // The start entry is echoed back from bytes 0-1 and the next entry comes from bytes
            // 4-5; bytes 2-3 are not read here.
            startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // The list is cleared only after a successful reply, so a failed call keeps the
            // previous page's entries.
            entries.Clear();

            // The text is decoded with Encoding.Default, so its characters depend on the host's
            // default encoding. A reply shorter than six bytes gives a negative count, which
            // GetString rejects with an exception.
            String errorData = Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);

            // Look for parts of the string each delimited by ':'
            int index = 0;
            // Colons are matched before periods anywhere in the remaining text. Example "A1 : B2 :
            // C3.": the colon at index 3 gives "A1", the next gives "B2", the remaining " C3." has
            // no colon, so the period at index 3 gives "C3", and the empty rest ends the loop.
            while (true)
            {
                index = errorData.IndexOf(':');
                // Only a delimiter past index 0 counts, so a leading colon falls through to the
                // period search. For ":abc." the period at index 4 yields the single entry ":abc".
                if (index > 0)
                {
                    entries.Add(errorData.Substring(0, index).Trim());
                    errorData = errorData.Substring(index + 1);
                }
                else
                {
                    index = errorData.IndexOf('.');
                    // The loop stops when no period remains or the text starts with one; any text
                    // after the last delimiter is dropped.
                    if (index <= 0)
                    {
                        break;
                    }
                    entries.Add(errorData.Substring(0, index).Trim());
                    errorData = errorData.Substring(index + 1);
                }
            }
            // retVal is always 0 at this point, because failures returned earlier.
            return retVal;
        }

        // Reads one page of the stored configuration file starting at startByte; nextByte tells
        // the caller where the following call should start.
        public virtual int GetConfigFileData(ref Byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is grown to 248 bytes before the command is sent, so even a failed call
            // can hand back a new array. A larger caller buffer is kept, and bytes past the copied
            // page keep their old contents.
            if (data.Length < 248)
            {
                data = new Byte[248];
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 228;
            cmd.WriteUShort(startByte);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // A reply shorter than the six-byte header returns -1 before any ref value changes.
            if (cmd.ReceivedDataLength < 6)
                return -1;

            // Header layout: start offset at bytes 0-1, page length at 2-3, next offset at 4-5.
            startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // The copy count comes from the reply length, not from pageLength; a payload longer
            // than data makes Array.Copy throw.
            Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

            return retVal;
        }

        public virtual int GetConfigFileLength(ref UInt32 length)
        {
            // Sub-command 229 takes a zero word as its argument and returns the file length as a
            // 32-bit value in bytes 0-3.
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 229;
            cmd.WriteUShort(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetConfigEraseStatus(ref UInt16 status)
        {
            // Same request shape as GetConfigFileLength with sub-command 230; only the first reply
            // word is read.
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 230;
            cmd.WriteUShort(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            // Same request shape with sub-command 249; the mode is the first reply word.
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 249;
            cmd.WriteUShort(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        /// <summary>
        /// Gets the real and imaginary correction factors indicated by the parameters
        /// </summary>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
                                                                                         ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            // Command 208 takes the source and matrix selectors as one byte each.
            AEBusCmdData cmd = new AEBusCmdData((byte)208);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // The reply holds eight signed 16-bit values: the real 2x2 set at bytes 0-7 in K11,
            // K12, K21, K22 order, then the reactive set in the same order at bytes 8-15.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return retVal;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out Byte address, out Byte rate, out Byte serialInterface)
        {
            // Out parameters must be assigned before any return, so a failed call hands back
            // zeros.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 212 takes the port number; the reply's first three bytes are address, rate
            // and interface in that order.
            AEBusCmdData cmd = new AEBusCmdData((byte)212);
            cmd.WriteByte(serialPort);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return retVal;
        }

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is emptied before the command, so a failed call leaves it empty.
            faultList.Clear();

            AEBusCmdData cmd = new AEBusCmdData((byte)214);
            cmd.WriteByte(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // Stepping by two while i is below length minus one keeps each read inside the reply.
            // Example: a 5-byte reply yields codes from bytes 0-1 and 2-3, and byte 4 is ignored;
            // an empty reply adds nothing.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return retVal;
        }

        public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
        {
            // A fresh RTC is created first, so a failed call still returns a default object.
            Time = new VFP.Forms.Configuration.RTC.RTC();

            // Command 215 is sent with no arguments.
            AEBusCmdData cmd = new AEBusCmdData((byte)215);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // Seven reply bytes map in order to seconds, minutes, hours, day of week, day, month
            // and year, and are assigned straight from the reply here.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return retVal;
        }

        /// <summary>
        /// Retrieves a snapshot of live data
        /// </summary>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // The two modes use different commands and reply layouts. The AE layout carries
            // impedance inline, while the other layout fetches impedance through separate calls.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 222 with argument 2. Bytes 0-3, 24-27 and 54 are not mapped to named
                // keys, but they stay available through the Full entry.
                AEBusCmdData cmd = new AEBusCmdData((byte)222);
                cmd.WriteByte(2);

                int retVal = Comm.Execute(cmd, true);

                // Only the main command's failure is reported; the dictionary is untouched in that
                // case.
                if (retVal != 0)
                    return retVal;

                // Each key gets a new array, so earlier snapshots the caller may still hold are
                // not overwritten.
                snapshotValues[SnapshotVars.DeliveredPower] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.RealImpedance] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Regulation Mode
                snapshotValues[SnapshotVars.RegulationMode] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the two-byte field is kept in the RegulationMode field.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                snapshotValues[SnapshotVars.OutputPhase] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 22, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                // State 0 Delivered Power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                // State 0 Setpooint
                snapshotValues[SnapshotVars.State0Setpoint] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
                
                // State 0 Real Impedance
                snapshotValues[SnapshotVars.State0RealImpedance] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                // State 0 Reactive Impedance
                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                // State 0 Frequency
                snapshotValues[SnapshotVars.State0Frequency] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
                
                // State 0 Regulation Mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // This layout also refreshes the State0RegulationMode field from its first byte.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // State 0 Output Phase
                snapshotValues[SnapshotVars.State0OutputPhase] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                // Output on
                snapshotValues[SnapshotVars.OutputOn] = new Byte[1];
                // Output-on is bit 5 of the first process-status byte. Example: 0x20 gives 1 and
                // 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                //Get control loop status
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // Get Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // In tuning-plane mode, output voltage and current come from separate calls
                // instead of the reply. State 1 goes to the plain keys and state 0 to the State0
                // keys, each stored as the 4 bytes of a Single.
                if (phaseAngleReadingMode == Forms.Main.Input.PhaseAngleMode.TuningPlane)
                {
                    Single value;

                    // These results do not change what the method returns; each retVal is
                    // overwritten by the next call.
                    retVal = GetTuningPlaneVoltage(1, out value);
                    snapshotValues[SnapshotVars.OutputVoltage] = BitConverter.GetBytes(value);

                    retVal = GetTuningPlaneCurrent(1, out value);
                    snapshotValues[SnapshotVars.OutputCurrent] = BitConverter.GetBytes(value);

                    retVal = GetTuningPlaneVoltage(0, out value);
                    snapshotValues[SnapshotVars.State0OutputVoltage] = BitConverter.GetBytes(value);

                    retVal = GetTuningPlaneCurrent(0, out value);
                    snapshotValues[SnapshotVars.State0OutputCurrent] = BitConverter.GetBytes(value);
                }
                else
                {
                    // Otherwise the four values are read from bytes 120-135 of the reply, 4 bytes
                    // each.
                    snapshotValues[SnapshotVars.OutputVoltage] = new Byte[4];
                    Array.Copy(cmd.ReceivedData, 120, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                    snapshotValues[SnapshotVars.OutputCurrent] = new Byte[4];
                    Array.Copy(cmd.ReceivedData, 124, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                    snapshotValues[SnapshotVars.State0OutputVoltage] = new Byte[4];
                    Array.Copy(cmd.ReceivedData, 128, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                    snapshotValues[SnapshotVars.State0OutputCurrent] = new Byte[4];
                    Array.Copy(cmd.ReceivedData, 132, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);
                }

                // One variable is shared by the three DC reads. A key is written only when its
                // call succeeds, so after a failure the dictionary keeps whatever entry it already
                // held.
                UInt16 valueUshort = (ushort)0;
                // DC Voltage
                retVal = GetDCVoltage(ref valueUshort);
                if (retVal == 0)
                {
                    snapshotValues[SnapshotVars.DCVoltage] = BitConverter.GetBytes(valueUshort);
                }
                retVal = GetDCCurrent(ref valueUshort);
                if (retVal == 0)
                {
                    snapshotValues[SnapshotVars.DCCurrent] = BitConverter.GetBytes(valueUshort);
                }
                retVal = GetDCPower(ref valueUshort);
                if (retVal == 0)
                {
                    snapshotValues[SnapshotVars.DCPower] = BitConverter.GetBytes(valueUshort);
                }

                // The whole reply is kept under Full for other views that decode fields not mapped
                // here.
                snapshotValues[SnapshotVars.Full] = new Byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Always 0 once the main command succeeded, even if the tuning-plane or DC calls
                // failed.
                return 0;
            }
            else
            {
                // Command 219 with argument 16. Power and setpoint start at byte 6 here instead of
                // byte 4, and several fields sit at different offsets from the AE layout.
                AEBusCmdData cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte(16);
                int retVal = Comm.Execute(cmd, true);

                if (retVal != 0)
                    return retVal;

                snapshotValues[SnapshotVars.DeliveredPower] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                snapshotValues[SnapshotVars.Frequency] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Regulation Mode
                snapshotValues[SnapshotVars.RegulationMode] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only RegulationMode is refreshed in this layout; the State0 regulation mode is
                // copied into the dictionary but not into the State0RegulationMode field.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // State 0 Delivered Power
                snapshotValues[SnapshotVars.State0DeliveredPower] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                // State 0 Setpooint
                snapshotValues[SnapshotVars.State0Setpoint] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                // State 0 Frequency
                snapshotValues[SnapshotVars.State0Frequency] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                // State 0 Regulation Mode
                snapshotValues[SnapshotVars.State0RegulationMode] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                // Output on
                snapshotValues[SnapshotVars.OutputOn] = new Byte[1];
                // Same bit-5 rule as the AE layout, applied to this layout's process-status bytes
                // at 50-53.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Get Control Mode
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // DC Power
                snapshotValues[SnapshotVars.DCPower] = new Byte[2];
                // This reply carries the DC values itself, as power, voltage and current in bytes
                // 58-63, so no separate DC calls are made.
                Array.Copy(cmd.ReceivedData, 58, snapshotValues[SnapshotVars.DCPower], 0, 2);

                // DC Voltage
                snapshotValues[SnapshotVars.DCVoltage] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 60, snapshotValues[SnapshotVars.DCVoltage], 0, 2);

                // DC Current
                snapshotValues[SnapshotVars.DCCurrent] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 62, snapshotValues[SnapshotVars.DCCurrent], 0, 2);

                // Output Voltage
                snapshotValues[SnapshotVars.OutputVoltage] = new Byte[4];
                // Voltage and current are always read from the reply in this layout, whatever
                // phaseAngleReadingMode is set to.
                Array.Copy(cmd.ReceivedData, 64, snapshotValues[SnapshotVars.OutputVoltage], 0, 4);

                // Output Current
                snapshotValues[SnapshotVars.OutputCurrent] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 68, snapshotValues[SnapshotVars.OutputCurrent], 0, 4);

                // State 0 Output Voltage
                snapshotValues[SnapshotVars.State0OutputVoltage] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 72, snapshotValues[SnapshotVars.State0OutputVoltage], 0, 4);

                // State 0 Output Current
                snapshotValues[SnapshotVars.State0OutputCurrent] = new Byte[4];
                Array.Copy(cmd.ReceivedData, 76, snapshotValues[SnapshotVars.State0OutputCurrent], 0, 4);

                // Output Phase
                snapshotValues[SnapshotVars.OutputPhase] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 80, snapshotValues[SnapshotVars.OutputPhase], 0, 2);

                // State 0 Output Phase
                snapshotValues[SnapshotVars.State0OutputPhase] = new Byte[2];
                Array.Copy(cmd.ReceivedData, 82, snapshotValues[SnapshotVars.State0OutputPhase], 0, 2);

                // Full Buffer for other tabs or windows that might need it
                snapshotValues[SnapshotVars.Full] = new Byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // these are retrieved separately
                Int32 realImpedance = 0;
                Int32 reactiveImpedance = 0;
                retVal = GetImpedance(1, ref realImpedance, ref reactiveImpedance);
                // On failure the impedance keys are not written, so earlier values in the
                // dictionary remain.
                if (retVal == 0)
                {
                    snapshotValues[SnapshotVars.RealImpedance] = BitConverter.GetBytes(realImpedance);
                    snapshotValues[SnapshotVars.ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance);
                }

                // Without dual pulsing this branch never writes the State0 impedance keys.
                if (Features.DualPulsing)
                {
                    retVal = GetImpedance(0, ref realImpedance, ref reactiveImpedance);
                    if (retVal == 0)
                    {
                        snapshotValues[SnapshotVars.State0RealImpedance] = BitConverter.GetBytes(realImpedance);
                        snapshotValues[SnapshotVars.State0ReactiveImpedance] = BitConverter.GetBytes(reactiveImpedance);
                    }
                }
                // As in the AE branch, failures of the extra calls are not reported.
                return 0;
            }
        }

        /// <summary>
        /// Retrieves system statistics
        /// </summary>
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            // Command 220 with a zero selector word and a zero index word; GetFaultStats uses the
            // same command with selector 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int retVal = Comm.Execute(cmd, true);

            if (retVal != 0)
                return retVal;

            // The array is sized by whole 4-byte words, and trailing bytes are dropped. Example: a
            // 10-byte reply gives two counters. The caller's array is replaced only on success.
            stats = new UInt32[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }

            return retVal;
        }

        /// <summary>
        /// Gets fault statistic logs
        /// </summary>
        /// <param name="faultStats">list of tuples containing the fault ID and associated count</param>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces the caller's list at the start. If a later page fails, the error
            // is returned and the caller sees the entries gathered so far.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort numOfEntries = 0;
            ushort maxIndex = 0;
            int offset = 0;
            int retVal = 0;
            // Each pass fetches one page: selector 1 and the page index. Pages are requested from
            // 0 upward.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                cmd.WriteUShort(1);
                cmd.WriteUShort(index);
                retVal = Comm.Execute(cmd, true);

                if (retVal != 0)
                    return retVal;

                // The last page index comes from bytes 2-3 and the entry count from bytes 4-5.
                // Both are reread on every page, so the latest reply decides when the loop ends.
                maxIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                numOfEntries = BitConverter.ToUInt16(cmd.ReceivedData, 4);

                for (int i = 0; i < numOfEntries; i++)
                {
                    // Entries are 6 bytes each after a 6-byte header: a 16-bit fault ID, then a
                    // 32-bit count. Example: entry 0 is read at offsets 6 and 8, and entry 1 at
                    // offsets 12 and 14.
                    offset = (i + 1) * 6;
                    faultStats.Add(
                        new Tuple<ushort, uint>(
                            BitConverter.ToUInt16(cmd.ReceivedData, offset),
                            BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)
                        )
                    );
                }
                // The loop runs while index is at most maxIndex. Example: maxIndex 2 makes three
                // requests, for pages 0, 1 and 2.
                index++;

            } while (index <= maxIndex);

            // Reaching this line means every page succeeded, so 0 is returned.
            return retVal;
        }
    }
}
