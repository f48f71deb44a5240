/*
 * Reads multilevel-pulsing settings, measurements and the fault log from the generator over the AE
 * bus. Each method builds an AEBusCmdData for the master task B info command with a subcommand and
 * ushort argument words, and sends it with Comm.Execute. On a non-OK status it returns at once.
 * Otherwise it decodes the reply bytes with BitConverter into the caller's ref or out parameters.
 * The fault log reader is the only multi-request method: it gathers pages into one byte buffer and
 * then parses it into 14-byte records.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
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
using VFP.Forms.Configuration.Frequency;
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
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

namespace VFP.Devices
{
    // This is the Multilevel Pulsing device class, labelled under the new part number scheme.
    partial class Device_7436040_A00 : AEDevice,

     // Main Form
     IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo,
     IProcessStatus, IGeneratorReadings, IFaultsWarnings,

     // Configuration Form
     IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP,
     IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeParametersMLP, IFrequencyEdgeRampingMLP, IRAIEParameters, 
     IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale,
     IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly,

     // Technical Form
     ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase,
     IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary,
     ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
     IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
     IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,

     // EEPROM Form
     IEEPROMDigitalSignature, IEEPROM,

     // Logging Form
     IMLPLogging, ILogging,

     // Smith Chart Form
     ISmithChartMLP,

     // Statistics Form
     IStatisticsDisplay,

     // Monitor Form
     IMonitorMLP, IMonitor,

     // Data Logging Form
     IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,

     // Sweep Log Form
     ISweepLogWithPSync, ISweepLog,

     // Fast DAQ Form
     IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers,

     // Reset Statistics Form
     IResetStatistics,

     // Config File Editor
     IConfigFile
    {
        #region IMLPMainControlGroup


        // The log is fetched page by page. Each reply carries, at bytes 2 and 3, the highest page
        // index, and from byte 6 onward the page's payload, which is appended to allData. The
        // do-while always sends at least one request and keeps going while logIndex does not pass
        // the latest reported maximum, so a reply reporting 2 leads to pages 0, 1 and 2 being
        // read. If any request fails, its status is returned with logEntries already cleared and
        // nothing parsed.
        public virtual int GetFaultLogContents(ref List<VFP.Forms.DataLogging.FaultLogEntry> logEntries)
        {
            ushort logIndex = 0;

            ushort max = 0;

            logEntries.Clear();

            List<byte> allData = new List<byte>();

            do
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
                cmdData.SubCommand = 122;

                cmdData.WriteUShort(0);

                // The second argument word selects which page of the log the device returns; the
                // first word is sent as zero.
                cmdData.WriteUShort(logIndex);

                int status = Comm.Execute(cmdData, true);
                if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

                // This is re-read on every page, so the loop bound follows whatever the most
                // recent reply reports rather than the first one.
                UInt16 partialMax = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // We do not know how big this message could end up, so continue to add new data as we progress through the log
                for (int i = 6; i < cmdData.ReceivedDataLength; i++)
                {
                    // Bytes 0 to 5 of each reply are header and are skipped, so only payload bytes
                    // reach the record parser.
                    allData.Add(cmdData.ReceivedData[i]);
                }

                logIndex++;
                max = partialMax;

            } while (logIndex <= max);


            // Once we have the whole log, we can interpret it
            int j = 0;
            logEntries.Clear();
            // The bound guarantees a full 14-byte record remains before parsing. With 30 bytes
            // collected, records start at 0 and 14, and the last 2 bytes are ignored. With fewer
            // than 14 bytes, no entries are produced.
            while (j <= allData.Count - 14)
            {
                // Any exception from building an entry is swallowed, so that record is simply left
                // out. j still advances by 14 below, keeping later records aligned.
                try
                {
                    VFP.Forms.DataLogging.FaultLogEntry entry = new VFP.Forms.DataLogging.FaultLogEntry(allData, j);
                    logEntries.Add(entry);
                }
                catch { }

                j = j + 14;
            }

                return VFP.Hardware.CommStatus.STATUS_OK;
        }
        // The pulse state goes in the first argument word and the second is zero. The mode comes
        // from the first two reply bytes. On failure, mode keeps whatever value the caller passed
        // in.
        public virtual int GetTuningStartMode(int state, ref UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_READ_TUNING_START_MODE;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return status;
        }
        // The count is stored in the PulseStateCount member as well as returned, so other code can
        // use the last value read. On failure, neither the member nor count is changed.
        public virtual int GetPulseStateCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_READ_PULSING_STATES;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            PulseStateCount = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            count = PulseStateCount;
            return status;
        }
        // duration is zeroed first, so a failed read yields 0. By contrast, GetPulseStateDuration
        // leaves the caller's ref value untouched on failure. The reply's first four bytes are
        // read as a 32-bit unsigned value.
        public virtual int GetMeasuredPulseStateDuration(int state, out UInt32 duration)
        {
            duration = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_READ_MEASURED_PULSE_STATE_OFF_DURATION;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            duration = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return status;
        }
        // The request is built like GetMeasuredPulseStateDuration, with the state in the first
        // word, but it uses a different subcommand. Here duration is only assigned after a
        // successful exchange.
        public virtual int GetPulseStateDuration(int state, ref uint duration)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_READ_PULSE_STATE_OFF_DURATION;
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            duration = BitConverter.ToUInt32(cmdData.ReceivedData, 0);


            return status;
        }
        // All five outputs are zeroed up front, so a failure returns zeros rather than stale
        // values. The reply is read as five consecutive 4-byte floats at offsets 0, 4, 8, 12 and
        // 16, which needs at least 20 reply bytes. Unlike the state-based reads, only one argument
        // word is sent.
        public virtual int GetRAIEParameters(out float gamma, out float theta, out float proportional, out float integral, out float derivative)
        {
            gamma = 0;
            theta = 0;
            proportional = 0;
            integral = 0;
            derivative = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO);
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_RAIE_READ_LOOP_PARAMS;
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            gamma = BitConverter.ToSingle(cmdData.ReceivedData, 0);
            theta = BitConverter.ToSingle(cmdData.ReceivedData, 4);
            proportional = BitConverter.ToSingle(cmdData.ReceivedData, 8);
            integral = BitConverter.ToSingle(cmdData.ReceivedData, 12);
            derivative = BitConverter.ToSingle(cmdData.ReceivedData, 16);

            return status;
        }
		
		public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // If the caller's array has any other length, it is replaced by a new array of the
            // maximum checksum size. Because checkSum is ref, the caller then holds that new
            // array.
            if (checkSum.Length != AECommLibrary.AEBusCommandWrapper.MAX_CONFIG_CHECKSUM_SIZE) { checkSum = new byte[AECommLibrary.AEBusCommandWrapper.MAX_CONFIG_CHECKSUM_SIZE]; }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(((byte)AECommLibrary.AEBusCommands.AEBUS_CMD_MSTR_TASK_B_INFO));
            cmdData.SubCommand = (byte)AECommLibrary.AEBusMasterCommands.AEBUS_MSTR_CMD_READ_CU_CONFIG_CHECKSUM;            
            cmdData.WriteUShort(0);

            int status = Comm.Execute(cmdData, true);
            if (status != VFP.Hardware.CommStatus.STATUS_OK) { return status; }

            // The number of bytes copied is the reply length, not the array size. The reply must
            // therefore not exceed MAX_CONFIG_CHECKSUM_SIZE, or Array.Copy throws. A shorter reply
            // leaves the remaining bytes as they were.
            Array.Copy(cmdData.ReceivedData, checkSum, cmdData.ReceivedDataLength);

            return status;
        }

        #endregion
    }
}
