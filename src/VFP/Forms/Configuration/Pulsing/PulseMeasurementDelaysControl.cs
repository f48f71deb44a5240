/*
 * Lets the user view and edit three unsigned 16-bit delay settings on an IPulseMeasurementDelays
 * device. Each spin box is paired with a Common.Variable<decimal>. Read fetches all three from the
 * device in one call and stores them as device values. The constructor's callbacks show those
 * values in the spin boxes, and each spin box's ValueChanged handler copies its number back as the
 * user value. Send writes the three together, but only when at least one differs and all three are
 * valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulseMeasurementDelaysControl : UserControl, IConfigurationPageControl
    {
        #region Declarations
        /// <summary>
        /// Assigned only by the constructor that takes a device, which Read and Send rely on.
        /// </summary>
        private IPulseMeasurementDelays device;
        private IContainer components;
        protected BaseControls.AEGroupBox MeasurementDelaysGroupBox;
        protected BaseControls.AENumericUpDown MaximumDelayNumUpDown;
        protected BaseControls.AELabel MaximumDelayLabel;
        protected BaseControls.AENumericUpDown MinimumDelayNumUpDown;
        protected BaseControls.AELabel MinimumDelayLabel;
        protected BaseControls.AENumericUpDown InflectionPointNumUpDown;
        protected BaseControls.AELabel InflectionPointLabel;
        #endregion Declarations

        #region Interfaces

        /// <summary>
        /// True when any of the three differs and all three user values pass ValidCheck. A single
        /// invalid value makes the whole group report no change, because Send writes the three as
        /// one unit.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                if (MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different)
                    if (MinimumDelay.UserValueValid && MaximumDelay.UserValueValid)
                        return InflectionPoint.UserValueValid;
                return false;

            }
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
        /// Convert.ToUInt16 rounds to the nearest integer and throws for anything outside 0 to
        /// 65535, so 12.4 passes (as 12) and 70000 fails.
        /// </summary>
        public Common.Variable<decimal> MinimumDelay { get; } = new Common.Variable<decimal>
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
        /// <summary>
        /// Uses the same 16-bit check as MinimumDelay; the two values are never compared with each
        /// other here.
        /// </summary>
        public Common.Variable<decimal> MaximumDelay { get; } = new Common.Variable<decimal>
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
        public Common.Variable<decimal> InflectionPoint { get; } = new Common.Variable<decimal>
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

        public PulseMeasurementDelaysControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives each variable three callbacks: show a device value in its spin box, raise
        /// ValuesUpdated on a user change, and set the spin box font to bold or regular from the
        /// difference flag.
        /// </summary>
        public PulseMeasurementDelaysControl(IPulseMeasurementDelays _device)
        {
            this.InitializeComponent();
            this.device = _device;

            this.MinimumDelay.DeviceValueUpdatedAction = (value) =>
            {
                // The device value arrives as a ushort, so it stays within the spin box range of 0
                // to 65535, where the Value setter accepts it. Changing Value raises ValueChanged,
                // which passes the same number on as the user value.
                this.MinimumDelayNumUpDown.Value = value;
            };
            this.MinimumDelay.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            this.MinimumDelay.DifferenceCheckedAction = (different) =>
            {
                // Builds a new Font from the current one with only the style changed, so family
                // and size are kept.
                this.MinimumDelayNumUpDown.Font = different ?
                   new Font(this.MinimumDelayNumUpDown.Font, FontStyle.Bold) :
                   new Font(this.MinimumDelayNumUpDown.Font, FontStyle.Regular);
            };

            this.MaximumDelay.DeviceValueUpdatedAction = (value) =>
            {
                this.MaximumDelayNumUpDown.Value = value;
            };
            this.MaximumDelay.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            this.MaximumDelay.DifferenceCheckedAction = (different) =>
            {
                this.MaximumDelayNumUpDown.Font = different ?
                   new Font(this.MaximumDelayNumUpDown.Font, FontStyle.Bold) :
                   new Font(this.MaximumDelayNumUpDown.Font, FontStyle.Regular);
            };

            this.InflectionPoint.DeviceValueUpdatedAction = (value) =>
            {
                this.InflectionPointNumUpDown.Value = value;
            };
            this.InflectionPoint.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            this.InflectionPoint.DifferenceCheckedAction = (different) =>
            {
                this.InflectionPointNumUpDown.Font = different ?
                   new Font(this.InflectionPointNumUpDown.Font, FontStyle.Bold) :
                   new Font(this.InflectionPointNumUpDown.Font, FontStyle.Regular);
            };
        }
        #endregion

        /// <summary>
        /// Only a return code of 0 updates the device values, and all three are updated together;
        /// any other code leaves them unchanged.
        /// </summary>
        public virtual void Read()
        {

            ushort minimumDelay, maximumDelay, inflectionPoint;
            if (this.device.GetPulsingMeasurementDelays(out minimumDelay, out maximumDelay, out inflectionPoint) == 0)
            {
                MinimumDelay.DeviceValue = minimumDelay;
                MaximumDelay.DeviceValue = maximumDelay;
                InflectionPoint.DeviceValue = inflectionPoint;
            }
        }


        public virtual void Send()
        {
            // Because the three values go out in one SetPulsingMeasurementDelays call, editing
            // only one still resends the other two at their current user values. UserValueSent is
            // called on all three only when the call returns 0.
            if (MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different)
                if (MinimumDelay.UserValueValid && MaximumDelay.UserValueValid && InflectionPoint.UserValueValid)
                {
                    ushort minimumDelay = Convert.ToUInt16(this.MinimumDelay.UserValue);
                    ushort maximumDelay = Convert.ToUInt16(this.MaximumDelay.UserValue);
                    ushort inflectionPoint = Convert.ToUInt16(this.InflectionPoint.UserValue);
                    if (this.device.SetPulsingMeasurementDelays(minimumDelay, maximumDelay, inflectionPoint) == 0)
                    {
                        MinimumDelay.UserValueSent();
                        MaximumDelay.UserValueSent();
                        InflectionPoint.UserValueSent();
                    }
                }

        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Receives both user edits and numbers pushed in by the device-value callback.
        /// </summary>
        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.MinimumDelay.UserValue = this.MinimumDelayNumUpDown.Value;
        }

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.MaximumDelay.UserValue = this.MaximumDelayNumUpDown.Value;
        }

        protected virtual void InflectionPointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.InflectionPoint.UserValue = this.InflectionPointNumUpDown.Value;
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
        /// Creates three labelled spin boxes, each with a Maximum of 65535, inside a group box that
        /// fills the control, and attaches their ValueChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.MeasurementDelaysGroupBox = new BaseControls.AEGroupBox();
            this.InflectionPointNumUpDown = new BaseControls.AENumericUpDown();
            this.InflectionPointLabel = new BaseControls.AELabel();
            this.MaximumDelayNumUpDown = new BaseControls.AENumericUpDown();
            this.MaximumDelayLabel = new BaseControls.AELabel();
            this.MinimumDelayNumUpDown = new BaseControls.AENumericUpDown();
            this.MinimumDelayLabel = new BaseControls.AELabel();
            this.MeasurementDelaysGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.InflectionPointNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.MaximumDelayNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.MinimumDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MeasurementDelaysGroupBox
            // 
            this.MeasurementDelaysGroupBox.BorderWidth = 1F;
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayLabel);
            this.MeasurementDelaysGroupBox.Dock = DockStyle.Fill;
            this.MeasurementDelaysGroupBox.Location = new Point(0, 0);
            this.MeasurementDelaysGroupBox.Name = "MeasurementDelaysGroupBox";
            this.MeasurementDelaysGroupBox.Size = new Size(318, 96);
            this.MeasurementDelaysGroupBox.TabIndex = 1;
            this.MeasurementDelaysGroupBox.TabStop = false;
            this.MeasurementDelaysGroupBox.Text = "Measurement Delays";
            // 
            // InflectionPointNumUpDown
            // 
            this.InflectionPointNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.InflectionPointNumUpDown.Location = new Point(192, 70);
            this.InflectionPointNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.InflectionPointNumUpDown.MonitorModeDependent = true;
            this.InflectionPointNumUpDown.Name = "InflectionPointNumUpDown";
            this.InflectionPointNumUpDown.Size = new Size(120, 20);
            this.InflectionPointNumUpDown.TabIndex = 6;
            this.InflectionPointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.InflectionPointNumUpDown.ValueChanged += new EventHandler(this.InflectionPointNumUpDown_ValueChanged);
            // 
            // InflectionPointLabel
            // 
            this.InflectionPointLabel.AutoSize = true;
            this.InflectionPointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.InflectionPointLabel.Location = new Point(15, 72);
            this.InflectionPointLabel.Name = "InflectionPointLabel";
            this.InflectionPointLabel.Size = new Size(92, 13);
            this.InflectionPointLabel.TabIndex = 5;
            this.InflectionPointLabel.Text = "Inflection Point (μ)";
            // 
            // MaximumDelayNumUpDown
            // 
            this.MaximumDelayNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.MaximumDelayNumUpDown.Location = new Point(192, 44);
            this.MaximumDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MaximumDelayNumUpDown.MonitorModeDependent = true;
            this.MaximumDelayNumUpDown.Name = "MaximumDelayNumUpDown";
            this.MaximumDelayNumUpDown.Size = new Size(120, 20);
            this.MaximumDelayNumUpDown.TabIndex = 4;
            this.MaximumDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MaximumDelayNumUpDown.ValueChanged += new EventHandler(this.MaximumNumUpDown_ValueChanged);
            // 
            // MaximumDelayLabel
            // 
            this.MaximumDelayLabel.AutoSize = true;
            this.MaximumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MaximumDelayLabel.Location = new Point(15, 46);
            this.MaximumDelayLabel.Name = "MaximumDelayLabel";
            this.MaximumDelayLabel.Size = new Size(96, 13);
            this.MaximumDelayLabel.TabIndex = 3;
            this.MaximumDelayLabel.Text = "Maximum Delay (μ)";
            // 
            // MinimumDelayNumUpDown
            // 
            this.MinimumDelayNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.MinimumDelayNumUpDown.Location = new Point(192, 18);
            this.MinimumDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MinimumDelayNumUpDown.MonitorModeDependent = true;
            this.MinimumDelayNumUpDown.Name = "MinimumDelayNumUpDown";
            this.MinimumDelayNumUpDown.Size = new Size(120, 20);
            this.MinimumDelayNumUpDown.TabIndex = 2;
            this.MinimumDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MinimumDelayNumUpDown.ValueChanged += new EventHandler(this.MinimumNumUpDown_ValueChanged);
            // 
            // MinimumDelayLabel
            // 
            this.MinimumDelayLabel.AutoSize = true;
            this.MinimumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MinimumDelayLabel.Location = new Point(15, 20);
            this.MinimumDelayLabel.Name = "MinimumDelayLabel";
            this.MinimumDelayLabel.Size = new Size(93, 13);
            this.MinimumDelayLabel.TabIndex = 1;
            this.MinimumDelayLabel.Text = "Minimum Delay (μ)";
            // 
            // PulseMeasurementDelaysControl
            // 
            this.Controls.Add(this.MeasurementDelaysGroupBox);
            this.Name = "PulseMeasurementDelaysControl";
            this.Size = new Size(318, 96);
            this.MeasurementDelaysGroupBox.ResumeLayout(false);
            this.MeasurementDelaysGroupBox.PerformLayout();
            ((ISupportInitialize)(this.InflectionPointNumUpDown)).EndInit();
            ((ISupportInitialize)(this.MaximumDelayNumUpDown)).EndInit();
            ((ISupportInitialize)(this.MinimumDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
