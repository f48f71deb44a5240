using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing {
    /// <summary>
    /// <para>User control for viewing the measured pulse state duration from a device.</para>
    /// </summary>
    public class MeasuredPulseStateDurationControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl {

        /// <summary>
        /// With this constructor Device stays null, so Read needs the device constructor.
        /// </summary>
        public MeasuredPulseStateDurationControl() {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Initializes a MeasuredPulseStateDurationControl instance for a device.</para>
        /// </summary>
        /// <param name="_device">The device's measured pulse state duration interface.</param>
        public MeasuredPulseStateDurationControl(IMeasuredPulseStateDurationControl _device) {
            InitializeComponent();
            Device = _device;
        }

        /// <summary>
        /// <para>Reference to the device this UserControl is providing interface for.</para>
        /// </summary>
        private IMeasuredPulseStateDurationControl Device { get; set; }

        /// <summary>
        /// <para>Event raised when a value on the control is changed, causing it to indicate that the user values are different from the device's
        /// current values.</para>
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// <para>The current read-only state of the control.</para>
        /// </summary>
        public bool ReadOnly {
            get {
                // This control only displays a measurement, so it is always read-only.
                return true;
            }
        }

        /// <summary>
        /// <para>The pulse state whose duration is shown.</para>
        /// </summary>
        private int state;
        /// <summary>
        /// <para>The pulse state that the measured duration control is specific to.</para>
        /// </summary>
        public int State {
            get {
                return state;
            } set {
                // The group box title follows the state. The designer title "State 0" matches the
                // field's default value of 0.
                state = value;
                this.MeasuredPulseStateDurationGroupBox.Text = String.Format("Measured Pulse State Duration (State {0})", state);
            }
        }

        /// <summary>
        /// <para>Reads values from the device into the UserControl.</para>
        /// </summary>
        public void Read() {
            UInt32 duration;
            // Reads the duration for the current State. A nonzero result leaves the previous text
            // in the box.
            if (Device.GetMeasuredPulseStateDuration( this.state, out duration ) == 0) {
                // The device reports tenths of a microsecond. For example, 1234 is shown as "123.4
                // μs", 5 as "0.5 μs" and 0 as "0 μs". Decimal division keeps the tenth exact, and
                // the separator follows the current culture.
                this.DurationTextBox.Text = ((decimal)duration / 10).ToString() + " μs";
            }
        }

        /// <summary>
        /// <para>Sends UserValues to device if they are different than the current values of the device.</para>
        /// </summary>
        public virtual void Send() {
            // No values to send
        }

        /// <summary>
        /// <para>Returns a value indicating whether the values of this user control are different from those of the device.</para>
        /// </summary>
        /// <returns>True if the values are different; Otherwise false.</returns>
        public virtual bool ValuesAreDifferent() {
            // This control has no values to track as different
            return false;
        }

        /// <summary>
        /// <para>Releases unmanaged and - optionally - managed resources.</para>
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private IContainer components = null;
        protected AEGroupBox MeasuredPulseStateDurationGroupBox;
        protected AETextBox DurationTextBox;
        protected AELabel DurationLabel;

        private void InitializeComponent() {
            this.MeasuredPulseStateDurationGroupBox = new AEGroupBox();
            this.DurationLabel = new AELabel();
            this.DurationTextBox = new AETextBox();
            this.MeasuredPulseStateDurationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MeasuredPulseStateDurationGroupBox
            // 
            this.MeasuredPulseStateDurationGroupBox.BorderWidth = 1F;
            this.MeasuredPulseStateDurationGroupBox.Controls.Add(this.DurationLabel);
            this.MeasuredPulseStateDurationGroupBox.Controls.Add(this.DurationTextBox);
            this.MeasuredPulseStateDurationGroupBox.Dock = DockStyle.Fill;
            this.MeasuredPulseStateDurationGroupBox.Location = new Point(0, 0);
            this.MeasuredPulseStateDurationGroupBox.Name = "MeasuredPulseStateDurationGroupBox";
            this.MeasuredPulseStateDurationGroupBox.Size = new Size(322, 47);
            this.MeasuredPulseStateDurationGroupBox.TabIndex = 9;
            this.MeasuredPulseStateDurationGroupBox.TabStop = false;
            this.MeasuredPulseStateDurationGroupBox.Text = "Measured Pulse State Duration (State 0)";
            // 
            // DurationLabel
            // 
            this.DurationLabel.AutoSize = true;
            this.DurationLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.DurationLabel.Location = new Point(15, 20);
            this.DurationLabel.Name = "DurationLabel";
            this.DurationLabel.Size = new Size(47, 13);
            this.DurationLabel.TabIndex = 16;
            this.DurationLabel.Text = "Duration";
            // 
            // DurationTextBox
            // 
            this.DurationTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DurationTextBox.BackColor = Color.Linen;
            this.DurationTextBox.Location = new Point(196, 17);
            this.DurationTextBox.MonitorModeDependent = false;
            this.DurationTextBox.Name = "DurationTextBox";
            this.DurationTextBox.ReadOnly = true;
            this.DurationTextBox.Size = new Size(120, 20);
            this.DurationTextBox.TabIndex = 13;
            // 
            // MeasuredPulseStateDurationControl
            // 
            this.Controls.Add(this.MeasuredPulseStateDurationGroupBox);
            this.Name = "MeasuredPulseStateDurationControl";
            this.Size = new Size(322, 47);
            this.MeasuredPulseStateDurationGroupBox.ResumeLayout(false);
            this.MeasuredPulseStateDurationGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
