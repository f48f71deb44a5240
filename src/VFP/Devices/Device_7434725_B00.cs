/*
 * Extends the Device_7434725_A00 device with model-based multi-level pulsing thresholds, a
 * reflected power offset and FastDAQ debug channels, each exposed through an interface it
 * implements. The constructor registers PIN entry 30, and GetEnabledFeatures turns that PIN
 * character into Features.ReflectedPowerOffset, which later decides whether the reflected power
 * tab shows an offset control. The form builders and SetupFastDAQVariables branch on
 * AppStatus.VFP_MODE and on feature flags to choose which controls and traces appear. Each setter
 * and getter builds an AEBusCmdData with a command code, a subcommand and a selector, runs it
 * through Comm.Execute and returns that status code; getters decode ReceivedData only on
 * AE_SUCCESS.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using Forms;
    using Forms.Configuration;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.ReflectedPower;
    using Forms.FastDAQ;
    using Lib;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Tools;
    using VFP.Forms.Common;

    internal partial class Device_7434725_B00 : Device_7434725_A00,
                                      IModelBasedMultiLevelPulsingSteadyStateThreshold,
                                      IModelBasedMultiLevelPulsingAE,
                                      IFastDAQDebugActiveState,
                                      IReflectedPowerOffset

    {
        /// <summary>
        /// Passes the bus and its parameters to the base device, then adds this model's PIN entry
        /// to the PINEntries table.
        /// </summary>
        public Device_7434725_B00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
            SetupPINEntries();
        }

        //Sets up the list of PIN entries.
        protected virtual void SetupPINEntries()
        {
            // Slot 30 names only '0' and '2', but GetEnabledFeatures treats any character other
            // than '0' as enabled, so an unlisted value also turns the feature on.
            PINEntries[30] = new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>() { { '0', "Disabled" }, { '2', "Type 2" } });
        }
        //Checks the PIN to see which features are enabled
        protected override void GetEnabledFeatures()
        {
            // The base flags are set first. This method only adds to them and never clears
            // ReflectedPowerOffset, so a false value comes from whatever Features held before.
            base.GetEnabledFeatures();

            if (PIN[30] != '0')
            {
                Features.ReflectedPowerOffset = true;
            }
        }
        #region -- FastDAQ related methods --
        /// <summary>
        /// Overrides the base choice of FastDAQ window; the VFPMode.AE form is given this device,
        /// which implements IFastDAQDebugActiveState.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            // Only ALTEVEL mode gets the debug form with active-state support. Other modes get the
            // plain capture form.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                return new FastDAQDebugActiveStateForm(this);
            }
            else
            {
                return new FastDAQForm(this);
            }
        }
        #endregion
        #region -- Configuration Forms --
        protected override Control GetFrequencyModelBasedSubTabControl()
        {
            // Dual pulsing uses the state-dependent layout. Both branches add the threshold
            // control first and add the ALTEVEL control only in ALTEVEL mode.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase StateDependentControls = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ModelBasedMultiLevelPulsingSteadyStateThresholdControl ssThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);


                StateDependentControls.AddControl(ssThresholdControl, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    StateDependentControls.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return StateDependentControls;
            }
            else
            {
                // Without dual pulsing, a plain page layout is set not to dock and to flow top to
                // bottom, so the threshold control sits above the optional VFPMode.AE control.
                ConfigurationPageFlowLayout ssControls = new ConfigurationPageFlowLayout();
                ssControls.Dock = DockStyle.None;
                ssControls.FlowDirection = FlowDirection.TopDown;
                ModelBasedMultiLevelPulsingSteadyStateThresholdControl ssThresholdControl = new ModelBasedMultiLevelPulsingSteadyStateThresholdControl(this);

                ssControls.AddControl(ssThresholdControl, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ssControls.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return ssControls;
            }
        }
        /// <summary>
        /// Builds the reflected power tab as a centered vertical stack. The timer control is always
        /// added, and the offset control follows only when PIN slot 30 enabled
        /// Features.ReflectedPowerOffset.
        /// </summary>
        protected override Control GetReflectedPowerTimerTabControl()
        {
            ConfigurationPageFlowLayout ReflectedPowerControls = new ConfigurationPageFlowLayout();
            ReflectedPowerControls.Dock = DockStyle.None;
            ReflectedPowerControls.FlowDirection = FlowDirection.TopDown;
            ReflectedPowerControls.Alignment = PanelAlignment.Center;
            ReflectedPowerTimerControl ReflectedPowerControl = new ReflectedPowerTimerControl(this);
            ReflectedPowerControls.AddControl(ReflectedPowerControl, WidthAdjust.None);

            if (Features.ReflectedPowerOffset)
            {
                ReflectedPowerOffsetControl ReflectedPowerOffsetControl = new ReflectedPowerOffsetControl(this);
                ReflectedPowerControls.AddControl(ReflectedPowerOffsetControl, WidthAdjust.None);
            }
            return ReflectedPowerControls;
        }
        #endregion
        #region -- Common API Methods --

        /// <summary>
        /// Clears the trace list before rebuilding it, so a repeated call does not duplicate
        /// variables. Scope levels for power and frequency are chosen first. Traces are then added
        /// in a fixed order: forward power, reflected power, frequency, then the gamma or debug
        /// traces.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();
            int powerScopeLevel;
            // Picks the lowest scope level whose value times 10 reaches 120% of MaxPower. For
            // example, MaxPower 1000 stops at the first level whose scaled value is at least 1200.
            // If no level qualifies, the loop ends with powerScopeLevel at 20.
            for (powerScopeLevel = 0; powerScopeLevel < 20; powerScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(powerScopeLevel) * 10 >= MaxPower*1.2)
                {
                    break;
                }
            }
            int freqScopeLevel;
            
            // Divides by 1000 to match the frequency trace's kHz unit, using integer division. For
            // example, MinFrequency 1,900,000 and MaxFrequency 2,100,000 give baseFreq 200 and
            // freqOffset 1900 - 100 = 1800, half a span below the minimum.
            uint baseFreq = ((MaxFrequency - MinFrequency) / 1000);
            uint freqOffset = (MinFrequency / 1000) - (baseFreq / 2);
            // Runs the same search as for power, against twice the span. With baseFreq 200 it
            // stops at the first level whose value times 10 reaches 400, or at 20 if none does.
            for (freqScopeLevel = 0; freqScopeLevel < 20; freqScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(freqScopeLevel) * 10 >= baseFreq * 2)
                {
                    break;
                }
            }

            // With HALO, both power traces take float samples; otherwise they take uint samples,
            // and one numeric argument changes from 0 to -1. Both traces share powerScopeLevel, so
            // they plot on one scale.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ,
                                                                typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ,
                                                                typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ,
                                                                typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));

                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ,
                                                                typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }


            // Uses the freqOffset and freqScopeLevel computed above, so this trace's axis is
            // scaled from the device's own frequency range.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqOffset, freqScopeLevel, GetFrequencyFastDAQ,
                                                                typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));

            // Debug traces are offered only in ALTEVEL mode. Other modes get plain gamma traces
            // without debug channel selection.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Each debug variable carries a flag and a channel number of 1 or 2. The four
                // entries pair channels 1 and 2 with each flag value.
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ,
                                                                typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ,
                                                                typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ,
                                                                typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ,
                                                                typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ,
                                                                typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ,
                                                                typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        #endregion
        #region -- IFastDAQDebug Methods --
        /// <summary>
        /// Sends the same payload as SetFastDAQDebugChannelVariable with channel 0: a selector word
        /// of 0, then the mode.
        /// </summary>
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x57);
            acmd.SubCommand = 0x4E;
            acmd.WriteUShort(0);
            acmd.WriteUShort((ushort)mode);
            return Comm.Execute(acmd, true);
        }
        /// <summary>
        /// Writes the channel word, then the variable selection. Channel 0 is the slot that
        /// SetFastDAQDebugMode writes.
        /// </summary>
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x57);
            acmd.SubCommand = 0x4E;
            acmd.WriteUShort((ushort)channel);
            acmd.WriteUShort((ushort)variableSelect);
            return Comm.Execute(acmd, true);
        }
        #endregion

        #region -- IModelBasedMultiLevelPulsingSteadyStateThreshold Methods --
        /// <summary>
        /// The payload is selector byte 5, a state byte, then the 32-bit threshold. State 0 maps to
        /// byte 2, and any other value, negatives included, maps to byte 0, so only two states can
        /// be addressed.
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x76);
            acmd.SubCommand = 0x59;
            acmd.WriteByte(5);
            if (state == 0)
            {
                acmd.WriteByte(2);//Low state
            }
            else
            {
                acmd.WriteByte(0);//High state
            }
            acmd.WriteUInt((uint)threshold);
            return Comm.Execute(acmd, true);
        }
        /// <summary>
        /// Uses the same layout as the threshold setter with selector byte 6.
        /// GetModelBasedSteadyStateGammaThresholdTimeout reads it back with the same selector and
        /// state bytes.
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x76);
            acmd.SubCommand = 0x59;
            acmd.WriteByte(6);
            if (state == 0)
            {
                acmd.WriteByte(2);//Low state
            }
            else
            {
                acmd.WriteByte(0);//High state
            }
            acmd.WriteUInt((uint)timeout);
            return Comm.Execute(acmd, true);
        }
        #endregion

        #region -- IReflectedPowerOffset Methods --
        /// <summary>
        /// The three reflected power offset setters share a command and subcommand and differ only
        /// in the leading selector word: 0 for mode, 1 for offset, 2 for percent. The matching
        /// getters send the same selector under command 0xf8.
        /// </summary>
        public virtual int SetReflectedPowerOffsetMode(ushort mode)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x76);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(0);
            acmd.WriteUShort(mode);
            return Comm.Execute(acmd, true);
        }
        public virtual int SetReflectedPowerOffset(ushort offset)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x76);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(1);
            acmd.WriteUShort(offset);
            return Comm.Execute(acmd, true);
        }
        public virtual int SetReflectedPowerOffsetPercent(ushort offset)
        {
            AEBusCmdData acmd = new AEBusCmdData(0x76);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(2);
            acmd.WriteUShort(offset);
            return Comm.Execute(acmd, true);
        }
        #endregion


        #region -- Form Control Query Methods -- 
        /// <summary>
        /// Queries use command 0xCF with the same subcommand and selector as the 0x57 setter. On
        /// failure the status is returned and mode keeps the caller's value. On success the first
        /// two reply bytes are decoded with BitConverter, which follows the host's byte order.
        /// </summary>
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AEBusCmdData acmd = new AEBusCmdData(0xCF);
            acmd.SubCommand = 0x4E;
            acmd.WriteUShort(0);
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            mode = BitConverter.ToUInt16(acmd.ReceivedData, 0);
            return returnVal;
        }
        /// <summary>
        /// Sends only the channel word and decodes the first two reply bytes into variable; on
        /// failure, variable keeps the value passed in.
        /// </summary>
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AEBusCmdData acmd = new AEBusCmdData(0xCF);
            acmd.SubCommand = 0x4E;
            acmd.WriteUShort(channel);
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            variable = BitConverter.ToUInt16(acmd.ReceivedData, 0);
            return returnVal;
        }
        /// <summary>
        /// Sends the same bytes as SetModelBasedSteadyStateGammaThreshold, minus the value, under
        /// command 0xf8. The first four reply bytes become threshold only on success; otherwise
        /// threshold is left as passed in.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData acmd = new AEBusCmdData(0xf8);
            acmd.SubCommand = 0x59;
            acmd.WriteByte(5);
            if (state == 0)
            {
                acmd.WriteByte(2);//Low state
            }
            else
            {
                acmd.WriteByte(0);//High state
            }
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            else
            {
                threshold = BitConverter.ToUInt32(acmd.ReceivedData, 0);
            }
            return returnVal;
        }
        /// <summary>
        /// Repeats the threshold query with selector byte 6 and reads a 32-bit timeout from the
        /// reply.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            AEBusCmdData acmd = new AEBusCmdData(0xf8);
            acmd.SubCommand = 0x59;
            acmd.WriteByte(6);
            if (state == 0)
            {
                acmd.WriteByte(2);//Low state
            }
            else
            {
                acmd.WriteByte(0);//High state
            }
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            else
            {
                timeout = BitConverter.ToUInt32(acmd.ReceivedData, 0);
            }
            return returnVal;
        }
        /// <summary>
        /// Unlike the ref getters, the out getters set the result to 0 first, so a failed call
        /// yields 0 alongside the error code.
        /// </summary>
        public virtual int GetReflectedPowerOffsetMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData acmd = new AEBusCmdData(0xf8);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(0);
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            mode = BitConverter.ToUInt16(acmd.ReceivedData, 0);
            return returnVal;
        }
        /// <summary>
        /// Selector word 1 reads back the value written by SetReflectedPowerOffset.
        /// </summary>
        public virtual int GetReflectedPowerOffset(out ushort offset)
        {
            offset = 0;
            AEBusCmdData acmd = new AEBusCmdData(0xf8);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(1);
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            offset = BitConverter.ToUInt16(acmd.ReceivedData, 0);
            return returnVal;
        }
        /// <summary>
        /// Selector word 2 reads back the value written by SetReflectedPowerOffsetPercent.
        /// </summary>
        public virtual int GetReflectedPowerOffsetPercent(out ushort offset)
        {
            offset = 0;
            AEBusCmdData acmd = new AEBusCmdData(0xf8);
            acmd.SubCommand = 0x82;
            acmd.WriteUShort(2);
            int returnVal = Comm.Execute(acmd, true);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            offset = BitConverter.ToUInt16(acmd.ReceivedData, 0);
            return returnVal;
        }
        #endregion
        #region -- IFastDAQDebugActiveState Methods --
        /// <summary>
        /// Reads the 16-bit value through GetMemoryAddressValue, changes only bit 0x0400, and
        /// writes it back with the same arguments, so the other bits are kept. If the read fails,
        /// nothing is written. The read and the write are separate calls, so a change made between
        /// them is overwritten.
        /// </summary>
        public virtual int SetFastDAQActiveStateIndicator(bool enabled)
        {
            ushort value = 0;
            int returnVal = GetMemoryAddressValue((ushort)0, 0x60008000, 0x200, ref value);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            if (enabled)
            {
                value |= 0x0400;
            }
            else
            {
                // 0xFBFF is the 16-bit complement of 0x0400. For example, clearing turns 0x1634
                // into 0x1234, and setting turns 0x1234 into 0x1634.
                value &= 0xFBFF;
            }
            return SetMemoryAddressValue(0, 0x60008000, 0x200, value);
        }
        /// <summary>
        /// Reads the same value as the setter and reports whether bit 0x0400 is set. On failure,
        /// enabled is left untouched.
        /// </summary>
        public virtual int GetFastDAQActiveStateIndicator(ref bool enabled)
        {
            ushort value = 0;
            int returnVal = GetMemoryAddressValue((ushort)0, 0x60008000, 0x200, ref value);
            if (returnVal != (int)AEErrorCodes.AE_SUCCESS)
            {
                return returnVal;
            }
            enabled = ((value & 0x0400) == 0x0400);
            return returnVal;
        }
        #endregion
    }
}
