/*
 * Edits two ushort device settings, multiplier and time, each held in a Variable that tracks
 * device and user values and bolds its up-down when they differ. Read stores both values from one
 * device call. When either value differs and both are valid, Send writes the pair in one call and
 * marks both as sent on a zero return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Gain increase tracking page: multiplier and time, which the device takes together in one
    /// call.
    /// </summary>
    public class GainIncreaseTrackingControl : UserControl, IConfigurationPageControl
    {
        protected IGainIncreaseTracking Device { get; set; }

        /// <summary>
        /// The range 0 to 65535 matches the up-downs' Maximum and keeps the ushort conversion in
        /// Send from overflowing.
        /// </summary>
        public Variable<decimal> Multiplier { get; } = new Variable<decimal> { ValidCheck = value => value >= 0 && value <= ushort.MaxValue };
        public Variable<decimal> Time { get; } = new Variable<decimal> { ValidCheck = value => value >= 0 && value <= ushort.MaxValue };

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly => false;

        protected virtual void OnValuesUpdated() => ValuesUpdated?.Invoke(this, EventArgs.Empty);

        public GainIncreaseTrackingControl()
        {
            InitializeComponent();
        }

        public GainIncreaseTrackingControl(IGainIncreaseTracking device) : this()
        {
            Device = device;
            Multiplier.DeviceValueUpdatedAction = value => MultiplierNumUpDown.Value = value;
            Multiplier.UserValueChangedAction = value => OnValuesUpdated();
            Multiplier.DifferenceCheckedAction = different => MultiplierNumUpDown.Font = new Font(MultiplierNumUpDown.Font, different ? FontStyle.Bold : FontStyle.Regular);
            Time.DeviceValueUpdatedAction = value => TimeNumUpDown.Value = value;
            Time.UserValueChangedAction = value => OnValuesUpdated();
            Time.DifferenceCheckedAction = different => TimeNumUpDown.Font = new Font(TimeNumUpDown.Font, different ? FontStyle.Bold : FontStyle.Regular);
        }

        public virtual void Read()
        {
            // On a non-zero return both fields keep their last device values.
            if (Device.GetGainIncreaseTracking(out ushort multiplier, out ushort time) == 0)
            {
                Multiplier.DeviceValue = multiplier;
                Time.DeviceValue = time;
            }
        }

        public virtual void Send()
        {
            if (ValuesAreDifferent())
            {
                // Both values go out even if only one changed, because the setter takes the pair.
                // Convert.ToUInt16 rounds a decimal to the nearest whole number with halves to
                // even, so 12.5 would become 12.
                if (Device.SetGainIncreaseTracking(Convert.ToUInt16(Multiplier.UserValue), Convert.ToUInt16(Time.UserValue)) == 0)
                {
                    // Both are marked sent together because they went out together. On a non-zero
                    // return neither is marked, so ValuesAreDifferent stays true and the next Send
                    // tries the pair again.
                    Multiplier.UserValueSent();
                    Time.UserValueSent();
                }
            }
        }

        /// <summary>
        /// A change in either field makes the page different, but an invalid value in either field
        /// blocks both from being sent.
        /// </summary>
        public virtual bool ValuesAreDifferent() => (Multiplier.Different || Time.Different) && Multiplier.UserValueValid && Time.UserValueValid;

        protected virtual void MultiplierNumUpDown_ValueChanged(object sender, EventArgs e) => Multiplier.UserValue = MultiplierNumUpDown.Value;

        protected virtual void TimeNumUpDown_ValueChanged(object sender, EventArgs e) => Time.UserValue = TimeNumUpDown.Value;

        private void InitializeComponent()
        {
            this.GroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MultiplierLabel = new VFP.Forms.BaseControls.AELabel();
            this.MultiplierNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.TimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MultiplierNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            this.GroupBox.Controls.Add(this.MultiplierLabel);
            this.GroupBox.Controls.Add(this.MultiplierNumUpDown);
            this.GroupBox.Controls.Add(this.TimeLabel);
            this.GroupBox.Controls.Add(this.TimeNumUpDown);
            this.GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.TabStop = false;
            this.GroupBox.Text = "Gain Increase Tracking";
            this.MultiplierLabel.AutoSize = true;
            this.MultiplierLabel.Location = new System.Drawing.Point(15, 28);
            this.MultiplierLabel.Name = "MultiplierLabel";
            this.MultiplierLabel.Text = "Multiplier";
            this.MultiplierNumUpDown.Location = new System.Drawing.Point(150, 25);
            this.MultiplierNumUpDown.Maximum = 65535;
            this.MultiplierNumUpDown.MonitorModeDependent = true;
            this.MultiplierNumUpDown.Name = "MultiplierNumUpDown";
            this.MultiplierNumUpDown.Size = new System.Drawing.Size(110, 20);
            this.MultiplierNumUpDown.ValueChanged += new System.EventHandler(this.MultiplierNumUpDown_ValueChanged);
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(15, 54);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Text = "Time";
            this.TimeNumUpDown.Location = new System.Drawing.Point(150, 51);
            this.TimeNumUpDown.Maximum = 65535;
            this.TimeNumUpDown.MonitorModeDependent = true;
            this.TimeNumUpDown.Name = "TimeNumUpDown";
            this.TimeNumUpDown.Size = new System.Drawing.Size(110, 20);
            this.TimeNumUpDown.ValueChanged += new System.EventHandler(this.TimeNumUpDown_ValueChanged);
            this.Controls.Add(this.GroupBox);
            this.Name = "GainIncreaseTrackingControl";
            this.Size = new System.Drawing.Size(273, 90);
            this.GroupBox.ResumeLayout(false);
            this.GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MultiplierNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox GroupBox;
        protected VFP.Forms.BaseControls.AELabel MultiplierLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MultiplierNumUpDown;
        protected VFP.Forms.BaseControls.AELabel TimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown TimeNumUpDown;
    }
}
