/*
 * Reads frequency, tuning, pulsing, fast data acquisition and statistics settings back from the
 * generator, with one bus query per method. Every method follows the same path. It builds an
 * AEBusCmdData for the FREQUENCY_CONFIG command, sets a subcommand, sometimes appends a selector
 * word or byte that picks which value or pulse state the device returns, and passes the command to
 * Comm.Execute. A nonzero result is returned at once: ref arguments keep the values the caller
 * passed, and out arguments stay at the zeros set first. On zero, the reply bytes in
 * cmd.ReceivedData are decoded at fixed offsets with BitConverter. The methods keep no state of
 * their own besides the shared Comm channel, and no call order is required between them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AECommLibrary;


#region File description

//This is a source file for RF Generator VFP (Virtual Front Panel) project.
//
//Source file name: Device_7434757_A00.cs
//
//The device drivers framework provides device specific implementation of
//the generic RF Generator settings and monitoring functions        

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434757_A00 : AEDevice,
        // Main Form

        Forms.Main.Input.IPowerOnOff,

        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,

        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,

        Forms.Main.Readout.IExternalReadbackBias,

        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,

        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,

        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,

        // Configuration Menu

        // Serial Port
        Forms.Configuration.SerialPort.ISerialPort,

        // Ethernet
        Forms.Configuration.Network.INetwork,

        // Watchdog
        Forms.Configuration.Watchdog.IWatchdog,

        // Limits Configuration/Readout (A60/A200)
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,

        // Setpoint Ramping
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,

        // Real-Time Clock
        Forms.Configuration.RTC.IRealTimeClock,

        // Recipe
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,


        // PIN
        Forms.Configuration.PIN.IPINReadOnly,

        // ARC Config

        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,

        // CEX

        Forms.Configuration.CEX.ICexControl,

        // IMD

        Forms.Configuration.IMD.IIMDControl,
        // Pulsing Config

        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,

        // Frequency Config

        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,

        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,

        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,

        // User Card
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,

        // Dual Pulsing
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,

        // General
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,

        // Configuration Files
        Forms.Configuration.ConfigFile.IDeviceConfig,

        // Sync Technology
         Forms.Configuration.SyncTech.ISyncTech,

        // Smith Chart
        Forms.SmithChart.ISmithChart,

        // Logging
        Forms.Logging.ILogging,

        // Real-Time Monitor
        Forms.Monitor.IMonitor,

        // Statistics Display
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Fast DAQ
        Forms.FastDAQ.IFastDAQ,

        // Technical Menu

        // PIN
        Forms.Technical.PIN.IPINEdit,

        // Loop Operation
        Forms.Technical.ControlLoop.ILoopOperation,

        // DAC Slider
        Forms.Technical.ControlLoop.IDACSlider,

        // Analog Readbacks
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,

        // Measured & Sensed RF Power, Frequency & Reflected Power
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,

        // User Card Functions
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,

        // Thermistor Values
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,

        // FPGA DMA Interface
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,

        // Masked Faults
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,


        // Performance Monitor
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,


        // Fan Control
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,

        // User Interface LEDs
        Forms.Technical.LEDPanel.ILEDPanel,

        // Dc Section
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,

        // CEX
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,

        // DC Fault Log
        Forms.Technical.DCFaultLog.IDCFaultLog,


        // EEPROM
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,


        // Tuning Log
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,

        // Sweep Log
        Forms.SweepLog.ISweepLog,

        // Statistics Reset
        Forms.ResetStatistics.IResetStatistics,

        // Logging
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,

        // Configuration File Edit
        Forms.ConfigFileEditor.IConfigFile,

        // Easy Button
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,

        // Auto Run
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {

        #region IGammaThresholdPulsing Members

        // Queries the FREQUENCY_STEP_GAIN subcommand with no payload and returns the first two
        // reply bytes as an unsigned gain. As in every getter here, zero means gain was written,
        // and any other value means it was left as the caller supplied it.
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.FREQUENCY_STEP_GAIN;
            // The integer from Execute is the only status this method reports; a nonzero code is
            // passed up unchanged rather than mapped or thrown.
            int result = Comm.Execute(cmd, true);
            // Returning before decoding means a failed exchange never touches ReceivedData, so
            // gain keeps its incoming value.
            if (result != 0) { return result; }
            // BitConverter reads in the host's byte order, so on a little-endian machine reply
            // bytes 0x10, 0x00 give a gain of 16.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads the high gamma detection threshold with an empty payload, so the reply is whatever
        // the device returns when no selector is given; the overload below adds one.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.GAMMA_DETECT_THRESHOLD_HIGH;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }


        // Maps the caller's pulse state to a selector word before sending: state 0 sends 2, state
        // 1 sends 1, and every other value, negatives included, sends 3. For example, state 7 and
        // state -1 both send 3. GetGammaThresholdLow and GetTuningStepTime use the same mapping,
        // so a change to it has to be made in all three.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.GAMMA_DETECT_THRESHOLD_HIGH;
            // Exactly one selector word is written whichever branch runs, so this overload always
            // sends a selector.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Low-threshold counterpart of the unselected GetGammaThresholdHigh; only the subcommand
        // differs.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.GAMMA_DETECT_THRESHOLD_LOW;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Uses the same state-to-selector mapping as the high-threshold overload (0 sends 2, 1
        // sends 1, anything else sends 3), then turns the first two reply bytes into the
        // threshold.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.GAMMA_DETECT_THRESHOLD_LOW;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads the maximum tuning step count with an empty payload. GetMaxTuningCountPulsing uses
        // the same subcommand and differs only by sending a selector.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MAX_TUNING_STEPS;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MAX_TUNING_STEPS;
            // The selector 1 is written with WriteShort, a signed write, unlike the WriteUShort
            // selectors elsewhere in this file; for the value 1 both carry the same number.
            cmd.WriteShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }


        #endregion

        #region IIgnitionMode members

        // Reads the IGNITION_TYPE subcommand and returns its raw 16-bit value without checking it
        // against any set of modes.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.IGNITION_TYPE;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Operation Lock members

        // Returns the CEX_OPERATION_LOCK value exactly as read, with no validation of the mode.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.CEX_OPERATION_LOCK;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Scan Step Size members

        // The reply is decoded as a 16-bit value and only then widened to UInt32, so stepSize
        // never exceeds 65535 even though the parameter is 32 bits wide. Reply bytes from index 2
        // on are ignored.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.SCAN_STEP_SIZE;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            stepSize = (uint)BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Operation Mode members

        // Reads CEX_OPERATION_MODE the same way as the lock mode: empty payload, then the first
        // two reply bytes.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.CEX_OPERATION_MODE;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Tuning Step Time members

        // Unselected read of the tuning step time; the overload below sends a pulse-state
        // selector.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.TUNING_STEP_TIME;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Selects the pulse state with the shared mapping (0 sends 2, 1 sends 1, any other value
        // sends 3) and reads a 16-bit step time from the reply.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.TUNING_STEP_TIME;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Tuning Gain Delay members

        // Reads TUNING_GAIN_DELAY with no payload and returns reply bytes 0 and 1 as the delay.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.TUNING_GAIN_DELAY;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region IMD

        // Reads IMD_FILTER_FREQUENCY and returns the raw 16-bit value without any scaling.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.IMD_FILTER_FREQUENCY;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Output Phase Offset Configuration Value members

        // Reads CEX_OUTPUT_PHASE_OFFSET as an unsigned 16-bit value and returns it unscaled.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.CEX_OUTPUT_PHASE_OFFSET;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion


        #region HBVR

        // Unlike its neighbours, this decodes the reply as a signed Int16, so bytes 0xFF, 0xFF on
        // a little-endian host give -1 rather than 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.USER_CORRECTION_COEFF;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads USER_LIMIT_MEMORY_MODE with an empty payload and returns the raw mode word.
        public virtual int GetUserLimitMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.USER_LIMIT_MEMORY_MODE;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads FIXED_FREQUENCY_MEMORY with an empty payload; the value is passed back undecoded.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.FIXED_FREQUENCY_MEMORY;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Shares its subcommand with GetFixedToVariableTuningMode but sends no selector. The value
        // returned is therefore whatever the device reports for an empty payload on that
        // subcommand.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.VARIABLE_FIXED_FIXED_VARIABLE_TUNING;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Sends the FIXED_TO_VARIABLE selector on the subcommand that GetVariableToFixedTuningMode
        // uses without one, so the two getters differ only in this payload word.
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.VARIABLE_FIXED_FIXED_VARIABLE_TUNING;
            cmd.WriteUShort(((UInt16)(FIXED_VARIABLE_FIXED_VARIABLE_TUNING_TYPES.FIXED_TO_VARIABLE)));
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads a packed five-byte reply: byte 0 is the readback DAC value and bytes 1 to 4 are
        // the filter time constant. Both out values are zeroed first because C# requires out
        // parameters to be assigned on every path, including the early return on a failed
        // exchange.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.USER_READBACK_FILTER_CONFIG;
            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            UserReadbackDAC = cmd.ReceivedData[0];
            // The 32-bit value starts at offset 1, not on a four-byte boundary.
            // BitConverter.ToUInt32 accepts any start index, so the packed layout is read in place
            // without copying.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
            return result;
        }

        // Sends a read request and decodes one reply holding shared pulsing settings followed by
        // two 24-byte per-state blocks, state one first. No ref argument is written unless the
        // exchange succeeds, so on failure all fifteen keep the caller's values.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled,
                                                  ref UInt16 pulsingDutyCycle,
                                                  ref UInt32 pulsingFrequency,
                                                  ref UInt32 stateOneSyncDelay,
                                                  ref UInt32 stateOneSetpoint,
                                                  ref UInt16 stateOneRegulationMode,
                                                  ref UInt16 stateOneAutoFreqTuning,
                                                  ref UInt32 stateOneFixedFreq,
                                                  ref UInt32 stateOneTuningStartFreq,
                                                  ref UInt32 stateZeroSyncDelay,
                                                  ref UInt32 stateZeroSetpoint,
                                                  ref UInt16 stateZeroRegulationMode,
                                                  ref UInt16 stateZeroAutoFreqTuning,
                                                  ref UInt32 stateZeroFixedFreq,
                                                  ref UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.DUAL_PULSING_CONTROLS;
            // The DATA_READ operation word is the only payload. It tells the device this request
            // reads the controls and carries no new values.
            cmd.WriteUShort((UInt16)DUAL_PULSING_CONTROLS_OPERATION.DATA_READ);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            // Header layout: bytes 0-1 hold the enabled flag, 2-3 the duty cycle and 4-7 the
            // pulsing frequency. The state blocks start at byte 8 for state one and at byte 32 for
            // state zero.
            pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            // Within each 24-byte block the regulation mode sits at block offset 8 and the auto
            // tuning word at offset 14, so bytes 18-21 for state one and 42-45 for state zero are
            // not decoded. For state one that gives 8 + 8 = 16 and 8 + 14 = 22.
            stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
            // State zero mirrors state one 24 bytes later: sync delay at 32, setpoint at 36,
            // regulation mode at 40, auto tuning at 46, fixed frequency at 48 and tuning start at
            // 52. The last read ends at byte 55, so the reply must hold at least 56 bytes or
            // BitConverter throws.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);

            return result;
        }

        // The four Fast DAQ configuration getters all use subcommand 55 and name the setting they
        // want through a DAQ_OPERATION_CONFIG selector word; this one asks for the memory type.
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort((UInt16)DAQ_OPERATION_CONFIG.DAQ_OPERATION_CONFIG_MEMORY_TYPE);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Same subcommand 55 request as the memory type, but with the trigger source selector.
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort((UInt16)DAQ_OPERATION_CONFIG.DAQ_OPERATION_CONFIG_TRIGGER_SOURCE);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Requests the trigger position through the subcommand 55 selector and reads a 16-bit
        // reply.
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort((UInt16)DAQ_OPERATION_CONFIG.DAQ_OPERATION_CONFIG_TRIGGER_POSITION);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // The sample rate is the only Fast DAQ configuration value decoded as 32 bits, so its
        // reply must carry at least four bytes.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort((UInt16)DAQ_OPERATION_CONFIG.DAQ_OPERATION_CONFIG_SAMPLE_RATE);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        // Polls subcommand 56 with no payload and splits its single status byte into five flags.
        // Execute is called with false here and in GetFastDAQData, while the configuration getters
        // pass true. The ref flags are left untouched when the exchange fails.
        public virtual int GetFastDAQStatus(ref bool acquireData,
                                            ref bool armed,
                                            ref bool triggered,
                                            ref bool dataAvailable,
                                            ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 56;
            int result = Comm.Execute(cmd, false);
            if (result != 0)
            {
                return result;
            }

            byte status = cmd.ReceivedData[0];

            // Each flag is true only when every bit of its mask is set in the status byte. For
            // example, with a mask of 0x02 a status of 0x03 gives true, while a status of 0x01
            // gives false.
            acquireData = (status & (byte)FAST_DAQ_MASK.STATUS_MASK_ACQUIRE) == (byte)FAST_DAQ_MASK.STATUS_MASK_ACQUIRE;
            armed = (status & (byte)FAST_DAQ_MASK.STATUS_MASK_ARMED) == (byte)FAST_DAQ_MASK.STATUS_MASK_ARMED;
            triggered = (status & (byte)FAST_DAQ_MASK.STATUS_MASK_TRIGGERED) == (byte)FAST_DAQ_MASK.STATUS_MASK_TRIGGERED;
            dataAvailable = (status & (byte)FAST_DAQ_MASK.STATUS_MASK_DATA_AVAILABLE) == (byte)FAST_DAQ_MASK.STATUS_MASK_DATA_AVAILABLE;
            dataOverflow = (status & (byte)FAST_DAQ_MASK.STATUS_MASK_DATA_OVERFLOW) == (byte)FAST_DAQ_MASK.STATUS_MASK_DATA_OVERFLOW;
            return result;
        }

        // Fetches one page of captured samples for a channel. The reply holds the last page number
        // at bytes 2-3, the payload length at bytes 4-5 and the payload from byte 8 onward; bytes
        // 0-1 and 6-7 are not read.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 57;
            cmd.WriteUShort(channel);
            // The channel word must be written before the page number. Swapping these two writes
            // would swap their meaning in the request.
            cmd.WriteUShort(pageNum);
            int result = Comm.Execute(cmd, false);
            if (result != 0) { return result; }
            // lastPageNum is overwritten on every successful call, so it always reflects the reply
            // to the most recent page request.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            UInt16 length = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // data is replaced with a new array sized by the reply, so any buffer the caller
            // passed in is discarded, and a length of 0 yields an empty array. With a length of
            // 100, ReceivedData[8] to [107] land in data[0] to [99]. The reply must hold at least
            // 8 + length bytes for Array.Copy to succeed.
            data = new byte[length];
            Array.Copy(cmd.ReceivedData, 8, data, 0, length);

            return result;
        }

        // Subcommand 58, with the byte 1 as payload, returns two 16-bit ramp times: state one at
        // bytes 0-1 and state zero at bytes 2-3. The out values start at zero so they are defined
        // when the exchange fails.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 58;
            // This payload is a single byte written with WriteByte, not a 16-bit selector word
            // like most requests in this file.
            cmd.WriteByte(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Requests the READ_STATS_PCT operation and copies the whole reply into data, growing the
        // buffer only when it is too small. The array passed in must not be null, because its
        // Length is read before any allocation.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.STATS;
            cmd.WriteUShort((UInt16)STATS_OPERATION.READ_STATS_PCT);

            int result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }
            // Reallocation happens only when the reply is longer than the buffer. A 64-byte buffer
            // with a 40-byte reply keeps the same array, while an 80-byte reply replaces it with a
            // new 80-byte array.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            // Only the received bytes are copied. Any bytes of a larger buffer past the reply
            // are cleared.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            // With the 64-byte buffer and 40-byte reply, this clears indexes 40 to 63. After a
            // reallocation the count is zero and nothing is cleared.
            Array.Clear(data, cmd.ReceivedDataLength, data.Length - cmd.ReceivedDataLength);
            return result;
        }

        // Reads FAST_IGNITION_SWEEP_TIME as a 16-bit value, with no payload.
        public virtual int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.FAST_IGNITION_SWEEP_TIME;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Reads FAST_IGNITION_RAMP_TIME the same way as the sweep time.
        public virtual int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.FAST_IGNITION_RAMP_TIME;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Same request and reply shape as GetPowerEdgeRampTime but on subcommand 64: payload byte
        // 1, state one time at bytes 0-1 and state zero time at bytes 2-3.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 64;
            cmd.WriteByte(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // The three measured-pulse getters share MEASURED_PULSING_PARAMS and differ only in the
        // selector. Each reply carries a 32-bit frequency at bytes 0-3 and a 16-bit duty cycle at
        // bytes 4-5; this one sends PSYNC_IN_FREQUENCY.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency,
                                                               out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MEASURED_PULSING_PARAMS;
            cmd.WriteUShort((UInt16)MEASURED_PULSING_PARAMETERS.PSYNC_IN_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Sends RF_OUTPUT_FREQUENCY_DC on the same subcommand; the decoding matches the PSync
        // input reading.
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency,
                                                                out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MEASURED_PULSING_PARAMS;
            cmd.WriteUShort((UInt16)MEASURED_PULSING_PARAMETERS.RF_OUTPUT_FREQUENCY_DC);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Sends PSYNC_BURST_FREQUENCY and applies the same six-byte decode.
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency,
                                                                    out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MEASURED_PULSING_PARAMS;
            cmd.WriteUShort((UInt16)MEASURED_PULSING_PARAMETERS.PSYNC_BURST_FREQUENCY);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Uses the STATE1_STATE0_RFO_DELAYS selector on the same subcommand. Its reply differs in
        // shape from the other three: two 16-bit delays, state one first.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay,
                                                                           out UInt16 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.MEASURED_PULSING_PARAMS;
            cmd.WriteUShort((UInt16)MEASURED_PULSING_PARAMETERS.STATE1_STATE0_RFO_DELAYS);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Reads STATS_TIME with no payload and returns the 16-bit window.
        public virtual int GetStatisticsTimeWindow(ref UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = (byte)FREQ_SUB_CMD.STATS_TIME;
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Subcommand 69 returns a threshold chosen by the selector word. It is 1 here and 2 in
        // GetPulseDutyCycleWarningThreshold, and the selector is the only difference between the
        // two.
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 69;
            cmd.WriteUShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Identical to the frequency threshold getter except that it sends selector 2.
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Subcommand 70 with selector word 1 returns a packed nine-byte record. Two 16-bit error
        // values sit at bytes 0-1 and 2-3, then five single-byte flags at bytes 4 to 8. All seven
        // outputs are zeroed first, so on a failed exchange the caller sees zeros rather than
        // leftover values.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError,
                                                                  out UInt16 dutyError,
                                                                  out byte freqWarning,
                                                                  out byte dutyWarning,
                                                                  out byte freqFault,
                                                                  out byte dutyFault,
                                                                  out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)COMMAND.FREQUENCY_CONFIG);
            cmd.SubCommand = 70;
            cmd.WriteUShort(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) { return result; }

            freqError = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // The flag bytes are copied as raw bytes rather than tested against masks as in
            // GetFastDAQStatus, so whatever nonzero value the device sends reaches the caller
            // unchanged.
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault = cmd.ReceivedData[6];
            dutyFault = cmd.ReceivedData[7];
            hiPowerFault = cmd.ReceivedData[8];

            return result;
        }

        #endregion

    }
}
