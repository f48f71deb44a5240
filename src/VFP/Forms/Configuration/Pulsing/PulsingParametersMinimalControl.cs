/*
 * Shows and edits a device's pulse frequency and duty cycle as two up-down fields, each paired
 * with a VariableComplex that tracks the entered value beside the value read from the device. Read
 * takes device values in through DeviceValueConverted, and the callbacks wired in the constructor
 * move the up-downs and set their font. Edits in the up-downs become UserValue, and each change
 * raises ValuesUpdated so the host can ask ValuesAreDifferent. Send writes differing valid values
 * through the device setters. The device's arc mode decides whether both fields can be edited; the
 * control subscribes to its change event when built and unsubscribes when its handle is destroyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Reduced page with frequency and duty cycle only, for devices that expose
    /// IPulsingParametersMinimal. It follows the same VariableComplex pattern as the full control.
    /// </summary>
    public class PulsingParametersMinimalControl : UserControl, IConfigurationPageControl
    {
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox PulsingParametersGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown MasterDutyCycleNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MasterDutyCycleLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown FrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FrequencyLabel;

        /// <summary>
        /// Designer-only constructor. Device and the VariableComplex callbacks stay unset, so Read
        /// and Send must not be called on this instance.
        /// </summary>
        public PulsingParametersMinimalControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device must not be null, because the subscription and the closing arc mode call both
        /// use it at once. Every callback is assigned before that closing call, so any
        /// ValuesUpdated it raises meets a fully wired page.
        /// </summary>
        public PulsingParametersMinimalControl(IPulsingParametersMinimal device)
        {
            InitializeComponent();

            Device = device;

            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            Frequency.DeviceValueUpdatedAction = value =>
            {
                FrequencyNumUpDown.Value = value;
            };

            Frequency.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };

            Frequency.DifferenceCheckedAction = different =>
            {
                FrequencyNumUpDown.Font = different ? new Font(FrequencyNumUpDown.Font, FontStyle.Bold) : new Font(FrequencyNumUpDown.Font, FontStyle.Regular);
            };

            Frequency.Conversion = value =>
            {
                // Rounds to the nearest whole hertz, halves going to even, and throws outside the
                // uint range. The up-down maximum of 4294967295 keeps input inside it.
                return Convert.ToUInt32(value);
            };

            Frequency.ReverseConversion = value =>
            {
                return (decimal)value;
            };

            DutyCycle.DeviceValueUpdatedAction = value =>
            {
                MasterDutyCycleNumUpDown.Value = value;
            };

            DutyCycle.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };

            DutyCycle.DifferenceCheckedAction = different =>
            {
                MasterDutyCycleNumUpDown.Font = different ? new Font(MasterDutyCycleNumUpDown.Font, FontStyle.Bold) : new Font(MasterDutyCycleNumUpDown.Font, FontStyle.Regular);
            };

            // A duty cycle such as 150 passes through unchanged; the only bound is the up-down
            // Maximum.
            DutyCycle.Conversion = value =>
            {
                // Convert.ToUInt16 throws above 65535, which is the up-down's Maximum.
                return Convert.ToUInt16(value);
            };

            DutyCycle.ReverseConversion = value =>
            {
                return (decimal)value;
            };

            // Applies the current arc mode once so both fields start locked or unlocked to match
            // the device.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the up-down setup so Maximum and Value are applied
        /// together, whatever order the designer writes them in.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulsingParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MasterDutyCycleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MasterDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.BorderWidth = 1F;
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyLabel);
            this.PulsingParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(325, 69);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing Parameters";
            // 
            // MasterDutyCycleNumUpDown
            // 
            this.MasterDutyCycleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MasterDutyCycleNumUpDown.Location = new System.Drawing.Point(199, 44);
            this.MasterDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MasterDutyCycleNumUpDown.MonitorModeDependent = true;
            this.MasterDutyCycleNumUpDown.Name = "MasterDutyCycleNumUpDown";
            this.MasterDutyCycleNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MasterDutyCycleNumUpDown.TabIndex = 4;
            this.MasterDutyCycleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MasterDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.MasterDutyCycleNumUpDown_ValueChanged);
            // 
            // MasterDutyCycleLabel
            // 
            this.MasterDutyCycleLabel.AutoSize = true;
            this.MasterDutyCycleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MasterDutyCycleLabel.Location = new System.Drawing.Point(15, 46);
            this.MasterDutyCycleLabel.Name = "MasterDutyCycleLabel";
            this.MasterDutyCycleLabel.Size = new System.Drawing.Size(110, 13);
            this.MasterDutyCycleLabel.TabIndex = 3;
            this.MasterDutyCycleLabel.Text = "Master Duty Cycle (%)";
            // 
            // FrequencyNumUpDown
            // 
            this.FrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyNumUpDown.Location = new System.Drawing.Point(199, 18);
            this.FrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.FrequencyNumUpDown.MonitorModeDependent = true;
            this.FrequencyNumUpDown.Name = "FrequencyNumUpDown";
            this.FrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.FrequencyNumUpDown.TabIndex = 2;
            this.FrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrequencyNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyNumUpDown_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(79, 13);
            this.FrequencyLabel.TabIndex = 1;
            this.FrequencyLabel.Text = "Frequency (Hz)";
            // 
            // PulsingParametersMinimalControl
            // 
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersMinimalControl";
            this.Size = new System.Drawing.Size(325, 69);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Private here, so a subclass that overrides the handlers cannot reach the device
        /// directly.
        /// </summary>
        private IPulsingParametersMinimal Device { get; set; }

        /// <summary>
        /// The raw decimal is stored; Send writes UserValueConverted, not this value.
        /// </summary>
        protected virtual void FrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Frequency.UserValue = FrequencyNumUpDown.Value;
        }

        protected virtual void MasterDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DutyCycle.UserValue = MasterDutyCycleNumUpDown.Value;
        }

        /// <summary>
        /// For example, PulseArcMode 2 locks both up-downs and raises ValuesUpdated, while 3
        /// unlocks them without raising it.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Only arc modes 1 and 3 allow pulsing. Locking the fields also raises ValuesUpdated
            // so the page state is checked again.
            if (Device.PulseArcMode != 1 && Device.PulseArcMode != 3)
            {
                FrequencyNumUpDown.Enabled = false;
                MasterDutyCycleNumUpDown.Enabled = false;
                OnValuesUpdated();
            }
            else
            {
                FrequencyNumUpDown.Enabled = true;
                MasterDutyCycleNumUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Unhooks from the device when the handle goes away, so device events no longer reach this
        /// control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Device is null on an instance built by the parameterless constructor, and the check
            // skips the unsubscribe there.
            if (Device != null)
            {
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IConfigurationPageControl members

        public event EventHandler ValuesUpdated;
        /// <summary>
        /// The null-conditional call does nothing when no listener is attached, as during
        /// construction before the host subscribes.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always false, so the host treats this page as editable whatever the arc mode.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both instances exist before any constructor body runs, so the constructor can assign
        /// their callbacks directly.
        /// </summary>
        public VariableComplex<decimal, uint> Frequency { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, ushort> DutyCycle { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// A get that returns non-zero leaves the previous device value in place for that field.
        /// </summary>
        public virtual void Read()
        {
            // Each get is checked on its own, so a failed frequency read still lets the duty cycle
            // read go ahead.
            uint thePulseFrequency;

            if (Device.GetPulseFrequency(out thePulseFrequency) == 0)
            {
                Frequency.DeviceValueConverted = thePulseFrequency;
            }

            ushort theDutyCycle;

            if (Device.GetPulseDutyCycle(out theDutyCycle) == 0)
            {
                DutyCycle.DeviceValueConverted = theDutyCycle;
            }
        }

        /// <summary>
        /// Writes only changed, valid values. A non-zero result skips UserValueSent, so the value
        /// stays pending and is tried again on the next Send.
        /// </summary>
        public virtual void Send()
        {
            // The two writes are independent: a failed frequency write does not stop the duty
            // cycle write.
            if (Frequency.Different)
            {
                if (Frequency.UserValueValid)
                {
                    if (Device.SetPulseFrequency(Frequency.UserValueConverted) == 0)
                    {
                        Frequency.UserValueSent();
                    }
                }
            }

            if (DutyCycle.Different)
            {
                if (DutyCycle.UserValueValid)
                {
                    if (Device.SetPulseDutyCycle(DutyCycle.UserValueConverted) == 0)
                    {
                        DutyCycle.UserValueSent();
                    }
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        public virtual bool UserValuesDifferent
        {
            get
            {
                // && binds tighter than ||, so each field counts only when it is both different
                // and valid; for example, a changed but invalid frequency with an unchanged duty
                // cycle gives false.
                return Frequency.Different && Frequency.UserValueValid || DutyCycle.Different && DutyCycle.UserValueValid;
            }
        }

        #endregion
    }
}
