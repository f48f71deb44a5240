/*
 * Edits the PSYNC-IN frequency multiplier, global on time and off-state duty cycle of an
 * IPSyncInMultiplier device through four Variable<decimal> holders, each tied to one spinner. Read
 * fetches raw UInt16 values, scales the tenths-based ones to decimals and stores them as device
 * values, whose callbacks push them into the spinners. Spinner ValueChanged handlers store edits
 * as user values; the Variable's callbacks then bold a differing field and raise ValuesUpdated.
 * Send converts each pending valid edit back to UInt16 and writes it. Read and Send need the
 * one-argument constructor, since the designer constructor leaves Device null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Panel for the PSYNC-IN frequency multiplier, global on time and off-state duty cycle. It
    /// reads device values into Variable&lt;decimal&gt; holders, marks edited fields in bold and
    /// writes back only changed, valid values.
    /// </summary>
    public class PSyncInMultiplierControl : UserControl, IConfigurationPageControl
    {
        private IContainer components = null;
        protected AEGroupBox PSyncInFrequencyMultiplierGroupBox;
        protected AELabel FrequencyMultiplierLabel;
        protected AENumericUpDown FrequencyMultiplierNumUpDown;
        protected AENumericUpDown GlobalOnTimeNumUpDown;
        /// <summary>
        /// Labels the global on time spinner in the same row; its text reads "Global On Time (%)".
        /// </summary>
        protected AELabel State0RampTimeLabel;
        protected AENumericUpDown OffStateDutyCycleNumUpDown;
        protected AELabel OffStateDutyCycleLabel;
        protected AENumericUpDown GlobalOnTimeMultiplierNumUpDown;
        protected AELabel GlobalOnTimeMultiplierLabel;

        /// <summary>
        /// Read and Send make every get and set call through this; the one-argument constructor
        /// assigns it once.
        /// </summary>
        protected IPSyncInMultiplier Device { get; set; }

        /// <summary>
        /// True when at least one field holds a user edit that differs from the device value and
        /// passes its ValidCheck. An invalid edit alone never makes the panel count as changed.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                // && binds tighter than ||, so each field is tested as its own different-and-valid
                // pair, and any single pair makes the panel count as changed.
                return Multiplier.Different && Multiplier.UserValueValid ||
                       OnTime.Different && OnTime.UserValueValid ||
                       OnTimeMultiplier.Different && OnTimeMultiplier.UserValueValid ||
                       OffStateDutyCycle.Different && OffStateDutyCycle.UserValueValid;
            }
        }

        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Raises ValuesUpdated with this panel as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always false here, so the panel always allows edits.
        /// </summary>
        public bool ReadOnly => false;

        /// <summary>
        /// Valid only if the value converts to UInt16 (0 to 65535). Convert.ToUInt16 rounds
        /// fractions to even, so 2.5 is accepted and sent as 2.
        /// </summary>
        public Variable<decimal> Multiplier { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    // Only the thrown exception matters; the converted result is discarded. Any
                    // exception, such as the overflow from 65535.5 rounding to 65536, turns into
                    // false.
                    Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };
        /// <summary>
        /// The device stores on time in tenths, so the check scales by 10 first. For example,
        /// 6553.5 becomes 65535 and is valid, while 6553.6 becomes 65536 and overflows.
        /// </summary>
        public Variable<decimal> OnTime { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    Convert.ToUInt16(value * 10);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };
        /// <summary>
        /// Uses the same whole-number UInt16 rule as Multiplier.
        /// </summary>
        public Variable<decimal> OnTimeMultiplier { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };
        /// <summary>
        /// Also checked with a plain UInt16 conversion of the value as entered.
        /// </summary>
        public Variable<decimal> OffStateDutyCycle { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };

        /// <summary>
        /// Parameterless constructor for the designer. Device stays null and no Variable actions
        /// are wired, so Send and Read must not be called on this instance.
        /// </summary>
        public PSyncInMultiplierControl()
        {
            InitializeComponent();
        }

        public PSyncInMultiplierControl(IPSyncInMultiplier _device)
        {
            InitializeComponent();

            Device = _device;

            // Device reads push values into the spinner. Setting Value raises ValueChanged, which
            // copies the same value back into UserValue.
            Multiplier.DeviceValueUpdatedAction = value =>
            {
                FrequencyMultiplierNumUpDown.Value = value;
            };
            Multiplier.UserValueChangedAction = value =>
            {
                // Each user change raises ValuesUpdated; listeners can then call
                // ValuesAreDifferent to learn whether a valid edit is pending.
                OnValuesUpdated();
            };
            // Each call wraps the current font in a new Font, so bold and regular toggle without
            // changing family or size.
            Multiplier.DifferenceCheckedAction = different => FrequencyMultiplierNumUpDown.Font =
                different ?
                    new Font(FrequencyMultiplierNumUpDown.Font, FontStyle.Bold) :
                    new Font(FrequencyMultiplierNumUpDown.Font, FontStyle.Regular);

            OnTime.DeviceValueUpdatedAction = value =>
            {
                GlobalOnTimeNumUpDown.Value = value;
            };
            OnTime.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            OnTime.DifferenceCheckedAction = different => GlobalOnTimeNumUpDown.Font =
                different ?
                    new Font(GlobalOnTimeNumUpDown.Font, FontStyle.Bold) :
                    new Font(GlobalOnTimeNumUpDown.Font, FontStyle.Regular);

            OnTimeMultiplier.DeviceValueUpdatedAction = value =>
            {
                GlobalOnTimeMultiplierNumUpDown.Value = value;
            };
            OnTimeMultiplier.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            OnTimeMultiplier.DifferenceCheckedAction = different => GlobalOnTimeMultiplierNumUpDown.Font =
                different ?
                    new Font(GlobalOnTimeMultiplierNumUpDown.Font, FontStyle.Bold) :
                    new Font(GlobalOnTimeMultiplierNumUpDown.Font, FontStyle.Regular);

            OffStateDutyCycle.DeviceValueUpdatedAction = value =>
            {
                OffStateDutyCycleNumUpDown.Value = value;
            };
            OffStateDutyCycle.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            OffStateDutyCycle.DifferenceCheckedAction = different => OffStateDutyCycleNumUpDown.Font =
                different ?
                    new Font(OffStateDutyCycleNumUpDown.Font, FontStyle.Bold) :
                    new Font(OffStateDutyCycleNumUpDown.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Each setter returns 0 on success. Only then is the value marked as sent, so a failed
        /// write stays bold and is retried on the next Send. Fields are independent: one failure
        /// does not stop the rest.
        /// </summary>
        public virtual void Send()
        {
            if (Multiplier.Different && Multiplier.UserValueValid)
            {
                // Cannot throw here, because UserValueValid has just passed the same conversion.
                UInt16 multiplier = Convert.ToUInt16(Multiplier.UserValue);

                if (Device.SetPSyncInFrequencyMultiplier(multiplier) == 0)
                {
                    Multiplier.UserValueSent();
                }
            }

            // The same tenths scaling is used in the ValidCheck, so a value that passes there
            // converts here without overflow.
            if (OnTime.Different && OnTime.UserValueValid)
            {
                // Converts the display value to device tenths: 12.3 becomes 123.
                UInt16 globalOnTime = Convert.ToUInt16(OnTime.UserValue * 10);

                if (Device.SetPSyncInGlobalOnTime(globalOnTime) == 0)
                {
                    OnTime.UserValueSent();
                }
            }

            if (OffStateDutyCycle.Different && OffStateDutyCycle.UserValueValid)
            {
                // Duty cycle is also sent in tenths: 45.5 becomes 455.
                UInt16 dutyCycle = Convert.ToUInt16(OffStateDutyCycle.UserValue * 10);

                // Runs last. Its result has no effect on the multiplier and on time writes made
                // before it.
                if (Device.SetPSyncInOffStateDutyCycle(dutyCycle) == 0)
                {
                    OffStateDutyCycle.UserValueSent();
                }
            }
        }

        /// <summary>
        /// A field whose read fails keeps its previous device value. Reads run one after another,
        /// and a failure does not skip the later reads.
        /// </summary>
        public virtual void Read()
        {
            UInt16 multiplier;
            if (Device.GetPSyncInFrequencyMultiplier(out multiplier) == 0)
            {
                // A UInt16 widens to decimal exactly, so no rounding is involved.
                Multiplier.DeviceValue = multiplier;
            }

            UInt16 onTime;
            if (Device.GetPSyncInGlobalOnTime(out onTime) == 0)
            {
                // Converts raw tenths back for display: 123 becomes 12.3. Decimal division keeps
                // the fraction exactly.
                OnTime.DeviceValue = Convert.ToDecimal(onTime) / 10;
            }

            UInt16 dutyCycle;
            if (Device.GetPSyncInOffStateDutyCycle(out dutyCycle) == 0)
            {
                // Same tenths conversion as on time, in reverse: a raw 455 becomes 45.5.
                OffStateDutyCycle.DeviceValue = Convert.ToDecimal(dutyCycle) / 10;
            }
        }

        /// <summary>
        /// Delegates to UserValuesDifferent, so an override of that property also changes what this
        /// returns.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Spinner edits flow into UserValue. The Variable then runs its difference check and
        /// change actions.
        /// </summary>
        protected virtual void FrequencyMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Multiplier.UserValue = FrequencyMultiplierNumUpDown.Value;
        }

        protected virtual void GlobalOnTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            OnTime.UserValue = GlobalOnTimeNumUpDown.Value;
        }

        protected virtual void GlobalOnTimeMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            OnTimeMultiplier.UserValue = GlobalOnTimeMultiplierNumUpDown.Value;
        }

        protected virtual void OffStateDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            OffStateDutyCycle.UserValue = OffStateDutyCycleNumUpDown.Value;
        }

        /// <summary>
        /// Releases designer-created components before the base control disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box with four label and spinner rows, the on-time multiplier row
        /// hidden. The on time and duty cycle spinners show one decimal place with a maximum of
        /// 6553.5, which still fits UInt16 after scaling by 10; the other two allow whole numbers
        /// up to 65535. Each spinner's ValueChanged handler is hooked here, so later Value
        /// assignments reach the Variables.
        /// </summary>
        private void InitializeComponent()
        {
            this.PSyncInFrequencyMultiplierGroupBox = new AEGroupBox();
            this.OffStateDutyCycleNumUpDown = new AENumericUpDown();
            this.OffStateDutyCycleLabel = new AELabel();
            this.GlobalOnTimeMultiplierNumUpDown = new AENumericUpDown();
            this.GlobalOnTimeMultiplierLabel = new AELabel();
            this.GlobalOnTimeNumUpDown = new AENumericUpDown();
            this.State0RampTimeLabel = new AELabel();
            this.FrequencyMultiplierNumUpDown = new AENumericUpDown();
            this.FrequencyMultiplierLabel = new AELabel();
            this.PSyncInFrequencyMultiplierGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.OffStateDutyCycleNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.GlobalOnTimeMultiplierNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.GlobalOnTimeNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.FrequencyMultiplierNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PSyncInFrequencyMultiplierGroupBox
            // 
            this.PSyncInFrequencyMultiplierGroupBox.BorderWidth = 1F;
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.OffStateDutyCycleNumUpDown);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.OffStateDutyCycleLabel);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.GlobalOnTimeMultiplierNumUpDown);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.GlobalOnTimeMultiplierLabel);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.GlobalOnTimeNumUpDown);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.State0RampTimeLabel);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.FrequencyMultiplierNumUpDown);
            this.PSyncInFrequencyMultiplierGroupBox.Controls.Add(this.FrequencyMultiplierLabel);
            this.PSyncInFrequencyMultiplierGroupBox.Dock = DockStyle.Fill;
            this.PSyncInFrequencyMultiplierGroupBox.Location = new Point(0, 0);
            this.PSyncInFrequencyMultiplierGroupBox.Name = "PSyncInFrequencyMultiplierGroupBox";
            this.PSyncInFrequencyMultiplierGroupBox.RightToLeft = RightToLeft.No;
            this.PSyncInFrequencyMultiplierGroupBox.Size = new Size(325, 126);
            this.PSyncInFrequencyMultiplierGroupBox.TabIndex = 0;
            this.PSyncInFrequencyMultiplierGroupBox.TabStop = false;
            this.PSyncInFrequencyMultiplierGroupBox.Text = "PSYNC-IN Frequency Multiplier";
            // 
            // OffStateDutyCycleNumUpDown
            // 
            this.OffStateDutyCycleNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.OffStateDutyCycleNumUpDown.DecimalPlaces = 1;
            this.OffStateDutyCycleNumUpDown.Location = new Point(222, 96);
            this.OffStateDutyCycleNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 65536 });
            this.OffStateDutyCycleNumUpDown.MonitorModeDependent = true;
            this.OffStateDutyCycleNumUpDown.Name = "OffStateDutyCycleNumUpDown";
            this.OffStateDutyCycleNumUpDown.Size = new Size(97, 20);
            this.OffStateDutyCycleNumUpDown.TabIndex = 6;
            this.OffStateDutyCycleNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OffStateDutyCycleNumUpDown.ValueChanged += new EventHandler(this.OffStateDutyCycleNumUpDown_ValueChanged);
            // 
            // OffStateDutyCycleLabel
            // 
            this.OffStateDutyCycleLabel.AutoSize = true;
            this.OffStateDutyCycleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.OffStateDutyCycleLabel.Location = new Point(15, 98);
            this.OffStateDutyCycleLabel.Name = "OffStateDutyCycleLabel";
            this.OffStateDutyCycleLabel.Size = new Size(112, 13);
            this.OffStateDutyCycleLabel.TabIndex = 7;
            this.OffStateDutyCycleLabel.Text = "3 State Duty Cycle (%)";
            // 
            // GlobalOnTimeMultiplierNumUpDown
            // 
            this.GlobalOnTimeMultiplierNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.GlobalOnTimeMultiplierNumUpDown.Location = new Point(222, 70);
            this.GlobalOnTimeMultiplierNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.GlobalOnTimeMultiplierNumUpDown.MonitorModeDependent = true;
            this.GlobalOnTimeMultiplierNumUpDown.Name = "GlobalOnTimeMultiplierNumUpDown";
            this.GlobalOnTimeMultiplierNumUpDown.Size = new Size(97, 20);
            this.GlobalOnTimeMultiplierNumUpDown.TabIndex = 4;
            this.GlobalOnTimeMultiplierNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.GlobalOnTimeMultiplierNumUpDown.Visible = false;
            this.GlobalOnTimeMultiplierNumUpDown.ValueChanged += new EventHandler(this.GlobalOnTimeMultiplierNumUpDown_ValueChanged);
            // 
            // GlobalOnTimeMultiplierLabel
            // 
            this.GlobalOnTimeMultiplierLabel.AutoSize = true;
            this.GlobalOnTimeMultiplierLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GlobalOnTimeMultiplierLabel.Location = new Point(15, 72);
            this.GlobalOnTimeMultiplierLabel.Name = "GlobalOnTimeMultiplierLabel";
            this.GlobalOnTimeMultiplierLabel.Size = new Size(124, 13);
            this.GlobalOnTimeMultiplierLabel.TabIndex = 5;
            this.GlobalOnTimeMultiplierLabel.Text = "Global On Time Multiplier";
            this.GlobalOnTimeMultiplierLabel.Visible = false;
            // 
            // GlobalOnTimeNumUpDown
            // 
            this.GlobalOnTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.GlobalOnTimeNumUpDown.DecimalPlaces = 1;
            this.GlobalOnTimeNumUpDown.Location = new Point(222, 44);
            this.GlobalOnTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 65536 });
            this.GlobalOnTimeNumUpDown.MonitorModeDependent = true;
            this.GlobalOnTimeNumUpDown.Name = "GlobalOnTimeNumUpDown";
            this.GlobalOnTimeNumUpDown.Size = new Size(97, 20);
            this.GlobalOnTimeNumUpDown.TabIndex = 2;
            this.GlobalOnTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.GlobalOnTimeNumUpDown.ValueChanged += new EventHandler(this.GlobalOnTimeNumUpDown_ValueChanged);
            // 
            // State0RampTimeLabel
            // 
            this.State0RampTimeLabel.AutoSize = true;
            this.State0RampTimeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.State0RampTimeLabel.Location = new Point(15, 46);
            this.State0RampTimeLabel.Name = "State0RampTimeLabel";
            this.State0RampTimeLabel.Size = new Size(97, 13);
            this.State0RampTimeLabel.TabIndex = 3;
            this.State0RampTimeLabel.Text = "Global On Time (%)";
            // 
            // FrequencyMultiplierNumUpDown
            // 
            this.FrequencyMultiplierNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.FrequencyMultiplierNumUpDown.Location = new Point(222, 18);
            this.FrequencyMultiplierNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.FrequencyMultiplierNumUpDown.MonitorModeDependent = true;
            this.FrequencyMultiplierNumUpDown.Name = "FrequencyMultiplierNumUpDown";
            this.FrequencyMultiplierNumUpDown.Size = new Size(97, 20);
            this.FrequencyMultiplierNumUpDown.TabIndex = 1;
            this.FrequencyMultiplierNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.FrequencyMultiplierNumUpDown.ValueChanged += new EventHandler(this.FrequencyMultiplierNumUpDown_ValueChanged);
            // 
            // FrequencyMultiplierLabel
            // 
            this.FrequencyMultiplierLabel.AutoSize = true;
            this.FrequencyMultiplierLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyMultiplierLabel.Location = new Point(15, 20);
            this.FrequencyMultiplierLabel.Name = "FrequencyMultiplierLabel";
            this.FrequencyMultiplierLabel.Size = new Size(101, 13);
            this.FrequencyMultiplierLabel.TabIndex = 1;
            this.FrequencyMultiplierLabel.Text = "Frequency Multiplier";
            // 
            // PSyncInMultiplierControl
            // 
            this.Controls.Add(this.PSyncInFrequencyMultiplierGroupBox);
            this.Name = "PSyncInMultiplierControl";
            this.Size = new Size(325, 126);
            this.PSyncInFrequencyMultiplierGroupBox.ResumeLayout(false);
            this.PSyncInFrequencyMultiplierGroupBox.PerformLayout();
            ((ISupportInitialize)(this.OffStateDutyCycleNumUpDown)).EndInit();
            ((ISupportInitialize)(this.GlobalOnTimeMultiplierNumUpDown)).EndInit();
            ((ISupportInitialize)(this.GlobalOnTimeNumUpDown)).EndInit();
            ((ISupportInitialize)(this.FrequencyMultiplierNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
