/*
 * Reads tuning, pulsing, statistics and fast data-acquisition settings from the power module over
 * the device bus, one query per method. Every method builds a request with command byte
 * CMD_GO_BASIC_COMMAND and a sub-command number, and some append a selector parameter that picks
 * which value of a shared sub-command is wanted. The request goes to Comm.Execute, and the reply
 * bytes are decoded from cmdData.ReceivedData with BitConverter at fixed offsets. Each method
 * returns the Execute result unchanged, so a nonzero result leaves ref arguments as the caller
 * passed them and out arguments at the zeros set at entry. No state is kept between calls, so they
 * can be made in any order.
 */
using System;

namespace VFP.Devices
{
    /// <summary>
    /// This derived class implements the AEDevice class for the 7434718-A00 Variable Frequency Power module
    /// </summary>
    internal partial class Device_7434718_A00
    {
        #region Sub Commands

        /// <summary>
        /// Command byte shared by every query in this file; the sub-command assigned before Execute
        /// selects the actual value to read.
        /// </summary>
        private const byte CMD_GO_BASIC_COMMAND = 248;

        /// <summary>
        /// Sub-command numbers, one per query family. Several are shared by more than one method,
        /// which tell the queries apart by a selector parameter written after the sub-command (for
        /// example 8, 52, 55, 65 and 69).
        /// </summary>
        private const int SUB_CMD_GET_STEP_DOWN_GAIN = 4;
        private const int SUB_CMD_GET_GAMMA_THRESH_HIGH = 6;
        private const int SUB_CMD_GET_GAMMA_THRESH_LOW = 7;
        private const int SUB_CMD_GET_TUNING_COUNT = 8;
        private const int SUB_CMD_GET_IGNITION_MODE = 15;
        private const int SUB_CMD_GET_CEX_LOCK_MODE = 16;
        private const int SUB_CMD_GET_SCAN_STEP_SIZE = 17;
        private const int SUB_CMD_GET_CEX_OUT_MODE = 20;
        private const int SUB_CMD_GET_TUNING_STEP_TIME = 22;
        private const int SUB_CMD_GET_TUNING_GAIN_DELAY = 23;
        private const int SUB_CMD_GET_IMD_FILTER_FREQUENCY = 43;
        private const int SUB_CMD_GET_CEX_OUTPUT_PHASE_OFFSET = 44;
        private const int SUB_CMD_GET_USER_POWER_CORR_COEFF = 45;
        private const int SUB_CMD_GET_USER_LIMITS_MEMORY_MODE = 49;
        private const int SUB_CMD_GET_FIXED_FREQ_MEMORY_MODE = 51;
        private const int SUB_CMD_GET_VARIABLE_TO_FIXED_TUNING_MODE = 52;
        private const int SUB_CMD_GET_USER_READBACK_FILTER_CONFIG = 53;
        private const int SUB_CMD_GET_DUAL_PULSING_CONTROLS = 54;
        private const int SUB_CMD_GET_FAST_DAQ_CONFIG = 55;
        private const int SUB_CMD_GET_FAST_DAQ_STATUS = 56;
        private const int SUB_CMD_GET_FAST_DAQ_DATA = 57;
        private const int SUB_CMD_GET_EDGE_RAMP_TIMES = 58;
        private const int SUB_CMD_GET_STATISTICS_DATA = 60;
        private const int SUB_CMD_GET_FAST_IGNITION_SWEEP_TIME = 62;
        private const int SUB_CMD_GET_FAST_IGNITION_RAMP_TIME = 63;
        private const int SUB_CMD_GET_FREQUENCY_EDGE_RAMP_TIME = 64;
        private const int SUB_CMD_GET_MEAS_PULSE_PARAM = 65;
        private const int SUB_CMD_GET_STATISTICS_TIME_WINDOW = 68;
        private const int SUB_CMD_GET_PULSE_PARAMETER_WARNING_FAULT_THRESHOLD = 69;
        private const int SUB_CMD_GET_PULSE_ERROR_WARNING_FAULT_STATUS = 70;
        #endregion

		#region Externals


		/// <summary>
		/// Reads a 16-bit gain from reply bytes 0–1. This is the base pattern for the file: build
		/// the request, execute, return early on a nonzero result without touching the ref
		/// argument, otherwise decode the reply.
		/// </summary>
		public virtual int GetStepDownGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_STEP_DOWN_GAIN;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // BitConverter decodes in host byte order, so the reply is taken to be in that order.
            // A reply shorter than two bytes would throw here.
            gain = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Sends sub-command 6 with no parameter and returns the 16-bit threshold from reply bytes
        /// 0–1.
        /// </summary>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_GAMMA_THRESH_HIGH;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Same sub-command as the parameterless overload, but it appends a 16-bit pulsing-state
        /// selector so the device reports the threshold for one state or for both.
        /// </summary>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_GAMMA_THRESH_HIGH;
            // Only 0 and 1 map to a single state. Any other value, such as -1 or 2, falls through
            // to BOTH_STATES, so out-of-range input is never rejected here.
            if (state == 0)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_0);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_1);
            }
            else
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.BOTH_STATES);
            }

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the low gamma threshold from reply bytes 0–1, with no state selector sent.
        /// </summary>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_GAMMA_THRESH_LOW;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Same state mapping as the high-threshold overload: 0 selects STATE_0, 1 selects STATE_1,
        /// and anything else selects BOTH_STATES.
        /// </summary>
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_GAMMA_THRESH_LOW;
            if (state == 0)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_0);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_1);
            }
            else
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.BOTH_STATES);
            }

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sends sub-command 8 with no parameter. Compare GetMaxTuningCountPulsing, which sends the
        /// same sub-command with a parameter.
        /// </summary>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_TUNING_COUNT;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Distinguished from GetMaxTuningCount only by the parameter written after sub-command 8.
        /// </summary>
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_TUNING_COUNT;
            // Written with WriteShort, not WriteUShort as in the other selectors in this file.
            // Both carry the value 1.
            cmdData.WriteShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }


        /// <summary>
        /// Reads the ignition mode as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_IGNITION_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// Reads the lock mode as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_CEX_LOCK_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }
        /// <summary>
        /// The out value is a uint, but only two reply bytes are read. The ushort from bytes 0–1 is
        /// widened, so stepSize never exceeds 65535.
        /// </summary>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_SCAN_STEP_SIZE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the output mode as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetCexOutputMode( ref ushort OutputMode )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_CEX_OUT_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Parameterless overload. It sends sub-command 22 without a state selector.
        /// </summary>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_TUNING_STEP_TIME;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Appends the same pulsing-state selector as the gamma threshold overloads. 0 and 1 pick
        /// one state and any other value asks for both.
        /// </summary>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_TUNING_STEP_TIME;
            if (state == 0)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_0);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.STATE_1);
            }
            else
            {
                cmdData.WriteUShort((ushort)VFP.Forms.Configuration.ePulsingState.BOTH_STATES);
            }

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the 16-bit delay from reply bytes 0–1.
        /// </summary>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_TUNING_GAIN_DELAY;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the filter frequency as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_IMD_FILTER_FREQUENCY;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the phase offset from reply bytes 0–1 as an unsigned value.
        /// </summary>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_CEX_OUTPUT_PHASE_OFFSET;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// The coefficient is decoded as a signed 16-bit value, unlike the unsigned reads around
        /// it. For example, reply bytes 0xFF 0xFF give -1, not 65535.
        /// </summary>
        public virtual int GetUserPowerCorrectionCoefficient( ref short coeff )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_USER_POWER_CORR_COEFF;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the user-limit memory mode as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetUserLimitMemoryMode( ref ushort mode )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_USER_LIMITS_MEMORY_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the fixed-frequency memory mode as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetFixedFrequencyMemoryMode( ref ushort mode )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FIXED_FREQ_MEMORY_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sends sub-command 52 with no parameter. GetFixedToVariableTuningMode uses the same
        /// sub-command with a selector.
        /// </summary>
        public virtual int GetVariableToFixedTuningMode( ref ushort mode )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_VARIABLE_TO_FIXED_TUNING_MODE;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Shares sub-command 52 with GetVariableToFixedTuningMode. The 16-bit parameter 1 is the
        /// only difference in the request.
        /// </summary>
        public virtual int GetFixedToVariableTuningMode( ref ushort mode )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_VARIABLE_TO_FIXED_TUNING_MODE;
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// The out parameters are zeroed first because C# requires out arguments to be assigned on
        /// every return path, including the early return on a failed Execute.
        /// </summary>
        public virtual int GetUserReadbackFilterConfig( out byte UserReadbackDAC, out uint UserFilterTimeConstant )
        {

            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_USER_READBACK_FILTER_CONFIG;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The reply packs a single byte at offset 0 followed by a 32-bit value at offsets 1–4,
            // so the reply must be at least five bytes.
            UserReadbackDAC = cmdData.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);
            return result;
        }

        /// <summary>
        /// Fills fifteen ref values from one reply in a fixed layout. Bytes 0–7 hold the shared
        /// pulsing settings, bytes 8–31 hold the state-one block and bytes 32–55 hold the
        /// state-zero block. Nothing is assigned on failure, so callers keep their previous values.
        /// </summary>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
            ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning,
            ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq, ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint,
            ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq )
        {

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_DUAL_PULSING_CONTROLS;
            // Selector 1 is written after the sub-command; the reply layout decoded below is the
            // one read for this request.
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
            // State-one block: sync delay at 8, setpoint at 12, regulation mode at 16, auto-tuning
            // flag at 22, fixed frequency at 24 and start frequency at 28. Bytes 18–21 are not
            // read.
            stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
            // The state-zero block repeats the state-one layout 24 bytes later: 8+24=32, 16+24=40,
            // 22+24=46, 28+24=52. Bytes 42–45 are likewise skipped, so the reply must reach at
            // least byte 55.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
            return result;
        }

        /// <summary>
        /// Fast DAQ configuration queries share sub-command 55 and differ only in the selector. 1
        /// is memory type, 2 is trigger source, 3 is trigger position and 4 is sample rate.
        /// </summary>
        public virtual int GetFastDAQMemoryType( ref ushort type )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_CONFIG;
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Selector 2 on sub-command 55. The reply is a 16-bit value at bytes 0–1.
        /// </summary>
        public virtual int GetFastDAQTriggerSource( ref ushort source )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_CONFIG;
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Selector 3 on sub-command 55. The reply is a 16-bit value at bytes 0–1.
        /// </summary>
        public virtual int GetFastDAQTriggerPosition( ref ushort position )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_CONFIG;
            cmdData.WriteUShort(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Selector 4 on sub-command 55. Unlike the other three configuration queries, the reply is
        /// decoded as a 32-bit value from bytes 0–3.
        /// </summary>
        public virtual int GetFastDAQSampleRate( ref uint rate )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_CONFIG;
            cmdData.WriteUShort(4);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Decodes five flags from the first reply byte. This and GetFastDAQData pass false as
        /// Execute's second argument, where every other query in this file passes true.
        /// </summary>
        public virtual int GetFastDAQStatus( ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_STATUS;

            int result = Comm.Execute(cmdData,false);
            if (result != 0)
            {
                return result;
            }

            // Bits 0 to 4 map to the five flags in order. For example, 0x0A sets armed (0x02) and
            // dataAvailable (0x08) and clears the rest. Bits 5–7 are ignored.
            byte statusBits = cmdData.ReceivedData[0];
            acquireData = (statusBits & 0x01) == 0x01;
            armed =       (statusBits & 0x02) == 0x02;
            triggered =   (statusBits & 0x04) == 0x04;
            dataAvailable=(statusBits & 0x08) == 0x08;
            dataOverflow= (statusBits & 0x10) == 0x10;

            return result;
        }

        /// <summary>
        /// Fetches one page of captured data for a channel. The channel and page number are written
        /// as two 16-bit parameters in that order. The reply reports the last page number, so a
        /// caller can loop pageNum up to lastPageNum.
        /// </summary>
        public virtual int GetFastDAQData( ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_DAQ_DATA;

            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);

            int result = Comm.Execute(cmdData,false);
            if (result != 0)
            {
                return result;
            }
            // Reply layout: bytes 2–3 hold the last page, bytes 4–5 hold the payload length and
            // the payload starts at byte 8. Bytes 0–1 and 6–7 are not read.
            lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort dataLength = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            // A fresh array replaces whatever the caller passed. For example, dataLength 100
            // copies ReceivedData[8..107], and Array.Copy throws if the reply holds fewer than 8 +
            // dataLength bytes.
            data = new byte[dataLength];
            System.Array.Copy(cmdData.ReceivedData, 8, data, 0, dataLength);

            return result;
        }

        /// <summary>
        /// Selector 1 is sent as a single byte here, not a 16-bit value. The reply holds the
        /// state-one time at bytes 0–1 followed by the state-zero time at bytes 2–3.
        /// </summary>
        public virtual int GetPowerEdgeRampTime( out ushort state1Time, out ushort state0Time )
        {
            state1Time = 0;
            state0Time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_EDGE_RAMP_TIMES;
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// The caller's array must be non-null, because its Length is read before any allocation.
        /// </summary>
        public virtual int GetStatisticsData( ref byte[] data )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_STATISTICS_DATA;
            cmdData.WriteUShort(2);
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // The buffer is replaced only when it is too short. For example, a 64-byte array with
            // a 100-byte reply becomes a new 100-byte array, while a 200-byte array is kept and
            // reused.
            if (data.Length < cmdData.ReceivedDataLength)
            {
                data = new byte[cmdData.ReceivedDataLength];
            }
            // This copies ReceivedDataLength bytes. If the caller's buffer is longer than the
            // reply, the bytes past the reply are left as they were.
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);

            return result;
        }

        /// <summary>
        /// Reads the current sweep time as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetFastIgnitionSweepTime( ref ushort CurrentSweepTime )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_IGNITION_SWEEP_TIME;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the current ramp time as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetFastIgnitionRampTime( ref ushort CurrentRampTime )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FAST_IGNITION_RAMP_TIME;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Same request and reply shape as GetPowerEdgeRampTime, a one-byte selector 1 with the
        /// state-one value before the state-zero value, but on sub-command 64.
        /// </summary>
        public virtual int GetFrequencyEdgeRampTime( out ushort state1Time, out ushort state0Time )
        {
            state1Time = 0;
            state0Time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_FREQUENCY_EDGE_RAMP_TIME;
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// The measured-pulse queries share sub-command 65, and the selector picks the measurement:
        /// 0, 1 and 2 return a 32-bit frequency at bytes 0–3 and a 16-bit duty cycle at bytes 4–5.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncIn( out uint frequency, out ushort dutyCycle )
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_MEAS_PULSE_PARAM;
            cmdData.WriteUShort(0);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Selector 1 on sub-command 65, with the same six-byte reply layout as selector 0.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersRFOutput( out uint frequency, out ushort dutyCycle )
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_MEAS_PULSE_PARAM;
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Selector 2 on sub-command 65, again decoding frequency from bytes 0–3 and duty cycle
        /// from bytes 4–5.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersPSyncInBurst( out uint frequency, out ushort dutyCycle )
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_MEAS_PULSE_PARAM;
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Selector 3 on sub-command 65 changes the reply layout to two 16-bit delays: state one at
        /// bytes 0–1 and state zero at bytes 2–3.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays( out ushort state1Delay, out ushort state0Delay )
        {
            state1Delay = 0;
            state0Delay = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_MEAS_PULSE_PARAM;
            cmdData.WriteUShort(3);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            state1Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Reads the statistics time window as a 16-bit value from reply bytes 0–1.
        /// </summary>
        public virtual int GetStatisticsTimeWindow( ref ushort window )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_STATISTICS_TIME_WINDOW;

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sub-command 69 with selector 1. The sibling GetPulseDutyCycleWarningThreshold sends
        /// selector 2; both read a 16-bit value from bytes 0–1.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold( out ushort threshold )
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_PULSE_PARAMETER_WARNING_FAULT_THRESHOLD;
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Identical to GetPulseFrequencyWarningThreshold apart from selector 2.
        /// </summary>
        public virtual int GetPulseDutyCycleWarningThreshold( out ushort threshold )
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_PULSE_PARAMETER_WARNING_FAULT_THRESHOLD;
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// All seven outputs are zeroed first, so a failed Execute returns them as 0. The reply
        /// needs at least nine bytes: two 16-bit errors at 0–1 and 2–3, then five single-byte flags
        /// at 4 to 8.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings( out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault )
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(CMD_GO_BASIC_COMMAND);

            cmdData.SubCommand = SUB_CMD_GET_PULSE_ERROR_WARNING_FAULT_STATUS;
            // Selector 1 is written after sub-command 70; the nine-byte layout decoded below is
            // the one read for this request.
            cmdData.WriteUShort(1);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            freqError = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            freqWarning = cmdData.ReceivedData[4];
            dutyWarning = cmdData.ReceivedData[5];
            freqFault = cmdData.ReceivedData[6];
            dutyFault = cmdData.ReceivedData[7];
            hiPowerFault = cmdData.ReceivedData[8];

            return result;
        }
        #endregion

	}
}
