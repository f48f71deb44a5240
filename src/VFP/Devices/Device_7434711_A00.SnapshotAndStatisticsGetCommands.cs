/*
 * Reads status, calibration, statistics and clock data from the generator over the AE bus. Each
 * method builds an AEBusCmdData from a command byte and optional parameter bytes, then runs it
 * through Comm.Execute. A nonzero result is returned at once; otherwise the reply is decoded at
 * fixed byte offsets into the out, ref or dictionary arguments, using BitConverter in host byte
 * order. Command 0xDC is shared by several methods, and the first 16-bit parameter selects which
 * block comes back: counters, fault statistics, warning statistics, coldplate maxima, or a single
 * statistic with its text. GetSnapshot chooses one of two commands and reply layouts from
 * AppStatus.VFP_MODE, and also refreshes the RegulationMode and State0RegulationMode members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434711_A00 : AEDevice,
        // ---------------------------------- Main ------------------------------------------ //

        // Input
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,

        // Readout
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,

        // Info
        IUnitInfo,
        IGeneratorReadings,
        IFaultsWarnings,
        IFenneRo,
        IProcessStatus,

        // Basic
        IBasicViewDualPulsing,
        IBasicViewStandard,

        // ---------------------------------- Config ------------------------------------------ //
        // Frequency
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        // Pulsing
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPulseMeasurementDelays,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,

        // Limits
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,

        // Network
        INetwork,

        // Watchdog
        IWatchdog,

        // IMD
        IIMDControl,

        // Setpoint Ramping
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,

        // Serial Port
        ISerialPort,

        // Recipe
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,

        // Arc Management
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,

        // CEX
        ICexControl,

        // User Card
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,

         // Reflected Power Timer
        IReflectedPowerTimer,

        // RTC
        IRealTimeClock,

        // Consolidated Dual Pulsing Configuration
        IDualPulsingParamConsolidated,

        // PIN
        IPINReadOnly,

        // Setpoint Change Mask
        ISetpointChangeMaskTime,

        // Unlocked Faults Latch State
        IUnlockedFaultLatchState,

        // SyncTech Serial Data Format
        ISyncTech,

        // Reflection Coefficient
        IReflectionCoefficient,

        // ---------------------------------- Technical ------------------------------------------ //

        // PIN
        IPINEdit,

        // Performance Monitor
        IPerformanceMonitorStatistics,

        // Fan Operation
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IFanAirFlow,

        // LED Panel
        ILEDPanel,

        // DC Section
        IACLine3Phase,
        IDCRailVoltage,

        // CEX
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        // Control Loop
        ILoopOperation,
        IDACSlider,

        // SPIBus ADC Data
        IMotherboardOnboardADC,
        IMainBoostADC,
        IUserCardADC,
        IBuckADC,
        IBuckADC25,

        // Measurement
        IMeasurementData,
        IMeasurementCorrectionFactors,

        // Masked Faults
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,

        // DMA
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,

        // Thermistor
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,

        // Pulsing
        IMeasurementDelayTimeDualPulsing,

        // DC Fault Log
        IDCFaultLog,

        // User Card
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        // EEPROM
        IEEPROMDigitalSignature,
        IEEPROM,

        // Config File
        IConfigFile,

        // ---------------------------------- VFPApp ------------------------------------------ //
        // Logging
        ILogging,

        // Monitor
        IMonitor,

        // Statistics
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Fast DAQ
        IFastDAQ,

        // Reset Statistics
        IResetStatistics,

        // Smith Chart
        ISmithChart,

        // Data Log
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,

        // Sweep Log
        ISweepLogWithPSync,
        ISweepLog,

        // Tuning Log
        ITuningLogDualPulsing,
        ITuningLog,

        // Device Config
        IDeviceConfig,

        // Auto Run
        IAutoRunDualPulsing,
        IAutoRun,

        // Easy Button
        IEasyButtonConfigFile,
        IEasyButton

    {
        #region Technical
        // Measurement
        /// <summary>
        /// Calibration Mode
        /// </summary>
        /// <param name="mode">Calibration Mode</param>
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetCalibrationMode(ref UInt16 mode)
        {
            // Sends command 0xCF with subcommand 0xF9 and a 16-bit zero parameter. Because mode is
            // passed by ref, a failed exchange leaves the caller's value as it was.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0x00);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            // The mode comes from the first two reply bytes in host byte order; on a little-endian
            // host, bytes 0x02 0x00 give 2.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return success;
        }
        /// <summary>
        /// Get Measurement Correction Factors
        /// </summary>
        /// <param name="source">Source channel [0-15]</param>
        /// <param name="matrix">Matrix channel [0-3] - for impedance</param>
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22,
            ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            // Command 0xD0 takes the source and matrix channel bytes in that order, and the reply
            // carries eight signed 16-bit factors. On failure, every ref output keeps the caller's
            // value.
            AEBusCmdData cmd = new AEBusCmdData(0xD0);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            // The four real coefficients sit at offsets 0, 2, 4 and 6, and the four reactive ones
            // follow at 8 to 14, so a complete reply is 16 bytes in the order K11, K12, K21, K22
            // for each group.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);
            return success;
        }

        // Serial Port Params
        /// <summary>
        /// Serial Port Parameters 
        /// </summary>
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // Out parameters must be assigned before any return, so they start at zero; after a
            // communication failure the caller gets zeros together with the nonzero code.
            address = 0;
            rate = 0;
            serialInterface = 0;

            // Command 0xD4 takes the port index as a single byte. The first three reply bytes are
            // copied unchanged as the address, rate and interface codes.
            AEBusCmdData cmd = new AEBusCmdData(0xD4);
            cmd.WriteByte(serialPort);

            int success = Comm.Execute(cmd, true);

            if (success != 0)
                return success;

            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];

            return success;
        }

        // Masked Fault Codes
        /// <summary>
        /// Get Masked Faults Code List
        /// </summary>
        /// <param name="faultList">List of non-masked code</param>
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            // The list is cleared before the request, so a failed exchange leaves it empty rather
            // than stale. The caller must pass an existing list, because Clear is called on it
            // directly.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xD6);
            cmd.WriteByte(0x00);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            // Codes are read as 16-bit pairs, and the bound of length minus one drops a trailing
            // odd byte. For example, a 5-byte reply yields codes from offsets 0 and 2 only, while
            // a reply of 0 or 1 bytes leaves the list empty.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return success;
        }

        // RTC
        /// <summary>
        /// Get Real Time Clock
        /// </summary>
        /// <param name="Time">Real time clock structure</param>
        /// <returns>0 - Success, >0 communication error, <0 parameter set error (1 - out of range)</returns>
        public virtual int GetTime(out RTC Time)
        {
            // Time is an out parameter, so it is set to a new RTC before the request; after a
            // failure the caller receives that fresh object.
            Time = new RTC();
            // Command 0xD7 is sent with no parameter bytes.
            AEBusCmdData cmd = new AEBusCmdData(0xD7);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            else
            {
                // Reply bytes 0 to 6 are copied one byte each, in the order seconds, minutes,
                // hours, day of week, day, month, year, with no BCD decoding
                // (GetMaximumColdplateTemperatureStats does decode its time bytes as BCD).
                Time.Seconds = cmd.ReceivedData[0];
                Time.Minutes = cmd.ReceivedData[1];
                Time.Hours = cmd.ReceivedData[2];
                Time.DayOfWeek = cmd.ReceivedData[3];
                Time.Day = cmd.ReceivedData[4];
                Time.Month = cmd.ReceivedData[5];
                Time.Year = cmd.ReceivedData[6];
                return success;
            }
        }

        // Snapshot
        /// <summary>
        /// Get Snapshot of Time Atomic Parameters 
        /// </summary>
        /// <returns>0 - Success, others - Error</returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // In AE mode the snapshot comes from command 0xDE, whose fields start at offset 0.
            // Otherwise it comes from command 0xDB with selector 7, whose layout starts at offset
            // 2 and places its gaps differently. In both branches each dictionary entry receives a
            // newly allocated array, replacing any earlier array for that key.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDE);
                int comm = Comm.Execute(cmd, true);
                if (comm != 0)
                    return comm;

                // The dictionary indexer adds a missing key or replaces an existing one, so the
                // caller may pass an empty dictionary, but not a null one.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // The two impedance values and the frequency are 4 bytes each and are stored as
                // raw bytes. Converting them to numbers is left to whoever reads the dictionary.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the 2-byte regulation mode is copied into the
                // RegulationMode member; the second byte stays in the dictionary entry but does
                // not affect the member.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // AE layout: bytes 22 and 23 are not copied into any named entry. The State 0
                // block then starts at 24 and repeats the first block's field sizes: three powers
                // and the setpoint at 2 bytes each, two impedances and the frequency at 4 bytes
                // each, and the regulation mode at 2 bytes.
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

                // ProcessStatus occupies bytes 46 to 49. Bytes 50 and 51 are then skipped before
                // ControlLoopStatus, and byte 54 is skipped before ControlMode.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived rather than copied: it is bit 5 of the first ProcessStatus
                // byte. For example, 0x24 (binary 0010 0100) shifted right by 5 and masked with 1
                // gives 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);
                
                // Only the AE branch writes ControlLoopStatus. After a non-AE call, any entry for
                // this key left from an earlier call stays in the dictionary unchanged.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                // In the AE layout ControlMode is the single byte at offset 55.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                // Full holds a copy of the whole reply, ReceivedDataLength bytes long, so that
                // consumers can read fields that are not split out into their own entries.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
            else
            {
                // Non-AE mode sends command 0xDB with the single selector byte 7.
                AEBusCmdData cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(0x7);
                int comm = Comm.Execute(cmd, true);
                if (comm != 0)
                    return comm;

                // In this layout the named fields start at offset 2, so reply bytes 0 and 1 appear
                // only inside the Full entry.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // Bytes 10 and 11 are skipped, so the real impedance starts at 12, four bytes
                // later than the setpoint's start at 8.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // As in the AE branch, only the first regulation-mode byte is copied into the
                // RegulationMode member.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State 0 powers and setpoint occupy 26 to 33. Bytes 34 and 35 are skipped,
                // then the impedances and frequency follow at 36, 40 and 44, and the regulation
                // mode at 48.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                // ProcessStatus occupies 50 to 53 here, and OutputOn below is derived from its
                // first byte exactly as in the AE branch.
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x1);

                // ControlMode follows ProcessStatus directly at offset 54, one byte earlier than
                // in the AE layout, and this branch writes no ControlLoopStatus entry.
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // Full again holds the whole reply, including the leading two bytes that no named
                // entry covers.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                return 0;
            }
        }

        // System Statistics
        /// <summary>
        /// Get Generator Statistics
        /// </summary>
        /// <param name="stats">Generator run time, retrieve via defined order</param>
        /// <returns>0 - Success, >0 communication error, <0 parameter set error (1 - out of range)</returns>
        public virtual int GetSystemStatistics(ref UInt32[] stats)
        {
            // Command 0xDC with selector 0 and index 0 returns a block of 32-bit counters. The
            // caller's array is replaced only on success, so after a failure it keeps its earlier
            // contents.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x00);
            cmd.WriteUShort(0x00);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            // The counter count is the reply length divided by 4, and leftover bytes are dropped;
            // for example, a 42-byte reply gives 10 counters and ignores the last 2 bytes.
            stats = new UInt32[cmd.ReceivedDataLength / sizeof(UInt32)];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * sizeof(UInt32));
            }
            return success;
        }

        /// <summary>
        /// Get Fault Stats
        /// </summary>
        /// <param name="faultStats">Tuple list of fault <code, count></param>
        /// <returns>0 - Success, >0 communication error, <0 parameter set error (1 - out of range)</returns>
        public virtual int GetFaultStats(ref List<Tuple<UInt16, UInt32>> faultStats)
        {
            // The new list is assigned through the ref parameter straight away. If a later page
            // fails, the caller therefore holds the entries from the pages already read, alongside
            // the nonzero code.
            faultStats = new List<Tuple<ushort, uint>>();
            UInt16 currIndex = 0;
            UInt16 lastIndex = 0;
            UInt16 numStatsInPacket = 0;
            int success = 0;
            int offset = 0;

            // Pages are requested in order starting at 0, and the loop always sends at least one
            // request. Each reply reports the last page index in bytes 2 and 3, and fetching
            // continues while the current index does not exceed it; for example, a reported last
            // index of 2 means pages 0, 1 and 2 are read.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                // Selector 1 picks fault statistics, and the second parameter is the page number.
                cmd.WriteUShort(0x01);
                cmd.WriteUShort(currIndex);
                success = Comm.Execute(cmd, true);
                if (success != 0)
                    return success;
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // Bytes 4 and 5 give the number of 6-byte entries in this page, which is the only
                // thing that drives how far the page is read.
                numStatsInPacket = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < numStatsInPacket; i++)
                {
                    // Entries start at offset 6. Each holds a 16-bit code followed by a 32-bit
                    // count, so entry i begins at (i+1)*6: entry 0 reads its code at 6 and count
                    // at 8, and entry 2 reads its code at 18 and count at 20.
                    offset = (i + 1) * 6;
                    faultStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, (offset + 2))));
                }
                currIndex++;
            } while (currIndex <= lastIndex);
            
            return success;
        }

        /// <summary>
        /// Get Warning Stats 
        /// </summary>
        /// <param name="warningStats">Tuple list of warning <code, count></param>
        /// <returns>0 - Success, >0 communication error, <0 parameter set error (1 - out of range)</returns>
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            // Works the same way as GetFaultStats, including leaving partial results in the
            // caller's list when a later page fails.
            warningStats = new List<Tuple<ushort, uint>>();
            UInt16 currIndex = 0;
            UInt16 lastIndex = 0;
            UInt16 numStatsInPacket = 0;
            int success = 0;
            int offset = 0;

            do
            {
                AEBusCmdData cmd = new AEBusCmdData(0xDC);
                // Selector 2 picks warning statistics; the paging and the 6-byte entry layout
                // match the fault case.
                cmd.WriteUShort(0x02);
                cmd.WriteUShort(currIndex);
                success = Comm.Execute(cmd, true);
                if (success != 0)
                    return success;
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                numStatsInPacket = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < numStatsInPacket; i++)
                {
                    offset = (i + 1) * 6;
                    warningStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, (offset + 2))));
                }
                currIndex++;
            } while (currIndex <= lastIndex);
            return success;
        }

        /// <summary>
        /// Coldplate Temperatures
        /// </summary>
        /// <param name="rfMaxTemp"></param>
        /// <param name="rfYear"></param>
        /// <param name="rfMonth"></param>
        /// <param name="rfDay"></param>
        /// <param name="rfHour"></param>
        /// <param name="rfMinute"></param>
        /// <param name="rfSecond"></param>
        /// <param name="rfMilli"></param>
        /// <param name="dcMaxTemp"></param>
        /// <param name="dcYear"></param>
        /// <param name="dcMonth"></param>
        /// <param name="dcDay"></param>
        /// <param name="dcHour"></param>
        /// <param name="dcMinute"></param>
        /// <param name="dcSecond"></param>
        /// <param name="dcMilli"></param>
        /// <returns></returns>
        public virtual int GetMaximumColdplateTemperatureStats(ref Int32 rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour,
            ref int rfMinute, ref int rfSecond, ref int rfMilli, ref Int32 dcMaxTemp,
            ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            // Selector 3 returns two 12-byte records, RF at offsets 0 to 11 and DC at 12 to 23.
            // Each record holds a signed 32-bit maximum temperature followed by BCD time bytes at
            // these relative offsets: hundredths at 4, seconds at 5, minutes at 6, hours at 7, day
            // at 9, month at 10 and year at 11. Relative byte 8 is not read.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x03);
            cmd.WriteUShort(0x00);

            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;

            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Time fields are read in reverse order, from the year at the highest offset down to
            // the seconds, and each byte is passed through the BCD helper rather than used raw.
            rfYear = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
            rfMonth = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
            rfDay = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
            rfHour = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
            rfMinute = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
            rfSecond = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
            // Milliseconds are the decoded hundredths byte multiplied by 10; a decoded value of 45
            // gives 450.
            rfMilli = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[4]) *10;            
            // The DC record repeats the RF layout shifted by 12, so its temperature is at 12 and
            // its time bytes are at 16 to 23, with byte 20 unread.
            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
            dcYear = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
            dcMonth = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
            dcDay = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
            dcHour = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
            dcMinute = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
            dcSecond = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
            dcMilli = VFP.Tools.ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

            return success;
        }


        /// <summary>
        /// Get System Counter Statistics
        /// </summary>
        /// <param name="index"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // A description already cached for this index is returned without any bus traffic.
            // Only successful fetches are stored, so a failed request is tried again on the next
            // call.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }

            // Selector 4 returns an 8-byte header followed by the text, the same reply
            // GetIndividualSystemStatistic decodes. The byte index is widened to 16 bits for the
            // request.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x04);
            cmd.WriteUShort(index);
            int comm = Comm.Execute(cmd, true);
            if (comm != 0)
                return comm;
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The whole reply is decoded, then the first eight characters are dropped to remove
            // the header. That leaves only the text, which is then cached under the index.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;
            return 0;
        }

        /// <summary>
        /// Get Individual System Statistic
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lastIndex"></param>
        /// <param name="value"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description)
        {
            // Sends the same request as GetSystemStatisticsDefinition but also decodes the header:
            // bytes 2 and 3 hold the last index, bytes 4 to 7 the 32-bit value, and the text runs
            // from byte 8 to the end. Nothing is cached here.
            AEBusCmdData cmd = new AEBusCmdData(0xDC);
            cmd.WriteUShort(0x04);
            cmd.WriteUShort(index);
            int comm = Comm.Execute(cmd, true);
            if (comm != 0)
                return comm;
            // A reply shorter than the 8-byte header returns -1 and leaves every ref output
            // unchanged; an exactly 8-byte reply yields an empty description.
            if (cmd.ReceivedDataLength < 8)
                return -1;
            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return comm;
        }

        /// <summary>
        /// Get System Statistics Count
        /// </summary>
        /// <param name="StatisticsCount">System Stats Count</param>
        /// <returns></returns>
        public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount)
        {
            // Asks selector 4 for index 1 and reads only header bytes 2 and 3, the same field that
            // GetIndividualSystemStatistic returns as lastIndex.
            AEBusCmdData cmd = new AEBusCmdData(0xDC); 
            cmd.WriteUShort(0x04);
            cmd.WriteUShort(0x01);
            int comm = Comm.Execute(cmd, true);

            if (comm != 0)
                return comm;
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return comm;
        }

        /// <summary>
        /// Get Fault Code List
        /// </summary>
        /// <param name="faultList">List of fault codes</param> 
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            // Command 0xDF with parameter 1 returns the current fault codes, which are decoded as
            // 16-bit pairs the same way as in GetMaskedFaultCodeList, including dropping a
            // trailing odd byte.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(0x01);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return success;
        }

        /// <summary>
        /// Get Warning Code List
        /// </summary>
        /// <param name="warningList">List of warning codes</param> 
        /// <returns>0 - Success, <0 communications error, >0 parameter set error (1 - out of range)</returns>
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            // Works like GetFaultCodeList with parameter 2. Because the list is cleared first, a
            // failed exchange leaves it empty.
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            cmd.WriteByte(0x02);
            int success = Comm.Execute(cmd, true);
            if (success != 0)
                return success;
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return success;
        }
        #endregion Technical
    }
}
