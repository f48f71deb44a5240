/*
 * Shows forward, reflected and delivered power for one pulse state of a device that the user picks
 * from the combo box. Each UpdateControl call reads all three values for the current state, scales
 * them and writes them to a progress bar and a text label. The bars' maximum follows the device's
 * MaxPower and is reset whenever the device raises MaxPowerLimitChanged.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Main.Readout
{
    public partial class PowerReadoutMultiLevelPulsingControl : UserControl, VFP.Forms.Common.ITimedUpdateControl
    {
        private IPowerReadoutMultiLevelPulsing device;
        protected UInt16 currentState;
        protected byte currentRegulationMode { get; set; }
        /// <summary>
        /// Scales raw readings to displayed watts: 1 by default, 0.1 for HALO devices, so a raw
        /// 1234 shows as 123.4.
        /// </summary>
        protected decimal SetpointMultiplier { get; set; } = 1m;

        public PowerReadoutMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        public PowerReadoutMultiLevelPulsingControl(IPowerReadoutMultiLevelPulsing _device)
        {
            InitializeComponent();
            device = _device;
            // Setting SelectedIndex below raises SelectedIndexChanged, which sets currentState to
            // 1 and reads once before SetupBounds runs.
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;

            if (device.Features.HALO)
            {
                SetpointMultiplier = 0.1m;
            }

            // Items are 1-based state numbers.
            for (int i = 0; i < device.MaxPulseStates; i++) { StateComboBox.Items.Add(i + 1); }
            StateComboBox.SelectedIndex = 0;

            SetupBounds();
        }

        private void SetupBounds()
        {
            ForwardPowerProgressBar.Maximum = (int)device.MaxPower;
            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
        }

        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }

        public virtual void UpdateControl()
        {
            UInt32 val = 0;
            // A return of 0 means the read worked; any other value leaves the previous bar and
            // text unchanged.
            if(device.GetStateForwardPower(currentState, ref val) == 0)
            {
                decimal pw = (val * SetpointMultiplier);
                // The int cast truncates (123.4 gives 123) and Math.Min keeps the bar at or below
                // its maximum.
                ForwardPowerProgressBar.Value = Math.Min((int)pw, ForwardPowerProgressBar.Maximum);
                ForwardPowerTextBox.Text = pw.ToString();
            }
            if (device.GetStateReflectedPower(currentState, ref val) == 0)
            {
                decimal pw = (val * SetpointMultiplier);
                ReflectedPowerProgressBar.Value = Math.Min((int)pw, ReflectedPowerProgressBar.Maximum);
                ReflectedPowerTextBox.Text = pw.ToString();
            }
            if (device.GetStateDeliveredPower(currentState, ref val) == 0)
            {
                decimal pw = (val * SetpointMultiplier);
                DeliveredPowerProgressBar.Value = Math.Min((int)pw, DeliveredPowerProgressBar.Maximum);
                DeliveredPowerTextBox.Text = pw.ToString();
            }
        }

        protected virtual void StateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to state 1.
            currentState = (UInt16)(StateComboBox.SelectedIndex + 1);
            UpdateControl();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Null when the parameterless constructor was used.
            if(device != null)
            {
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
            }
            //Ensure this is last, otherwise things are gonna break
            base.OnHandleDestroyed(e);
        }
    }
}
