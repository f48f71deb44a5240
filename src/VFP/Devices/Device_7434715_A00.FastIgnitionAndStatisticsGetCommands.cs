/*
 * Reads configuration, status and measurement values from the generator for fast ignition, dual
 * pulsing, FastDAQ, pulse measurement and statistics, with one getter per query. Each method
 * builds an AECommLibrary.AEBusCmdData for command 0xF8 and sets a subcommand. Many methods also
 * write a ushort or byte selector that picks which value of a shared subcommand comes back. The
 * command runs through the shared Comm object. Any code other than ReturnCodes.NoError is returned
 * unchanged before the reply is touched; on NoError, fixed byte offsets of ReceivedData are
 * decoded into the output parameters. The methods keep no state of their own between calls, so
 * they can be called in any order.
 */
using System;
using VFP;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {

        #region VG-A01 specific commands

        /// <summary>
        /// Get user readback filter config
        /// </summary>
        /// <param name="UserReadbackDAC"></param>
        /// <param name="UserFilterTimeConstant"></param>
        /// <returns></returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {            
            // Both out parameters are set to zero first because C# requires out parameters to be
            // assigned before the early return on a failed Execute. A caller that gets an error
            // code therefore sees zeros, not leftover values.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            // Subcommand 0x35 is sent with no payload. The reply is read as a single byte followed
            // by a 32-bit value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x35; // Subcommand

            // The return value of Execute becomes the method's result. On any code other than
            // NoError the method returns before reading ReceivedData, so no reply parsing happens
            // on failure.
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Byte 0 is taken as is, and bytes 1..4 form the time constant. BitConverter uses the
            // host byte order, which on the usual little-endian hosts treats byte 1 as least
            // significant. The reply must therefore hold at least 5 bytes.
            UserReadbackDAC         = cmd.ReceivedData[0];
            UserFilterTimeConstant  = BitConverter.ToUInt32(cmd.ReceivedData, 1);

            return error;
        }
       
        /// <summary>
        /// Gets dual level pulsing controls
        /// </summary>
        /// <param name="pulsingEnabled"></param>
        /// <param name="pulsingDutyCycle"></param>
        /// <param name="pulsingFrequency"></param>
        /// <param name="state1SyncDelay"></param>
        /// <param name="state1Setpoint"></param>
        /// <param name="state1RegulationMode"></param>
        /// <param name="state1AutoFreqTuning"></param>
        /// <param name="state1FixedFreq"></param>
        /// <param name="state1TuningStartFreq"></param>
        /// <param name="state0SyncDelay"></param>
        /// <param name="state0Setpoint"></param>
        /// <param name="state0RegulationMode"></param>
        /// <param name="state0AutoFreqTuning"></param>
        /// <param name="state0FixedFreq"></param>
        /// <param name="state0TuningStartFreq"></param>
        /// <param name="state0MaxOnTime"></param>
        /// <returns></returns>
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, 
            ref UInt32 state1SyncDelay, ref UInt32 state1Setpoint, ref UInt16 state1RegulationMode, ref UInt16 state1AutoFreqTuning, ref UInt32 state1FixedFreq, ref UInt32 state1TuningStartFreq, 
            ref UInt32 state0SyncDelay, ref UInt32 state0Setpoint, ref UInt16 state0RegulationMode, ref UInt16 state0AutoFreqTuning, ref UInt32 state0FixedFreq, ref UInt32 state0TuningStartFreq, ref UInt32 state0MaxOnTime)
        {
            // This getter uses ref rather than out parameters and assigns none of them before
            // Execute. On a failed call every argument keeps the value the caller passed in.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x36; // Subcommand

            // According to the inline note, 2 asks for the non-volatile configuration. The
            // selector is written as a 16-bit word, whereas the edge-ramp getters further down
            // write a single byte in the same role.
            cmd.WriteUShort((ushort)2);    // Get either operating or non-volatile configuration. Volatile=1 Non=2

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // The reply is a packed 60-byte record. It opens with two 16-bit fields and a 32-bit
            // pulse frequency at bytes 0..7. State 1 values follow at bytes 8..31 and state 0
            // values at bytes 32..55. The record ends with the 32-bit state 0 max on-time at bytes
            // 56..59.
            pulsingEnabled               = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle             = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency             = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            state1SyncDelay              = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            state1Setpoint               = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            state1RegulationMode         = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            // The offset jumps from 16 to 22. The two bytes right after the 16-bit regulation mode
            // (18..19) and the following two (20..21) are not decoded into any parameter.
            state1AutoFreqTuning         = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            state1FixedFreq              = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            state1TuningStartFreq        = BitConverter.ToUInt32(cmd.ReceivedData, 28);
            // The state 0 block mirrors the state 1 block exactly 24 bytes later. For example,
            // state1Setpoint is at 12 and state0Setpoint at 36, and state1FixedFreq is at 24 and
            // state0FixedFreq at 48. Bytes 42..45 are likewise skipped.
            state0SyncDelay              = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            state0Setpoint               = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            state0RegulationMode         = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            state0AutoFreqTuning         = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            state0FixedFreq              = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            state0TuningStartFreq        = BitConverter.ToUInt32(cmd.ReceivedData, 52);
            // state0MaxOnTime has no state 1 counterpart and is the last field read, so the reply
            // must reach at least byte 59.
            state0MaxOnTime              = BitConverter.ToUInt32(cmd.ReceivedData, 56);

            return error;
        }

        #region FastDAQ

        /// <summary>
        /// Gets FastDAQ memory type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            // Subcommand 0x37 returns one FastDAQ setting chosen by the selector word: 1 memory
            // type, 2 trigger source, 3 trigger position and 4 sample rate. The four getters
            // differ only in that word and in the width of the value they decode.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37; // Subcommand

            cmd.WriteUShort((ushort)1);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // type is a ref parameter and is only written here, after a successful Execute. It
            // keeps the caller's value when the call fails.
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets FastDAQ trigger source
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37; // Subcommand
             
            // Selector 2 of subcommand 0x37 picks the trigger source. The reply is decoded as one
            // 16-bit value at offset 0.
            cmd.WriteUShort((ushort)2);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets FastDAQ trigger position
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37; // Subcommand

            // Selector 3 of subcommand 0x37 picks the trigger position, again decoded as 16 bits.
            cmd.WriteUShort((ushort)3);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets FastDAQ sample rate
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x37; // Subcommand

            // Selector 4 picks the sample rate, the only 0x37 value in this file that is decoded
            // as 32 bits.
            cmd.WriteUShort((ushort)4);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // This reads four bytes where the three sibling 0x37 getters read two, so the reply
            // must hold at least 4 bytes.
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets FastDAQ status
        /// </summary>
        /// <param name="acquireData"></param>
        /// <param name="armed"></param>
        /// <param name="triggered"></param>
        /// <param name="dataAvailable"></param>
        /// <param name="dataOverflow"></param>
        /// <returns></returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            // Subcommand 0x38 is sent with no payload and returns a status byte.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x38; // Subcommand

            // This call passes false as the second argument to Execute, as GetFastDAQData does;
            // every other getter in this file passes true.
            int error = Comm.Execute(cmd, false);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Only the first reply byte is used. Each status flag is one bit of it, taken from the
            // lowest bit upward.
            byte status = cmd.ReceivedData[0];

            // Example: a status of 0x0A (binary 00001010) sets armed and dataAvailable and clears
            // acquireData, triggered and dataOverflow. Bits 5..7 are ignored.
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;

            return error;
        }

        /// <summary>
        /// Gets FastDAQ data
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="pageNum"></param>
        /// <param name="data"></param>
        /// <param name="lastPageNum"></param>
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x39; // Subcommand

            // The channel word is written before the page number word, and both go into the same
            // request.
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);

            int error = Comm.Execute(cmd, false);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Reply bytes 0..1 are not decoded. Bytes 2..3 give the last page number, which is
            // returned through the ref argument.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // Bytes 4..5 give the payload length in bytes. Bytes 6..7 are skipped, and the payload
            // itself starts at offset 8.
            UInt16 dataLength = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // A new array of exactly dataLength bytes replaces whatever array the caller passed
            // in, so data.Length afterwards equals the page size. Example: a dataLength of 256
            // copies ReceivedData[8..263]. A dataLength of 0 yields an empty array.
            data = new byte[dataLength];
            Array.Copy(cmd.ReceivedData, 8, data, 0, dataLength);

            return error;
        }
        #endregion FastDAQ

        /// <summary>
        /// Gets power edge ramp time
        /// </summary>
        /// <param name="state1Time"></param>
        /// <param name="state0Time"></param>
        /// <param name="offStateTime"></param>
        /// <returns></returns>
        public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time, out UInt16 offStateTime)
        {
            // All three out parameters are set to zero before Execute so that they are assigned on
            // the early error return.
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3A; // Subcommand

            // Selector 1 is written here as a single byte, not a ushort as in
            // GetDualPulsingControls.
            cmd.WriteByte(1); // Get either operating or non-volatile configuration. Volatile=1 Non=2

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // The reply holds three consecutive 16-bit times at offsets 0, 2 and 4, in the order
            // state 1, state 0, off state.
            state1Time      = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time      = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime    = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// Gets statistics data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            // Subcommand 0x3C is sent with no payload. The whole reply is handed back unparsed for
            // the caller to interpret.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3C; // Subcommand

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // The caller's buffer is grown only when it is too small, never shrunk. A larger
            // buffer is kept, and its trailing bytes beyond the reply are left as they were.
            if (data.Length < cmd.ReceivedDataLength)
                data = new byte[cmd.ReceivedDataLength];

            // Copies ReceivedDataLength bytes, not data.Length, so only the reply is read.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return error;
        }

        /// <summary>
        /// Gets fast ignition sweep time
        /// </summary>
        /// <param name="CurrentSweepTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            // This overload sends subcommand 0x3E with no selector word at all. The state overload
            // below sends the same subcommand with one.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3E; // Subcommand

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition sweep time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="CurrentSweepTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionSweepTime(int state, ref UInt16 CurrentSweepTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3E; // Subcommand
            // Only state 0 sends selector 0. Any other value, such as 1, 2 or -1, sends selector
            // 1.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)0);
            }
            else
            {
                cmd.WriteUShort((ushort)1);
            }

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Either way, the reply is one 16-bit value at offset 0.
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition ramp time
        /// </summary>
        /// <param name="CurrentRampTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            // This is the parameterless form of subcommand 0x3F. The overload below adds a state
            // selector in front.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3F; // Subcommand

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition ramp time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="CurrentSweepTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionRampTime(int state, ref UInt16 CurrentSweepTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x3F; // Subcommand
            // The mapping matches the sweep-time overload: state 0 sends 0, and any other state
            // sends 1. The decoded value is returned through CurrentSweepTime.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)0);
            }
            else
            {
                cmd.WriteUShort((ushort)1);
            }

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets frequency edge ramp time
        /// </summary>
        /// <param name="state1Time"></param>
        /// <param name="state0Time"></param>
        /// <returns></returns>
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            // Subcommand 0x40 uses the same single-byte selector 1 as GetPowerEdgeRampTime. Its
            // reply carries only the state 1 and state 0 times, with no off-state value.
            cmd.SubCommand = 0x40; // Subcommand

            cmd.WriteByte(1); // Get either operating or non-volatile configuration. Volatile=1 Non=2

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            state1Time      = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time      = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return error;
        }

        /// <summary>
        /// Gets measured pulsing parameters PSync in
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            // The first word of subcommand 0x41 picks the measured signal: 0 PSync in, 1 RF
            // output, 2 PSync in burst and 3 state RF output delays. The first three getters add a
            // second word of 1 and decode the same 6-byte reply.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41; // Subcommand

            cmd.WriteUShort((ushort)0); // PSync In
            cmd.WriteUShort((ushort)1); // Volatile or non-volatile memory

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Frequency is read as 32 bits at bytes 0..3 and duty cycle as 16 bits at bytes 4..5.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// Gets measured pulsing parameters for rf output 
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41; // Subcommand

            // The request has the same shape as in the PSync in getter; only the first word
            // differs, here 1.
            cmd.WriteUShort((ushort)1); // RF Output
            cmd.WriteUShort((ushort)1); // Volatile or non-volatile memory

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// Gets measured pulsing parameters PSync in burst
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41; // Subcommand

            // The first word is 2. The reply layout is identical to the two getters above.
            cmd.WriteUShort((ushort)2); // PSync In Burst
            cmd.WriteUShort((ushort)1); // Volatile or non-volatile memory

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return error;
        }

        /// <summary>
        /// Gets measured pulsing parameters state RF output delays
        /// </summary>
        /// <param name="state1Delay"></param>
        /// <param name="state0Delay"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay, out UInt16 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x41; // Subcommand

            // Selector 3 is sent alone, without the second word that the other three 0x41 getters
            // add.
            cmd.WriteUShort((ushort)3); // State RF Out Delays

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // The reply is read as two 16-bit delays, state 1 at offset 0 and state 0 at offset 2.
            state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return error;
        }

        /// <summary>
        /// Gets statistics time window
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public virtual int GetStatisticsTimeWindow(ref UInt16 window)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            // Subcommand 0x44 is sent with no payload. The window is a 16-bit value, and the ref
            // argument is unchanged on failure.
            cmd.SubCommand = 0x44; // Subcommand

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets pulse frequency warning threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            // Subcommand 0x45 serves both pulse warning thresholds through the same 16-bit reply.
            // The word written next picks which threshold comes back.
            cmd.SubCommand = 0x45; // Subcommand

            cmd.WriteUShort((ushort)1);   // 1 = Frequency param
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets pulse duty cycle warning threshold
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x45; // Subcommand

            // Word 2 selects the duty-cycle threshold; everything else matches
            // GetPulseFrequencyWarningThreshold.
            cmd.WriteUShort((ushort)2);   // 2 = Duty Cycle param
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets pulsing measurement errors and warnings
        /// </summary>
        /// <param name="freqError"></param>
        /// <param name="dutyError"></param>
        /// <param name="freqWarning"></param>
        /// <param name="dutyWarning"></param>
        /// <param name="freqFault"></param>
        /// <param name="dutyFault"></param>
        /// <param name="hiPowerFault"></param>
        /// <returns></returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError, out UInt16 dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven out parameters are zeroed so that each has a value on the error return.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x46; // Subcommand

            // Subcommand 0x46 is sent with a word of 1. The reply decoded below holds both the
            // frequency and the duty fields, 9 bytes in all.
            cmd.WriteUShort((ushort)1);   // 1 = Frequency param
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            // Two 16-bit error values sit at offsets 0 and 2. Five single-byte flags follow at
            // offsets 4..8, in the order frequency warning, duty warning, frequency fault, duty
            // fault and high-power fault.
            freqError   = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError   = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault   = cmd.ReceivedData[6];
            dutyFault   = cmd.ReceivedData[7];
            hiPowerFault= cmd.ReceivedData[8];

            return error;
        }

        /// <summary>
        /// Gets statistics pulse freq duty sample count
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            // Subcommand 0x47 is sent with no payload. The result is a 16-bit count at offset 0.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x47; // Subcommand

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets user card low scale
        /// </summary>
        /// <param name="lowScale"></param>
        /// <returns></returns>
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            // Subcommand 0x48 is sent with no request payload. lowScale stays 0 if Execute fails.
            cmd.SubCommand = 0x48; // Subcommand

             
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets statistics pulse mask mode 
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            // Subcommand 0x49 carries the pulse mask settings through its selector word: 0 mode, 1
            // and 2 the requested and actual state 1 times, and 3 and 4 the requested and actual
            // times for the other state.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x49; // Subcommand

            cmd.WriteUShort((ushort)0);

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets requested statistics pulse mask time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref UInt16 time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x49; // Subcommand

            // Only state 1 sends selector 1. Every other value, including 0 and 2, sends 3.
            if (state == 1)
                cmd.WriteUShort(1);  // Requested state1 mask time
            else
                cmd.WriteUShort(3);

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets actual statistics pulse mask time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetActualStatisticsPulseMaskTime(int state, ref UInt16 time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x49; // Subcommand

            // Only state 1 sends 2, and any other state sends 4. The actual-time selector for a
            // state is always one more than its requested-time selector in
            // GetRequestedStatisticsPulseMaskTime.
            if (state == 1)
                cmd.WriteUShort(2);  // Actual state1 mask time
            else
                cmd.WriteUShort(4);

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets statistics sample rate
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            // Subcommand 0x4A is sent with selector 1, and the reply is one 16-bit rate.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4A; // Subcommand

            cmd.WriteUShort((ushort)1);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets statistics sample count
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            // The word for subcommand 0x4B picks which count is returned: 1 here, and 2 in
            // GetStatisticsPulsingSampleCount.
            cmd.SubCommand = 0x4B; // Subcommand

            cmd.WriteUShort((ushort)1);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        // Same request as GetStatisticsSampleCount except that the subcommand 0x4B selector is 2.
        // count keeps its previous value when Execute fails.
        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4B; // Subcommand

            cmd.WriteUShort((ushort)2);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition start delay
        /// </summary>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            // Subcommand 0x4C returns one 32-bit fast ignition value per selector word: 1 start
            // delay, 2 max tuning count, 3 tuning step time, 4 step minimum and 5 step maximum.
            // Selectors 6 and 7 are sent for state 0 by the two state overloads.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            cmd.WriteUShort((ushort)1);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition start delay
        /// </summary>
        /// <param name="state"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // State 0 sends 6, and any other state sends 1. Selector 1 is also what the
            // parameterless overload sends, so GetFastIgnitionStartDelay(1, ref d) and
            // GetFastIgnitionStartDelay(ref d) issue identical requests.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)6);
            }
            else
            {
                cmd.WriteUShort((ushort)1);
            }
            
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition max tuning count
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // Selector 2 of subcommand 0x4C gives the max tuning count, decoded as 32 bits.
            cmd.WriteUShort((ushort)2);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            count = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition tuning step time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // Selector 3 gives the tuning step time. This is also the selector the state overload
            // uses for any nonzero state.
            cmd.WriteUShort((ushort)3);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition tuning step time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // State 0 sends 7, and any other state sends 3. For nonzero states the result matches
            // the parameterless overload.
            if (state == 0)
            {
                cmd.WriteUShort((ushort)7);
            }
            else
            {
                cmd.WriteUShort((ushort)3);
            }

            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition step minimum
        /// </summary>
        /// <param name="minimum"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // Selector 4 gives the step minimum. Like every 0x4C value in this file, it is read as
            // 32 bits at offset 0.
            cmd.WriteUShort((ushort)4);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }

        /// <summary>
        /// Gets fast ignition step maximum
        /// </summary>
        /// <param name="maximum"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xF8);
            cmd.SubCommand = 0x4C; // Subcommand

            // Selector 5 gives the step maximum, the last of the fixed 0x4C selectors used without
            // a state argument.
            cmd.WriteUShort((ushort)5);
            int error = Comm.Execute(cmd, true);
            if (error != (int)ReturnCodes.NoError)
                return error;

            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return error;
        }
        #endregion VG-A01 specific commands
    }
}
