/*
 * Extends the inherited device with extra configuration and technical pages and the bus commands
 * behind them. GetEnabledFeatures turns on the reflected-power-offset flag from a PIN character.
 * GetReflectedPowerTabControl later reads that flag, so features must be evaluated before that tab
 * is built or the offset control is left out. Each page builder passes this instance to the
 * controls it creates. Setters send command 0x76 and readers send 0xF8 with the same sub-command;
 * PINs are written with 0x63 and temporary PINs read with 0xDD, each addressed by 0x0100 plus a
 * section number.
 */
using System;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms;

namespace VFP.Devices
{
    /// <summary>
    /// The interface list covers the reflected power offset, pulse-state frequency tracking, pulse
    /// sync input and PIN editing features whose controls are built below, each receiving this
    /// instance.
    /// </summary>
    internal class Device_7434693_D00 : Device_7434693_C00,
        Forms.Configuration.Frequency.IPulseStateFrequencyTracking,
        Forms.Configuration.ReflectedPower.IReflectedPowerOffset,
        Forms.Configuration.Pulsing.IPulseSyncInputSignal,
        Forms.Technical.PIN.ITemporaryPINEdit,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit
    {
        public Device_7434693_D00(AEBusComm comm, Communication.CommunicationParams param) : base(comm, param)
        {
        }

        protected override void GetEnabledFeatures()
        {
            // Inherited flags are evaluated first, then this version adds its own. The flag is
            // only ever set to true here, never cleared.
            base.GetEnabledFeatures();

            //150W Reflected Power Offset
            if (PIN[30] != '0')
                Features.ReflectedPowerOffset = true;
        }

        //Frequency Tab / Advanced Sub Tab

        protected override System.Windows.Forms.Control GetFrequencyAdvancedSubTabControl()
        {
            // Both branches add the same nine controls in the same order and differ only in the
            // container: a dual-pulse-state layout when dual pulsing is enabled, or a plain page
            // flow layout otherwise. Keep the two lists in step when adding or moving a control.
            if (Features.DualPulsing)
            {
                var panel = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase() 
                            {Flow = System.Windows.Forms.FlowDirection.TopDown};

                var control1 = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                panel.AddControl(control1, Forms.Common.WidthAdjust.HalfWidth);

                var control2 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);

                var control3 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                panel.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);

                var control4 = new Forms.Configuration.Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
                panel.AddControl(control4, Forms.Common.WidthAdjust.HalfWidth);

                var control5 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(control5, Forms.Common.WidthAdjust.HalfWidth);

                // The break comes after the fifth control, so the nine controls split into a group
                // of five and a group of four in the top-down flow.
                panel.AddFlowBreakDummy();

                var control6 = new Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl(this);
                panel.AddControl(control6, Forms.Common.WidthAdjust.HalfWidth);

                var control7 = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                panel.AddControl(control7, Forms.Common.WidthAdjust.HalfWidth);

                var control8 = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                panel.AddControl(control8, Forms.Common.WidthAdjust.HalfWidth);

                var control9 = new Forms.Configuration.Frequency.PulseStateFrequencyTrackingControl(this);
                panel.AddControl(control9, Forms.Common.WidthAdjust.HalfWidth);

                return panel;
            }

            //Single
            else
            {
                //Flow Layout
                var panel = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown};

                //Ignition Mode
                var control1 = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                panel.AddControl(control1, Forms.Common.WidthAdjust.HalfWidth);

                //Frequency Step Multi Level Pulsing
                var control2 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                panel.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);

                //Frequency Step Gain
                var control3 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                panel.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);

                //Frequency Tuning Mode
                var control4 = new Forms.Configuration.Frequency.FrequencyTuningModeVarToFixedRampOptionControl(this);
                panel.AddControl(control4, Forms.Common.WidthAdjust.HalfWidth);

                //Frequency Tuning Mask Time Multi Level Pulsing
                var control5 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                panel.AddControl(control5, Forms.Common.WidthAdjust.HalfWidth);

                // Same five/four split as the dual pulsing branch.
                panel.AddFlowBreakDummy();

                //Sweep Parameters Multi Level Pulsing
                var control6 = new Forms.Configuration.Frequency.SweepParametersMultiLevelPulsingControl(this);
                panel.AddControl(control6, Forms.Common.WidthAdjust.HalfWidth);

                //Frequency Skip
                var control7 = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                panel.AddControl(control7, Forms.Common.WidthAdjust.HalfWidth);

                //Configurable Ignition Tune Delay Mode Multi Level Pulsing
                var control8 = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                panel.AddControl(control8, Forms.Common.WidthAdjust.HalfWidth);

                //PS Tracking
                var control9 = new Forms.Configuration.Frequency.PulseStateFrequencyTrackingControl(this);
                panel.AddControl(control9, Forms.Common.WidthAdjust.HalfWidth);

                return panel;
            }
        }

        //Reflected Power Tab

        protected override System.Windows.Forms.Control GetReflectedPowerTabControl()
        {
            var panel = new Forms.Configuration.ConfigurationPageFlowLayout();
            // Unlike the frequency pages, this panel is undocked and centred, so its content keeps
            // its natural size in the middle of the tab.
            panel.Dock = System.Windows.Forms.DockStyle.None;
            panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            panel.Alignment = Forms.Common.PanelAlignment.Center;

            //Reflected Power Timer
            var control1 = new Forms.Configuration.ReflectedPower.ReflectedPowerTimerControl(this);
            // The reflected power timer control is always shown; the offset control below depends
            // on the feature flag.
            panel.AddControl(control1, Forms.Common.WidthAdjust.None);

            //150W Reflected Power Offset
            if (Features.ReflectedPowerOffset)
            {
                // Only present when PIN character 30 was something other than '0' when
                // GetEnabledFeatures last ran.
                var control2 = new Forms.Configuration.ReflectedPower.ReflectedPowerOffsetControl(this);
                panel.AddControl(control2, Forms.Common.WidthAdjust.None);
            }
            return panel;
        }

        //Pulsing / Pulsing Configuration Sub Tab

        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // The explicit cast requires the inherited builder to return a
            // ConfigurationPageFlowLayout; any other control type throws InvalidCastException
            // here.
            var panel = (Forms.Configuration.ConfigurationPageFlowLayout)base.GetPulsingConfigurationSubTabControl();

            //Software PIN Option: 'L': Pulse presync
            if (PIN[8] == 'L')
            {
                //Pulse Sync Input Signal
                var control1 = new Forms.Configuration.Pulsing.PulseSyncInputSignalControl(this);
                panel.AddControl(control1, Forms.Common.WidthAdjust.None);
            }

            return panel;
        }

        //Technical Tab

        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            //Extended by SubTabControl in Version D00
            var panel = new Forms.Technical.TechnicalSubTabControl();

            var control1 = new Forms.Technical.PIN.TemporaryPINControl(this);
            // The primary and extended PINs each get their own sub tab, with the primary PIN
            // first.
            panel.AddTab("Primary PIN", control1, false);

            var control2 = new Forms.Technical.PIN.ExtendedTemporaryPINControl(this);
            panel.AddTab("Extended PIN", control2, false);

            return panel;
        }

        //Commands
        
        //150W Reflected Power Offset
        public virtual int SetReflectedPowerOffsetMode(ushort mode)
        {
            // Reflected power offset settings share sub-command 0x0082. The first word selects the
            // item (0 mode, 1 offset, 2 percent) and the second carries the value. For example,
            // SetReflectedPowerOffset(150) sends words 1 and 150. The matching readers send 0xF8
            // with the same selector.
            AEBusCmdData busCmdData = new AEBusCmdData(0x76);  //0x76
            busCmdData.SubCommand = 0x0082;
            busCmdData.WriteUShort(0); //mode
            busCmdData.WriteUShort(mode);
            return Comm.Execute(busCmdData, true);
        }

        //150W Reflected Power Offset
        public virtual int SetReflectedPowerOffset(ushort offset)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x76);  //0x76
            busCmdData.SubCommand = 0x0082;
            // Selector 1 picks the offset item, which GetReflectedPowerOffset reads back.
            busCmdData.WriteUShort(1); //Offset
            busCmdData.WriteUShort(offset);
            return Comm.Execute(busCmdData, true);
        }

        //150W Reflected Power Offset
        public virtual int SetReflectedPowerOffsetPercent(ushort offset)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x76);  //0x76
            busCmdData.SubCommand = 0x0082;
            // Selector 2 picks the percent item, which GetReflectedPowerOffsetPercent reads back.
            busCmdData.WriteUShort(2); //Percent
            busCmdData.WriteUShort(offset);
            return Comm.Execute(busCmdData, true);
        }

        public virtual int SetPulseStateFrequencyTracking(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x76);  //0x76 
            busCmdData.SubCommand = 0x008E;
            // This sub-command takes no selector word; the value alone is the payload, and
            // GetPulseStateFrequencyTracking reads it back with 0xF8.
            busCmdData.WriteUShort(mode);
            return Comm.Execute(busCmdData, true);
        }

        public virtual int SetPulseSyncInputSignalInversion(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x76);  //0x76 
            // The value is the only payload word, and GetPulseSyncInputSignalInversion reads it
            // back with sub-command 0x009F.
            busCmdData.SubCommand = 0x009F; 
            busCmdData.WriteUShort(mode);
            return Comm.Execute(busCmdData, true);
        }

        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x63);  //0x63

            // 0x0100 is the base address with section 0, so this overload sends the same request
            // as SetPINNumber(0, PIN).
            busCmdData.WriteUShort(0x0100);  //0x0100

            busCmdData.WriteString(PIN);                                      //4 Ascii upto 32 Bytes, cannot include NULL
            // The payload is filled to a fixed 32-byte PIN field. For example, a 4-character PIN
            // is followed by 28 zero bytes.
            busCmdData.WriteZeroFiller(32 - PIN.Length);    //we need to zero pad 

            return Comm.Execute(busCmdData, true);
        }

        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0x63);  //0x63

            // The section is added to the base address, so section 2 is sent as 0x0102.
            busCmdData.WriteUShort((ushort)(0x0100 + section));  //0x0100 ..Section value from 0 to 6, Main, Generator, PulseSync, Mks, MksConfig, MksCalPressure, MksCalTemp

            busCmdData.WriteString(PIN);                                      //4 Ascii upto 32 Bytes, cannot include NULL
            // Same fixed 32-byte padding as the single-argument overload.
            busCmdData.WriteZeroFiller(32 - PIN.Length);    //we need to zero pad 

            return Comm.Execute(busCmdData, true);
        }

        public override int GetPINNumber(ref string pinNum)
        {
            // Section 0 is the main section, the same one the single-argument SetPINNumber writes.
            return GetPINNumber(0, ref pinNum);
        }

        public virtual int GetTemporaryPINNumber(ushort section, ref string pinNum)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(0xDD);  //0xDD 
            // The address uses the same 0x0100 plus section scheme as SetPINNumber.
            busCmdData.WriteUShort((ushort)(0x0100 + section));

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                // On failure the caller still gets a usable string of 31 '0' characters, and the
                // device error code is returned unchanged.
                pinNum = new string('0', 31);
                return ret;
            }

            //Quick Convert
            pinNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength).Replace("\0", "").PadRight(31);
            return ret;
        }

        //150W Reflected Power Offset
        public virtual int GetReflectedPowerOffsetMode(out ushort mode)
        {
            // The out value is zeroed first, so callers see 0 when the command fails.
            mode = 0;
            AEBusCmdData busCmdData = new AEBusCmdData(0xF8);  //0xF8
            busCmdData.SubCommand = 0x0082;
            // Selector 0 asks for the mode, the same item SetReflectedPowerOffsetMode writes.
            busCmdData.WriteUShort(0);  //mode

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The first two reply bytes are read as an unsigned 16-bit value in the host's byte
            // order.
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return ret;
        }

        //150W Reflected Power Offset
        public virtual int GetReflectedPowerOffset(out ushort offset)
        {
            // Zeroed first so a failed read yields 0.
            offset = 0;
            AEBusCmdData busCmdData = new AEBusCmdData(0xF8);  //0xF8
            busCmdData.SubCommand = 0x0082;
            // Selector 1 asks for the offset item.
            busCmdData.WriteUShort(1);  //offset

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            offset = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return ret;
        }

        //150W Reflected Power Offset
        public virtual int GetReflectedPowerOffsetPercent(out ushort offset)
        {
            offset = 0;
            AEBusCmdData busCmdData = new AEBusCmdData(0xF8);  //0xF8
            busCmdData.SubCommand = 0x0082;
            // Selector 2 asks for the percent item, returned in the same two-byte form as the
            // other readers.
            busCmdData.WriteUShort(2);  //percent

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            offset = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return ret;
        }

        public virtual int GetPulseStateFrequencyTracking(ref ushort mode)
        {
            // Unlike the other readers, this one takes the value by ref and never assigns it on
            // failure, so the caller's previous value survives an error.
            AEBusCmdData busCmdData = new AEBusCmdData(0xF8);  //0xF8 
            busCmdData.SubCommand = 0x008E;

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return ret;
        }

        public virtual int GetPulseSyncInputSignalInversion(out ushort mode)
        {
            // Zeroed first so a failed read yields 0; on success the first two reply bytes become
            // the value.
            mode = 0;
            AEBusCmdData busCmdData = new AEBusCmdData(0xF8);  //0xF8
            busCmdData.SubCommand = 0x009F;

            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return ret;
        }

    }
}
