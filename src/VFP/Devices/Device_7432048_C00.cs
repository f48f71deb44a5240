/*
 * Extends the B00 device model with two more tuning algorithms. A PIN option enables one of them,
 * and the frequency configuration sub-tabs then choose their controls by which algorithm is
 * enabled. Paired page and poll calls write and read the algorithm parameters on sub-commands 30
 * to 37, using the same sub-command to write and to read each value. Setters serialize the value
 * into the command and return the code from Comm.Execute. Getters send the poll, return early on
 * any error code, and otherwise decode the reply from offset 0.
 */
using System;
using WinForms = System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;

namespace VFP.Devices {
    internal partial class Device_7432048_C00 : Device_7432048_B00, ITuningParametersAlgorithm4, ITuningLimits, ITuningLimitsAlgorithm5 {

        public Device_7432048_C00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams) {
            // Registers labels for the '4' and '5' choices at PIN position 2, which
            // GetEnabledFeatures later reads to turn on the matching algorithm.
            PINEntries[2].Options['4'] = "Tuning Algorithm #4";
            PINEntries[2].Options['5'] = "Tuning Algorithm #5";
        }

        protected override void GetEnabledFeatures() {
            // Base features are gathered first, so this method only adds flags on top of them.
            base.GetEnabledFeatures();
            // A '4' or '5' in the third PIN character sets algorithm 4 or 5; any other character
            // leaves both flags as the base left them.
            if (PIN[2] == '4') {
                Features.TuningAlgorithm4 = true;
            }
            else if (PIN[2] == '5') {
                Features.TuningAlgorithm5 = true;
            }
        }

        protected override WinForms.Control GetBasicFrequencySubTab() {
            var layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = WinForms.FlowDirection.LeftToRight;
            var control = new FrequencyBasicAndMemoryModeControl(this);
            layout.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);
            layout.AddFlowBreakDummy();

            // Tuning controls appear only when Features.Tuning is set. Algorithms 4 and 5 both use
            // the Algorithm4 parameters control, and every other case shows the gamma threshold
            // control instead.
            if (Features.Tuning) {
                var tuningParams = new TuningParametersControl(this);
                layout.AddControl(tuningParams, Forms.Common.WidthAdjust.HalfWidth);
                if (Features.TuningAlgorithm4 || Features.TuningAlgorithm5) {
                    var tuningAlg4 = new TuningParametersAlgorithm4Control(this);
                    layout.AddControl(tuningAlg4, Forms.Common.WidthAdjust.HalfWidth);
                } else {
                    var gammaThreshold = new GammaThresholdControl(this);
                    layout.AddControl(gammaThreshold, Forms.Common.WidthAdjust.HalfWidth);
                }
            }

            return layout;
        }

        protected override WinForms.Control GetAdvancedFrequencySubTab() {
            var layout = new ConfigurationPageFlowLayout();
            layout.Dock = WinForms.DockStyle.None;
            layout.Alignment = VFP.Forms.Common.PanelAlignment.Center;
            layout.FlowDirection = WinForms.FlowDirection.TopDown;
            // Algorithm 4 is tested first, so it takes precedence if both flags are set. With
            // neither set, the frequency step and step gain controls are shown, plus the tuning
            // step control when algorithm 1 is enabled.
            if (Features.TuningAlgorithm4) {
                var tuningLimits = new TuningLimitsControl(this);
                layout.AddControl(tuningLimits, Forms.Common.WidthAdjust.HalfWidth);
            } else if (Features.TuningAlgorithm5) {
                var tuningLimits = new TuningLimitsAlgorithm5Control(this);
                layout.AddControl(tuningLimits, Forms.Common.WidthAdjust.HalfWidth);
            } else {
                var freqStep = new FrequencyStepControl(this);
                layout.AddControl(freqStep, Forms.Common.WidthAdjust.HalfWidth);
                var freqStepGain = new FrequencyStepGainControl(this);
                layout.AddControl(freqStepGain, Forms.Common.WidthAdjust.HalfWidth);
                if (Features.TuningAlgorithm1) {
                    var tuningStep = new TuningStepControl(this);
                    layout.AddControl(tuningStep, Forms.Common.WidthAdjust.HalfWidth);
                }
            }

            return layout;
        }

        /// <summary>
        /// Each setter writes its value on the algorithm-parameter page command under a fixed
        /// sub-command: 30 gamma low, 31 gamma high, 32 VSWR low, 33 VSWR high, 34 change rate, 35
        /// forward power search, 36 loop gain, 37 limit mode. It returns the code from Comm.Execute
        /// unchanged.
        /// </summary>
        public virtual int SetGammaLowLimit(ushort limit) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 30;
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaHighLimit(ushort limit) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 31;
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetVSWRLowLimit(ushort limit) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 32;
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetVSWRHighLimit(ushort limit) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 33;
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyChangeRate(ushort rate) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 34;
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// This is the only 32-bit parameter: WriteUInt sends four bytes, and
        /// GetForwardPowerSearchLimit decodes the value with ToUInt32 to match.
        /// </summary>
        public virtual int SetForwardPowerSearchLimit(uint limit) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 35;
            cmd.WriteUInt(limit);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetLoopGain(ushort gain) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 36;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningLimitMode(ushort mode) {
            var cmd = new AEBusCmdData((byte)CommandByte.PAGE_ALGO_PARAM);
            cmd.SubCommand = 37;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Zeroes the out value before polling, so a caller that ignores the return code sees 0 on
        /// failure. The poll uses the same sub-command as the matching setter.
        /// </summary>
        public virtual int GetGammaLowLimit(out ushort limit) {
            limit = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 30;
            int ret = Comm.Execute(cmd, true);

            // On any code other than NONE, ReceivedData is not read at all and the out value stays
            // 0.
            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            // The first two reply bytes are decoded in the machine's byte order; for example,
            // bytes 0x34, 0x12 give 0x1234 on a little-endian host.
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetGammaHighLimit(out ushort limit) {
            limit = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 31;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetVSWRLowLimit(out ushort limit) {
            limit = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 32;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetVSWRHighLimit(out ushort limit) {
            limit = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 33;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetFrequencyChangeRate(out ushort rate) {
            rate = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 34;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetForwardPowerSearchLimit(out uint limit) {
            limit = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 35;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            // Reads four bytes from offset 0, matching the four written by
            // SetForwardPowerSearchLimit.
            limit = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetLoopGain(out ushort gain) {
            gain = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 36;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetTuningLimitMode(out ushort mode) {
            mode = 0;
            var cmd = new AEBusCmdData((byte)CommandByte.POLL_ALGO_PARAM);
            cmd.SubCommand = 37;
            int ret = Comm.Execute(cmd, true);

            if (ret != (int)GeneralErrorCode.NONE) {
                return ret;
            }
            // The mode is returned as the raw number, with no mapping of its values here.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
    }
}
