/*
 * Shows a two-state pulsed generator's live output and sends the operator's on/off, mode and
 * setpoint commands to it. The constructor builds the mode menus from the device's dictionaries,
 * subscribes to device events, sets setpoint resolution and ranges, then selects a pulse state.
 * UpdateControl copies readings from device snapshots and properties into the child controls, then
 * polls the indicator predicates. State picks which state's values are read and which state
 * commands are sent to. SetpointMultiplier converts between shown and raw units in both
 * directions. Device events re-derive ranges and resolution when the limits or the regulation mode
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.Common;
using VFP.Devices;

namespace VFP.Forms.Main
{
    /// <summary>
    /// Operator panel for a two-state pulsed generator. PulseStateComboBox chooses which state's
    /// readings and regulation mode are shown, and which state setpoint and mode changes are sent
    /// to.
    /// </summary>
    public class BasicViewDualPulsingControl : UserControl, ITimedUpdateControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device. With the parameterless constructor it
        /// stays null, and OnHandleDestroyed checks for that before unsubscribing.
        /// </summary>
        IBasicViewDualPulsing device;

        //---------------------
        // Protected Properties
        //---------------------
        protected byte currentRegulationMode { get; set; }
        /// <summary>
        /// Maps menu item text to a regulation mode byte. Only the regulation menu handler reads
        /// it, and only when State is below 0.
        /// </summary>
        protected Dictionary<string, byte> stringToRegMode { get; set; } = new Dictionary<string, byte>();
        protected Dictionary<byte, string> regModeToString { get; set; } = new Dictionary<byte, string>();
        /// <summary>
        /// Each entry pairs a predicate with the LED it drives. AddIndicator appends entries, and
        /// UpdateControl evaluates them in insertion order on every pass.
        /// </summary>
        protected List<Tuple<Func<bool>, BaseControls.AELED>> Indicators { get; set; } = new List<Tuple<Func<bool>, BaseControls.AELED>>();
        /// <summary>
        /// Same pairing for dual LEDs: Item1 drives On1 and Item2 drives On2 of the LED held in
        /// Item3.
        /// </summary>
        protected List<Tuple<Func<bool>, Func<bool>, BaseControls.AEDualLED>> DualIndicators { get; set; } = new List<Tuple<Func<bool>, Func<bool>, BaseControls.AEDualLED>>();

        //---------------------
        // Protected Variables
        //---------------------
        protected decimal SetpointMultiplier { get; set; } = 1;

        //-----------------
        // Public Variables
        //-----------------
        public int State { get; set; } = -1;

        //----------------
        // Public Methods
        //----------------
        public BasicViewDualPulsingControl() { this.InitializeComponent(); }
        /// <summary>
        /// The device field is assigned right after the layout is built, because the menu loops,
        /// the event subscriptions and SetSetpointMultiplier all read it.
        /// </summary>
        public BasicViewDualPulsingControl(IBasicViewDualPulsing _device)
        {
            this.InitializeComponent();
            this.device = _device;

            // Items are added in ascending key order. Each Tag holds the byte key, and the click
            // handlers unbox it with a cast to byte.
            foreach (KeyValuePair<byte, string> kvp in this.device.ControlModes.OrderBy(x => x.Key))
            {
                // The item's text is the dictionary's display name, and the key travels only in
                // Tag. Two entries with equal names therefore still send different bytes.
                ToolStripItem control = this.ControlModeContextMenuStrip.Items.Add(kvp.Value);
                control.Tag = kvp.Key;
                // Every control mode item shares this one handler, which tells the items apart by
                // their Tag.
                control.Click += ControlModeToolStripMenuItem_Click;
            }

            // Regulation menu items use the same Tag scheme. Their handler sends the byte to the
            // selected pulse state.
            foreach (KeyValuePair<byte, string> kvp in this.device.RegulationModes.OrderBy(x => x.Key))
            {
                ToolStripItem regulation = this.RegulationModeContextMenuStrip.Items.Add(kvp.Value);
                regulation.Tag = kvp.Key;
                regulation.Click += RegulationModeToolStripMenuItem_Click;
            }

            // Each subscription here is removed in OnHandleDestroyed, so any event added here
            // needs a matching removal there.
            this.device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
            this.device.ReflectedPowerLimitChanged += Device_ReflectedPowerLimitChanged;
            this.device.RegulationModeChanged += Device_RegulationModeChanged;

            // This also runs SetBounds, so the meter, scrollbar, numeric box and bars all get
            // their ranges before any reading is shown.
            this.SetSetpointMultiplier();

            // Setting index 0 raises SelectedIndexChanged, which sets State to 1. No handle exists
            // yet, so UpdateControl is not called from there.
            this.PulseStateComboBox.SelectedIndex = 0;
        }

        //------------------
        // Protected Methodes
        //------------------

        protected virtual void SetBounds()
        {
            // The meter range is set in thousands of the device's frequency units. The (int) cast
            // applies before the division.
            FrequencyPanelMeter.Maximum = (int)device.MaxFrequency / 1000;
            // Integer division drops the remainder, so a minimum frequency of 13999 gives a meter
            // minimum of 13.
            FrequencyPanelMeter.Minimum = (int)device.MinFrequency / 1000;

            // These limits are in display units. The readings come back in the same units after
            // division by SetpointMultiplier.
            SetpointScrollbar.Maximum = device.MaxPower;
            SetpointNumUpDown.Maximum = (decimal)device.MaxPower;

            // In regulation mode 7 the forward bar's range is widened by the reflected power
            // limit. In every other mode all four bars share MaxPower as their range.
            if (device.RegulationMode == 7)
            {
                // For example, MaxPower 1000 and ReflectedPowerLimit 200 give the forward bar a
                // maximum of 1200, while the other three bars stay at 1000.
                ForwardPowerProgressBar.Maximum = device.MaxPower + device.ReflectedPowerLimit;
            }
            else
            {
                ForwardPowerProgressBar.Maximum = (int)device.MaxPower;
            }
            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;
        }

        /// <summary>
        /// Called from the constructor and from Device_RegulationModeChanged. For example, with
        /// HALO on and regulation mode 5 the multiplier is 10. Switching to mode 8 drops it to 1,
        /// and the NumericUpDown goes back to whole numbers.
        /// </summary>
        protected virtual void SetSetpointMultiplier()
        {
            // Setpoint resolution follows the device feature and the regulation mode. With the
            // multiplier at 10 the setpoint shows one decimal place; otherwise it shows whole
            // units.
            if (device.Features.HALO == true && device.RegulationMode != 8)
            {
                SetpointMultiplier = 10;
                SetpointNumUpDown.DecimalPlaces = 1;
            }
            else
            {
                SetpointMultiplier = 1;
                SetpointNumUpDown.DecimalPlaces = 0;
            }
            // Limits are recomputed after the multiplier changes, because SetBounds also depends
            // on the current regulation mode.
            SetBounds();
        }

        /// <summary>
        /// Adds an LED to the indicator panel. Its predicate is polled on each UpdateControl, and
        /// its order of addition is its order on screen.
        /// </summary>
        public virtual void AddIndicator(string name, LEDColor color, Func<bool> function, bool flashing = false, int flashInterval = 200)
        {
            BaseControls.AELED ledIndicator = new BaseControls.AELED();
            ledIndicator.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ledIndicator.Text = name;
            ledIndicator.Color = color;
            ledIndicator.Flashing = flashing;
            ledIndicator.FlashInterval = flashInterval;
            // Layout is suspended on both the LED and this control while the Font scaling settings
            // are applied, so the LED is scaled once, when it is added to the panel.
            this.SuspendLayout(); // AutoScaleMode was causing a scaling issue so I had to manage the layout here
            ledIndicator.SuspendLayout();
            ledIndicator.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ledIndicator.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The panel flows top-down, so each new LED lands below the earlier ones and the
            // auto-sized panel grows to fit it.
            IndicatorsFlowLayoutPanel.Controls.Add(ledIndicator);
            ledIndicator.ResumeLayout();
            this.ResumeLayout();
            // The entry is recorded after the LED is placed. The LED isn't driven until the next
            // UpdateControl pass.
            Indicators.Add(new Tuple<Func<bool>, BaseControls.AELED>(function, ledIndicator));
        }

        /// <summary>
        /// This is the same as AddIndicator but with two predicates, one per half of the LED. The
        /// default flash interval here is 1000 rather than 200.
        /// </summary>
        public virtual void AddDualIndicator(string name, LEDColor color, Func<bool> function1, Func<bool> function2, bool flashing = false, int flashInterval = 1000)
        {
            BaseControls.AEDualLED ledIndicator = new BaseControls.AEDualLED();
            ledIndicator.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            ledIndicator.Text = name;
            ledIndicator.Color = color;
            ledIndicator.Flashing = flashing;
            ledIndicator.FlashInterval = flashInterval;
            // Layout is suspended here for the same single-scaling reason as in AddIndicator.
            this.SuspendLayout(); // AutoScaleMode was causing a scaling issue so I had to manage the layout here
            ledIndicator.SuspendLayout();
            ledIndicator.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ledIndicator.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            IndicatorsFlowLayoutPanel.Controls.Add(ledIndicator);
            ledIndicator.ResumeLayout();
            this.ResumeLayout();
            // UpdateControl evaluates Item1 and Item2 separately, and each feeds its own half of
            // the LED.
            DualIndicators.Add(new Tuple<Func<bool>, Func<bool>, BaseControls.AEDualLED>(function1, function2, ledIndicator));
        }

        //-------------------
        // Control Methods
        //-------------------
        protected virtual void OffButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the lit image with a 3-pixel border, and unchecked shows the idle
            // image with no border. OnEnabledChanged applies the same pairing when the control is
            // re-enabled.
            if (OffButton.Checked == true)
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
            // Same look as in OffButton's handler, with one extra step when the button is
            // unchecked.
            if (OnButton.Checked == true)
            {
                OnButton.BackgroundImage = Properties.Resources.ON;
                OnButton.FlatAppearance.BorderSize = 3;
            }
            else
            {
                OnButton.BackgroundImage = Properties.Resources.ON_Idle;
                // Unchecking OnButton forces OffButton on, so the on/off pair never shows both
                // unchecked.
                OffButton.Checked = true;
                OnButton.FlatAppearance.BorderSize = 0;
            }
        }

        protected virtual void OnButton_Click(object sender, EventArgs e)
        {
            // Only the command is sent here. ReadOutputOn later sets OnButton.Checked from the
            // device's OutputOn snapshot on each update.
            device.On();
        }

        protected virtual void OffButton_Click(object sender, EventArgs e)
        {
            // The off command likewise relies on ReadOutputOn to show its result.
            device.Off();
        }

        // control mode and reg mode click events
        protected virtual void ControlModeButton_Click(object sender, EventArgs e)
        {
            // The menu opens at the button's own position, converted to screen coordinates through
            // its parent group box.
            var point = ControlRegModeGroupBox.PointToScreen(ControlModeButton.Location);
            ControlModeContextMenuStrip.Show(point);
        }

        protected virtual void ControlModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag holds a byte boxed in the constructor, so the unboxing cast to byte matches it
            // exactly. A Tag of any other boxed type would make this cast throw.
            var menu = (ToolStripMenuItem)sender;
            device.SetControlMode((byte)menu.Tag);
        }

        private void RegulationModeButton_Click(object sender, EventArgs e)
        {
            // Opens the regulation menu the same way the control mode menu is opened.
            var point = ControlRegModeGroupBox.PointToScreen(RegulationModeButton.Location);
            RegulationModeContextMenuStrip.Show(point);
        }

        protected virtual void RegulationModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            // State stays -1 only if no pulse state was ever selected. In that case the item's
            // text is looked up in stringToRegMode and sent through the single-state interface.
            // Otherwise the Tag byte is sent to the selected state, which the combo box handler
            // sets to 0 or 1.
            if (State < 0)
            {
                ((IBasicViewStandard)this.device).SetRegulationMode(stringToRegMode[menu.Text]);
            }
            else
            {
                device.SetRegulationMode(State, (byte)menu.Tag);
            }
        }

        protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // Each handler writes the other control, which raises that control's ValueChanged.
            // This equality check stops the second handler, so one user change sends exactly one
            // SetSetpoint and the two controls don't loop.
            if (SetpointScrollbar.Value == (int)SetpointNumUpDown.Value) { return; }
            // The controls show display units and the device takes raw units: raw = shown ×
            // SetpointMultiplier. With a multiplier of 10, a scrollbar value of 250 sends 2500.
            device.SetSetpoint(State, (uint)((decimal)SetpointScrollbar.Value * SetpointMultiplier));
            SetpointNumUpDown.Value = SetpointScrollbar.Value;
        }

        protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A fractional value such as 12.5 never equals the integer scrollbar value, so this
            // guard lets it through.
            if ((decimal)SetpointScrollbar.Value == SetpointNumUpDown.Value) { return; }
            // With one decimal place and a multiplier of 10, a NumericUpDown value of 12.5 sends
            // 125. The scrollbar below gets only the truncated 12.
            device.SetSetpoint(State, (uint)(SetpointNumUpDown.Value * SetpointMultiplier));
            // If this raises the scrollbar's ValueChanged, its guard compares 12 with (int)12.5,
            // which is also 12, so no second setpoint is sent.
            SetpointScrollbar.Value = (int)SetpointNumUpDown.Value;
        }

        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            // This handler sets the forward bar to MaxPower in every regulation mode. The widened
            // mode 7 range is restored only by the next call to SetBounds.
            SetpointScrollbar.Maximum = device.MaxPower;
            SetpointNumUpDown.Maximum = device.MaxPower;

            ForwardPowerProgressBar.Maximum = (int)device.MaxPower;
            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;
        }

        protected virtual void Device_ReflectedPowerLimitChanged(object sender, EventArgs e)
        {
            // SetBounds runs again here because the forward bar's range in mode 7 depends on the
            // reflected power limit.
            SetBounds();
        }

        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            // The device may raise this event on a non-UI thread. Control properties must be
            // changed on the UI thread, so the update is posted there with BeginInvoke.
            if(this.InvokeRequired)
            {
                // BeginInvoke returns at once, and SetSetpointMultiplier runs later on the UI
                // thread. The device's thread is therefore not held while the ranges are
                // recomputed.
                this.BeginInvoke(new MethodInvoker(() => 
                {
                    SetSetpointMultiplier();
                }));
            }
            else
            {
                // On the UI thread the work runs immediately, before the event call returns.
                SetSetpointMultiplier();
            }
        }

        /// <summary>
        /// A failed snapshot read leaves both buttons as they were.
        /// </summary>
        public virtual void ReadOutputOn()
        {
            byte[] snapshot;
            if (device.GetSnapshotValue(SnapshotVars.OutputOn, out snapshot))
            {
                // Only a first byte of exactly 1 counts as on. Any other value unchecks OnButton,
                // which in turn checks OffButton.
                OnButton.Checked = snapshot[0] == 1;
            }
        }

        public virtual void ReadControlMode()
        {
            byte[] controlMode;
            string controlModeString = "";
            // If the snapshot read fails or the mode byte is unknown, the button shows empty text
            // rather than the previous mode.
            if (device.GetSnapshotValue(SnapshotVars.ControlMode, out controlMode) && device.ControlModes.ContainsKey(controlMode[0]))
            {
                // The label is the same display name that the matching menu item was built from.
                controlModeString = device.ControlModes[controlMode[0]];
            }
            ControlModeButton.Text = controlModeString;
        }

        /// <summary>
        /// Unlike the other Read methods, this one reads device properties rather than snapshots,
        /// so there is no failed read to skip.
        /// </summary>
        public virtual void ReadRegulationMode()
        {
            byte regulationMode;
            // State 0 has its own regulation mode. State 1 and the unset State read the general
            // one.
            if (State == 0)
            {
                regulationMode = device.State0RegulationMode;
            }
            else
            {
                regulationMode = device.RegulationMode;
            }

            string regulationModeString = "";
            // An unknown mode byte gives an empty label rather than an exception.
            if (device.RegulationModes.ContainsKey(regulationMode))
            {
                regulationModeString = device.RegulationModes[regulationMode];
            }
            RegulationModeButton.Text = regulationModeString;
        }

        /// <summary>
        /// If every read fails, both the meter and the label keep their previous values.
        /// </summary>
        public virtual void ReadFrequency()
        {
            byte[] snapshot;
            int frequency;

            // State 0 uses its own frequency value when it can be read. If that read fails, it
            // falls back to the general frequency.
            if (State == 0 && device.GetSnapshotValue(SnapshotVars.State0Frequency, out snapshot))
            {
                // The snapshot must hold at least 4 bytes. BitConverter uses the machine's byte
                // order.
                frequency = BitConverter.ToInt32(snapshot, 0);
            }
            else if (device.GetSnapshotValue(SnapshotVars.Frequency, out snapshot))
            {
                frequency = BitConverter.ToInt32(snapshot, 0);
            }
            else
            {
                return;
            }
            // Integer division truncates, so 13560 sets the meter to 13. This is the same
            // thousands unit SetBounds used for the meter's range.
            FrequencyPanelMeter.Value = frequency / 1000;
            // The reading is divided by 1000 and shown with three decimals, so 13560 displays as
            // "13.560".
            FrequencyLabel.Text = string.Format("{0:N3}", frequency / 1000.0);
        }

        /// <summary>
        /// Each of the four readings is read and shown on its own, so one failed read leaves only
        /// its own bar and text unchanged. The local defaults of 0 are never displayed, because a
        /// value is shown only after a successful read.
        /// </summary>
        public virtual void ReadPower()
        {

            byte[] snapshot;
            decimal forwardPower = 0;
            decimal reflectedPower = 0;
            decimal deliveredPower = 0;
            decimal setpointPower = 0;

            // For State 0 the values are read from the State 0 snapshot variables.
            if(this.State == 0)
            {
                // Readings are two-byte unsigned values, so the largest raw value is 65535. That
                // shows as 6553.5 with a multiplier of 10.
                if (device.GetSnapshotValue(SnapshotVars.State0ForwardPower, out snapshot))
                {
                    // Raw readings are divided by the same multiplier used when sending, so they
                    // come back in display units. A raw 2500 with a multiplier of 10 reads as 250.
                    forwardPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    // The bar takes the truncated whole value, so a reading of 250.5 fills the bar
                    // to 250 while the text shows 250.5.
                    ForwardPowerProgressBar.Value = Math.Min((int)forwardPower, ForwardPowerProgressBar.Maximum);
                    ForwardPowerTextBox.Text = forwardPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.State0ReflectedPower, out snapshot))
                {
                    reflectedPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    ReflectedPowerProgressBar.Value = Math.Min((int)reflectedPower, ReflectedPowerProgressBar.Maximum);
                    ReflectedPowerTextBox.Text = reflectedPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.State0DeliveredPower, out snapshot))
                {
                    deliveredPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    DeliveredPowerProgressBar.Value = Math.Min((int)deliveredPower, DeliveredPowerProgressBar.Maximum);
                    DeliveredPowerTextBox.Text = deliveredPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.State0Setpoint, out snapshot))
                {
                    setpointPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    SetpointProgressBar.Value = Math.Min((int)setpointPower, SetpointProgressBar.Maximum);
                    SetpointTextBox.Text = setpointPower.ToString();
                }
            }
            else
            {
                // State 1 and the unset State of -1 both read the general snapshot variables.
                if (device.GetSnapshotValue(SnapshotVars.ForwardPower, out snapshot))
                {
                    forwardPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    // A ProgressBar throws if Value exceeds Maximum, so the reading is clamped. A
                    // ushort reading is never negative, so the lower bound needs no clamp.
                    ForwardPowerProgressBar.Value = Math.Min((int)forwardPower, ForwardPowerProgressBar.Maximum);
                    ForwardPowerTextBox.Text = forwardPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.ReflectedPower, out snapshot))
                {
                    reflectedPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    ReflectedPowerProgressBar.Value = Math.Min((int)reflectedPower, ReflectedPowerProgressBar.Maximum);
                    ReflectedPowerTextBox.Text = reflectedPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out snapshot))
                {
                    deliveredPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    DeliveredPowerProgressBar.Value = Math.Min((int)deliveredPower, DeliveredPowerProgressBar.Maximum);
                    DeliveredPowerTextBox.Text = deliveredPower.ToString();
                }
                if (device.GetSnapshotValue(SnapshotVars.Setpoint, out snapshot))
                {
                    setpointPower = BitConverter.ToUInt16(snapshot, 0) / SetpointMultiplier;
                    SetpointProgressBar.Value = Math.Min((int)setpointPower, SetpointProgressBar.Maximum);
                    SetpointTextBox.Text = setpointPower.ToString();
                }
            }
        }

        /// <summary>
        /// Readings come first and the indicator predicates run after them. Any predicate that
        /// relies on state refreshed by these reads therefore sees current values.
        /// </summary>
        public virtual void UpdateControl()
        {
            // ReadPower divides by the multiplier last set by SetSetpointMultiplier. The mode that
            // ReadRegulationMode just read only changes the button text.
            ReadOutputOn();
            ReadControlMode();
            ReadRegulationMode();
            ReadFrequency();
            ReadPower();

            foreach (Tuple<Func<bool>, BaseControls.AELED> tuple in Indicators)
            {
                // A predicate that throws only turns its own LED off. The remaining indicators are
                // still updated on this pass.
                try
                {
                    tuple.Item2.On = tuple.Item1.Invoke();
                }
                catch
                {
                    tuple.Item2.On = false;
                }
            }
            foreach(Tuple<Func<bool>,Func<bool>, BaseControls.AEDualLED> tuple in DualIndicators)
            {
                // The two halves of a dual LED are guarded separately, so one failing predicate
                // doesn't blank the other half.
                try
                {
                    tuple.Item3.On1 = tuple.Item1.Invoke();
                }
                catch
                {
                    tuple.Item3.On1 = false;
                }
                try
                {
                    tuple.Item3.On2 = tuple.Item2.Invoke();
                }catch
                {
                    tuple.Item3.On2 = false;
                }
            }
        }

        //----------------
        // Event Handlers
        //----------------
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base call raises EnabledChanged for subscribers before the button images are
            // swapped here.
            base.OnEnabledChanged(e);
            // A disabled control shows the disabled images and no border regardless of Checked. On
            // re-enable, images and borders are rebuilt from the current Checked state of each
            // button.
            if (!this.Enabled)
            {
                this.OnButton.BackgroundImage = Properties.Resources.ON_Disabled;
                this.OffButton.BackgroundImage = Properties.Resources.OFF_Disabled;
                this.OnButton.FlatAppearance.BorderSize = 0;
                this.OffButton.FlatAppearance.BorderSize = 0;
            }
            else
            {
                if (this.OnButton.Checked == true)
                {
                    this.OnButton.BackgroundImage = Properties.Resources.ON;
                    this.OnButton.FlatAppearance.BorderSize = 3;
                }
                else
                {
                    this.OnButton.BackgroundImage = Properties.Resources.ON_Idle;
                    this.OnButton.FlatAppearance.BorderSize = 0;
                }
                if (this.OffButton.Checked == true)
                {
                    this.OffButton.BackgroundImage = Properties.Resources.OFF;
                    this.OffButton.FlatAppearance.BorderSize = 3;
                }
                else
                {
                    this.OffButton.BackgroundImage = Properties.Resources.OFF_Idle;
                    this.OffButton.FlatAppearance.BorderSize = 0;
                }
            }
        }

        /// <summary>
        /// The event handlers are removed before the handle goes, so the device no longer calls
        /// into this control or keeps a reference to it.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // device is null when the parameterless constructor was used, so there is nothing to
            // unsubscribe.
            if (this.device != null)
            {
                this.device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                this.device.ReflectedPowerLimitChanged -= Device_ReflectedPowerLimitChanged;
                this.device.RegulationModeChanged -= Device_RegulationModeChanged;
            }
            base.OnHandleDestroyed(e);
        }

        protected virtual void PulseStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo box items are listed as "State 1" then "State 0", so index 1 means State 0 and
            // any other index means State 1.
            if(this.PulseStateComboBox.SelectedIndex == 1)
            {
                this.State = 0;
            }
            else
            {
                this.State = 1;
            }
            // UpdateControl writes to child controls, so it is skipped until the control has a
            // handle.
            if(this.IsHandleCreated)
            {
                // Once a handle exists, switching state refreshes every reading at once. The panel
                // therefore doesn't keep showing the other state's values until the next update.
                this.UpdateControl();
            }
        }

        /// <summary>
        /// VisibleChanged fires on hide as well, and hiding does no device reads.
        /// </summary>
        protected virtual void BasicViewDualPulsingControl_VisibleChanged(object sender, EventArgs e)
        {
            // The panel refreshes as soon as it becomes visible, rather than waiting for the next
            // timed update.
            if(this.Visible)
            {
                this.UpdateControl();
            }
        }

        /// <summary>
        /// components owns the two context menu strips, which InitializeComponent creates with it
        /// as their container, so disposing it disposes both menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-row, five-column table holding, in order: on/off and pulse state, the
        /// control and regulation mode buttons, the frequency meter with the setpoint controls, the
        /// power bars, and the indicators panel. The two middle columns split the remaining width
        /// equally. OffButton starts checked with the lit OFF image. The combo box items are added
        /// here in the order its handler relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PulseStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.OnButton = new VFP.Forms.BaseControls.AERadioButton();
            this.OffButton = new VFP.Forms.BaseControls.AERadioButton();
            this.IndicatorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ControlRegModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RegulationModeButton = new VFP.Forms.BaseControls.AEButton();
            this.RegulationModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ControlModeButton = new VFP.Forms.BaseControls.AEButton();
            this.ControlModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ReflectedPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.DeliveredPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointReadoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.FrequencySetpointSliderGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyPanelMeter = new VFP.Forms.BaseControls.AEPanelMeter();
            this.SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MHzLabel = new VFP.Forms.BaseControls.AELabel();
            this.OperatingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.ControlModeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RegulationModeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ControlRegModeGroupBox.SuspendLayout();
            this.MainGroupBox.SuspendLayout();
            this.FrequencySetpointSliderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.IndicatorsFlowLayoutPanel, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ControlGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ControlRegModeGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.MainGroupBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.FrequencySetpointSliderGroupBox, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.BorderWidth = 1F;
            this.ControlGroupBox.Controls.Add(this.PulseStateComboBox);
            this.ControlGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.ControlGroupBox.Location = new System.Drawing.Point(3, 3);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(112, 94);
            this.ControlGroupBox.TabIndex = 4;
            this.ControlGroupBox.TabStop = false;
            // 
            // PulseStateComboBox
            // 
            this.PulseStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseStateComboBox.FormattingEnabled = true;
            this.PulseStateComboBox.Items.AddRange(new object[] {
            "State 1",
            "State 0"});
            this.PulseStateComboBox.Location = new System.Drawing.Point(6, 65);
            this.PulseStateComboBox.Name = "PulseStateComboBox";
            this.PulseStateComboBox.Size = new System.Drawing.Size(100, 21);
            this.PulseStateComboBox.TabIndex = 3;
            this.PulseStateComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseStateComboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.OnButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.OffButton, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(109, 48);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // OnButton
            // 
            this.OnButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.OnButton.BackgroundImage = Properties.Resources.ON_Idle;
            this.OnButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OnButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnButton.Location = new System.Drawing.Point(3, 3);
            this.OnButton.MonitorModeDependent = true;
            this.OnButton.Name = "OnButton";
            this.OnButton.Size = new System.Drawing.Size(48, 42);
            this.OnButton.TabIndex = 0;
            this.OnButton.UseVisualStyleBackColor = true;
            this.OnButton.CheckedChanged += new System.EventHandler(this.OnButton_CheckedChanged);
            this.OnButton.Click += new System.EventHandler(this.OnButton_Click);
            // 
            // OffButton
            // 
            this.OffButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.OffButton.BackgroundImage = Properties.Resources.OFF;
            this.OffButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OffButton.Checked = true;
            this.OffButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OffButton.Location = new System.Drawing.Point(57, 3);
            this.OffButton.MonitorModeDependent = true;
            this.OffButton.Name = "OffButton";
            this.OffButton.Size = new System.Drawing.Size(49, 42);
            this.OffButton.TabIndex = 1;
            this.OffButton.TabStop = true;
            this.OffButton.UseVisualStyleBackColor = true;
            this.OffButton.CheckedChanged += new System.EventHandler(this.OffButton_CheckedChanged);
            this.OffButton.Click += new System.EventHandler(this.OffButton_Click);
            // 
            // IndicatorsFlowLayoutPanel
            // 
            this.IndicatorsFlowLayoutPanel.AutoSize = true;
            this.IndicatorsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.IndicatorsFlowLayoutPanel.Location = new System.Drawing.Point(828, 2);
            this.IndicatorsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.IndicatorsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.Name = "IndicatorsFlowLayoutPanel";
            this.IndicatorsFlowLayoutPanel.Size = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.TabIndex = 2;
            // 
            // ControlRegModeGroupBox
            // 
            this.ControlRegModeGroupBox.BorderWidth = 1F;
            this.ControlRegModeGroupBox.Controls.Add(this.RegulationModeButton);
            this.ControlRegModeGroupBox.Controls.Add(this.RegulationModeLabel);
            this.ControlRegModeGroupBox.Controls.Add(this.ControlModeButton);
            this.ControlRegModeGroupBox.Controls.Add(this.ControlModeLabel);
            this.ControlRegModeGroupBox.Location = new System.Drawing.Point(121, 3);
            this.ControlRegModeGroupBox.Name = "ControlRegModeGroupBox";
            this.ControlRegModeGroupBox.Size = new System.Drawing.Size(102, 94);
            this.ControlRegModeGroupBox.TabIndex = 0;
            this.ControlRegModeGroupBox.TabStop = false;
            // 
            // RegulationModeButton
            // 
            this.RegulationModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegulationModeButton.Location = new System.Drawing.Point(9, 65);
            this.RegulationModeButton.MonitorModeDependent = true;
            this.RegulationModeButton.Name = "RegulationModeButton";
            this.RegulationModeButton.Size = new System.Drawing.Size(81, 23);
            this.RegulationModeButton.TabIndex = 5;
            this.RegulationModeButton.UseVisualStyleBackColor = false;
            this.RegulationModeButton.Click += new System.EventHandler(this.RegulationModeButton_Click);
            // 
            // RegulationModeLabel
            // 
            this.RegulationModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegulationModeLabel.Location = new System.Drawing.Point(2, 45);
            this.RegulationModeLabel.Name = "RegulationModeLabel";
            this.RegulationModeLabel.Size = new System.Drawing.Size(93, 18);
            this.RegulationModeLabel.TabIndex = 4;
            this.RegulationModeLabel.Text = "Reg Mode";
            this.RegulationModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ControlModeButton
            // 
            this.ControlModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlModeButton.Location = new System.Drawing.Point(9, 19);
            this.ControlModeButton.MonitorModeDependent = true;
            this.ControlModeButton.Name = "ControlModeButton";
            this.ControlModeButton.Size = new System.Drawing.Size(81, 23);
            this.ControlModeButton.TabIndex = 3;
            this.ControlModeButton.UseVisualStyleBackColor = false;
            this.ControlModeButton.Click += new System.EventHandler(this.ControlModeButton_Click);
            // 
            // ControlModeLabel
            // 
            this.ControlModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ControlModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlModeLabel.Location = new System.Drawing.Point(3, 2);
            this.ControlModeLabel.Name = "ControlModeLabel";
            this.ControlModeLabel.Size = new System.Drawing.Size(84, 18);
            this.ControlModeLabel.TabIndex = 2;
            this.ControlModeLabel.Text = "Control Mode";
            this.ControlModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.SetpointTextBox);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.MainGroupBox.Controls.Add(this.ForwardPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointReadoutLabel);
            this.MainGroupBox.Controls.Add(this.SetpointProgressBar);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(529, 3);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.MainGroupBox.Size = new System.Drawing.Size(294, 94);
            this.MainGroupBox.TabIndex = 2;
            this.MainGroupBox.TabStop = false;
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointTextBox.BackColor = System.Drawing.Color.White;
            this.SetpointTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SetpointTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointTextBox.Location = new System.Drawing.Point(211, 68);
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.Size = new System.Drawing.Size(52, 18);
            this.SetpointTextBox.TabIndex = 60;
            this.SetpointTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerTextBox
            // 
            this.DeliveredPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerTextBox.BackColor = System.Drawing.Color.White;
            this.DeliveredPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeliveredPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerTextBox.Location = new System.Drawing.Point(211, 48);
            this.DeliveredPowerTextBox.Name = "DeliveredPowerTextBox";
            this.DeliveredPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.DeliveredPowerTextBox.TabIndex = 59;
            this.DeliveredPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerTextBox
            // 
            this.ReflectedPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ReflectedPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReflectedPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerTextBox.Location = new System.Drawing.Point(211, 28);
            this.ReflectedPowerTextBox.Name = "ReflectedPowerTextBox";
            this.ReflectedPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.ReflectedPowerTextBox.TabIndex = 58;
            this.ReflectedPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerTextBox
            // 
            this.ForwardPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ForwardPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForwardPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerTextBox.Location = new System.Drawing.Point(211, 8);
            this.ForwardPowerTextBox.Name = "ForwardPowerTextBox";
            this.ForwardPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.ForwardPowerTextBox.TabIndex = 57;
            this.ForwardPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerProgressBar
            // 
            this.ForwardPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerProgressBar.Location = new System.Drawing.Point(36, 8);
            this.ForwardPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ForwardPowerProgressBar.Name = "ForwardPowerProgressBar";
            this.ForwardPowerProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ForwardPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.ForwardPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ForwardPowerProgressBar.TabIndex = 46;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerLabel.Location = new System.Drawing.Point(3, 9);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(32, 13);
            this.ForwardPowerLabel.TabIndex = 45;
            this.ForwardPowerLabel.Text = "FWD";
            // 
            // ForwardPowerUnitLabel
            // 
            this.ForwardPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerUnitLabel.AutoSize = true;
            this.ForwardPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerUnitLabel.Location = new System.Drawing.Point(264, 9);
            this.ForwardPowerUnitLabel.Name = "ForwardPowerUnitLabel";
            this.ForwardPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.ForwardPowerUnitLabel.TabIndex = 47;
            this.ForwardPowerUnitLabel.Text = "W";
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(3, 29);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(27, 13);
            this.ReflectedPowerLabel.TabIndex = 48;
            this.ReflectedPowerLabel.Text = "RFL";
            // 
            // ReflectedPowerProgressBar
            // 
            this.ReflectedPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerProgressBar.Location = new System.Drawing.Point(36, 28);
            this.ReflectedPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ReflectedPowerProgressBar.Name = "ReflectedPowerProgressBar";
            this.ReflectedPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.ReflectedPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ReflectedPowerProgressBar.TabIndex = 49;
            // 
            // ReflectedPowerUnitLabel
            // 
            this.ReflectedPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerUnitLabel.AutoSize = true;
            this.ReflectedPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerUnitLabel.Location = new System.Drawing.Point(264, 29);
            this.ReflectedPowerUnitLabel.Name = "ReflectedPowerUnitLabel";
            this.ReflectedPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.ReflectedPowerUnitLabel.TabIndex = 50;
            this.ReflectedPowerUnitLabel.Text = "W";
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(3, 49);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(28, 13);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "DEL";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(36, 48);
            this.DeliveredPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.DeliveredPowerProgressBar.Name = "DeliveredPowerProgressBar";
            this.DeliveredPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.DeliveredPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DeliveredPowerProgressBar.TabIndex = 52;
            // 
            // DeliveredPowerUnitLabel
            // 
            this.DeliveredPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerUnitLabel.AutoSize = true;
            this.DeliveredPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerUnitLabel.Location = new System.Drawing.Point(264, 49);
            this.DeliveredPowerUnitLabel.Name = "DeliveredPowerUnitLabel";
            this.DeliveredPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.DeliveredPowerUnitLabel.TabIndex = 53;
            this.DeliveredPowerUnitLabel.Text = "W";
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(264, 69);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.SetpointUnitLabel.TabIndex = 56;
            this.SetpointUnitLabel.Text = "W";
            // 
            // SetpointReadoutLabel
            // 
            this.SetpointReadoutLabel.AutoSize = true;
            this.SetpointReadoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointReadoutLabel.Location = new System.Drawing.Point(3, 69);
            this.SetpointReadoutLabel.Name = "SetpointReadoutLabel";
            this.SetpointReadoutLabel.Size = new System.Drawing.Size(21, 13);
            this.SetpointReadoutLabel.TabIndex = 54;
            this.SetpointReadoutLabel.Text = "SP";
            // 
            // SetpointProgressBar
            // 
            this.SetpointProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointProgressBar.Location = new System.Drawing.Point(36, 68);
            this.SetpointProgressBar.MarqueeAnimationSpeed = 0;
            this.SetpointProgressBar.Name = "SetpointProgressBar";
            this.SetpointProgressBar.Size = new System.Drawing.Size(169, 18);
            this.SetpointProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.SetpointProgressBar.TabIndex = 55;
            // 
            // FrequencySetpointSliderGroupBox
            // 
            this.FrequencySetpointSliderGroupBox.BorderWidth = 1F;
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.FrequencyPanelMeter);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointNumUpDown);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointScrollbar);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.FrequencyLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.MHzLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.OperatingFrequencyLabel);
            this.FrequencySetpointSliderGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.FrequencySetpointSliderGroupBox.Location = new System.Drawing.Point(229, 3);
            this.FrequencySetpointSliderGroupBox.Name = "FrequencySetpointSliderGroupBox";
            this.FrequencySetpointSliderGroupBox.Size = new System.Drawing.Size(294, 94);
            this.FrequencySetpointSliderGroupBox.TabIndex = 1;
            this.FrequencySetpointSliderGroupBox.TabStop = false;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointLabel.Location = new System.Drawing.Point(6, 50);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.SetpointLabel.TabIndex = 64;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // FrequencyPanelMeter
            // 
            this.FrequencyPanelMeter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyPanelMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FrequencyPanelMeter.Location = new System.Drawing.Point(5, 19);
            this.FrequencyPanelMeter.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyPanelMeter.Name = "FrequencyPanelMeter";
            this.FrequencyPanelMeter.Size = new System.Drawing.Size(201, 23);
            this.FrequencyPanelMeter.TabIndex = 63;
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointNumUpDown.Location = new System.Drawing.Point(209, 64);
            this.SetpointNumUpDown.MonitorModeDependent = true;
            this.SetpointNumUpDown.Name = "SetpointNumUpDown";
            this.SetpointNumUpDown.Size = new System.Drawing.Size(75, 20);
            this.SetpointNumUpDown.TabIndex = 62;
            this.SetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointNumUpDown.ValueChanged += new System.EventHandler(this.SetpointNumUpDown_ValueChanged);
            // 
            // SetpointScrollbar
            // 
            this.SetpointScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointScrollbar.LargeChange = 100;
            this.SetpointScrollbar.Location = new System.Drawing.Point(3, 65);
            this.SetpointScrollbar.MonitorModeDependent = true;
            this.SetpointScrollbar.Name = "SetpointScrollbar";
            this.SetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.SetpointScrollbar.Size = new System.Drawing.Size(203, 19);
            this.SetpointScrollbar.SmallChange = 10;
            this.SetpointScrollbar.TabIndex = 61;
            this.SetpointScrollbar.ValueChanged += new System.EventHandler(this.SetpointScrollbar_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyLabel.BackColor = System.Drawing.Color.White;
            this.FrequencyLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(209, 19);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(50, 23);
            this.FrequencyLabel.TabIndex = 60;
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MHzLabel
            // 
            this.MHzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MHzLabel.AutoSize = true;
            this.MHzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MHzLabel.Location = new System.Drawing.Point(259, 22);
            this.MHzLabel.Name = "MHzLabel";
            this.MHzLabel.Size = new System.Drawing.Size(33, 15);
            this.MHzLabel.TabIndex = 59;
            this.MHzLabel.Text = "MHz";
            // 
            // OperatingFrequencyLabel
            // 
            this.OperatingFrequencyLabel.AutoSize = true;
            this.OperatingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OperatingFrequencyLabel.Location = new System.Drawing.Point(6, 5);
            this.OperatingFrequencyLabel.Name = "OperatingFrequencyLabel";
            this.OperatingFrequencyLabel.Size = new System.Drawing.Size(57, 13);
            this.OperatingFrequencyLabel.TabIndex = 3;
            this.OperatingFrequencyLabel.Text = "Frequency";
            // 
            // ControlModeContextMenuStrip
            // 
            this.ControlModeContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.ControlModeContextMenuStrip.Name = "ControlModeContextMenuStrip";
            this.ControlModeContextMenuStrip.ShowImageMargin = false;
            this.ControlModeContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // RegulationModeContextMenuStrip
            // 
            this.RegulationModeContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.RegulationModeContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.RegulationModeContextMenuStrip.Name = "RegulationModeContextMenuStrip";
            this.RegulationModeContextMenuStrip.ShowImageMargin = false;
            this.RegulationModeContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // BasicViewDualPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BasicViewDualPulsingControl";
            this.Size = new System.Drawing.Size(950, 100);
            this.VisibleChanged += new System.EventHandler(this.BasicViewDualPulsingControl_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ControlGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ControlRegModeGroupBox.ResumeLayout(false);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.FrequencySetpointSliderGroupBox.ResumeLayout(false);
            this.FrequencySetpointSliderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //------------------
        // Element Variables
        //------------------
        private System.ComponentModel.IContainer components;
        protected BaseControls.AEGroupBox ControlRegModeGroupBox;
        protected BaseControls.AEButton ControlModeButton;
        protected BaseControls.AELabel ControlModeLabel;
        protected BaseControls.AEButton RegulationModeButton;
        protected BaseControls.AELabel RegulationModeLabel;
        protected BaseControls.AEGroupBox FrequencySetpointSliderGroupBox;
        /// <summary>
        /// Both strips are filled in the constructor, with one item for each entry in the device's
        /// dictionary.
        /// </summary>
        protected ContextMenuStrip ControlModeContextMenuStrip;
        protected ContextMenuStrip RegulationModeContextMenuStrip;
        protected BaseControls.AELabel OperatingFrequencyLabel;
        protected BaseControls.AELabel FrequencyLabel;
        protected BaseControls.AELabel MHzLabel;
        /// <summary>
        /// SetpointNumUpDown and SetpointScrollbar mirror each other. Each one's ValueChanged
        /// handler sends the setpoint and then updates the other.
        /// </summary>
        protected BaseControls.AENumericUpDown SetpointNumUpDown;
        protected BaseControls.AEScrollBar SetpointScrollbar;
        /// <summary>
        /// SetBounds sets its range in thousands, and ReadFrequency sets its value in the same
        /// unit.
        /// </summary>
        protected BaseControls.AEPanelMeter FrequencyPanelMeter;
        protected BaseControls.AELabel SetpointLabel;
        protected BaseControls.AEGroupBox MainGroupBox;
        protected BaseControls.AELabel SetpointTextBox;
        protected BaseControls.AELabel DeliveredPowerTextBox;
        protected BaseControls.AELabel ReflectedPowerTextBox;
        protected BaseControls.AELabel ForwardPowerTextBox;
        protected BaseControls.AEProgressBar ForwardPowerProgressBar;
        protected BaseControls.AELabel ForwardPowerLabel;
        protected BaseControls.AELabel ForwardPowerUnitLabel;
        protected BaseControls.AELabel ReflectedPowerLabel;
        protected BaseControls.AEProgressBar ReflectedPowerProgressBar;
        protected BaseControls.AELabel ReflectedPowerUnitLabel;
        protected BaseControls.AELabel DeliveredPowerLabel;
        protected BaseControls.AEProgressBar DeliveredPowerProgressBar;
        protected BaseControls.AELabel DeliveredPowerUnitLabel;
        protected BaseControls.AELabel SetpointUnitLabel;
        protected BaseControls.AELabel SetpointReadoutLabel;
        protected BaseControls.AEProgressBar SetpointProgressBar;
        /// <summary>
        /// AddIndicator and AddDualIndicator add the indicator LEDs here at run time.
        /// </summary>
        protected FlowLayoutPanel IndicatorsFlowLayoutPanel;
        protected BaseControls.AEGroupBox ControlGroupBox;
        protected TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// OnButton and OffButton work as a pair. ReadOutputOn sets OnButton, and unchecking
        /// OnButton checks OffButton.
        /// </summary>
        protected BaseControls.AERadioButton OnButton;
        protected BaseControls.AERadioButton OffButton;
        protected TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Private, unlike the other child controls. Subclasses see the selection only through
        /// State.
        /// </summary>
        private BaseControls.AEComboBox PulseStateComboBox;
    }
}
