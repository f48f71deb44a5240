/*
 * A WinForms control that shows four pulsing settings of an IPulsingParameters device: frequency,
 * duty cycle, enable mode and explicit enable. Each setting has a VariableComplex that pairs the
 * value typed in the UI with the value read from the device, and the constructor wires its
 * callbacks to the matching widget. Read fills the device side through out-parameter getters, and
 * the widget event handlers fill the user side. Send writes back each value that differs and is
 * valid. The device's PulseArcModeChanged event decides which widgets are enabled, and the control
 * stops listening to it when its handle is destroyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulsingParametersControl : UserControl, IConfigurationPageControl
    {
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox PulsingParametersGroupBox;
        protected VFP.Forms.BaseControls.AELabel ExplicitPulsingEnableLabel;
        protected VFP.Forms.BaseControls.AEComboBox ExplicitPulsingEnableComboBox;
        protected VFP.Forms.BaseControls.AELabel EnableLabel;
        protected VFP.Forms.BaseControls.AEComboBox EnableModeComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown MasterDutyCycleNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MasterDutyCycleLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown FrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FrequencyLabel;

        /// <summary>
        /// Builds only the layout, leaving Device null and no callbacks wired;
        /// EnableComboBox_SelectedIndexChanged handles this by enabling the explicit-enable box.
        /// </summary>
        public PulsingParametersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new set of pulsing parameters; verbose version.
        /// </summary>
        public PulsingParametersControl(IPulsingParameters _device)
        {
            InitializeComponent();

            // Device must be set before the SelectedIndex assignments below, because each
            // assignment raises SelectedIndexChanged and EnableComboBox_SelectedIndexChanged reads
            // Device.PulseArcMode.
            Device = _device;

            //Select the first item in the both comboboxes by default
            EnableModeComboBox.SelectedIndex = 0;
            ExplicitPulsingEnableComboBox.SelectedIndex = 0;

            // Link the pulse arc mode change event
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // Set up the variables that will be monitored
            Frequency.DeviceValueUpdatedAction = value =>
            {
                // Assigning Value raises ValueChanged, so FrequencyNumUpDown_ValueChanged also
                // copies this device value into Frequency.UserValue. The Maximum of new
                // decimal(-1, 0, 0, 0) reads its low word as unsigned, giving 4294967295, which is
                // uint.MaxValue.
                FrequencyNumUpDown.Value = value;
            };

            Frequency.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };

            Frequency.DifferenceCheckedAction = different =>
            {
                // new Font(font, style) keeps the family and size and changes only the style, so a
                // differing value shows in bold.
                FrequencyNumUpDown.Font = different ? new Font(FrequencyNumUpDown.Font, FontStyle.Bold) : new Font(FrequencyNumUpDown.Font, FontStyle.Regular);
            };

            Frequency.Conversion = value =>
            {
                // Convert.ToUInt32 rounds any fraction to the nearest integer, so 1000m becomes
                // 1000u. It throws OverflowException outside the uint range.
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

            DutyCycle.Conversion = value =>
            {
                // The up-down's Maximum of 65535 equals ushort.MaxValue, so values from this
                // widget fit ushort.
                return Convert.ToUInt16(value);
            };

            DutyCycle.ReverseConversion = value =>
            {
                return (decimal)value;
            };

            EnableMode.DeviceValueUpdatedAction = value =>
            {
                // The combo holds only two items, so only 0 (Implicit) and 1 (Explicit) are valid;
                // ComboBox throws ArgumentOutOfRangeException for other indexes.
                EnableModeComboBox.SelectedIndex = value;
            };

            EnableMode.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };

            EnableMode.DifferenceCheckedAction = different =>
            {
                EnableModeComboBox.Font = different ? new Font(EnableModeComboBox.Font, FontStyle.Bold) : new Font(EnableModeComboBox.Font, FontStyle.Regular);
            };

            EnableMode.Conversion = value =>
            {
                return Convert.ToUInt16(value);
            };

            EnableMode.ReverseConversion = value =>
            {
                return (int)value;
            };

            ExplicitEnable.DeviceValueUpdatedAction = value =>
            {
                ExplicitPulsingEnableComboBox.SelectedIndex = value;
            };

            ExplicitEnable.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };

            ExplicitEnable.DifferenceCheckedAction = different =>
            {
                ExplicitPulsingEnableComboBox.Font = different ? new Font(ExplicitPulsingEnableComboBox.Font, FontStyle.Bold) : new Font(ExplicitPulsingEnableComboBox.Font, FontStyle.Regular);
            };

            ExplicitEnable.Conversion = value =>
            {
                // Index 1 ("Pulsing On") maps to true; index 0 or -1 (no selection) maps to false.
                return value == 1 ? true : false;
            };

            ExplicitEnable.ReverseConversion = value =>
            {
                // Maps back to a combo index: true gives 1 ("Pulsing On") and false gives 0.
                return value ? 1 : 0;
            };

            // Applies the enabled state for the device's current arc mode once, because the event
            // handler otherwise runs only on later changes.
            Device_PulseArcModeChanged(this, EventArgs.Empty);
        }
        
        protected virtual void EnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableMode.UserValue = EnableModeComboBox.SelectedIndex;
            
            if (Device != null)
            {
                // The explicit box is enabled only for Explicit mode (index 1) and an arc mode
                // other than 0 or 2. For example, arc mode 3 with Explicit enables it, while arc
                // mode 2 disables it.
                if (EnableModeComboBox.SelectedIndex == 1 && Device.PulseArcMode != 0 && Device.PulseArcMode != 2)//Pulse Off, and Pulse On
                {
                    ExplicitPulsingEnableComboBox.Enabled = true;
                }
                else
                {
                    ExplicitPulsingEnableComboBox.Enabled = false;
                }
            }
            else
            {
                ExplicitPulsingEnableComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Each getter signals success by returning 0; on any other result that variable keeps its
        /// previous device value, and the remaining getters still run.
        /// </summary>
        public virtual void Read()
        {
            uint thePulseFrequency;

            if(Device.GetPulseFrequency(out thePulseFrequency) == 0)
            {
                Frequency.DeviceValueConverted = thePulseFrequency;
            }

            ushort theDutyCycle;

            if (Device.GetPulseDutyCycle(out theDutyCycle) == 0)
            {
                DutyCycle.DeviceValueConverted = theDutyCycle;
            }

            ushort theExplicitPulseEnable;

            // The explicit-enable-mode reading goes to EnableMode, which is bound to the Enable
            // Mode combo.
            if(Device.GetPulseExplicitEnableMode(out theExplicitPulseEnable) == 0)
            {
                EnableMode.DeviceValueConverted = theExplicitPulseEnable;
            }

            bool pulsingEnabled;

            if(Device.GetPulseEnabled(out pulsingEnabled) == 0)
            {
                ExplicitEnable.DeviceValueConverted = pulsingEnabled;
            }
        }

        private void InitializeComponent()
        {
            this.PulsingParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.EnableLabel = new VFP.Forms.BaseControls.AELabel();
            this.EnableModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ExplicitPulsingEnableLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExplicitPulsingEnableComboBox = new VFP.Forms.BaseControls.AEComboBox();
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
            this.PulsingParametersGroupBox.Controls.Add(this.EnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.EnableModeComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyLabel);
            this.PulsingParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(325, 127);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing Parameters";
            // 
            // EnableLabel
            // 
            this.EnableLabel.AutoSize = true;
            this.EnableLabel.Location = new System.Drawing.Point(15, 73);
            this.EnableLabel.Name = "EnableLabel";
            this.EnableLabel.Size = new System.Drawing.Size(70, 13);
            this.EnableLabel.TabIndex = 9;
            this.EnableLabel.Text = "Enable Mode";
            // 
            // EnableModeComboBox
            // 
            this.EnableModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EnableModeComboBox.FormattingEnabled = true;
            this.EnableModeComboBox.Items.AddRange(new object[] {
            "Implicit",
            "Explicit"});
            this.EnableModeComboBox.Location = new System.Drawing.Point(198, 70);
            this.EnableModeComboBox.MonitorModeDependent = true;
            this.EnableModeComboBox.Name = "EnableModeComboBox";
            this.EnableModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.EnableModeComboBox.TabIndex = 8;
            this.EnableModeComboBox.SelectedIndexChanged += new System.EventHandler(this.EnableComboBox_SelectedIndexChanged);
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.AutoSize = true;
            this.ExplicitPulsingEnableLabel.Location = new System.Drawing.Point(15, 100);
            this.ExplicitPulsingEnableLabel.Name = "ExplicitPulsingEnableLabel";
            this.ExplicitPulsingEnableLabel.Size = new System.Drawing.Size(113, 13);
            this.ExplicitPulsingEnableLabel.TabIndex = 6;
            this.ExplicitPulsingEnableLabel.Text = "Explicit Pulsing Enable";
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExplicitPulsingEnableComboBox.FormattingEnabled = true;
            this.ExplicitPulsingEnableComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.ExplicitPulsingEnableComboBox.Location = new System.Drawing.Point(198, 97);
            this.ExplicitPulsingEnableComboBox.MonitorModeDependent = true;
            this.ExplicitPulsingEnableComboBox.Name = "ExplicitPulsingEnableComboBox";
            this.ExplicitPulsingEnableComboBox.Size = new System.Drawing.Size(121, 21);
            this.ExplicitPulsingEnableComboBox.TabIndex = 5;
            this.ExplicitPulsingEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ExplicitPulsingEnableComboBox_SelectedIndexChanged);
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
            this.MasterDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.MasterDutyCycleNumUpDown_ValueChanged);
            // 
            // MasterDutyCycleLabel
            // 
            this.MasterDutyCycleLabel.AutoSize = true;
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
            this.FrequencyNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyNumUpDown_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(79, 13);
            this.FrequencyLabel.TabIndex = 1;
            this.FrequencyLabel.Text = "Frequency (Hz)";
            // 
            // PulsingParametersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersControl";
            this.Size = new System.Drawing.Size(325, 127);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        protected IPulsingParameters Device { get; set; }

        /// <summary>
        /// Stores the widget value as the user side of the variable, which Send and
        /// UserValuesDifferent compare with the device side.
        /// </summary>
        protected virtual void FrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Frequency.UserValue = FrequencyNumUpDown.Value;
        }

        protected virtual void MasterDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DutyCycle.UserValue = MasterDutyCycleNumUpDown.Value;
        }

        protected virtual void ExplicitPulsingEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExplicitEnable.UserValue = ExplicitPulsingEnableComboBox.SelectedIndex;
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // The widgets are usable only in arc modes 1 and 3. In any other mode all four are
            // disabled and ValuesUpdated is raised so listeners can re-check the values.
            if (Device.PulseArcMode != 1 && Device.PulseArcMode != 3)
            {
                FrequencyNumUpDown.Enabled = false;
                MasterDutyCycleNumUpDown.Enabled = false;
                EnableModeComboBox.Enabled = false;
                ExplicitPulsingEnableComboBox.Enabled = false;
                
                OnValuesUpdated();
            }
            else
            {
                FrequencyNumUpDown.Enabled = true;
                MasterDutyCycleNumUpDown.Enabled = true;
                EnableModeComboBox.Enabled = true;
                // In Implicit mode (index 0) the explicit-enable choice does not apply, so its box
                // stays disabled.
                if(EnableModeComboBox.SelectedIndex == 0)
                {
                    ExplicitPulsingEnableComboBox.Enabled = false;
                }
                else
                {
                    ExplicitPulsingEnableComboBox.Enabled = true;
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (Device != null)
            {
                // Device is null when the parameterless constructor was used. Otherwise removing
                // the handler stops device events from reaching this control once its window is
                // gone.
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
        protected virtual void OnValuesUpdated()
        {
            // The null-conditional call does nothing when no handler is subscribed.
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always false here; derived controls can override it.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// In each pair the first type argument is the widget's type and the second is the device's
        /// type: Conversion maps widget to device, and ReverseConversion maps device to widget.
        /// </summary>
        public VariableComplex<decimal, uint> Frequency { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, ushort> DutyCycle { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<int, ushort> EnableMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, bool> ExplicitEnable { get; } = new VariableComplex<int, bool>();

        /// <summary>
        /// Values go out in a fixed order: frequency, duty cycle, enable mode, explicit enable. A
        /// nonzero setter result skips UserValueSent for that value only, and the later values are
        /// still sent.
        /// </summary>
        public virtual void Send()
        {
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

            if (EnableMode.Different)
            {
                if(EnableMode.UserValueValid)
                {
                    if(Device.SetPulseExplicitEnableMode(EnableMode.UserValueConverted) == 0)
                    {
                        EnableMode.UserValueSent();
                    }
                }
            }

            if (ExplicitEnable.Different)
            {
                if(ExplicitEnable.UserValueValid)
                {
                    if(Device.SetPulseEnabled(ExplicitEnable.UserValueConverted) == 0)
                    {
                        ExplicitEnable.UserValueSent();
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
                // && binds tighter than ||, so the result is true when any one setting is both
                // different and valid. For example, a changed but invalid frequency alone gives
                // false.
                return Frequency.Different && Frequency.UserValueValid || DutyCycle.Different && DutyCycle.UserValueValid ||
                    EnableMode.Different && EnableMode.UserValueValid || ExplicitEnable.Different && ExplicitEnable.UserValueValid;
            }
        }
        #endregion
    }
}
