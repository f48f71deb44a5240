/*
 * Extends the A00 device with a configurable ignition mode and its bus commands: fast-ignition
 * step bounds, per-state fixed-frequency ramp time, configurable ignition parameters and tuning
 * delay mode. Each setter sends command 0x76 and each getter sends 0xf8 with the same subcommand
 * and selector words, so every value pair shares one wire layout. Getters return the Execute error
 * code and write their ref outputs only when it is 0; otherwise callers keep their previous
 * values. The frequency tab builders choose which sub-tabs and controls appear from the Features
 * flags and pass this device into each control.
 */
using System;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Common;

namespace VFP.Devices
{
    /// <summary>
    /// This is the "B00" version of the Multi Levels Pulsing product.
    /// It comes with an extended skip times scheme.
    /// </summary>
    internal class Device_7434684_B00 : Device_7434684_A00, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing
    {
        public Device_7434684_B00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {

        }
      
        /// <summary>
        /// Builds the frequency tab. The Basic sub-tab is always added, and Advanced, Fast Ignition
        /// and Model Based are added only when tuning is enabled. The later two each need a further
        /// flag, and tabs are added in the order written here.
        /// </summary>
        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl freqControl = new ConfigurationSubTabControl();


            freqControl.AddTab("Basic", GetBasicFrequencySubTab(), false);

            if (Features.Tuning)
            {
                freqControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
               
               

                // This if has no braces, so it guards only the Fast Ignition AddTab call; the
                // Model Based check below runs whenever tuning is on.
                if(Features.FastIgnition)
                
                    freqControl.AddTab("Fast Ignition", new Forms.Configuration.Frequency.FastIgnitionTuningStepBoundsControl(this), false);
                

                if (Features.TuningAlgorithm8)
                {
                    freqControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }

            return freqControl;
        }

        /// <summary>
        /// With dual pulsing, returns a state-dependent layout with one memory/ramp control per
        /// pulse state. Otherwise it returns a single state-1 control in a page layout. Either way,
        /// tuning adds the tuning-parameter and gamma-threshold controls, all at half width.
        /// </summary>
        protected override Control GetBasicFrequencySubTab()
        {

            if (Features.DualPulsing)
            {
                var layout = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                layout.Flow = FlowDirection.LeftToRight;

                var memoryRampControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // The state-1 control is added before the state-0 control, so in left-to-right
                // flow state 1 is placed first.
                memoryRampControl.State = 1;
                var memoryRampControl1 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                memoryRampControl1.State = 0;
                layout.AddControl(memoryRampControl, WidthAdjust.HalfWidth);
                layout.AddControl(memoryRampControl1, WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    var tuningControl = new TuningParametersDualLevelPulsingControl(this);
                    layout.AddControl(tuningControl, WidthAdjust.HalfWidth);

                    var thresholdControl = new GammaThresholdModeMultiLevelPulsingControl(this);
                    layout.AddControl(thresholdControl, WidthAdjust.HalfWidth);
                }
                return layout;
            }
           
                var frequencyLayout = new ConfigurationPageFlowLayout();
            
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl memoryRampControl2 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
            memoryRampControl2.State = 1;
            frequencyLayout.AddControl(memoryRampControl2, WidthAdjust.HalfWidth);

            if (Features.Tuning)
            {
                // Direction and the flow break are set only in the tuning branch, so a layout
                // without tuning keeps its default direction and holds just the memory/ramp
                // control.
                frequencyLayout.FlowDirection = FlowDirection.LeftToRight;
                frequencyLayout.AddFlowBreakDummy();
                TuningParametersDualLevelPulsingControl tuningControl = new TuningParametersDualLevelPulsingControl(this);
                frequencyLayout.AddControl(tuningControl, WidthAdjust.HalfWidth);

                GammaThresholdModeMultiLevelPulsingControl thresholdControl = new GammaThresholdModeMultiLevelPulsingControl(this);
                frequencyLayout.AddControl(thresholdControl, WidthAdjust.HalfWidth);

            }
            return frequencyLayout;
        }

        /// <summary>
        /// Extends the base Advanced sub-tab instead of rebuilding it. The base result is cast to
        /// the layout type that matches the DualPulsing flag, so the base must return that type for
        /// the same flag or the cast throws InvalidCastException.
        /// </summary>
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                var flowLayout = (ConfigurationDualPulseStateDependentFlowLayoutBase)base.GetAdvancedFrequencySubTab();

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableCtrl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                flowLayout.AddControl(configurableCtrl, WidthAdjust.HalfWidth);

                return flowLayout;
            }


            ConfigurationPageFlowLayout flowLayout1 = (ConfigurationPageFlowLayout)base.GetAdvancedFrequencySubTab();


            ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableCtrl1 = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
            flowLayout1.AddControl(configurableCtrl1, WidthAdjust.HalfWidth);

            return flowLayout1;
        }

        /// <summary>
        /// The base call runs first so the inherited ignition modes are registered before entry 4,
        /// "Configurable", is appended.
        /// </summary>
        protected override void SetupIgnitionModes()
        {
            base.SetupIgnitionModes();
            IgnitionModes.Add(4, "Configurable");
        }

        /// <summary>
        /// Subcommand 76 carries a selector word, 4 for the minimum and 5 for the maximum, followed
        /// by the 32-bit value. GetFastIgnitionStepMinimum sends the same selector to read it back.
        /// </summary>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(4);
            cmd.WriteUInt(minimum);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(5);
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Any nonzero state is sent as 1, so state 3 writes the state-1 ramp time; only 0 and 1
        /// are distinguishable on the wire. The ramp time follows as a 16-bit value.
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x76);
            cmd.SubCommand = 93;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// The payload is state (2 bytes), step direction (2), detection threshold (2), step size
        /// (4) and start frequency (4). The getter's reply carries the same fields without the
        /// state word, at offsets 0, 2, 4 and 8.
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold,
         uint stepSize, uint startFrequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x76);
            cmd.SubCommand = 111;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Unlike the other setters here, this sends no state or selector word, only the 16-bit
        /// mode.
        /// </summary>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x76);
            cmd.SubCommand = 112;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends selector 4 under subcommand 76 and reads the first 4 reply bytes as the minimum.
        /// On a nonzero error, minimum is left untouched.
        /// </summary>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(4);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Same as the minimum read but with selector 5.
        /// </summary>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(5);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// The state is normalized to 0 or 1 exactly as in the setter, so both address the same
        /// stored value. The reply's first 2 bytes are the time.
        /// </summary>
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 93;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// The reply must hold at least 12 bytes. The state word is only a request selector and is
        /// not echoed back, which is why parsing starts at offset 0.
        /// </summary>
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold,
         ref uint stepSize, ref uint startFrequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 111;
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // startFrequency is read back as 32 bits at offset 8, the same width it is written with.
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            return err;
        }

        /// <summary>
        /// The request has no payload, and the mode is the first 16 bits of the reply.
        /// </summary>
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xf8);
            cmd.SubCommand = 112;
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

    }

}
