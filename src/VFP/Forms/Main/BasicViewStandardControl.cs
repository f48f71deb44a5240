/*
 * Shows the state of an IBasicViewStandard device and sends user changes back to it. The device
 * constructor fills the two mode menus from the device's mode dictionaries, subscribes to device
 * events, and applies the setpoint scaling and control maximums. UpdateControl polls snapshot
 * values into the buttons, meter, bars, readouts and indicator LEDs, and runs whenever the control
 * becomes visible. SetpointMultiplier ties the raw units used by the scrollbar, the device and the
 * snapshot values to the one-decimal or whole-number units shown on screen. Built with the
 * parameterless constructor, device stays null, so every handler that reaches it needs the other
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Devices;

namespace VFP.Forms.Main
{
    public partial class BasicViewStandardControl : UserControl, ITimedUpdateControl
    {
        /// <summary>
        /// Set only by the device constructor; every handler and Read method dereferences it
        /// without a null check.
        /// </summary>
        private IBasicViewStandard device;

        /// <summary>
        /// Each pair is a predicate and the LED it drives; UpdateControl evaluates the predicate
        /// and sets the LED's On state.
        /// </summary>
        protected List<Tuple<Func<bool>, AELED>> Indicators { get; set; } = new List<Tuple<Func<bool>, AELED>>();
        /// <summary>
        /// Raw units per displayed unit. With 10, a raw 1234 is shown as 123.4 and the up-down
        /// control shows one decimal place.
        /// </summary>
        protected int SetpointMultiplier { get; set; } = 1;

        public BasicViewStandardControl()
        {
            InitializeComponent();
        }

        public BasicViewStandardControl(IBasicViewStandard _device) : this()
        {
            device = _device;

            // Menu items are added in key order, and each Tag holds the mode key that the click
            // handler later unboxes as a byte.
            foreach (var item in device.ControlModes.OrderBy(x => x.Key))
            {
                var MenuItem = ControlModeContextMenuStrip.Items.Add(item.Value);
                MenuItem.Tag = item.Key;
                MenuItem.Click += ControlModeToolStripMenuItem_Click;
            }

            foreach (var item in device.RegulationModes.OrderBy(x => x.Key))
            {
                var MenuItem = RegulationModeContextMenuStrip.Items.Add(item.Value);
                MenuItem.Tag = item.Key;
                MenuItem.Click += RegulationModeToolStripMenuItem_Click;
            }

            // These subscriptions are removed again in OnHandleDestroyed.
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
            device.ReflectedPowerLimitChanged += Device_ReflectedPowerLimitChanged;
            device.RegulationModeChanged += Device_RegulationModeChanged;

            // Sets the multiplier for the current regulation mode, which also applies the bounds.
            SetSetpointMultiplier();
        }

        /// <summary>
        /// Sets every range from the device's current limits; it reads SetpointMultiplier, so it
        /// has to run after that value changes. The frequency meter range is the device frequency
        /// cast to int and then divided by 1000 with integer division, so any remainder is dropped.
        /// </summary>
        protected virtual void SetBounds()
        {
            FrequencyPanelMeter.Maximum = (int)device.MaxFrequency / 1000;
            FrequencyPanelMeter.Minimum = (int)device.MinFrequency / 1000;

            // The scrollbar works in raw units and the up-down control in displayed units. For
            // example, MaxPower 500 with multiplier 10 gives a scrollbar maximum of 5000 and an
            // up-down maximum of 500.
            SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;
            SetpointNumUpDown.Maximum = device.MaxPower;

            // In ForwardPowerCancel mode the forward bar leaves room for reflected power, e.g. 500
            // + 100 = 600.
            if (device.RegulationMode == (byte)RegulationModeValue.ForwardPowerCancel)
                ForwardPowerProgressBar.Maximum = device.MaxPower + device.ReflectedPowerLimit;
            else
                ForwardPowerProgressBar.Maximum = (int)device.MaxPower;
            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;
        }

        /// <summary>
        /// Uses tenths only when the device has the HALO feature and the regulation mode is not
        /// Remote; in every other case it uses whole units. It ends with SetBounds so the maximums
        /// match the new scale.
        /// </summary>
        protected virtual void SetSetpointMultiplier()
        {
            if (device.Features.HALO && device.RegulationMode != (byte)RegulationModeValue.Remote)
            {
                SetpointMultiplier = 10;
                SetpointNumUpDown.DecimalPlaces = 1;
            }
            else
            {
                SetpointMultiplier = 1;
                SetpointNumUpDown.DecimalPlaces = 0;
            }

            SetBounds();
        }

        /// <summary>
        /// Creates an LED inside the indicators panel, with layout suspended while it is added, and
        /// records the predicate. UpdateControl then reads the predicate on each refresh.
        /// </summary>
        public virtual void AddIndicator(string name, LEDColor color, Func<bool> function, bool flashing = false, int flashInterval = 200)
        {
            var Indicator1 = new AELED();
            Indicator1.Margin = new Padding(0);
            Indicator1.Text = name;
            Indicator1.Color = color;
            Indicator1.Flashing = flashing;
            Indicator1.FlashInterval = flashInterval;

            SuspendLayout();
            Indicator1.SuspendLayout();
            Indicator1.AutoScaleMode = AutoScaleMode.Font;
            Indicator1.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            IndicatorsFlowLayoutPanel.Controls.Add(Indicator1);

            Indicator1.ResumeLayout();
            ResumeLayout();

            Indicators.Add(new Tuple<Func<bool>, AELED>(function, Indicator1));
        }

        /// <summary>
        /// Only the picture and the border change here; the on/off command is sent by the Click
        /// handlers.
        /// </summary>
        protected virtual void OffButton_CheckedChanged(object sender, EventArgs e)
        {
            if (OffButton.Checked)
            {
                OffButton.BackgroundImage = Properties.Resources.OFF;
                OffButton.FlatAppearance.BorderSize = 3;
            }
            else
            {
                OffButton.BackgroundImage = Properties.Resources.OFF_Idle;
                OffButton.FlatAppearance.BorderSize = 0;
            }
        }

        protected virtual void OnButton_CheckedChanged(object sender, EventArgs e)
        {
            if (OnButton.Checked)
            {
                OnButton.BackgroundImage = Properties.Resources.ON;
                OnButton.FlatAppearance.BorderSize = 3;
            }
            else
            {
                OnButton.BackgroundImage = Properties.Resources.ON_Idle;
                // Checking Off explicitly whenever On is cleared, for example when ReadOutputOn
                // reads the output as off, keeps one of the two buttons shown as selected.
                OffButton.Checked = true;
                OnButton.FlatAppearance.BorderSize = 0;
            }
        }

        protected virtual void OnButton_Click(object sender, EventArgs e)
        {
            // The displayed on/off state is refreshed from the device's reading by ReadOutputOn,
            // not by this click.
            device.On();
        }

        protected virtual void OffButton_Click(object sender, EventArgs e)
        {
            device.Off();
        }

        protected virtual void ControlModeButton_Click(object sender, EventArgs e)
        {
            // Location is relative to the group box, so the group box converts it to the screen
            // position where the menu opens.
            var pos = ControlRegModeGroupBox.PointToScreen(ControlModeButton.Location);
            ControlModeContextMenuStrip.Show(pos);
        }

        protected virtual void ControlModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            // The Tag was boxed as the dictionary's byte key in the constructor, so this unboxing
            // cast matches it.
            device.SetControlMode((byte)item.Tag);
        }

        private void RegulationModeButton_Click(object sender, EventArgs e)
        {
            var pos = ControlRegModeGroupBox.PointToScreen(RegulationModeButton.Location);
            RegulationModeContextMenuStrip.Show(pos);
        }

        protected virtual void RegulationModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;

            device.SetRegulationMode((byte)item.Tag);
        }

        protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // This guard ends the back-and-forth between the two controls: setting the up-down
            // value below fires its own handler, which then sees equal values and returns. With
            // multiplier 10, a scrollbar value of 1234 sends 1234 and shows 123.4, and 123.4 × 10
            // = 1234.
            if (SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier)
                return;
            device.SetSetpoint((UInt16)SetpointScrollbar.Value);

            SetpointNumUpDown.Value = (decimal)SetpointScrollbar.Value / SetpointMultiplier;
        }

        protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This is the mirror of the scrollbar handler. An up-down value of 50.5 with
            // multiplier 10 sends 505 and moves the scrollbar to 505, whose handler then returns
            // at its guard.
            if (SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier)
                return;

            device.SetSetpoint((UInt16)(SetpointNumUpDown.Value * SetpointMultiplier));
            SetpointScrollbar.Value = (int)(SetpointNumUpDown.Value * SetpointMultiplier);
        }

        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            SetBounds();
        }

        protected virtual void Device_ReflectedPowerLimitChanged(object sender, EventArgs e)
        {
            SetBounds();
        }

        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            // The device event may be raised off the UI thread, and SetSetpointMultiplier writes
            // to controls, so the call is posted to the UI thread.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() =>
                {
                    SetSetpointMultiplier();
                }));
            else
                SetSetpointMultiplier();
        }

        public virtual void ReadOutputOn()
        {
            byte[] data;
            // Only a first byte of 1 counts as on. If the read fails, the buttons keep their
            // current state.
            if (device.GetSnapshotValue(SnapshotVars.OutputOn, out data))
                OnButton.Checked = data[0] == 1;
        }

        public virtual void ReadControlMode()
        {
            byte[] RawControlMode;
            string ControlModeString = "";
            if (device.GetSnapshotValue(SnapshotVars.ControlMode, out RawControlMode))
            {
                // An unread value or an unknown mode key leaves the button text empty.
                if (device.ControlModes.ContainsKey(RawControlMode[0]))
                    ControlModeString = device.ControlModes[RawControlMode[0]];
            }
            ControlModeButton.Text = ControlModeString;
        }

        public virtual void ReadRegulationMode()
        {
            // Reads the device's RegulationMode property rather than a snapshot value.
            var RawRegModeString = device.RegulationMode;
            string RegModeString = "";
            if (device.RegulationModes.ContainsKey(RawRegModeString))
                RegModeString = device.RegulationModes[RawRegModeString];
            RegulationModeButton.Text = RegModeString;
        }

        public virtual void ReadFrequency()
        {
            byte[] temp;

            if (device.GetSnapshotValue(SnapshotVars.Frequency, out temp))
            {
                // The meter takes the whole part after integer division by 1000, and the label
                // shows three decimals. A raw 2000 gives meter 2 and label "2.000".
                int Frequency = BitConverter.ToInt32(temp, 0);
                FrequencyPanelMeter.Value = Frequency / 1000;
                FrequencyLabel.Text = $"{Frequency / 1000.0:N3}";
            }
        }

        public virtual void ReadPower()
        {
            byte[] temp;
            decimal ForwardPowerVal = 0;
            decimal ReflectedPowerVal = 0;
            decimal DeliveredPowerVal = 0;
            decimal SetpointVal = 0;

            if (device.GetSnapshotValue(SnapshotVars.ForwardPower, out temp))
            {
                // Each reading is a 16-bit raw value divided by the multiplier. With multiplier
                // 10, a raw 1234 shows as 123.4 while the bar gets 123, capped at the bar's
                // Maximum. A failed read leaves that row as it was.
                ForwardPowerVal = (decimal)BitConverter.ToUInt16(temp, 0) / SetpointMultiplier;
                ForwardPowerProgressBar.Value = Math.Min((int)ForwardPowerVal, ForwardPowerProgressBar.Maximum);
                ForwardPowerTextBox.Text = ForwardPowerVal.ToString();
            }
            if (device.GetSnapshotValue(SnapshotVars.ReflectedPower, out temp))
            {
                ReflectedPowerVal = (decimal)BitConverter.ToUInt16(temp, 0) / SetpointMultiplier;
                ReflectedPowerProgressBar.Value = Math.Min((int)ReflectedPowerVal, ReflectedPowerProgressBar.Maximum);
                ReflectedPowerTextBox.Text = ReflectedPowerVal.ToString();
            }
            if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out temp))
            {
                DeliveredPowerVal = (decimal)BitConverter.ToUInt16(temp, 0) / SetpointMultiplier;
                DeliveredPowerProgressBar.Value = Math.Min((int)DeliveredPowerVal, DeliveredPowerProgressBar.Maximum);
                DeliveredPowerTextBox.Text = DeliveredPowerVal.ToString();
            }
            if (device.GetSnapshotValue(SnapshotVars.Setpoint, out temp))
            {
                SetpointVal = (decimal)BitConverter.ToUInt16(temp, 0) / SetpointMultiplier;
                SetpointProgressBar.Value = Math.Min((int)SetpointVal, SetpointProgressBar.Maximum);
                SetpointTextBox.Text = SetpointVal.ToString();
            }
        }

        public virtual void UpdateControl()
        {
            ReadOutputOn();
            ReadControlMode();
            ReadRegulationMode();
            ReadFrequency();
            ReadPower();

            // A predicate that throws turns its LED off instead of stopping the refresh of the
            // other indicators.
            foreach (var item in Indicators)
            {
                try
                {
                    item.Item2.On = item.Item1();
                }
                catch
                {
                    item.Item2.On = false;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // When the control is enabled again, the images are rebuilt from each button's Checked
            // state, the same way the CheckedChanged handlers choose them.
            if (Enabled)
            {
                if (OnButton.Checked)
                {
                    OnButton.BackgroundImage = Properties.Resources.ON;
                    OnButton.FlatAppearance.BorderSize = 3;
                }
                else
                {
                    OnButton.BackgroundImage = Properties.Resources.ON_Idle;
                    OnButton.FlatAppearance.BorderSize = 0;
                }
                if (OffButton.Checked)
                {
                    OffButton.BackgroundImage = Properties.Resources.OFF;
                    OffButton.FlatAppearance.BorderSize = 3;
                }
                else
                {
                    OffButton.BackgroundImage = Properties.Resources.OFF_Idle;
                    OffButton.FlatAppearance.BorderSize = 0;
                }
            }
            else
            {
                OnButton.BackgroundImage = Properties.Resources.ON_Disabled;
                OffButton.BackgroundImage = Properties.Resources.OFF_Disabled;
                OnButton.FlatAppearance.BorderSize = 0;
                OffButton.FlatAppearance.BorderSize = 0;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribing stops the device's events from calling into this control once its
            // handle is gone. The null check covers a control built without a device.
            if (device != null)
            {
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                device.ReflectedPowerLimitChanged -= Device_ReflectedPowerLimitChanged;
                device.RegulationModeChanged -= Device_RegulationModeChanged;
            }
            base.OnHandleDestroyed(e);
        }

        protected virtual void BasicViewStandardControl_VisibleChanged(object sender, EventArgs e)
        {
            // Refreshes at once on becoming visible so the view does not show old values.
            if (Visible)
                UpdateControl();
        }
    }
}
