/*
 * Pulse-state-aware readers for the MLP device: the fault log, tuning start mode, pulse state
 * count, measured and configured state durations, and the configuration checksum. Each sends
 * command 0xf8 with its own subcommand and, where a state applies, passes it as a 32-bit value
 * split into a low word and a zero high word. Each returns the Execute error code. Outputs are
 * written only on success, except that the fault log list is cleared first and the measured
 * duration is zeroed first. Reading the pulse state count also stores it in the shared
 * PulseStateCount member.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.ConfigFileEditor;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.Common;
using VFP.Forms.Technical.PIN;
using VFP.Forms.ResetStatistics;

namespace VFP.Devices
{
    /// <summary>
    /// This is the "A00" version of the MLP Product.
    /// It's main characteristic is a number of commands where the only difference compared to LifePhase is the "zero pulse state" dependency.
    /// In LifePhase it was assumed that really all pulse state dependent commands are only done for state 0 and state 1. In MLP that isn't the case and pulse state is taken into account accordingly.
    /// Those commands are described in the methods here in this class!
    /// </summary>
    internal partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, 
        IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice,
        IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing,
        IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, 
        IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, 
        IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, 
        ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {

        // Reads the fault log page by page, appending each page's data after a 6-byte header into
        // one buffer, then cuts the buffer into 14-byte entries. The page total is re-read from
        // every reply, and the loop continues while the page index is at most that total. For
        // example, a total of 2 reads pages 0, 1 and 2.
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            ushort ck = 0;
            ushort total_page_number = 0;

            // The list is cleared before any request, so an error on any page returns with an
            // empty list and all collected bytes discarded.
            logEntries.Clear();

            List<byte> page_data = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xf8);
                cmd.SubCommand = 122;		// DMA_CMD_FAULT_LOG_DATA_READ;
                cmd.WriteUShort(0);		//Page Number low word 0x0000
                cmd.WriteUShort(ck);		//Page Number high word


                int err = Comm.Execute(cmd, true);
                if (err != 0)
                {
                    return err;
                }
                // Bytes 2-3 of each reply give the highest page index, which decides when the
                // do-while stops.
                total_page_number = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    page_data.Add(cmd.ReceivedData[i]);

                ck++;

            } while (ck <= total_page_number);

            int m = 0;
            logEntries.Clear();
            // Only whole 14-byte records are parsed. With 30 bytes, entries start at 0 and 14, and
            // the trailing 2 bytes are ignored because 28 > 16.
            while (m <= (page_data.Count - 14))
            {
                try
                {
                FaultLogEntry logEntry = new FaultLogEntry(page_data, m);
                logEntries.Add(logEntry);
                }
                catch { }
                m += 14;
            }
          
            return 0;
        }

        // Reads the tuning start mode for one pulse state. The state is cast to ushort, and the
        // mode is the first 16 bits of the reply.
        public virtual int GetTuningStartMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xf8);
            cmd.SubCommand = 124;	// DMA_CMD_RF_POWER_TUNING_DELAY;
            cmd.WriteUShort((ushort)state);	// State low word 
            cmd.WriteUShort(0);	// State high word

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

        // Always queries with state 0. The count is cached in PulseStateCount before it is copied
        // to the caller, so other code reading that member sees the last successful value.
        public virtual int GetPulseStateCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xf8);
            cmd.SubCommand = 149;	// DMA_CMD_PULSE_STATE_COUNT;
            cmd.WriteUShort(0);	// state
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            PulseStateCount = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            count = PulseStateCount;
            return err;
        }

        // Because duration is an out parameter, it is set to 0 first, so a failed read yields 0
        // rather than a stale value.
        public virtual int GetMeasuredPulseStateDuration(int state, out uint duration)
        {
            duration = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xf8);
            cmd.SubCommand = 148; // DMA_CMD_MEASURED_STATE_DURATIONS
            cmd.WriteUShort((ushort)state);
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            duration = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        // Same request and reply layout as the measured duration, but subcommand 150 returns the
        // configured duration instead of the measured one. On error, duration is left unchanged.
        public virtual int GetPulseStateDuration(int state, ref uint duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xf8);
            cmd.SubCommand = 150;	// DMA_CMD_CONFIGURED_STATE_DURATIONS;
            cmd.WriteUShort((ushort)state);	// state
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            duration = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        // Guarantees a 16-byte buffer, replacing the caller's array through ref when its length
        // differs. Exactly ReceivedDataLength bytes are copied, so if a reused array gets a
        // shorter reply, its remaining bytes keep their old contents.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            AEBusCmdData cmd = new AEBusCmdData(0xf8);
            cmd.SubCommand = 227;	// DMA_CMD_CONF_CHECKSUM;
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return err;

        }

    }

}
