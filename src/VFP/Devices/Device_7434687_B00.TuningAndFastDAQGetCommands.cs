/*
 * Reads tuning, ignition, CEX, pulsing, statistics and fast DAQ settings from the generator, with
 * one bus query per method, as part of the Device_7434687_B00 partial class. Each method builds
 * its own AEBusCmdData addressed to Constants.APIAddress and sets a sub-command. Some methods then
 * append a selector that picks which item, or which pulsing state, to read. The command is passed
 * to Comm.Execute. A result other than SerialPortError.NoError is returned at once; otherwise
 * fixed offsets of ReceivedData are decoded with BitConverter into the caller's arguments. The
 * methods keep no state of their own beyond the shared Comm object, and none relies on another
 * having run first.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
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
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434687_B00 :
        AEDevice,
        IPowerOnOff,

        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,

        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,

        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,

        IBasicViewDualPulsing,
        IBasicViewStandard,

        //Configuration Form
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,

        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        // End Configuration Forms

        // Dual Pulsing Forms
        IDualPulsingParamConsolidated,
        // End Dual Pulsing Forms

        ISmithChart,

        //Data Logging tab
        ICustomerInternalDataLogging,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ,

        // Technical Forms
        IPINEdit,

        ILoopOperation,
        IDACSlider,

        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,

        IMeasurementData,
        IMeasurementCorrectionFactors,

        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,

        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,

        IRegisterEditor,
        IDCSectionFPGA,

        IMaskedFaultsNV,

        IPerformanceMonitorStatistics,

        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,

        ILEDPanel,

        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,

        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        IDCFaultLog,
        // End Technical Forms

        IEEPROMDigitalSignature,
        IEEPROM,

        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,

        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        IAutoRunDualPulsing,
        IAutoRun,

        IEasyButton
    {
        #region Get Method Device Version 1.03

        /// <summary>
        /// This gets the gamma threshold high.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // Each call builds its own command object, so a selector written by one query never
            // carries over to another.
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetGammaThresholdHigh;

            // Execute's int result is also this method's return value. Callers compare it with
            // SerialPortError.NoError and read the reply from DeviceData.ReceivedData only when
            // they match.
            int readResult = Comm.Execute(DeviceData, true);

            // On any error the method returns before touching threshold, so the ref argument keeps
            // whatever the caller passed in. Callers must check the return code before trusting
            // it.
            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // BitConverter follows the host byte order, so on a little-endian PC the reply bytes
            // 0x10 0x27 decode to 10000. ReceivedDataLength is not checked; the two bytes are
            // taken from ReceivedData as it stands.
            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the gamma threshold high.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetGammaThresholdHigh;
            // Maps state to a shared-memory selector. 0 picks the state-0 copy and 1 the state-1
            // copy; any other value, such as 2 or -1, falls through to the active copy. The
            // selector follows the sub-command as one unsigned 16-bit word.
            if (state == 0)
                DeviceData.WriteUShort(Constants.SharedMemoryState0);
            else if (state == 1)
                DeviceData.WriteUShort(Constants.SharedMemoryState1);
            else
                DeviceData.WriteUShort(Constants.SharedMemoryActive);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The reply layout matches the overload without a state: one 16-bit value at offset 0,
            // whichever copy was selected.
            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the gamma threshold low.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            // Same request shape as GetGammaThresholdHigh, differing only in the sub-command. No
            // selector is written, so the device alone decides which stored copy it returns.
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetGammaThresholdLow;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the gamma threshold low.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetGammaThresholdLow;
            // Same 0, 1 and other mapping as GetGammaThresholdHigh(int, ref ushort), so one state
            // value selects the same copy for both thresholds.
            if (state == 0)
                DeviceData.WriteUShort(Constants.SharedMemoryState0);
            else if (state == 1)
                DeviceData.WriteUShort(Constants.SharedMemoryState1);
            else
                DeviceData.WriteUShort(Constants.SharedMemoryActive);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // A failed Execute returns before this line, leaving threshold unchanged for the
            // caller.
            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the max tuning count.
        /// </summary>
        /// <param name="count">count</param>
        /// <returns></returns>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // Plain query with no selector. The state-specific read is GetMaxTuningCountPulsing
            // below.
            DeviceData.SubCommand = Constants.SubCmdGetMaxTuningCount;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            count = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the max tuning count.
        /// </summary>
        /// <param name="count">count</param>
        /// <returns></returns>
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetMaxTuningCount;
            // This variant takes no state argument and always appends the state-1 selector.
            // GetMaxTuningCount sends the same sub-command with no selector at all.
            DeviceData.WriteShort(Constants.SharedMemoryState1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Decoded as an unsigned 16-bit count, so the value ranges from 0 to 65535.
            count = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the ignition mode.
        /// </summary>
        /// <param name="mode">mode</param>
        /// <returns></returns>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // The ignition mode is handed back as the raw 16-bit code from the reply; no mapping
            // to names or range check happens here.
            DeviceData.SubCommand = Constants.SubCmdGetIgnitionMode;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            mode = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the CEX lock mode.
        /// </summary>
        /// <param name="LockMode">See ALTEVEL Bus Protocol Specification Appendix D Ignition and CEX Auto-Run modes</param>
        /// <returns></returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // As with the ignition mode, the lock mode is returned as the raw code, and
            // interpreting it is left to the caller.
            DeviceData.SubCommand = Constants.SubCmdGetCexLockMode;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            LockMode = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the scan step size.
        /// </summary>
        /// <param name="stepSize">stepSize</param>
        /// <returns></returns>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetScanStepSize;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Only two bytes are decoded here, so stepSize is set to a value from 0 to 65535 even
            // though the parameter is a uint.
            stepSize = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the CEX output mode.
        /// </summary>
        /// <param name="OutputMode">See ALTEVEL Bus Protocol Specification Appendix D Ignition and CEX Auto-Run modes</param>
        /// <returns></returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode) 
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // No selector is written; the whole reply beyond its first two bytes is ignored.
            DeviceData.SubCommand = Constants.SubCmdGetCexOutputMode;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            OutputMode = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the tuning step time.
        /// The time delay between coarse tuning movements.
        /// </summary>
        /// <param name="time">time</param>
        /// <returns></returns>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // Reads the step time without a selector. The overload below adds a state selector to
            // the same sub-command.
            DeviceData.SubCommand = Constants.SubCmdGetTuningStepTime;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the tuning step time.
        /// The time delay between coarse tuning movements.
        /// </summary>
        /// <param name="time">time</param>
        /// <returns></returns>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetTuningStepTime;
            // Same state mapping as the gamma threshold overloads: 0 gives the state-0 copy, 1 the
            // state-1 copy, and anything else the active copy.
            if (state == 0)
                DeviceData.WriteUShort(Constants.SharedMemoryState0);
            else if (state == 1)
                DeviceData.WriteUShort(Constants.SharedMemoryState1);
            else
                DeviceData.WriteUShort(Constants.SharedMemoryActive);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The state selector changes only which copy the device reports; the reply is still
            // one 16-bit value at offset 0.
            time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the tuning gain delay.
        /// </summary>
        /// <param name="delay">delay</param>
        /// <returns></returns>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            // Simple two-byte query. A failure leaves delay as the caller passed it.
            DeviceData.SubCommand = Constants.SubCmdGetTuningGainDelay;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            delay = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the CEX output phase offset.
        /// </summary>
        /// <param name="OutputPhaseOffset">OutputPhaseOffset</param>
        /// <returns></returns>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetCEXOutputPhaseOffset;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Decoded as unsigned, so a reply word of 0xFFFF gives 65535 rather than a negative
            // value.
            OutputPhaseOffset = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the user power correction coefficient.
        /// </summary>
        /// <param name="coeff">coeff</param>
        /// <returns></returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPowerCorrectionCoefficient;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Unlike its neighbours this value is decoded as signed 16-bit. A reply word of 0xFFFE
            // yields -2, and the range is -32768 to 32767.
            coeff = BitConverter.ToInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the fixed frequency memory mode.
        /// </summary>
        /// <param name="mode">mode</param>
        /// <returns></returns>
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFixedFrequencyMemoryMode;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The mode is the raw 16-bit code at offset 0; no validation is done here.
            mode = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the variable to fixed tuning mode.
        /// This command gets the mode used in variable to fixed tuning operations.
        /// </summary>
        /// <param name="mode">mode</param>
        /// <returns></returns>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetVariableToFixedTuningMode;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The mode is returned as the raw code the device reports.
            mode = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the user readback filter configuration.
        /// </summary>
        /// <param name="UserReadbackDAC">UserReadbackDAC</param>
        /// <param name="UserFilterTimeConstant">UserFilterTimeConstant</param>
        /// <returns></returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters must be assigned on every path, so both start at zero. On an error
            // the caller gets these zeros, whereas the ref getters above leave the caller's values
            // in place.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetUserReadbackFilterConfig;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Byte 0 holds the DAC selection as a single byte.
            UserReadbackDAC = DeviceData.ReceivedData[0];
            // The time constant follows at offset 1, not aligned to four bytes, so the reply needs
            // at least five bytes (0 through 4) for both values to decode.
            UserFilterTimeConstant = BitConverter.ToUInt32(DeviceData.ReceivedData, 1);

            return readResult;
        }

        /// <summary>
        /// Gets the dual pulsing controls.
        /// </summary>
        /// <param name="pulsingEnabled">0 disable/1 enable</param>
        /// <param name="pulsingDutyCycle">10 – 90%</param>
        /// <param name="pulsingFrequency">27120 – 100000 Hz</param>
        /// <param name="stateOneSyncDelay">0 – 100000 ns</param>
        /// <param name="stateOneSetpoint">units of power</param>
        /// <param name="stateOneRegulationMode">see Appendix D Regulation modes / 0x8020 = forward closed loop power control</param>
        /// <param name="stateOneAutoFreqTuning">see Appendix D AFT modes / 00 = manual mode</param>
        /// <param name="stateOneFixedFreq">27120 – 100000</param>
        /// <param name="stateOneTuningStartFreq">27120 – 100000</param>
        /// <param name="stateZeroSyncDelay">0 – 100000</param>
        /// <param name="stateZeroSetpoint">units of power</param>
        /// <param name="stateZeroRegulationMode">see Appendix D Regulation modes</param>
        /// <param name="stateZeroAutoFreqTuning">see Appendix D AFT modes / 00 = manual mode</param>
        /// <param name="stateZeroFixedFreq">27120 – 100000</param>
        /// <param name="stateZeroTuningStartFreq">27120 – 100000</param>
        /// <returns></returns>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode,
                                                      ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq, ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint,
                                                      ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetDualPulsingControls;
            // Selector 1 precedes the query. All fifteen outputs come from the single reply this
            // one request produces.
            DeviceData.WriteUShort(0x1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Bytes 0 to 7 hold the fields shared by both states: enable at 0, duty cycle at 2,
            // and the four-byte pulse frequency at 4.
            pulsingEnabled = BitConverter.ToUInt16(DeviceData.ReceivedData, 0); 
            pulsingDutyCycle = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(DeviceData.ReceivedData, 4);
            // The state-one block starts at offset 8 and the state-zero block at 32. Each
            // state-zero field sits exactly 24 bytes after its state-one counterpart: setpoint at
            // 12 and 36, fixed frequency at 24 and 48.
            stateOneSyncDelay = BitConverter.ToUInt32(DeviceData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(DeviceData.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(DeviceData.ReceivedData,16);
            // Offsets 18 to 21 are not read: regulation mode ends at 17 and the AFT mode is taken
            // from 22. The state-zero block skips 42 to 45 the same way.
            stateOneAutoFreqTuning = BitConverter.ToUInt16(DeviceData.ReceivedData,22);
            stateOneFixedFreq = BitConverter.ToUInt32(DeviceData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(DeviceData.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(DeviceData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(DeviceData.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(DeviceData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(DeviceData.ReceivedData,46);
            stateZeroFixedFreq = BitConverter.ToUInt32(DeviceData.ReceivedData, 48);
            // The last field ends at offset 55, so ReceivedData must hold at least 56 bytes. If it
            // is shorter, BitConverter throws after the earlier ref arguments have already been
            // assigned.
            stateZeroTuningStartFreq = BitConverter.ToUInt32(DeviceData.ReceivedData, 52);

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ memory type.
        /// </summary>
        /// <param name="type">type</param>
        /// <returns></returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQConfiguration;
            // The fast DAQ configuration getters share SubCmdGetFastDAQConfiguration and differ
            // only in this selector: 1 memory type, 2 trigger source, 3 trigger position, 4 sample
            // rate.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            type = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ trigger source.
        /// </summary>
        /// <param name="source">source</param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQConfiguration;
            // Selector 2 picks the trigger source from the same configuration sub-command.
            DeviceData.WriteUShort(2);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            source = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ trigger position.
        /// </summary>
        /// <param name="position">position</param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQConfiguration;
            // Selector 3 picks the trigger position. It is decoded as two bytes like the memory
            // type and trigger source.
            DeviceData.WriteUShort(3);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            position = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ sample rate.
        /// </summary>
        /// <param name="rate">rate</param>
        /// <returns></returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQConfiguration;
            // Selector 4 picks the sample rate.
            DeviceData.WriteUShort(4);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The sample rate is the only fast DAQ configuration item decoded as four bytes,
            // giving a range up to 4294967295.
            rate = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ status.
        /// </summary>
        /// <param name="acquireData">acquireData</param>
        /// <param name="armed">armed</param>
        /// <param name="triggered">triggered</param>
        /// <param name="dataAvailable">dataAvailable</param>
        /// <param name="dataOverflow">dataOverflow</param>
        /// <returns></returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQStatus;

            // Passes false as Execute's second argument where the configuration getters pass true.
            // This method and GetFastDAQData are the only two in this file that do so.
            int readResult = Comm.Execute(DeviceData, false);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Only byte 0 of the reply is used, and each flag is one bit of it.
            byte status = DeviceData.ReceivedData[0];
            // For a status byte of 0x0B (binary 1011), acquireData, armed and dataAvailable come
            // out true, while triggered and dataOverflow come out false.
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            // 0x010 is 16, which is bit 4. Bits 5 to 7 of the status byte are ignored.
            dataOverflow = (status & 0x010) == 0x010;

            return readResult;
        }

        /// <summary>
        /// This gets the fast DAQ data.
        /// To use this command, you must specify the desired channel and page number.
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="pageNum">pageNum</param>
        /// <param name="data">data</param>
        /// <param name="lastPageNum">lastPageNum</param>
        /// <returns></returns>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastDAQData;
            // The request carries two 16-bit words in order: channel first, then the page number.
            DeviceData.WriteUShort(channel);
            DeviceData.WriteUShort(pageNum);

            int readResult = Comm.Execute(DeviceData, false);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Bytes 0 and 1 of the reply are not read. lastPageNum comes from bytes 2 and 3 and is
            // assigned before the payload is copied.
            lastPageNum = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);

            // Despite its name, the word at offset 4 is used as the byte length of this page's
            // payload.
            ushort maxPageNum = BitConverter.ToUInt16(DeviceData.ReceivedData, 4);

            // On success data is replaced by a new array of that length, whatever the caller
            // passed in. A length of 0 yields an empty array.
            data = new byte[maxPageNum];

            // The payload starts at offset 8; bytes 6 and 7 are skipped. For a length of 512,
            // ReceivedData[8] through ReceivedData[519] are copied. If ReceivedData is shorter,
            // Array.Copy throws instead of returning an error code.
            Array.Copy(DeviceData.ReceivedData, 8, data, 0, maxPageNum);

            return readResult;
        }

        /// <summary>
        /// This gets the power edge ramp time.
        /// </summary>
        /// <param name="state1Time">state1Time</param>
        /// <param name="state0Time">state0Time</param>
        /// <returns></returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time) 
        {
            // Both outputs start at zero, so the caller sees zeros when Execute fails.
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPowerEdgeRampTime;
            // This selector is a single byte written with WriteByte, not the 16-bit word most
            // getters here use. GetFrequencyEdgeRampTime sends the same one-byte 1.
            DeviceData.WriteByte(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // One reply carries both states: the state-1 time at offset 0 and the state-0 time at
            // offset 2.
            state1Time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);

            return readResult;
        }

        /// <summary>
        /// Gets the statistics data.
        /// To read statistics data.
        /// </summary>
        /// <param name="data">data</param>
        /// <returns></returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetStatisticsData;

            // No selector is sent; the reply length varies and is taken from ReceivedDataLength
            // below.
            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // The caller's buffer is reused when it is at least as long as the reply, and replaced
            // only when it is shorter. It is never shrunk, so a larger buffer receives the reply
            // bytes and any bytes past ReceivedDataLength are set to zero. The data argument must
            // not be null, because its Length is read here.
            if (data.Length < DeviceData.ReceivedDataLength)
            {
                data = new byte[DeviceData.ReceivedDataLength];
            }

            // For a 40-byte reply into a 64-byte buffer, bytes 0 to 39 get the reply and
            // Array.Clear zeroes bytes 40 to 63. Into a 16-byte buffer, a new 40-byte array is
            // made and the clear count is 0.
            Array.Copy(DeviceData.ReceivedData, data, DeviceData.ReceivedDataLength);
            Array.Clear(data, DeviceData.ReceivedDataLength, data.Length - DeviceData.ReceivedDataLength);

            return readResult;
        }

        /// <summary>
        /// This gets the fast ignition sweep time.
        /// </summary>
        /// <param name="CurrentSweepTime">CurrentSweepTime</param>
        /// <returns></returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastIgnitionSweepTime;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Two-byte sweep time at offset 0. A failure leaves CurrentSweepTime unchanged.
            CurrentSweepTime = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast ignition ramp time.
        /// </summary>
        /// <param name="CurrentRampTime">CurrentRampTime</param>
        /// <returns></returns>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastIgnitionRampTime;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Same layout as the sweep time, read through its own sub-command.
            CurrentRampTime = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the frequency edge ramp time.
        /// </summary>
        /// <param name="state1Time">state1Time</param>
        /// <param name="state0Time">state0Time</param>
        /// <returns></returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time) 
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFrequencyEdgeRampTime;
            // One-byte selector 1, matching GetPowerEdgeRampTime.
            DeviceData.WriteByte(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Laid out like the power edge ramp reply: state 1 at offset 0, state 0 at offset 2.
            state1Time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);

            return readResult;
        }

        /// <summary>
        /// This gets the measured pulsing parameters P sync in.
        /// </summary>
        /// <param name="frequency">Pulsing frequency</param>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle) 
        {
            // Both outputs are zeroed first, so on error the caller receives zeros rather than its
            // earlier values.
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetMeasuredPulsingParameters;
            // Selector 0 asks for the measurement at the P sync input.
            // GetMeasuredPulsingParametersRFOutput sends 1 with the same sub-command.
            DeviceData.WriteUShort(0);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Frequency is four bytes at offset 0 and duty cycle two bytes at offset 4, so six
            // reply bytes are needed.
            frequency = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(DeviceData.ReceivedData, 4);

            return readResult;
        }

        /// <summary>
        /// This gets the measured pulsing parameters RF output.
        /// </summary>
        /// <param name="frequency">Pulsing frequency</param>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle) 
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetMeasuredPulsingParameters;
            // Selector 1 picks the RF output measurement. The reply layout is identical to the P
            // sync input reply.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            frequency = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(DeviceData.ReceivedData, 4);

            return readResult;
        }

        /// <summary>
        /// This gets the statistics time window.
        /// </summary>
        /// <param name="window">window</param>
        /// <returns></returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetStatisticsTimeWindow;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Two-byte window value at offset 0, with a range of 0 to 65535.
            window = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the pulse frequency warning threshold.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPulsingErrorAndWarningThresholds;
            // Selector 1 picks the frequency warning threshold. The next method sends 2 with the
            // same sub-command to get the duty-cycle threshold.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the pulse duty cycle warning threshold.
        /// </summary>
        /// <param name="threshold">threshold</param>
        /// <returns></returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPulsingErrorAndWarningThresholds;
            // Selector 2 picks the duty-cycle warning threshold from the shared thresholds
            // sub-command.
            DeviceData.WriteUShort(2);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            threshold = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the pulsing measurement errors and warnings.
        /// </summary>
        /// <param name="freqError">freqError</param>
        /// <param name="dutyError">dutyError</param>
        /// <param name="freqWarning">unassigned 0/1</param>
        /// <param name="dutyWarning">unassigned 0/1</param>
        /// <param name="freqFault">freqFault</param>
        /// <param name="dutyFault">dutyFault</param>
        /// <param name="hiPowerFault">hiPowerFault</param>
        /// <returns></returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven outputs are zeroed first, so a failed query gives zero for every one of
            // them.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPulsingErrorsAndWarnings;
            // Selector 1 precedes the query; this method never sends any other value.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Two 16-bit error values come first, at offsets 0 and 2. Five single-byte flags
            // follow at offsets 4 through 8, for nine bytes in all.
            freqError = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);
            // The flags are handed back as raw bytes. Unlike GetFastDAQStatus, this method does no
            // bit masking or conversion to bool.
            freqWarning = DeviceData.ReceivedData[4];
            dutyWarning = DeviceData.ReceivedData[5];
            freqFault = DeviceData.ReceivedData[6];
            dutyFault = DeviceData.ReceivedData[7];
            hiPowerFault = DeviceData.ReceivedData[8];

            return readResult;
        }

        /// <summary>
        /// This gets the statistics pulse freq duty sample count.
        /// </summary>
        /// <param name="count">count</param>
        /// <returns></returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetStatisticsPulseFreqDutySampleCount;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Two-byte count at offset 0, read without a selector.
            count = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// Gets the user low scale.
        /// </summary>
        /// <param name="lowScale">lowScale in uA</param>
        /// <returns></returns>
        public virtual int GetUserCardLowScale(out ushort lowScale) 
        {
            // Zeroed first because it is an out parameter; on error the caller sees 0.
            lowScale = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetUserCardILowScale;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            lowScale = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the requested statistics pulse mask time.
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="time">time</param>
        /// <returns></returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetStatisticsPulseMaskTime;
            // For the requested mask time, state 1 sends selector 1. Any other state value, 0
            // included, sends 3.
            if (state == 1)
                DeviceData.WriteUShort(1);
            else
                DeviceData.WriteUShort(3);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the actual statistics pulse mask time.
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="time">time</param>
        /// <returns></returns>
        public virtual int GetActualStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetStatisticsPulseMaskTime;
            // The actual mask time uses the even selectors: 2 for state 1, 4 otherwise. Across
            // both methods the selectors run 1 to 4, with requested values on odd numbers and
            // actual values on even ones.
            if (state == 1)
                DeviceData.WriteUShort(2);
            else
                DeviceData.WriteUShort(4);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            time = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }
        /// <summary>
        /// This gets the statistics sample rate.
        /// </summary>
        /// <param name="rate">rate</param>
        /// <returns></returns>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetRequestedStatisticsSampleRate;
            // Selector 1 is the only one sent for the sample rate.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            rate = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the statistics sample count.
        /// </summary>
        /// <param name="count">count</param>
        /// <returns></returns>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetRequestedStatisticsSampleCount;
            // The sample count uses its own sub-command with the same selector 1 as the sample
            // rate, and the same two-byte reply.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            count = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast ignition start delay.
        /// </summary>
        /// <param name="delay">delay</param>
        /// <returns></returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastIgnitionTiming;
            // The fast ignition timing items share one sub-command: 1 start delay, 2 max tuning
            // count, 3 tuning step time. Each is decoded as four bytes.
            DeviceData.WriteUShort(1);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            delay = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast ignition max tuning count.
        /// </summary>
        /// <param name="count">count</param>
        /// <returns></returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastIgnitionTiming;
            // Selector 2 picks the max tuning count. It is four bytes wide here, whereas
            // GetMaxTuningCount decodes two.
            DeviceData.WriteUShort(2);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            count = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the fast ignition tuning step time.
        /// </summary>
        /// <param name="time">time</param>
        /// <returns></returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetFastIgnitionTiming;
            // Selector 3 picks the tuning step time, decoded as a 32-bit value.
            DeviceData.WriteUShort(3);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            time = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);

            return readResult;
        }

        /// <summary>
        /// This gets the pulsing measurement delays.
        /// </summary>
        /// <param name="minimum">minimum</param>
        /// <param name="maximum">maximum</param>
        /// <param name="inflection">inflection</param>
        /// <returns></returns>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // All three outputs start at zero so they are assigned on the error path too.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetPulsingMeasurementDelays;

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            // Three consecutive 16-bit words: minimum at 0, maximum at 2, inflection at 4. No
            // relation between them, such as minimum not exceeding maximum, is checked here.
            minimum = BitConverter.ToUInt16(DeviceData.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(DeviceData.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(DeviceData.ReceivedData, 4);

            return readResult;
        }

        /// <summary>
        /// This gets the internal data logging capture mode customer.
        /// </summary>
        /// <param name="mode">mode</param>
        /// <returns></returns>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData DeviceData = new AEBusCmdData(Constants.APIAddress);

            DeviceData.SubCommand = Constants.SubCmdGetInternalLoggingCaptureMode;
            // Selector 0 picks the customer capture mode. The mode comes back as a 32-bit value at
            // offset 0.
            DeviceData.WriteUShort(0);

            int readResult = Comm.Execute(DeviceData, true);

            if (readResult != SerialPortError.NoError)
            {
                return readResult;
            }

            mode = BitConverter.ToUInt32(DeviceData.ReceivedData, 0);

            return readResult;
        }

        #endregion
    }
}
