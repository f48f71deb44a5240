/*
 * Reads thermistor temperatures, frequency and tuning settings, fast data acquisition (FastDAQ)
 * settings and data, statistics and pulsing ramp times from the generator, one device query per
 * method. Each method builds an AEBusCmdData for either TechnicalCommand.GET_THERMISTOR_TEMP or
 * Command.GET_FREQ_CONFIG, picks the value with a sub-command or selector argument, and sends it
 * through Comm.Execute. When the call returns zero, the method decodes cmd.ReceivedData at fixed
 * byte offsets into its ref or out parameters. A nonzero result is passed back unchanged and
 * nothing is decoded, so ref outputs keep whatever the caller passed in. The methods share no
 * fields here besides Comm.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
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
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Xml.XPath;
using System.Numerics;
using System.ComponentModel.Design.Serialization;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Class Virtuals
        #region ThermistorsP1.cs
        // Sends the thermistor command with selector byte 0 and reads a signed 16-bit value from
        // reply bytes 0–1. The value is returned as received, with no scaling applied.
        // BitConverter reads it in the host's byte order.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);
            cmd.WriteByte(0);
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Same request and decoding as GetColdplateTemperature, but with selector byte 1.
        public virtual int GetWaterInThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);
            cmd.WriteByte(1);
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Same request and decoding as GetColdplateTemperature, but with selector byte 2.
        public virtual int GetWaterOutThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);
            cmd.WriteByte(2);
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Maps T to a selector byte: T 1 sends 7 and T 2 sends 8. Any other T, such as 0 or 3,
        // returns -1 before anything is sent, and temp is left unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);

            // both devices
            if (T == 1)
                cmd.WriteByte(7);
            else if (T == 2) // second thermistor on the half power device
                cmd.WriteByte(8);
            else
                return -1;
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Decoding runs only after a zero return, so a failed call never reads ReceivedData.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // new for V38: explcit method to query thermistor 1 on half power device
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref Int16 temp)
        {
            // Accepts only T == 1, which sends selector byte 9. Any other T returns -1 without
            // contacting the device, so this method can never read the selectors used by
            // GetBoostThermistorTemperature.
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);
            
            // half power device only
            if (T == 1)
                cmd.WriteByte(9); // new for V38: half power boost thermistor
            else
                return -1;
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // T 1 sends selector byte 10 and T 2 sends 11. Every other value returns -1 at once, and
        // temp is untouched.
        public virtual int GetBuckThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)TechnicalCommand.GET_THERMISTOR_TEMP);

            // both 
            if (T == 1)
                cmd.WriteByte(10);
            // B25 only
            else if (T == 2)
                cmd.WriteByte(11);
            else
                return -1;
            
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region FrequencyConfigurationP1.cs

        // Sends the frequency-config sub-command with no argument and reads an unsigned 32-bit
        // value from reply bytes 0–3. GetFrequencyStepMaximum below is identical apart from the
        // sub-command.
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.FREQ_STEP_MIN;
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.FREQ_STEP_MAX;
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // The step-up and step-down gains are both 16-bit values from bytes 0–1. They differ only
        // in the sub-command sent.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.STEP_UP_GAIN;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.STEP_DOWN_GAIN;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // This overload sends no selector argument. The overload that takes a state appends a
        // selector word to the same sub-command.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.GAMMA_THRESHOLD;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Translates state into a selector word: state 0 sends 2, state 1 sends 1, and anything
        // else (for example 2, 7 or -1) sends 3. Out-of-range states are therefore never rejected;
        // they quietly read the third setting.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.GAMMA_THRESHOLD;

            // high
            if (state == 0) 
                cmd.WriteUShort(2);
            // low 
            else if (state == 1) 
                cmd.WriteUShort(1);
            // base
            else 
                cmd.WriteUShort(3);

            // The selector word is written before Execute, so it travels as the argument after the
            // sub-command.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Reads through its own sub-command, GAMMA_THRESHOLD_LOW, and decodes the same two-byte
        // unsigned value as the high threshold.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.GAMMA_THRESHOLD_LOW;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Uses the same state-to-selector mapping as the high-threshold overload (0→2, 1→1,
        // otherwise 3) on the GAMMA_THRESHOLD_LOW sub-command.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.GAMMA_THRESHOLD_LOW;

            // high
            if (state == 0)
                cmd.WriteUShort(2);
            // low 
            else if (state == 1)
                cmd.WriteUShort(1);
            // base
            else
                cmd.WriteUShort(3);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // With no argument this reads the plain tuning count. GetMaxTuningCountPulsing sends the
        // same sub-command with a selector.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.MAX_TUNING_COUNT;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.MAX_TUNING_COUNT;
            // A signed word 1 is the only difference from GetMaxTuningCount; the reply is decoded
            // the same way.
            cmd.WriteShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Ignition mode comes back as a 16-bit code in bytes 0–1 and is passed through without
        // interpretation.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.IGNITION_MODE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Both CEX mode getters (lock and output) read a raw 16-bit code from bytes 0–1 under
        // their own sub-commands.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.CEX_LOCK_MODE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.SCAN_STEP_SIZE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.CEX_OUTPUT_MODE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // This overload sends no selector. The state overload below uses the same sub-command plus
        // a selector word.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.TUNING_STEP_TIME;
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        
        // Same state mapping as the gamma-threshold overloads: state 0 sends 2, state 1 sends 1,
        // and any other state sends 3.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.TUNING_STEP_TIME;

            // high
            if (state == 0) 
                cmd.WriteUShort(2);
            // low 
            else if (state == 1) 
                cmd.WriteUShort(1);
            // base
            else 
                cmd.WriteUShort(3);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // The sub-command is GAIN_DELAY_TIME, and the reply is a 16-bit unsigned value.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.GAIN_DELAY_TIME;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Reads the IMD filter frequency as a raw 16-bit unsigned value from bytes 0–1.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.IMD_FILTER_FREQUENCY;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        // The phase offset is decoded as unsigned, so any sign handling has to be done by the
        // caller.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.CEX_OUTPUT_PHASE_OFFSET;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // The coefficient is decoded as a signed 16-bit value, so a reply of 0xFFFF arrives as -1.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.USER_POWER_CORRECTION_COEFF;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Returns the memory-mode code exactly as the device reports it.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.FIXED_FREQ_MEM_MODE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Both tuning-mode getters share the V_TO_F_TUNING_MODE sub-command. Selector word 0 reads
        // the variable-to-fixed mode and word 1 (in GetFixedToVariableTuningMode) reads the
        // fixed-to-variable mode.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.V_TO_F_TUNING_MODE;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;

        }
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.V_TO_F_TUNING_MODE;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Both outputs are out parameters, so they are zeroed first to satisfy definite
        // assignment. A failed call therefore reports 0 and 0 along with the error code.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.USER_READBACK_DAC_FILTER;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The reply is packed: one byte at offset 0, then an unsigned 32-bit value at offsets
            // 1–4, so at least 5 bytes are needed. BitConverter accepts the unaligned offset 1.
            UserReadbackDAC = cmd.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
            return ret;
        }
        // Reads the whole dual-pulsing control block in one request, using selector word 1, and
        // splits it into fifteen fields.
        public virtual int GetDualPulsingControls(
            ref UInt16 pulsingEnabled,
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
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = (byte)FreqConfigSubCmd.DUAL_PULSING_CONTROL;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Layout: enable at 0, duty cycle at 2, frequency at 4, then the state-one block at 8
            // (sync delay 8, setpoint 12, regulation mode 16, auto tuning 22, fixed frequency 24,
            // start frequency 28). The state-zero block repeats it 24 bytes later, from 32 to 55.
            // Bytes 18–21 and 42–45 are not read. A reply shorter than 56 bytes makes BitConverter
            // throw instead of returning a code.
            pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);

            return ret;
        }


        #endregion

        #region FastDAQP1.cs

        // Sub-command 55 is shared by four FastDAQ getters, which pick the setting with a selector
        // word. Word 1 reads the memory type here, 2 the trigger source, 3 the trigger position
        // and 4 the sample rate.
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Selector word 3 on sub-command 55; the position is a 16-bit value from bytes 0–1.
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        // Unlike the other three sub-command 55 getters, the sample rate is decoded as 32 bits
        // from bytes 0–3.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }
        // Sends sub-command 56 with no argument. Like GetFastDAQData, it passes false as the
        // second Execute argument, where the configuration getters pass true.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 56;

            int ret = Comm.Execute(cmd, false);
            if (ret != 0)
                return ret;

            // Each flag is one bit of reply byte 0. For example, status 0x0B (bits 0, 1 and 3)
            // gives acquireData, armed and dataAvailable true, and triggered and dataOverflow
            // false. Bits 5–7 are ignored.
            byte status = cmd.ReceivedData[0];
            acquireData = ((status & 0x01) == 0x01);
            armed = ((status & 0x02) == 0x02);
            triggered = ((status & 0x04) == 0x04);
            dataAvailable = ((status & 0x08) == 0x08);
            dataOverflow = ((status & 0x10) == 0x10);

            return ret;
        }
        // Requests one page of captured data with sub-command 57, sending the channel word and
        // then the page-number word in that order.
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 57;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);

            int ret = Comm.Execute(cmd, false);
            if (ret != 0)
                return ret;

            // Reply header: bytes 2–3 hold the last page number and bytes 4–5 the payload length.
            // Bytes 0–1 and 6–7 are not read, and the payload starts at offset 8.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            UInt16 dataLength = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // data is always replaced with a new array of exactly dataLength bytes. For example, a
            // length of 512 copies reply bytes 8–519, and a length of 0 yields an empty array.
            data = new byte[dataLength];
            Array.Copy(cmd.ReceivedData, 8, data, 0, dataLength);

            return ret;
        }	
        #endregion

        #region PulsingP1.cs

        // Sub-command 58 with selector byte 1 returns two 16-bit times: state one at bytes 0–1 and
        // state zero at bytes 2–3. Both outputs are zeroed first, so a failed call leaves them at
        // 0.
        public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            // Read ramp up state
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 58;
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;
            
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return ret;
        }

        // Sub-command 60 with word 0 returns the statistics block. data must be non-null because
        // its Length is read. It is passed by ref so the method can hand back a replacement array;
        // when the lengths already match, the caller's array is overwritten in place.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 60;
            cmd.WriteUShort(0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // The device may send additional variables past what is defined,
            // so size the buffer to hold exactly the whole reply.

            if (data.Length != cmd.ReceivedDataLength)
                data = new byte[cmd.ReceivedDataLength];

            // The copy length is data.Length, which always equals the reply length here.
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return ret;
        }

        // Sends sub-command 62 with no argument. This overload is not virtual, so derived devices
        // can override only the state overload.
        public int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 62;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // State 0 sends selector word 0, and every other state, including negative values, sends
        // 1.
        public virtual int GetFastIgnitionSweepTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 62;

            if (state == 0)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Sends sub-command 63 with no argument; the ramp time is a 16-bit value from bytes 0–1.
        // Like the plain sweep-time getter, it is not virtual.
        public int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 63;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Same selector rule as the sweep-time overload (0 sends 0, anything else sends 1),
        // applied to sub-command 63.
        public virtual int GetFastIgnitionRampTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 63;

            if (state == 0)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Sub-command 64 with selector byte 1 mirrors GetPowerEdgeRampTime: state one's time is at
        // bytes 0–1 and state zero's at 2–3. Both outputs are zeroed in case the call fails.
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            // Read ramp up state
            AEBusCmdData cmd = new AEBusCmdData((byte)Command.GET_FREQ_CONFIG);
            cmd.SubCommand = 64;
            cmd.WriteByte(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return ret;
        }

        #endregion

        #endregion
    }
}
