/*
 * Edits pulse boost time and voltage on an IPulseBoost device. Read stores each UInt16 result as a
 * Variable device value, and the Variable's callbacks copy it into the matching spinner. Spinner
 * edits become user values, which bold the field when it differs and raise ValuesUpdated. Send
 * writes only pending valid edits and marks each one sent when its setter returns 0. Device is
 * null unless the one-argument constructor was used, so Read and Send need that constructor.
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
    /// Panel for pulse boost time (μs) and voltage (V). Both are whole numbers sent to the device
    /// unscaled as UInt16.
    /// </summary>
    public class PulseBoostControl : UserControl, IConfigurationPageControl
    {
        private IContainer components = null;
        protected AEGroupBox PulseBoostGroupBox;
        protected AELabel PulseBoostTimeLabel;
        protected AENumericUpDown PulseBoostTimeNumUpDown;
        protected AENumericUpDown PulseBoostVoltageNumUpDown;
        protected AELabel PulseBoostVoltageLabel;

        /// <summary>
        /// Read and Send route every device call through this; it is set only by the one-argument
        /// constructor.
        /// </summary>
        protected IPulseBoost Device { get; set; }

        /// <summary>
        /// True when time or voltage has a valid edit that differs from the device value.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                return (PulseBoostTime.Different && PulseBoostTime.UserValueValid) ||
                       (PulseBoostVoltage.Different && PulseBoostVoltage.UserValueValid);
            }
        }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Virtual, so a subclass can report the panel as read-only.
        /// </summary>
        public virtual bool ReadOnly => false;

        /// <summary>
        /// Accepts only values that convert to UInt16 (0 to 65535). The spinner maximum matches
        /// this upper bound.
        /// </summary>
        public Variable<decimal> PulseBoostTime { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                // Convert rounds before its range check: 65535.4 becomes 65535 and passes, while
                // 65535.5 rounds to even, 65536, and throws. The catch turns that into false.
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
        /// Follows the same whole-number UInt16 rule as PulseBoostTime.
        /// </summary>
        public Variable<decimal> PulseBoostVoltage { get; } = new Variable<decimal>()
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
        /// Designer-only constructor. Device is null and no callbacks are wired.
        /// </summary>
        public PulseBoostControl()
        {
            InitializeComponent();
        }

        public PulseBoostControl(IPulseBoost _device)
        {
            InitializeComponent();

            Device = _device;

            // Writing the spinner from a device read also raises ValueChanged, which feeds the
            // same value back into UserValue.
            PulseBoostTime.DeviceValueUpdatedAction = value =>
            {
                PulseBoostTimeNumUpDown.Value = value;
            };
            // Raises ValuesUpdated for each user change, so listeners can re-check
            // ValuesAreDifferent.
            PulseBoostTime.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            // Wraps the current font in a new Font each time, so family and size stay the same
            // while bold marks a field that differs from the device.
            PulseBoostTime.DifferenceCheckedAction = different => PulseBoostTimeNumUpDown.Font =
                different ?
                    new Font(PulseBoostTimeNumUpDown.Font, FontStyle.Bold) :
                    new Font(PulseBoostTimeNumUpDown.Font, FontStyle.Regular);

            PulseBoostVoltage.DeviceValueUpdatedAction = value =>
            {
                PulseBoostVoltageNumUpDown.Value = value;
            };
            PulseBoostVoltage.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            PulseBoostVoltage.DifferenceCheckedAction = different => PulseBoostVoltageNumUpDown.Font =
                different ?
                    new Font(PulseBoostVoltageNumUpDown.Font, FontStyle.Bold) :
                    new Font(PulseBoostVoltageNumUpDown.Font, FontStyle.Regular);
        }

        /// <summary>
        /// A value is marked as sent only when its setter returns 0. Otherwise it stays different
        /// and is resent next time. A failure on time does not block the voltage write.
        /// </summary>
        public virtual void Send()
        {
            if (PulseBoostTime.Different && PulseBoostTime.UserValueValid)
            {
                // Rounding follows Convert.ToUInt16, which uses banker's rounding, although the
                // spinner has no decimal places.
                UInt16 pulseBoostTime = Convert.ToUInt16(PulseBoostTime.UserValue);

                if (Device.SetPulseBoostTime(pulseBoostTime) == 0)
                {
                    PulseBoostTime.UserValueSent();
                }
            }

            if (PulseBoostVoltage.Different && PulseBoostVoltage.UserValueValid)
            {
                // Cannot throw, because the same conversion has just passed in UserValueValid.
                UInt16 pulseBoostVoltage = Convert.ToUInt16(PulseBoostVoltage.UserValue);
                
                if (Device.SetPulseBoostVoltage(pulseBoostVoltage) == 0)
                {
                    PulseBoostVoltage.UserValueSent();
                }
            }
        }

        /// <summary>
        /// A failed get leaves that Variable's device value unchanged. The voltage read still runs
        /// if the time read fails.
        /// </summary>
        public virtual void Read()
        {
            UInt16 pulseBoostTime;
            if (Device.GetPulseBoostTime(out pulseBoostTime) == 0)
            {
                // Any UInt16 fits under the spinner maximum of 65535, so the device-update
                // callback can put it into the spinner.
                PulseBoostTime.DeviceValue = pulseBoostTime;
            }

            UInt16 pulseBoostVoltage;
            if (Device.GetPulseBoostVoltage(out pulseBoostVoltage) == 0)
            {
                PulseBoostVoltage.DeviceValue = pulseBoostVoltage;
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            // Delegates to UserValuesDifferent, so an override of that property also changes this
            // result.
            return UserValuesDifferent;
        }
        
        protected virtual void PulseBoostTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Each spinner change becomes the Variable's user value, which sets off its difference
            // check and change callback.
            PulseBoostTime.UserValue = PulseBoostTimeNumUpDown.Value;
        }

        protected virtual void PulseBoostVoltageNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            PulseBoostVoltage.UserValue = PulseBoostVoltageNumUpDown.Value;
        }

        /// <summary>
        /// Disposes designer components before the base control releases its child controls.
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
        /// Lays out two rows of label and spinner. The spinners have no decimal places and a
        /// maximum of 65535, matching the UInt16 range. Their ValueChanged handlers are hooked
        /// here, so values set later from the device also reach the Variables.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulseBoostGroupBox = new AEGroupBox();
            this.PulseBoostVoltageNumUpDown = new AENumericUpDown();
            this.PulseBoostVoltageLabel = new AELabel();
            this.PulseBoostTimeNumUpDown = new AENumericUpDown();
            this.PulseBoostTimeLabel = new AELabel();
            this.PulseBoostGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.PulseBoostVoltageNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.PulseBoostTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulseBoostGroupBox
            // 
            this.PulseBoostGroupBox.Controls.Add(this.PulseBoostVoltageNumUpDown);
            this.PulseBoostGroupBox.Controls.Add(this.PulseBoostVoltageLabel);
            this.PulseBoostGroupBox.Controls.Add(this.PulseBoostTimeNumUpDown);
            this.PulseBoostGroupBox.Controls.Add(this.PulseBoostTimeLabel);
            this.PulseBoostGroupBox.Dock = DockStyle.Fill;
            this.PulseBoostGroupBox.Location = new Point(0, 0);
            this.PulseBoostGroupBox.Name = "PulseBoostGroupBox";
            this.PulseBoostGroupBox.RightToLeft = RightToLeft.No;
            this.PulseBoostGroupBox.Size = new Size(325, 71);
            this.PulseBoostGroupBox.TabIndex = 0;
            this.PulseBoostGroupBox.TabStop = false;
            this.PulseBoostGroupBox.Text = "Pulse Boost";
            // 
            // PulseBoostVoltageNumUpDown
            // 
            this.PulseBoostVoltageNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PulseBoostVoltageNumUpDown.Location = new Point(222, 44);
            this.PulseBoostVoltageNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PulseBoostVoltageNumUpDown.MonitorModeDependent = true;
            this.PulseBoostVoltageNumUpDown.Name = "PulseBoostVoltageNumUpDown";
            this.PulseBoostVoltageNumUpDown.Size = new Size(97, 20);
            this.PulseBoostVoltageNumUpDown.TabIndex = 2;
            this.PulseBoostVoltageNumUpDown.ValueChanged += new EventHandler(this.PulseBoostVoltageNumUpDown_ValueChanged);
            // 
            // PulseBoostVoltageLabel
            // 
            this.PulseBoostVoltageLabel.AutoSize = true;
            this.PulseBoostVoltageLabel.Location = new Point(15, 46);
            this.PulseBoostVoltageLabel.Name = "PulseBoostVoltageLabel";
            this.PulseBoostVoltageLabel.Size = new Size(118, 13);
            this.PulseBoostVoltageLabel.TabIndex = 3;
            this.PulseBoostVoltageLabel.Text = "Pulse Boost Voltage (V)";
            // 
            // PulseBoostTimeNumUpDown
            // 
            this.PulseBoostTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PulseBoostTimeNumUpDown.Location = new Point(222, 18);
            this.PulseBoostTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PulseBoostTimeNumUpDown.MonitorModeDependent = true;
            this.PulseBoostTimeNumUpDown.Name = "PulseBoostTimeNumUpDown";
            this.PulseBoostTimeNumUpDown.Size = new Size(97, 20);
            this.PulseBoostTimeNumUpDown.TabIndex = 1;
            this.PulseBoostTimeNumUpDown.ValueChanged += new EventHandler(this.PulseBoostTimeNumUpDown_ValueChanged);
            // 
            // PulseBoostTimeLabel
            // 
            this.PulseBoostTimeLabel.AutoSize = true;
            this.PulseBoostTimeLabel.Location = new Point(15, 20);
            this.PulseBoostTimeLabel.Name = "PulseBoostTimeLabel";
            this.PulseBoostTimeLabel.Size = new Size(109, 13);
            this.PulseBoostTimeLabel.TabIndex = 1;
            this.PulseBoostTimeLabel.Text = "Pulse Boost Time (μs)";
            // 
            // PulseBoostControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.PulseBoostGroupBox);
            this.Name = "PulseBoostControl";
            this.Size = new Size(325, 71);
            this.PulseBoostGroupBox.ResumeLayout(false);
            this.PulseBoostGroupBox.PerformLayout();
            ((ISupportInitialize)(this.PulseBoostVoltageNumUpDown)).EndInit();
            ((ISupportInitialize)(this.PulseBoostTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
