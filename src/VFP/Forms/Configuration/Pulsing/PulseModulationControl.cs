/*
 * Lets the user view and edit a device's pulse modulation frequency (unsigned 32-bit) and duty
 * cycle (unsigned 16-bit), each backed by a Common.Variable<decimal> tied to a spin box. Read and
 * Send handle the two settings in separate device calls, so a failed get or set for one does not
 * stop the other. Spin box edits become user values through the ValueChanged handlers, and the
 * user-value callbacks raise ValuesUpdated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulseModulationControl : System.Windows.Forms.UserControl, IConfigurationPageControl
    {
        private IContainer components;
        protected BaseControls.AEGroupBox PulseModulationGroupBox;
        protected BaseControls.AELabel PulseModulationFrequencyLabel;
        protected BaseControls.AENumericUpDown PulseModulationFrequencyNumUpDown;
        protected BaseControls.AENumericUpDown PulseModulationDutyCycleNumUpDown;
        protected BaseControls.AELabel PulseModulationDutyCycleLabel;

        /// <summary>
        /// Assigned only by the constructor that takes a device.
        /// </summary>
        private IPulseModulation Device { get; set; }

        #region Interfaces

        public virtual bool UserValuesDifferent
        {
            // Each setting is judged on its own, so a valid, changed duty cycle counts even when
            // the frequency is invalid, and the reverse.
            get { return (this.Frequency.Different && this.Frequency.UserValueValid) || (this.DutyCycle.Different && this.DutyCycle.UserValueValid); }
        }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool ReadOnly { get { return false; } }

        #endregion


        #region Class Specific Properties


        /// <summary>
        /// Valid when Convert.ToUInt32 succeeds, that is when the rounded value lies between 0 and
        /// 4294967295.
        /// </summary>
        public Common.Variable<decimal> Frequency { get; } = new Common.Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                try
                {
                    Convert.ToUInt32(value);
                    return true;
                }
                catch { return false; }
            }
        };
        /// <summary>
        /// Uses the narrower 16-bit check, 0 to 65535, which matches the duty cycle spin box
        /// Maximum.
        /// </summary>
        public Common.Variable<decimal> DutyCycle { get; } = new Common.Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                try
                {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch { return false; }
            }
        };
        #endregion


        #region Constructor
        public PulseModulationControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wires each variable the same way: device values go into the spin box, user changes raise
        /// ValuesUpdated, and a difference makes the font bold.
        /// </summary>
        public PulseModulationControl(IPulseModulation _device)
        {
            this.InitializeComponent();

            this.Device = _device;

            this.Frequency.DeviceValueUpdatedAction = (value) =>
            {
                this.PulseModulationFrequencyNumUpDown.Value = value;
            };
            this.Frequency.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            this.Frequency.DifferenceCheckedAction = (different) =>
            {
                this.PulseModulationFrequencyNumUpDown.Font = different ?
                    new System.Drawing.Font(this.PulseModulationFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(this.PulseModulationFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            this.DutyCycle.DeviceValueUpdatedAction = (value) =>
            {
                this.PulseModulationDutyCycleNumUpDown.Value = value;
            };
            this.DutyCycle.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            this.DutyCycle.DifferenceCheckedAction = (different) =>
            {
                this.PulseModulationDutyCycleNumUpDown.Font = different ?
                    new System.Drawing.Font(this.PulseModulationDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(this.PulseModulationDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

        }

        #endregion

        public virtual void Send()
        {
            // Frequency goes first, then duty cycle, and each is marked sent only when its own
            // call returns 0. For example, if the frequency set fails and the duty cycle set
            // succeeds, only the duty cycle is marked sent.
            if (this.Frequency.Different && this.Frequency.UserValueValid)
            {
                uint frequency = Convert.ToUInt32(this.Frequency.UserValue);
                if (this.Device.SetPulsingModulationFrequency(frequency) == 0)
                    this.Frequency.UserValueSent();
            }
            if (this.DutyCycle.Different && this.DutyCycle.UserValueValid)
            {
                ushort dutCycle = Convert.ToUInt16(this.DutyCycle.UserValue);
                if (this.Device.SetPulsingModulationDutyCycle(dutCycle) == 0)
                    this.DutyCycle.UserValueSent();
            }
        }

        public virtual void Read()
        {
            uint freq;
            // A nonzero return leaves that variable's device value unchanged and does not block
            // the duty cycle read that follows.
            if (this.Device.GetPulsingModulationFrequency(out freq) == 0)
                this.Frequency.DeviceValue = freq;
            ushort dutCycle;
            if (this.Device.GetPulsingModulationDutyCycle(out dutCycle) == 0)
                this.DutyCycle.DeviceValue = dutCycle;
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Runs for user edits and for values pushed in by the device-value callback.
        /// </summary>
        protected virtual void PulseModulationFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.Frequency.UserValue = this.PulseModulationFrequencyNumUpDown.Value;
        }

        protected virtual void PulseModulationDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.DutyCycle.UserValue = this.PulseModulationDutyCycleNumUpDown.Value;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a group box that fills the control and holds the frequency and duty cycle spin
        /// boxes, then attaches their ValueChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulseModulationGroupBox = new BaseControls.AEGroupBox();
            this.PulseModulationDutyCycleNumUpDown = new BaseControls.AENumericUpDown();
            this.PulseModulationDutyCycleLabel = new BaseControls.AELabel();
            this.PulseModulationFrequencyNumUpDown = new BaseControls.AENumericUpDown();
            this.PulseModulationFrequencyLabel = new BaseControls.AELabel();
            this.PulseModulationGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.PulseModulationDutyCycleNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.PulseModulationFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulseModulationGroupBox
            // 
            this.PulseModulationGroupBox.Controls.Add(this.PulseModulationDutyCycleNumUpDown);
            this.PulseModulationGroupBox.Controls.Add(this.PulseModulationDutyCycleLabel);
            this.PulseModulationGroupBox.Controls.Add(this.PulseModulationFrequencyNumUpDown);
            this.PulseModulationGroupBox.Controls.Add(this.PulseModulationFrequencyLabel);
            this.PulseModulationGroupBox.Dock = DockStyle.Fill;
            this.PulseModulationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulseModulationGroupBox.Name = "PulseModulationGroupBox";
            this.PulseModulationGroupBox.RightToLeft = RightToLeft.No;
            this.PulseModulationGroupBox.Size = new System.Drawing.Size(325, 71);
            this.PulseModulationGroupBox.TabIndex = 0;
            this.PulseModulationGroupBox.TabStop = false;
            this.PulseModulationGroupBox.Text = "Pulse Modulation";
            // 
            // PulseModulationDutyCycleNumUpDown
            // 
            this.PulseModulationDutyCycleNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.PulseModulationDutyCycleNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.PulseModulationDutyCycleNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PulseModulationDutyCycleNumUpDown.MonitorModeDependent = true;
            this.PulseModulationDutyCycleNumUpDown.Name = "PulseModulationDutyCycleNumUpDown";
            this.PulseModulationDutyCycleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PulseModulationDutyCycleNumUpDown.TabIndex = 2;
            this.PulseModulationDutyCycleNumUpDown.ValueChanged += new EventHandler(this.PulseModulationDutyCycleNumUpDown_ValueChanged);
            // 
            // PulseModulationDutyCycleLabel
            // 
            this.PulseModulationDutyCycleLabel.AutoSize = true;
            this.PulseModulationDutyCycleLabel.Location = new System.Drawing.Point(15, 46);
            this.PulseModulationDutyCycleLabel.Name = "PulseModulationDutyCycleLabel";
            this.PulseModulationDutyCycleLabel.Size = new System.Drawing.Size(159, 13);
            this.PulseModulationDutyCycleLabel.TabIndex = 3;
            this.PulseModulationDutyCycleLabel.Text = "Pulse Modulation Duty Cycle (%)";
            // 
            // PulseModulationFrequencyNumUpDown
            // 
            this.PulseModulationFrequencyNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.PulseModulationFrequencyNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.PulseModulationFrequencyNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.PulseModulationFrequencyNumUpDown.MonitorModeDependent = true;
            this.PulseModulationFrequencyNumUpDown.Name = "PulseModulationFrequencyNumUpDown";
            this.PulseModulationFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PulseModulationFrequencyNumUpDown.TabIndex = 1;
            this.PulseModulationFrequencyNumUpDown.ValueChanged += new EventHandler(this.PulseModulationFrequencyNumUpDown_ValueChanged);
            // 
            // PulseModulationFrequencyLabel
            // 
            this.PulseModulationFrequencyLabel.AutoSize = true;
            this.PulseModulationFrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.PulseModulationFrequencyLabel.Name = "PulseModulationFrequencyLabel";
            this.PulseModulationFrequencyLabel.Size = new System.Drawing.Size(163, 13);
            this.PulseModulationFrequencyLabel.TabIndex = 1;
            this.PulseModulationFrequencyLabel.Text = "Pulse Modulation Frequency (Hz)";
            // 
            // PulseModulationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PulseModulationGroupBox);
            this.Name = "PulseModulationControl";
            this.Size = new System.Drawing.Size(325, 71);
            this.PulseModulationGroupBox.ResumeLayout(false);
            this.PulseModulationGroupBox.PerformLayout();
            ((ISupportInitialize)(this.PulseModulationDutyCycleNumUpDown)).EndInit();
            ((ISupportInitialize)(this.PulseModulationFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
