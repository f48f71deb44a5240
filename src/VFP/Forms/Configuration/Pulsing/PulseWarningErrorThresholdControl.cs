/*
 * Lets the user view and edit two unsigned 16-bit pulse warning thresholds, frequency and duty
 * cycle, held on a device behind IPulseWarningErrorThreshold. Each threshold lives in a
 * Variable<decimal> that tracks the device value and the user's edit. Callbacks wired in the
 * device constructor push device values into the numeric fields, raise ValuesUpdated on edits and
 * set bold fonts on changed fields. Read fetches both values, the ValueChanged handlers feed edits
 * back, and Send writes only those that changed and are in range. The control needs a device
 * before Read or Send is called.
 */
namespace VFP.Forms.Configuration.Pulsing
{

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;

    /// <summary>
    /// Read, Send, ValuesAreDifferent and ReadOnly are virtual and the control fields are
    /// protected, so a subclass can add thresholds and extend each step.
    /// </summary>
    public class PulseWarningErrorThresholdControl : UserControl, IConfigurationPageControl
    {
        private System.ComponentModel.IContainer components;
        protected AEGroupBox WarningErrorThresholdGroupBox;
        protected AENumericUpDown DutyCycleWarningThresholdNumUpDown;
        protected AELabel DutyCycleWarningThresholdLabel;
        protected AENumericUpDown FrequencyWarningThresholdNumUpDown;
        protected AELabel FrequencyWarningThresholdLabel;
        /// <summary>
        /// Set once by the device constructor; it is null when the parameterless constructor is
        /// used.
        /// </summary>
        protected IPulseWarningErrorThreshold Device { get; set; }

        /// <summary>
        /// True only when at least one threshold is both edited and convertible to an unsigned
        /// 16-bit value, i.e. when Send would write something.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                return ((FrequencyThreshold.Different && FrequencyThreshold.UserValueValid) ||
                        (DutyCycleThreshold.Different && DutyCycleThreshold.UserValueValid));
            }
        }

        /// <summary>
        /// Raised once for each user-value change of either threshold, with no indication of which
        /// one changed.
        /// </summary>
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// The null-conditional invoke makes raising the event a no-op when nobody has subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Always false here; subclasses may override it.
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// Convert.ToUInt16 rounds to the nearest integer and throws outside 0 to 65535, so
        /// anything unrepresentable is invalid; the fields' Maximum of 65535 matches this range.
        /// </summary>
        public Variable<decimal> FrequencyThreshold { get; } = new Variable<decimal> { ValidCheck = (value) => {
                // Catching every exception makes overflow invalid: 65535.4 rounds to 65535 and
                // passes, while 65535.5 rounds to 65536 and fails.
                try { Convert.ToUInt16(value); return true; } catch { return false; }
            }
        };
        /// <summary>
        /// Same range rule, applied to the duty cycle threshold.
        /// </summary>
        public Variable<decimal> DutyCycleThreshold { get; } = new Variable<decimal> { ValidCheck = (value) => {
                try { Convert.ToUInt16(value); return true; } catch { return false; }
            }
        };

        public PulseWarningErrorThresholdControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor assigns Device and wires the callbacks; with the parameterless
        /// one, Device stays null and Read or Send would throw.
        /// </summary>
        public PulseWarningErrorThresholdControl(IPulseWarningErrorThreshold _device)
        {
            InitializeComponent();
            Device = _device;

            FrequencyThreshold.DeviceValueUpdatedAction = (value) =>
            {
                // Setting the control's value raises ValueChanged, which copies it back as the
                // user value, so a freshly read value usually shows as not different.
                FrequencyWarningThresholdNumUpDown.Value = value;
            };

            FrequencyThreshold.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            FrequencyThreshold.DifferenceCheckedAction = (different) =>
            {
                // The font is rebuilt from the current one with only the style switched: bold
                // while the edit differs from the device value, regular once they match.
                FrequencyWarningThresholdNumUpDown.Font = (different ? new Font(FrequencyWarningThresholdNumUpDown.Font, FontStyle.Bold)
                                                                     : new Font(FrequencyWarningThresholdNumUpDown.Font, FontStyle.Regular));
            };

            // Mirrors the frequency wiring for the duty cycle field.
            DutyCycleThreshold.DeviceValueUpdatedAction = (value) =>
            {
                DutyCycleWarningThresholdNumUpDown.Value = value;
            };

            // Both thresholds raise the same event, so a listener has to query the control to
            // learn what changed.
            DutyCycleThreshold.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            DutyCycleThreshold.DifferenceCheckedAction = (different) =>
            {
                DutyCycleWarningThresholdNumUpDown.Font = (different ? new Font(DutyCycleWarningThresholdNumUpDown.Font, FontStyle.Bold)
                                                                     : new Font(DutyCycleWarningThresholdNumUpDown.Font, FontStyle.Regular));
            };
        }

        public virtual void Read()
        {
            ushort freqThreshold;
            // A status of zero means success; on any other status the previous device value is
            // kept and nothing is shown for it.
            if (Device.GetPulseFrequencyWarningThreshold(out freqThreshold) == 0)
            {
                // The ushort widens implicitly to decimal, so a reported 1200 becomes a
                // DeviceValue of 1200.
                FrequencyThreshold.DeviceValue = freqThreshold;
            }

            ushort dutyCycleThreshold;
            if (Device.GetPulseDutyCycleWarningThreshold(out dutyCycleThreshold) == 0)
            {
                DutyCycleThreshold.DeviceValue = dutyCycleThreshold;
            }
        }

        public virtual void Send()
        {
            // Each threshold is written separately and marked sent only when its own write returns
            // zero, so a failure leaves that field pending while the other can still succeed.
            if (FrequencyThreshold.Different && FrequencyThreshold.UserValueValid)
            {
                // Cannot throw here because UserValueValid already ran the same conversion; halves
                // round to even, so 100.5 is sent as 100 and 101.5 as 102.
                UInt16 freq = Convert.ToUInt16(FrequencyThreshold.UserValue);
                if (Device.SetPulseFrequencyWarningThreshold(freq) == 0)
                {
                    FrequencyThreshold.UserValueSent();
                }
            }

            if (DutyCycleThreshold.Different && DutyCycleThreshold.UserValueValid)
            {
                UInt16 duty = Convert.ToUInt16(DutyCycleThreshold.UserValue);
                if (Device.SetPulseDutyCycleWarningThreshold(duty) == 0)
                {
                    DutyCycleThreshold.UserValueSent();
                }
            }
        }

        /// <summary>
        /// This exposes the same test as UserValuesDifferent through the page interface; overriding
        /// the property in a subclass changes both.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Runs for typed and spun edits, and also when DeviceValueUpdatedAction changes Value, so
        /// every change to the field becomes FrequencyThreshold.UserValue.
        /// </summary>
        protected virtual void FrequencyWarningThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            FrequencyThreshold.UserValue = FrequencyWarningThresholdNumUpDown.Value;
        }

        /// <summary>
        /// Same path for the duty cycle field.
        /// </summary>
        protected virtual void DutyCycleWarningThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DutyCycleThreshold.UserValue = DutyCycleWarningThresholdNumUpDown.Value;
        }

        /// <summary>
        /// base.Dispose disposes the child controls through the Controls collection.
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
        /// Builds one group box docked to fill the control, with a two-line label and a numeric
        /// field capped at 65535 in each row, frequency on top and duty cycle below; TabIndex runs
        /// 1 to 4 in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.WarningErrorThresholdGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DutyCycleWarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DutyCycleWarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyWarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyWarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningErrorThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleWarningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyWarningThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // WarningErrorThresholdGroupBox
            // 
            this.WarningErrorThresholdGroupBox.Controls.Add(this.DutyCycleWarningThresholdNumUpDown);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.DutyCycleWarningThresholdLabel);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.FrequencyWarningThresholdNumUpDown);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.FrequencyWarningThresholdLabel);
            this.WarningErrorThresholdGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WarningErrorThresholdGroupBox.Location = new System.Drawing.Point(0, 0);
            this.WarningErrorThresholdGroupBox.Name = "WarningErrorThresholdGroupBox";
            this.WarningErrorThresholdGroupBox.Size = new System.Drawing.Size(318, 87);
            this.WarningErrorThresholdGroupBox.TabIndex = 1;
            this.WarningErrorThresholdGroupBox.TabStop = false;
            this.WarningErrorThresholdGroupBox.Text = "Warning & Error Threshold";
            // 
            // DutyCycleWarningThresholdNumUpDown
            // 
            this.DutyCycleWarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleWarningThresholdNumUpDown.Location = new System.Drawing.Point(192, 61);
            this.DutyCycleWarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DutyCycleWarningThresholdNumUpDown.MonitorModeDependent = true;
            this.DutyCycleWarningThresholdNumUpDown.Name = "DutyCycleWarningThresholdNumUpDown";
            this.DutyCycleWarningThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.DutyCycleWarningThresholdNumUpDown.TabIndex = 4;
            this.DutyCycleWarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.DutyCycleWarningThresholdNumUpDown_ValueChanged);
            // 
            // DutyCycleWarningThresholdLabel
            // 
            this.DutyCycleWarningThresholdLabel.AutoSize = true;
            this.DutyCycleWarningThresholdLabel.Location = new System.Drawing.Point(15, 55);
            this.DutyCycleWarningThresholdLabel.Name = "DutyCycleWarningThresholdLabel";
            this.DutyCycleWarningThresholdLabel.Size = new System.Drawing.Size(97, 26);
            this.DutyCycleWarningThresholdLabel.TabIndex = 3;
            this.DutyCycleWarningThresholdLabel.Text = "Pulse Duty Cycle\r\nWarning Threshold";
            // 
            // FrequencyWarningThresholdNumUpDown
            // 
            this.FrequencyWarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyWarningThresholdNumUpDown.Location = new System.Drawing.Point(192, 26);
            this.FrequencyWarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FrequencyWarningThresholdNumUpDown.MonitorModeDependent = true;
            this.FrequencyWarningThresholdNumUpDown.Name = "FrequencyWarningThresholdNumUpDown";
            this.FrequencyWarningThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.FrequencyWarningThresholdNumUpDown.TabIndex = 2;
            this.FrequencyWarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyWarningThresholdNumUpDown_ValueChanged);
            // 
            // FrequencyWarningThresholdLabel
            // 
            this.FrequencyWarningThresholdLabel.AutoSize = true;
            this.FrequencyWarningThresholdLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyWarningThresholdLabel.Name = "FrequencyWarningThresholdLabel";
            this.FrequencyWarningThresholdLabel.Size = new System.Drawing.Size(97, 26);
            this.FrequencyWarningThresholdLabel.TabIndex = 1;
            this.FrequencyWarningThresholdLabel.Text = "Pulse Frequency\r\nWarning Threshold";
            // 
            // PulseWarningErrorThresholdControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.WarningErrorThresholdGroupBox);
            this.Name = "PulseWarningErrorThresholdControl";
            this.Size = new System.Drawing.Size(318, 87);
            this.WarningErrorThresholdGroupBox.ResumeLayout(false);
            this.WarningErrorThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleWarningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyWarningThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
