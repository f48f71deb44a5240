/*
 * Extends the Device_7434715_A00 device with PSYNC-IN multiplier, arc suppression, FastDAQ debug
 * and threshold-trigger, pulse measurement delay and model-based steady-state gamma threshold
 * support. The constructor registers one extra PIN entry, GetEnabledFeatures turns a PIN character
 * into Features.PSyncInMultiplier, and the tab builders read Features, PIN and VFP_MODE to decide
 * which configuration controls to create, passing this device to each one. The Set and Get methods
 * build AEBusCmdData packets field by field in wire order and run them through Comm.Execute. Every
 * accessor returns that status, and reads decode ReceivedData only when the status is zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AECommLibrary;

using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Tools;
using System.Numerics;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434715_B00 : Device_7434715_A00, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsingAE, IArcConfigurationCustomExtended, IArcStatusCumulativeOnly,
        IPulseMeasurementDelaysFreqMode, IPSyncInMultiplier, IFastDAQThresholdTriggersDebug

    {
        /// <summary>
        /// Maps each threshold trigger type, cast to ushort, to its display name. Only the
        /// reflected and forward power sources are listed here. The setter is protected so a
        /// subclass can replace the whole table.
        /// </summary>
        public Dictionary<ushort, string> FastDAQThresholdTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            {(ushort) FastDAQThresholdTriggerType.TRIGGER_TYPE_RP, "Reflected Power"},
            {(ushort) FastDAQThresholdTriggerType.TRIGGER_TYPE_FP, "Forward Power"},
        };

        /// <summary>
        /// The base constructor runs first, so the PIN entry below is added after all base setup.
        /// Because SetupPINEntries is virtual, a subclass override runs before that subclass's own
        /// constructor body and cannot rely on fields the subclass constructor sets.
        /// </summary>
        public Device_7434715_B00(AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
            SetupPINEntries();
        }

        /// <summary>
        /// Base features are resolved first, then this model adds one flag.
        /// Features.PSyncInMultiplier is only ever set to true here, never cleared, so any value
        /// the base leaves in place stands when PIN[34] is not '1'.
        /// </summary>
        protected override void GetEnabledFeatures()
        {
            base.GetEnabledFeatures();
            if (this.PIN[34] == '1') { Features.PSyncInMultiplier = true; }
        }

        /// <summary>
        /// Slot 2 of ExtendedPINEntries describes the PIN option whose characters '0' and '1' are
        /// shown as Disabled and Enabled. GetEnabledFeatures reads the same '1' value from PIN[34].
        /// </summary>
        protected virtual void SetupPINEntries()
        {
            ExtendedPINEntries[2] = new PINEntry("PSYNC-IN Multipler", true, new Dictionary<char, string>() { { '0', "Disabled" }, { '1', "Enabled" } });
        }

        protected override Control GetArcManagementTabControl()
        {
            // The two controls are added left to right at half width each, so the configuration
            // panel and the status panel share the page.
            ConfigurationPageFlowLayout flp = new ConfigurationPageFlowLayout();
            flp.FlowDirection = FlowDirection.LeftToRight;
            flp.Alignment = Forms.Common.PanelAlignment.Center;
            // With custom arc management, the extended configuration control is paired with a
            // cumulative-only status control. Otherwise the standard pair is used.
            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomExtendedControl cc = new ArcConfigurationCustomExtendedControl(this);
                flp.AddControl(cc, Forms.Common.WidthAdjust.HalfWidth);
                ArcStatusCumulativeOnlyControl sc = new ArcStatusCumulativeOnlyControl(this);
                flp.AddControl(sc, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationControl cc = new ArcConfigurationControl(this);
                flp.AddControl(cc, Forms.Common.WidthAdjust.HalfWidth);
                ArcStatusControl sc = new ArcStatusControl(this);
                flp.AddControl(sc, Forms.Common.WidthAdjust.HalfWidth);
            }
            return flp;
        }

        protected override Control GetFrequencyModelBasedSubTabControl()
        {
            // Both branches add the same controls, and the ALTEVEL-only control is added only in
            // ALTEVEL mode. Only the container differs: it is state-dependent for dual pulsing and
            // a plain top-down page otherwise.
            if (Features.DualPulsing)
            {
                // The dual-pulse container is used as created. Only the single-pulse branch sets
                // Dock and FlowDirection explicitly.
                ConfigurationDualPulseStateDependentFlowLayoutBase flp = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ModelBasedMultiLevelPulsingSteadyStateThresholdControl mblsst = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                flp.AddControl(mblsst, Forms.Common.WidthAdjust.None);
                // The AE control is added after the threshold control, so it always appears below
                // or after it in the flow.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    flp.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }
                return flp;
            }
            else
            {
                ConfigurationPageFlowLayout flp = new ConfigurationPageFlowLayout();
                flp.Dock = DockStyle.None;
                flp.FlowDirection = FlowDirection.TopDown;
                ModelBasedMultiLevelPulsingSteadyStateThresholdControl mblsst = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);
                flp.AddControl(mblsst, Forms.Common.WidthAdjust.None);
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    flp.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), Forms.Common.WidthAdjust.None);
                }
                return flp;
            }
        }

        protected override Control GetPulsingTabControl()
        {
            // Tab order is fixed by the order of the AddTab calls: configuration, status and
            // shaping always come first.
            ConfigurationSubTabControl t = new ConfigurationSubTabControl();

            t.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            t.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());
            t.AddTab("Pulse Shaping", GetPulseShapingSubTabControl());
            // This flag is set only in GetEnabledFeatures from PIN[34], so the multiplier tab
            // appears only if feature detection has already run when this tab is built.
            if (Features.PSyncInMultiplier)
            {
                t.AddTab("PSYNC-IN Multiplier", new PSyncInMultiplierControl(this), true);
            }
            return t;
        }

        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // The layout flows top-down. The flow-break dummy below separates the first four
            // controls (mode, parameters, sync delay, ramp) from the remaining ones.
            ConfigurationPageFlowLayout flp = new ConfigurationPageFlowLayout();
            flp.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl mc = new PulsingModeControl(this);
            flp.AddControl(mc, Forms.Common.WidthAdjust.HalfWidth);

            PulsingParametersTenthsSimultaneousSendControl pc = new PulsingParametersTenthsSimultaneousSendControl(this);
            flp.AddControl(pc, Forms.Common.WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl sd = new SyncDelayDualPulsingControl(this);
            flp.AddControl(sd, Forms.Common.WidthAdjust.HalfWidth);

            PulsingRampControl rc = new PulsingRampControl(this);
            flp.AddControl(rc, Forms.Common.WidthAdjust.HalfWidth);

            flp.AddFlowBreakDummy();

            SlaveDualPulsingControl sc = new SlaveDualPulsingControl(this);
            flp.AddControl(sc, Forms.Common.WidthAdjust.HalfWidth);

            PulsingOutputControl oc = new PulsingOutputControl(this);
            flp.AddControl(oc, Forms.Common.WidthAdjust.HalfWidth);

            // This control shows the pulse measurement delays that are read and written by
            // GetPulsingMeasurementDelays and SetPulsingMeasurementDelays, which select the delay
            // set by mode.
            PulseMeasurementDelaysFreqModeControl amc = new PulseMeasurementDelaysFreqModeControl(this);
            flp.AddControl(amc, Forms.Common.WidthAdjust.HalfWidth);

            // PIN character 8 picks the sync output delay control. 'M' selects the Delay3 variant,
            // and any other character, including unknown ones, falls back to Delay1.
            if (PIN[8] == 'M')
            {
                PulseSyncOutputDelay3Control od = new PulseSyncOutputDelay3Control(this);
                flp.AddControl(od, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                PulseSyncOutputDelay1Control od = new PulseSyncOutputDelay1Control(this);
                flp.AddControl(od, Forms.Common.WidthAdjust.HalfWidth);
            }
            return flp;
        }

        //Override with an AE only FastDAQ a form
        protected override ElvoZo GetFastDAQForm()
        {
            // In ALTEVEL mode the debug form replaces the plain threshold-trigger form.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // Both forms receive this device. Which one is built depends only on the
                // application mode, not on Features.
                return new FastDAQThresholdTriggersDebugForm(this);
            }
            else
            {
                return new FastDAQThresholdTriggersForm(this);
            }
        }

        //Override to change timing values
        protected override void SetupFastDAQVariables()
        {
            // The list is rebuilt from scratch on every call, so calling this again replaces the
            // variables instead of adding duplicates.
            FastDAQVariables.Clear();

            int powerAutoRangeIndex = 0, frequencyAutoRangeIndex = 0;
            // Finds the first scope level, from 0 to 19, whose value times 10 reaches 120 % of
            // MaxPower. For example, with a MaxPower of 1000 the target is 1200. If no level
            // reaches the target, the loop ends with the index at 20.
            for (powerAutoRangeIndex = 0; powerAutoRangeIndex < 20; powerAutoRangeIndex++) { if (ScopeTools.ScopeLevelToValue(powerAutoRangeIndex) * 10.0 >= (MaxPower * 1.2)) break; }

            // The span and the start point are divided by 1000 to match the kHz unit given to the
            // Frequency variable. For example, with a Min of 1,800,000 and a Max of 2,200,000, the
            // span is 400 and the centre is 1800 - 200 = 1600. This is the minimum minus half the
            // span, not the midpoint. All of this is unsigned arithmetic, so a negative result
            // wraps around.
            uint frequencySpan = (MaxFrequency - MinFrequency) / 1000;
            uint frequencyCenter = ((MinFrequency / 1000) - (uint)(frequencySpan / 2));
            // Uses the same search as the power range, but with a target of twice the span. With a
            // span of 400, it picks the first level whose value times 10 reaches 800.
            for (frequencyAutoRangeIndex = 0; frequencyAutoRangeIndex < 20; frequencyAutoRangeIndex++) { if (ScopeTools.ScopeLevelToValue(frequencyAutoRangeIndex) * 10.0 >= (frequencySpan * 2)) break; }

            //Forward Power
            if (Features.HALO)
            {
                // On HALO devices the power channels are typed as float with 0 as the ninth
                // argument. Other devices use uint with -1. Both power variables share the power
                // auto-range index.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0.0, powerAutoRangeIndex, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 20 * 1000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0.0, powerAutoRangeIndex, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 20 * 1000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0.0, powerAutoRangeIndex, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 20 * 1000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0.0, powerAutoRangeIndex, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 20 * 1000));
            }

            //Frequency
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyCenter, frequencyAutoRangeIndex, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100 * 1000));

            // In AE mode four debug variables replace the two plain gamma variables. Their boolean
            // and integer arguments pair them: false with 1 and 2 for the gamma pair, and true
            // with 1 and 2 for the DAC and DC power pair.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // All four debug variables keep the gamma scaling arguments (-1.0, -2, -4, 0, -2,
                // 2) and plot on the right axis, like the non-AE gamma variables.
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1.0, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1.0, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Power Control DAC", "", true, 1, 0, -1.0, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Power", "", true, 2, 0, -1.0, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                //Gamma
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1.0, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                // The gamma variables use the same right-axis arguments as the AE debug variables,
                // but without the extra debug fields.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1.0, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }

        }

        /// <summary>
        /// The four PSYNC-IN setters share one layout: a ushort selector (23 to 26), the ushort
        /// value, then a ushort 0. Each selector is read back with the same number through command
        /// 172 in the matching getter.
        /// </summary>
        public virtual int SetPSyncInFrequencyMultiplier(ushort multiplier)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(23);
            cmd.WriteUShort(multiplier);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetPSyncInGlobalOnTime(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(24);
            cmd.WriteUShort(dutyCycle);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetPSyncInGlobalOnTimeMultiplier(ushort multiplier)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(25);
            cmd.WriteUShort(multiplier);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        public virtual int SetPSyncInOffStateDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(26);
            cmd.WriteUShort(dutyCycle);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The three arc suppression setters send command 36 with a one-byte selector (16, 17, 18)
        /// followed by the ushort value. The matching getters use command 199 with selectors 19, 20
        /// and 21.
        /// </summary>
        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(16);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd);
        }

        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(17);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(36);
            cmd.WriteByte(18);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The debug mode uses the same two-ushort layout as channel selection, with 0 in the first
        /// slot where the channel number would go.
        /// </summary>
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)FastDAQDebugSubCommand.DEBUG_MODE;
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The packet carries the channel number first and the variable selector second.
        /// GetFastDAQDebugChannelVariable sends only the channel to read the selector back.
        /// </summary>
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)FastDAQDebugSubCommand.DEBUG_CHANNEL_VAR_SEL;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(variableSelect);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The leading ushort 2 comes before source and threshold. GetFastDAQThresholdTriggerSource
        /// sends the same 2 and reads source at offset 0 and threshold at offset 2.
        /// </summary>
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)HaloSubCommand.THRESHOLD_TRIGGER;
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// The order on the wire is minimum, maximum, inflection and then mode, which differs from
        /// the parameter order. GetPulsingMeasurementDelays sends mode alone and receives the three
        /// values at offsets 0, 2 and 4, so changing the field order here breaks the round trip.
        /// </summary>
        public virtual int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)HaloSubCommand.MEASURE_TIMING_DELAY;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// A state of 0 selects SYNC and any other value selects OUTPUT, so 1, 2 or -1 all address
        /// the output state. The threshold is written as a four-byte uint.
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)HaloSubCommand.MODEL_BASED_MULTILEVEL;
            cmd.WriteByte((byte)ModelBasedMultiLevelSubCommand.GAMMA_THRESHOLD);
            if (state == 0)
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.SYNC);
            }
            else
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.OUTPUT);
            }
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Uses the same state mapping as the threshold setter, where only 0 means SYNC, but with
        /// the timeout subcommand and a four-byte timeout value.
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)HaloSubCommand.MODEL_BASED_MULTILEVEL;
            cmd.WriteByte((byte)ModelBasedMultiLevelSubCommand.GAMMA_THRESHOLD_TIMEOUT);
            if (state == 0)
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.SYNC);
            }
            else
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.OUTPUT);
            }
            cmd.WriteUInt(timeout);
            return Comm.Execute(cmd);
        }

        public virtual int GetPSyncInFrequencyMultiplier(out ushort multiplier)
        {
            // The out value is zeroed before the call, so a caller always sees 0 when the returned
            // status is nonzero.
            multiplier = 0;
            AEBusCmdData cmd = new AEBusCmdData(172);
            cmd.WriteUShort(23);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            // BitConverter.ToUInt16 uses the host byte order and throws an ArgumentException if
            // ReceivedData has fewer than two bytes from offset 0.
            multiplier = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        public virtual int GetPSyncInGlobalOnTime(out ushort onTime)
        {
            onTime = 0;
            AEBusCmdData cmd = new AEBusCmdData(172);
            cmd.WriteUShort(24);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            onTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        public virtual int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            AEBusCmdData cmd = new AEBusCmdData(172);
            cmd.WriteUShort(25);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            multiplier = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        public virtual int GetPSyncInOffStateDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(172);
            cmd.WriteUShort(26);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Selector 19 reads back the value written by SetArcSuppressionSetpoint with selector 16.
        /// The dwell and ramp getters follow the same offset of 3 from their setters.
        /// </summary>
        public virtual int GetArcSuppressionSetpoint(out ushort setpoint)
        {
            setpoint = 0;
            AEBusCmdData cmd = new AEBusCmdData(199);
            cmd.WriteByte(19);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            setpoint = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcSuppressionDwellTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(199);
            cmd.WriteByte(20);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        public virtual int GetArcSuppressionRampTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(199);
            cmd.WriteByte(21);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Unlike the out-parameter getters, this ref variant leaves the caller's mode unchanged
        /// when the status is nonzero.
        /// </summary>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = (byte)FastDAQDebugSubCommand.DEBUG_MODE;
            cmd.WriteUShort(0);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// The channel is sent and the selected variable comes back in the first two bytes. On
        /// failure the ref value keeps whatever the caller passed in.
        /// </summary>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData cmd = new AEBusCmdData(207);
            cmd.SubCommand = (byte)FastDAQDebugSubCommand.DEBUG_CHANNEL_VAR_SEL;
            cmd.WriteUShort(channel);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// Both values are decoded only on success. The reply must hold at least four bytes, or the
        /// second ToUInt16 throws.
        /// </summary>
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (byte)HaloSubCommand.THRESHOLD_TRIGGER;
            cmd.WriteUShort(2);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return status;
        }

        /// <summary>
        /// All three outputs start at 0, so a failed read returns zeros together with the error
        /// status. A successful reply needs at least six bytes.
        /// </summary>
        public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (byte)HaloSubCommand.MEASURE_TIMING_DELAY;
            cmd.WriteUShort(mode);
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return status;
        }

        /// <summary>
        /// The request repeats the setter's subcommand and state bytes but carries no value. The
        /// reply's first four bytes are decoded as a uint, and the ref threshold is left untouched
        /// on failure.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (byte)HaloSubCommand.MODEL_BASED_MULTILEVEL;
            cmd.WriteByte((byte)ModelBasedMultiLevelSubCommand.GAMMA_THRESHOLD);
            if (state == 0)
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.SYNC);
            }
            else
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.OUTPUT);
            }
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

        /// <summary>
        /// This mirrors the threshold getter with the timeout subcommand. Any nonzero state maps to
        /// OUTPUT, and the four-byte reply is written to timeout only when the status is zero.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = (byte)HaloSubCommand.MODEL_BASED_MULTILEVEL;
            cmd.WriteByte((byte)ModelBasedMultiLevelSubCommand.GAMMA_THRESHOLD_TIMEOUT);
            if (state == 0)
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.SYNC);
            }
            else
            {
                cmd.WriteByte((byte)ModelBasedMultiLevelState.OUTPUT);
            }
            int status = Comm.Execute(cmd);
            if (status != 0) { return status; }
            timeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return status;
        }

    }
}
