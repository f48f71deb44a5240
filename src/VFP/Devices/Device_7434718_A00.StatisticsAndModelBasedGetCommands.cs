/*
 * Reads device settings and statistics over the AE bus by building one proprietary-packet command
 * per query, running it through Comm.Execute and decoding fixed offsets of the reply bytes. Every
 * getter follows the same sequence: create an AEBusCmdData with the proprietary packet ID, set a
 * subcommand, optionally append a selector payload, execute, and return any result other than
 * ERROR_NOERROR immediately without reading the reply. Selector payloads choose among pulsing,
 * non-pulsing, current, requested or actual variants that share one subcommand. Methods with ref
 * outputs leave the caller's value untouched on failure, while methods with out outputs reset
 * theirs to zero or false before sending.
 */
using System;
using AECommLibrary;
using VFP.Forms.Configuration.UserCard;

using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice
    {
		#region "Additions and Updates"

		/// <summary>
		/// Sends the sample-count subcommand with no payload, so the subcommand alone identifies
		/// the query; on success the first two reply bytes become count, and on any error count
		/// keeps whatever value the caller passed in.
		/// </summary>
		public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_PF_SAMPLE_COUNT;
            // The int result of Execute doubles as this method's return value, so the caller
            // receives the bus error code unchanged.
            int rst = Comm.Execute(statisticsCmd);

            // The reply buffer is decoded only after a successful exchange, so a failed call never
            // writes to count.
            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            // BitConverter reads in host byte order; on a little-endian PC, reply bytes 0x34, 0x12
            // give 0x1234, which is 4660.
            count = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

		/// <summary>
		/// Because lowScale is an out parameter it is zeroed first; a failed call therefore reports
		/// 0, and only the return code tells a real zero apart from a failure.
		/// </summary>
		public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;
            AEBusCmdData aeCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            aeCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.USER_CARD_LOW_SCALE;
            int rst = Comm.Execute(aeCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            lowScale = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);

            return rst;
        }

		/// <summary>
		/// Shares the STATISTICS_PULSE_MASK_MODE subcommand with the two mask-time getters below;
		/// the GET selector, written as a 16-bit payload, is what makes the device return the mode
		/// instead of a time.
		/// </summary>
		public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode) 
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_PULSE_MASK_MODE;
            statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.GET);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            mode = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);
            return rst;
        }
        
        /// <summary>
        /// Picks one of four selectors from two ints: state 1 means the pulsing variants and any
        /// other state the non-pulsing ones, while mode 0 means the plain time and any other mode
        /// the DIV variant. For example, state 2 with mode 5 sends DIV_RTIME_DURING_NON_PULSING.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_PULSE_MASK_MODE;
            // Only exactly 1 counts as pulsing here; values such as 2 or -1 fall into the
            // non-pulsing branch.
            if (state == 1)
            {
                if(mode == 0)
                { 
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.RTIME_DURING_PUSLING);
                }
                else
                {
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.DIV_RTIME_DURING_PUSLING);
                }
            }
            else
            {
                if(mode == 0)
                { 
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.RTIME_DURING_NON_PULSING);
                }
                else
                {
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.DIV_RTIME_DURING_NON_PULSING);
                }
            }
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Uses the same state and mode decoding as GetRequestedStatisticsPulseMaskTime, but every
        /// branch sends the matching _ACTUAL selector instead, so the two methods differ only in
        /// which selector family reaches the device.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_PULSE_MASK_MODE;
            if (state == 1)
            {
                if(mode ==0)
                { 
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.RTIME_DURING_PUSLING_ACTUAL);
                }
                else
                {
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.DIV_RTIME_DURING_PUSLING_ACTUAL);
                }
            }
            else
            {
                if (mode == 0)
                { 
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.RTIME_DURING_NON_PULSING_ACTUAL);
                }
                else
                {
                    statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.DIV_RTIME_DURING_NON_PULSING_ACTUAL);
                }
            }
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Reads the statistics sample rate through the GET_SAMPLE_RATE selector; the 16-bit reply
        /// is stored in rate only on success.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_SAMPLE_RATE;
            statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_SAMPLE_RATE_SUB_CMD_IDS.GET_SAMPLE_RATE);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            rate = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// GetStatisticsSampleCount and GetStatisticsPulsingSampleCount send the same
        /// STATISTICS_SAMPLE_COUNT subcommand and differ only in the selector: GET_SAMPLES_ONLY
        /// here versus GET_PULSE_SAMPLES_ONLY below.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_SAMPLE_COUNT;
            statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_SAMPLE_COUNT_SUB_CMD_IDS.GET_SAMPLES_ONLY);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            count = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Pulse-sample variant of the count query; like its sibling, it decodes two reply bytes at
        /// offset 0.
        /// </summary>
        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_SAMPLE_COUNT;
            statisticsCmd.WriteUShort((ushort)AEB_STATISTICS_SAMPLE_COUNT_SUB_CMD_IDS.GET_PULSE_SAMPLES_ONLY);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            count = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// First of five fast-ignition getters that all use FAST_IGNITION_CMD with a 16-bit
        /// selector and decode a four-byte UInt32 from offset 0, unlike the two-byte statistics
        /// values above.
        /// </summary>
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FAST_IGNITION_CMD;
            statisticsCmd.WriteUShort((ushort)AEB_FAST_IGNITION_CMD_IDS.START_DELAY);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            // A 32-bit read needs at least four reply bytes; bytes 0x10, 0x27, 0x00, 0x00 decode
            // to 10000 on a little-endian host.
            delay = BitConverter.ToUInt32(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// MAX_TUNING_COUNT selector; the count arrives as a full UInt32 rather than the 16-bit
        /// width used for statistics counts.
        /// </summary>
        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FAST_IGNITION_CMD;
            statisticsCmd.WriteUShort((ushort)AEB_FAST_IGNITION_CMD_IDS.MAX_TUNING_COUNT);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            count = BitConverter.ToUInt32(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Uses the TUNING_STEP_TIME selector and is otherwise identical to the other fast-ignition
        /// getters, including leaving time untouched on error.
        /// </summary>
        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FAST_IGNITION_CMD;
            statisticsCmd.WriteUShort((ushort)AEB_FAST_IGNITION_CMD_IDS.TUNING_STEP_TIME);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt32(statisticsCmd.ReceivedData, 0);

            return rst;

        }

        /// <summary>
        /// Reads the lower step bound; the upper bound comes from GetFastIgnitionStepMaximum as a
        /// separate exchange with the STEP_MAXIMUM selector.
        /// </summary>
        public virtual int GetFastIgnitionStepMinimum(ref UInt32 minimum)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FAST_IGNITION_CMD;
            statisticsCmd.WriteUShort((ushort)AEB_FAST_IGNITION_CMD_IDS.STEP_MINIMUM);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            minimum = BitConverter.ToUInt32(statisticsCmd.ReceivedData, 0);

            return rst;
        }

        public virtual int GetFastIgnitionStepMaximum(ref UInt32 maximum)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FAST_IGNITION_CMD;
            statisticsCmd.WriteUShort((ushort)AEB_FAST_IGNITION_CMD_IDS.STEP_MAXIMUM);
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            maximum = BitConverter.ToUInt32(statisticsCmd.ReceivedData, 0);

            return rst;

        }

        /// <summary>
        /// Reads three 16-bit delays from a single reply laid out back to back: minimum at bytes
        /// 0-1, maximum at 2-3 and inflection at 4-5, so the reply must hold at least six bytes.
        /// All three outs are zeroed first, so a failed exchange reports 0, 0, 0.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData pulsingCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            pulsingCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.PULSING_MEASUREMENT_DELAYS;
            int rst = Comm.Execute(pulsingCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            minimum = BitConverter.ToUInt16(pulsingCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(pulsingCmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(pulsingCmd.ReceivedData, 4);

            return rst;
        }

        /// <summary>
        /// Three-way selector: state 1 asks for the pulsing direction, state 0 for the non-pulsing
        /// one, and any other value, such as -1 or 2, for the current direction.
        /// </summary>
        public virtual int GetFrequencyStepDirection(int state, ref UInt16 dir)
        {

            AEBusCmdData freqStepDirCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            freqStepDirCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FREQUENCY_STEP_DIRECTION;
            if (state == 1)
            {
                freqStepDirCmd.WriteUShort((ushort)AEB_FREQUENCY_STEP_DIRECTION_CMD_IDS.PULSING_GET);
            }
            else if (state == 0)
            {
                freqStepDirCmd.WriteUShort((ushort)AEB_FREQUENCY_STEP_DIRECTION_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                freqStepDirCmd.WriteUShort((ushort)AEB_FREQUENCY_STEP_DIRECTION_CMD_IDS.CURRENT_DIR);
            }

            int rst = Comm.Execute(freqStepDirCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            dir = BitConverter.ToUInt16(freqStepDirCmd.ReceivedData, 0);
            return rst;


        }

        /// <summary>
        /// Reads two UInt32 values from one reply: minimum from bytes 0-3 and maximum from bytes
        /// 4-7. Both refs stay unchanged if the exchange fails.
        /// </summary>
        public virtual int GetSweepSkipFrequencyRange(ref UInt32 minimum, ref UInt32 maximum)
        {
            AEBusCmdData aeCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            aeCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.SWEEP_PARAM_UPDATE;
            aeCmd.WriteUShort(1);//subcommand id for sweep skip configuration update
            int rst = Comm.Execute(aeCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            minimum = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(aeCmd.ReceivedData, 4);

            return rst;
        }

        /// <summary>
        /// Sends no payload; the acquisition mode comes back as a 16-bit value at offset 0.
        /// </summary>
        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData statisticsCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            statisticsCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.STATISTICS_ACQUISITION_MODE;
            int rst = Comm.Execute(statisticsCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            mode = BitConverter.ToUInt16(statisticsCmd.ReceivedData, 0);
            return rst;
        }

        /// <summary>
        /// The caller-supplied externalReg is the only payload, sent as 16 bits, and the reply is a
        /// 32-bit count; num is zeroed first because it is an out parameter.
        /// </summary>
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData readCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            readCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.USER_CARD_EXTERNAL_READBACK_COUNT;
            readCmd.WriteUShort(externalReg);
            int rst = Comm.Execute(readCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            num = BitConverter.ToUInt32(readCmd.ReceivedData, 0);

            return rst;

        }

        /// <summary>
        /// Model-based getters send a two-byte payload built with WriteByte: first the value ID,
        /// here TUNING_MODE, then the variant. State 0 selects NON_PULSING_GET and any other state
        /// selects CURRENT_GET, so state 1 and state 7 behave alike.
        /// </summary>
        public virtual int GetModelBasedTuningMode(int state, ref UInt32 mode)
        {
            AEBusCmdData modelBasedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            modelBasedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            // The payload is positional, so the value ID must be written before the variant byte;
            // swapping the two writes would put the variant where the value ID belongs.
            modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.TUNING_MODE);
            if (state == 0)
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(modelBasedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            mode = BitConverter.ToUInt32(modelBasedCmd.ReceivedData, 0);

            return rst;
        }
        /// <summary>
        /// Same two-byte request shape as GetModelBasedTuningMode, with REFERENCE_ANGLE as the
        /// value ID; the reply is decoded as unsigned.
        /// </summary>
        public virtual int GetModelBasedReferenceAngle(int state, ref UInt32 angle)
        {
            AEBusCmdData modelBasedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            modelBasedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.REFERENCE_ANGLE);
            if (state == 0)
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(modelBasedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            angle = BitConverter.ToUInt32(modelBasedCmd.ReceivedData, 0);

            return rst;
        }
        /// <summary>
        /// LOOP_COEFFICIENT variant of the model-based read; the coefficient arrives as a raw
        /// UInt32, and no scaling is applied here.
        /// </summary>
        public virtual int GetModelBasedLoopCoefficient(int state, ref UInt32 coefficient)
        {
            AEBusCmdData modelBasedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            modelBasedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.LOOP_COEFFICIENT);
            if (state == 0)
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(modelBasedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            coefficient = BitConverter.ToUInt32(modelBasedCmd.ReceivedData, 0);

            return rst;
        }
        /// <summary>
        /// Unlike the unsigned model-based reads, the detune angle is decoded with ToInt32, so
        /// reply bytes 0xFF, 0xFF, 0xFF, 0xFF yield -1 instead of 4294967295.
        /// </summary>
        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData modelBasedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            modelBasedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.DETUNE_ANGLE);
            if (state == 0)
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(modelBasedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            angle = BitConverter.ToInt32(modelBasedCmd.ReceivedData, 0);

            return rst;
        }
        /// <summary>
        /// INIT_GAMMA_THRESHOLD read with the same state rule: 0 picks non-pulsing, and anything
        /// else picks current.
        /// </summary>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData modelBasedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            modelBasedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.INIT_GAMMA_THRESHOLD);
            if (state == 0)
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                modelBasedCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(modelBasedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            threshold = BitConverter.ToUInt32(modelBasedCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Also uses MODEL_BASED_CMD; GAMMA_REFERENCE_POINT is decoded unsigned, while the real and
        /// imaginary parts below are signed.
        /// </summary>
        public virtual int GetGammaReferencePoint(int state, ref UInt32 point)
        {
            AEBusCmdData gammaCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            gammaCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            gammaCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.GAMMA_REFERENCE_POINT);
            if (state == 0)
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(gammaCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            point = BitConverter.ToUInt32(gammaCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// The real and imaginary parts are fetched in separate exchanges with their own value IDs,
        /// each decoded as a signed 32-bit integer so negative components keep their sign.
        /// </summary>
        public virtual int GetGammaReferenceReal(int state, ref Int32 reference)
        {
            AEBusCmdData gammaCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            gammaCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            gammaCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.GAMMA_REFERENCE_REAL);
            if (state == 0)
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }

            else
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(gammaCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            reference = BitConverter.ToInt32(gammaCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Imaginary counterpart of GetGammaReferenceReal; the state rule and the signed decoding
        /// match it exactly.
        /// </summary>
        public virtual int GetGammaReferenceImaginary(int state, ref Int32 reference)
        {
            AEBusCmdData gammaCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            gammaCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.MODEL_BASED_CMD;
            gammaCmd.WriteByte((byte)AEB_MODEL_BASED_VALUE_CMD_IDS.GAMMA_REFERENCE_IMAGINARY);
            if (state == 0)
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                gammaCmd.WriteByte((byte)AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.CURRENT_GET);
            }

            int rst = Comm.Execute(gammaCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            reference = BitConverter.ToInt32(gammaCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Any nonzero state, not only 1, takes the PULSING_GET branch; the selector goes out
        /// through WriteShort, and a 16-bit time is read back.
        /// </summary>
        public virtual int GetFixedFrequencyRampTime(int state, ref UInt16 time)
        {
            //param 0:standard mode
            //1:pulsing mode
            AEBusCmdData fixedCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            fixedCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FIXED_FREQUENCY_RAMPING;
            if (state == 0)
            {
                fixedCmd.WriteShort((short)AEB_FIXED_RAMP_TIME_CMD_IDS.NON_PULSING_GET);
            }
            else
            {
                fixedCmd.WriteShort((short)AEB_FIXED_RAMP_TIME_CMD_IDS.PULSING_GET);
            }
            int rst = Comm.Execute(fixedCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt16(fixedCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// State 0 sends NON_PULSING_GET_REQUESTED and every other state sends
        /// PULSING_GET_REQUESTED; GetActualTuningMaskTime below differs only in using the _ACTUAL
        /// selectors.
        /// </summary>
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            //param 0:standard mode
            //1:pulsing mode
            AEBusCmdData tuneCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            tuneCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.TUNING_MASK_TIME;
            if (state == 0)
            {
                tuneCmd.WriteShort((short)AEB_TUNING_MASK_TIME_CMD_IDS.NON_PULSING_GET_REQUESTED);
            }
            else
            {
                tuneCmd.WriteShort((short)AEB_TUNING_MASK_TIME_CMD_IDS.PULSING_GET_REQUESTED);
            }
            int rst = Comm.Execute(tuneCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            maskTime = BitConverter.ToUInt16(tuneCmd.ReceivedData, 0);

            return rst;
        }

        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            //param 0:standard mode
            //1:pulsing mode
            AEBusCmdData tuneCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            tuneCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.TUNING_MASK_TIME;
            if (state == 0)
            {
                // The state check matches GetRequestedTuningMaskTime, so a state of 5 reads the
                // pulsing actual value.
                tuneCmd.WriteShort((short)AEB_TUNING_MASK_TIME_CMD_IDS.NON_PULSING_GET_ACTUAL);
            }
            else
            {
                tuneCmd.WriteShort((short)AEB_TUNING_MASK_TIME_CMD_IDS.PULSING_GET_ACTUAL);
            }
            int rst = Comm.Execute(tuneCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            maskTime = BitConverter.ToUInt16(tuneCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Decodes a 12-byte record: stepDirection at bytes 0-1, detectionThreshold at 2-3,
        /// stepSize at 4-7 and startFrequency at 8-11. The payload is a literal 0 for state 0 and 1
        /// for any other state, so state 3 is sent as 1. On failure none of the four refs is
        /// written.
        /// </summary>
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            //param 0:not read from pulsing mode
            //param 1:read from pulsing mode

            AEBusCmdData configstartCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            configstartCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.CONFIGURABLE_IGNITION;
            if (state == 0)
            {
                configstartCmd.WriteShort(0);
            }
            else
            {
                configstartCmd.WriteShort(1);
            }
            int rst = Comm.Execute(configstartCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            stepDirection = BitConverter.ToUInt16(configstartCmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(configstartCmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(configstartCmd.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(configstartCmd.ReceivedData, 8);

            return rst;
        }

        /// <summary>
        /// Sends no payload; the tune delay mode is taken from the first two reply bytes.
        /// </summary>
        public virtual int GetTuningDelayMode(ref UInt16 mode)
        {
            AEBusCmdData freqParamCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            freqParamCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.FREQUENCY_TUNE_DELAY_MODE;
            int rst = Comm.Execute(freqParamCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            mode = BitConverter.ToUInt16(freqParamCmd.ReceivedData, 0);
            return rst;
        }


        /// <summary>
        /// Sends the literal selector 1 under SETPOINT_CHANGE_MASK_TIME rather than an enum member,
        /// then reads a 16-bit time.
        /// </summary>
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            AEBusCmdData setptCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            setptCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.SETPOINT_CHANGE_MASK_TIME;
            setptCmd.WriteUShort(1);
            int rst = Comm.Execute(setptCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt16(setptCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Duty ramp time query without payload; the 16-bit result is written to time only on
        /// success.
        /// </summary>
        public virtual int GetPulsingRampTime(ref UInt16 time)
        {
            AEBusCmdData dutyRampCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            dutyRampCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.PULSING_FUNCTION_DUTY_RAMP_TIME;
            int rst = Comm.Execute(dutyRampCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            time = BitConverter.ToUInt16(dutyRampCmd.ReceivedData, 0);
            return rst;
        }

        /// <summary>
        /// One exchange returns both values, a 32-bit frequency at bytes 0-3 followed by a 16-bit
        /// duty at bytes 4-5, so the pair always comes from the same reply.
        /// </summary>
        public virtual int GetPulseFrequencyDutyCycleCombo(ref UInt32 frequency, ref UInt16 duty)
        {
            AEBusCmdData combocmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            combocmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.HF_PULSING_FREQUENCY_DUTY_CYCLE_COMBO;
            
           
            int rst = Comm.Execute(combocmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            frequency = BitConverter.ToUInt32(combocmd.ReceivedData, 0);
            duty = BitConverter.ToUInt16(combocmd.ReceivedData, 4);
            return rst;

        }

        /// <summary>
        /// Guarantees a 16-byte destination: a caller array of any other length is replaced by a
        /// new zero-filled one, which is why checkSum is passed by ref.
        /// </summary>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
                checkSum = new byte[16];
            AEBusCmdData readCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            readCmd.SubCommand = (byte)AEB_PROPIETARY_CMD_IDS.CONFIG_CHECK_SUM;

            readCmd.WriteUShort((ushort)AEB_CONFIG_CHECK_SUM_CMD_IDS.GET);

            int rst = Comm.Execute(readCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            // Copies ReceivedDataLength bytes rather than a fixed 16; if the device sends fewer,
            // the tail of a reused caller array keeps its earlier contents.
            Array.Copy(readCmd.ReceivedData, checkSum, readCmd.ReceivedDataLength);

            return rst;
        }

        /// <summary>
        /// Only the first reply byte is used; Convert.ToBoolean(byte) maps 0 to false and any
        /// nonzero byte, such as 1 or 0xFF, to true. enabled starts as false, so a failed exchange
        /// reads as disabled.
        /// </summary>
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData readCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            readCmd.SubCommand = (ushort)AEB_PROPIETARY_CMD_IDS.SYNCHRONOUS_TECH_AUTO_READASE_INPUT_CMD;
            readCmd.WriteUShort((ushort)AEB_SYNCHRONOUS_TECH_AUTO_READBACK_INPUT_CMD_IDS.AUTO_READBACK_ENABLE_GET);//Auto Data Enable
            int rst = Comm.Execute(readCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            enabled = Convert.ToBoolean(readCmd.ReceivedData[0]);

            return rst;
        }

        /// <summary>
        /// Shares its subcommand with the enable and termination getters; the
        /// AUTO_READBACK_ADDRESS_GET selector makes the reply a 16-bit address at offset 0.
        /// </summary>
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData readCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);

            readCmd.SubCommand = (ushort)AEB_PROPIETARY_CMD_IDS.SYNCHRONOUS_TECH_AUTO_READASE_INPUT_CMD;
            readCmd.WriteUShort((ushort)AEB_SYNCHRONOUS_TECH_AUTO_READBACK_INPUT_CMD_IDS.AUTO_READBACK_ADDRESS_GET);
            int rst = Comm.Execute(readCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            address = BitConverter.ToUInt16(readCmd.ReceivedData, 0);

            return rst;
        }

        /// <summary>
        /// Cable termination is read like the auto-data enable flag: a single byte where any
        /// nonzero value means on, with on reset to false before sending.
        /// </summary>
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData termCmd = new AEBusCmdData((byte)AEB_PACKET_ID.PROPIETARY);
            termCmd.SubCommand = (ushort)AEB_PROPIETARY_CMD_IDS.SYNCHRONOUS_TECH_AUTO_READASE_INPUT_CMD;
            termCmd.WriteUShort((ushort)AEB_SYNCHRONOUS_TECH_AUTO_READBACK_INPUT_CMD_IDS.AUTO_READBACK_CABLE_TERMINATION_GET);

            int rst = Comm.Execute(termCmd);

            if (rst != AEServiceErrorCode.ERROR_NOERROR)
                return rst;

            on = Convert.ToBoolean(termCmd.ReceivedData[0]);

            return rst;
        }


        #endregion



    }
}
