using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using GroupBox = VFP.Forms.BaseControls.AEGroupBox;
using VFP.Hal;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    /// <summary>
    /// Component wrapper control for the IRailLoop  device.
    /// </summary>
    public class RailLoopControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// The device this control is tied to.
        /// </summary>
        protected IRailLoop Device { get; set; }

        /// <summary>
        /// Property to get if any of the user values is different than the corresponding device values.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            // A value counts as pending only when it both differs from the device and fits a
            // ushort, so an out-of-range entry never enables sending.
            get { return Delay.Different && Delay.UserValueValid; }
        }

        public virtual bool ReadOnly => false;

        /// <summary>
        /// Event to be fired after device values are loaded or the UserValuesDifferent changes.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Method fire the ValuesUpated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Property to store the Rail Loop Delay user and device values.
        /// </summary>
        public Variable<decimal> Delay { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    // Used only for its exception: values outside 0..65535 throw and are reported
                    // invalid, which protects the cast in Send.
                    Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            },
        };

        /// <summary>
        /// Blank constructor to support the component designer.
        /// </summary>
        public RailLoopControl()
        {
            // Handle the component designer.
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor to build this control with the given device.
        /// </summary>
        public RailLoopControl(IRailLoop device)
        {
            // This constructor should be tied to a device.
            InitializeComponent();
            Device = device;

            // Setting the spinner raises ValueChanged, which copies the device value back into
            // UserValue, so the two match after a read.
            Delay.DeviceValueUpdatedAction = value =>
            {
                RailLoopNumUpDown.Value = value;
            };
            Delay.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            Delay.DifferenceCheckedAction = different =>
            {
                RailLoopNumUpDown.Font = different ? new Font(RailLoopNumUpDown.Font, FontStyle.Bold): new Font(RailLoopNumUpDown.Font, FontStyle.Regular);
            };
        }

        /// <summary>
        /// Method to read the values from the device and update the variables.
        /// </summary>
        public virtual void Read()
        {
            ushort delay;
            // A failed read leaves the last device value in place, but ValuesUpdated still fires
            // so listeners refresh.
            if (Device.GetRailLoopDelay(out delay) == (int)VFPStatus.SUCCESS)
            {
                Delay.DeviceValue = delay;
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Send only values that differ.
        /// </summary>
        public virtual void Send()
        {
            if (Delay.Different && Delay.UserValueValid)
            {
                var delay = Convert.ToUInt16(Delay.UserValue);

                // Only a successful write marks the value as sent; otherwise it stays different
                // and bold and is sent again next time.
                if (Device.SetRailLoopDelay(delay) == (int)VFPStatus.SUCCESS)
                {
                    Delay.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Event for when the user switches the value of the numeric component.
        /// </summary>
        protected virtual void RailLoopDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Delay.UserValue = RailLoopNumUpDown.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RailLoopGroupBox = new GroupBox();
            this.RailLoopNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RailLoopDelayLabel = new AELabel();
            this.RailLoopGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RailLoopNumUpDown)).BeginInit();
            this.SuspendLayout();

            this.RailLoopGroupBox.BorderWidth = 1F;
            this.RailLoopGroupBox.Controls.Add(this.RailLoopNumUpDown);
            this.RailLoopGroupBox.Controls.Add(this.RailLoopDelayLabel);
            this.RailLoopGroupBox.Dock = DockStyle.Fill;
            this.RailLoopGroupBox.Location = new Point(0, 0);
            this.RailLoopGroupBox.Name = "RailLoopGroupBox";
            this.RailLoopGroupBox.Size = new Size(273, 61);
            this.RailLoopGroupBox.TabIndex = 0;
            this.RailLoopGroupBox.TabStop = false;
            this.RailLoopGroupBox.Text = "Rail Loop";

            this.RailLoopNumUpDown.Location = new Point(170, 29);
            this.RailLoopNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.RailLoopNumUpDown.MonitorModeDependent = true;
            this.RailLoopNumUpDown.Name = "RailLoopNumUpDown";
            this.RailLoopNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RailLoopNumUpDown.Size = new Size(97, 20);
            this.RailLoopNumUpDown.TabIndex = 1;
            this.RailLoopNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RailLoopNumUpDown.ValueChanged += new EventHandler(this.RailLoopDelayNumUpDown_ValueChanged);

            this.RailLoopDelayLabel.AutoSize = true;
            this.RailLoopDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.RailLoopDelayLabel.Location = new Point(6, 31);
            this.RailLoopDelayLabel.Name = "RailLoopDelayLabel";
            this.RailLoopDelayLabel.Size = new Size(82, 13);
            this.RailLoopDelayLabel.TabIndex = 0;
            this.RailLoopDelayLabel.Text = "Rail Loop Delay";

            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.Controls.Add(this.RailLoopGroupBox);
            this.Name = "RailLoopControl";
            this.Size = new Size(273, 61);

            this.RailLoopGroupBox.ResumeLayout(false);
            this.RailLoopGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RailLoopNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected GroupBox RailLoopGroupBox;
        protected AENumericUpDown RailLoopNumUpDown;
        protected AELabel RailLoopDelayLabel;
    }
}
