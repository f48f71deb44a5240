/*
 * Adds to the base pulsing control an option to send frequency and duty cycle together in one
 * device call, kept as the workspace setting SimultaneousSend. ParseWorkspaceDynamicSettings
 * restores the check box, its CheckedChanged handler stores the state in Settings, and the
 * overriding Send uses it to pick combined or separate writes.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PulsingParametersSimultaneousSendControl : PulsingParametersControl, IWorkspaceDynamicSettingsControl
    {
        public string ControlName { get; protected set; } = "PulsingParameters";
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        IPulsingParametersSimultaneousSend DeviceRef
        {
            get
            {
                // The as cast yields null if Device does not implement
                // IPulsingParametersSimultaneousSend; the typed constructor passes one that does.
                return Device as IPulsingParametersSimultaneousSend;
            }
        }

        public PulsingParametersSimultaneousSendControl()
        {
            InitializeComponent();
        }

        public PulsingParametersSimultaneousSendControl(IPulsingParametersSimultaneousSend device) : base(device)
        {
            InitializeComponent();
        }

        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            bool value;
            // A missing key, or a value that bool.TryParse rejects, leaves the check box
            // unchanged; setting Checked fires CheckedChanged, which writes the value back to
            // Settings when it changes.
            if (settings.ValueKeys.Contains("SimultaneousSend"))
                if (bool.TryParse(settings.Values["SimultaneousSend"], out value))
                    SimultaneousSendCheckBox.Checked = value;
        }

        public override void Send()
        {
            // base.Send is not called, so this override alone decides what is written.
            if (SimultaneousSendCheckBox.Checked == true)
            {
                // The combined call runs when either value differs but needs both to be valid.
                // Only Frequency is marked sent, so a DutyCycle that differs is written again by
                // the next step.
                if (Frequency.Different || DutyCycle.Different)
                    if (Frequency.UserValueValid && DutyCycle.UserValueValid)
                        if (DeviceRef.SetPulseFrequencyDutyCycleCombo(Frequency.UserValueConverted, DutyCycle.UserValueConverted) == 0)
                            Frequency.UserValueSent();

                if (DutyCycle.Different && DutyCycle.UserValueValid)
                    if (Device.SetPulseDutyCycle(DutyCycle.UserValueConverted) == 0)
                        DutyCycle.UserValueSent();
            }
            else
            {
                if (Frequency.Different && Frequency.UserValueValid)
                    if (Device.SetPulseFrequency(Frequency.UserValueConverted) == 0)
                        Frequency.UserValueSent();

                if (DutyCycle.Different && DutyCycle.UserValueValid)
                    if (Device.SetPulseDutyCycle(DutyCycle.UserValueConverted) == 0)
                        DutyCycle.UserValueSent();
            }

            if (EnableMode.Different && EnableMode.UserValueValid)
                if (Device.SetPulseExplicitEnableMode(EnableMode.UserValueConverted) == 0)
                    EnableMode.UserValueSent();

            if (ExplicitEnable.Different && ExplicitEnable.UserValueValid)
                if (Device.SetPulseEnabled(ExplicitEnable.UserValueConverted) == 0)
                    ExplicitEnable.UserValueSent();
        }

        protected virtual void SimultaneousSendCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetValue("SimultaneousSend", SimultaneousSendCheckBox.Checked.ToString(), -1);
        }
    }
}
