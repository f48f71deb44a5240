/*
 * Shows read-only PSync burst measurement errors and warning and fault flags for a device on a
 * configuration page. Read is the only method that moves data: one device call returns six values,
 * and only when it returns zero are two percentages written to the text boxes and four LEDs
 * switched. Send does nothing and ValuesAreDifferent reports no difference, so nothing is ever
 * written back. Read needs Device, which only the constructor that takes a device sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Forms the PSync Burst Warning and Fault Status user control.
    /// </summary>
    public class PulseWarningFaultStatusPsyncBurstControl : UserControl, IConfigurationPageControl
    {
        #region Fields and Properties

        private IContainer components;
        private AEGroupBox WarningFaultStatusGroupBox;
        protected AETextBox DutyCycleMeasurementErrorTextBox;
        protected AELabel DutyCycleMeasurementErrorLabel;
        protected AETextBox FrequencyMeasurementErrorTextBox;
        protected AELabel FrequencyMeasurementErrorLabel;
        protected AELED DutyCycleFaultLED;
        protected AELED FrequencyFaultLED;
        protected AELED DutyCycleWarningLED;
        protected AELED FrequencyWarningLED;

        /// <summary>
        /// Gets or sets the device.
        /// </summary>
        /// <value>The device.</value>
        protected IPulseWarningFaultStatusPsyncBurst Device { get; set; }

        /// <summary>
        /// Occurs when the values are updated.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Gets a value indicating whether the control is read-only.
        /// </summary>
        public bool ReadOnly
        {
            // Always true because the page only displays device readings and Send writes nothing
            // back.
            get { return true; }
        }

        #endregion Fields

        #region Initialisation and clean-up

        /// <summary>
        /// Initializes a new instance of the <see cref="PulseWarningFaultStatusPsyncBurstControl"/> class.
        /// </summary>
        public PulseWarningFaultStatusPsyncBurstControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PulseWarningFaultStatusPsyncBurstControl"/> class.
        /// </summary>
        public PulseWarningFaultStatusPsyncBurstControl(IPulseWarningFaultStatusPsyncBurst _device)
        {
            InitializeComponent();
            // Read calls through Device, so only an instance built with this constructor can read
            // values.
            Device = _device;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child resources are released only on an explicit Dispose, not when the finalizer
            // calls with disposing false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the control with one group box: frequency items on the left, duty-cycle items
        /// anchored top-right so they follow the right edge when the control widens. Layout is
        /// suspended while the children are added and resumed once at the end, so they are not laid
        /// out again after each change.
        /// </summary>
        private void InitializeComponent()
        {
            WarningFaultStatusGroupBox = new AEGroupBox();
            DutyCycleFaultLED = new AELED();
            FrequencyFaultLED = new AELED();
            DutyCycleWarningLED = new AELED();
            FrequencyWarningLED = new AELED();
            DutyCycleMeasurementErrorTextBox = new AETextBox();
            DutyCycleMeasurementErrorLabel = new AELabel();
            FrequencyMeasurementErrorTextBox = new AETextBox();
            FrequencyMeasurementErrorLabel = new AELabel();
            WarningFaultStatusGroupBox.SuspendLayout();
            SuspendLayout();

            // WarningFaultStatusGroupBox
            WarningFaultStatusGroupBox.BorderWidth = 1f;
            WarningFaultStatusGroupBox.Controls.Add(DutyCycleFaultLED);
            WarningFaultStatusGroupBox.Controls.Add(FrequencyFaultLED);
            WarningFaultStatusGroupBox.Controls.Add(DutyCycleWarningLED);
            WarningFaultStatusGroupBox.Controls.Add(FrequencyWarningLED);
            WarningFaultStatusGroupBox.Controls.Add(DutyCycleMeasurementErrorTextBox);
            WarningFaultStatusGroupBox.Controls.Add(DutyCycleMeasurementErrorLabel);
            WarningFaultStatusGroupBox.Controls.Add(FrequencyMeasurementErrorTextBox);
            WarningFaultStatusGroupBox.Controls.Add(FrequencyMeasurementErrorLabel);
            WarningFaultStatusGroupBox.Dock = DockStyle.Fill;
            WarningFaultStatusGroupBox.Location = new Point(0, 0);
            WarningFaultStatusGroupBox.Name = "WarningFaultStatusGroupBox";
            WarningFaultStatusGroupBox.Size = new Size(322, 134);
            WarningFaultStatusGroupBox.TabIndex = 9;
            WarningFaultStatusGroupBox.TabStop = false;
            WarningFaultStatusGroupBox.Text = "PSync Burst Warning & Fault Status";

            // DutyCycleFaultLED
            DutyCycleFaultLED.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DutyCycleFaultLED.AutoSize = true;
            DutyCycleFaultLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            DutyCycleFaultLED.Flashing = false;
            DutyCycleFaultLED.FlashInterval = 1000d;
            DutyCycleFaultLED.Location = new Point(194, 103);
            DutyCycleFaultLED.Name = "DutyCycleFaultLED";
            DutyCycleFaultLED.Size = new Size(105, 18);
            DutyCycleFaultLED.TabIndex = 17;
            DutyCycleFaultLED.Text = "Duty Cycle Fault";

            // FrequencyFaultLED
            FrequencyFaultLED.AutoSize = true;
            FrequencyFaultLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FrequencyFaultLED.Flashing = false;
            FrequencyFaultLED.FlashInterval = 1000d;
            FrequencyFaultLED.Location = new Point(13, 103);
            FrequencyFaultLED.Name = "FrequencyFaultLED";
            FrequencyFaultLED.Size = new Size(104, 18);
            FrequencyFaultLED.TabIndex = 16;
            FrequencyFaultLED.Text = "Frequency Fault";

            // DutyCycleWarningLED
            DutyCycleWarningLED.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DutyCycleWarningLED.AutoSize = true;
            DutyCycleWarningLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            DutyCycleWarningLED.Flashing = false;
            DutyCycleWarningLED.FlashInterval = 1000d;
            DutyCycleWarningLED.Location = new Point(194, 75);
            DutyCycleWarningLED.Name = "DutyCycleWarningLED";
            DutyCycleWarningLED.Size = new Size(122, 18);
            DutyCycleWarningLED.TabIndex = 15;
            DutyCycleWarningLED.Text = "Duty Cycle Warning";

            // FrequencyWarningLED
            FrequencyWarningLED.AutoSize = true;
            FrequencyWarningLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FrequencyWarningLED.Flashing = false;
            FrequencyWarningLED.FlashInterval = 1000d;
            FrequencyWarningLED.Location = new Point(13, 75);
            FrequencyWarningLED.Name = "FrequencyWarningLED";
            FrequencyWarningLED.Size = new Size(121, 18);
            FrequencyWarningLED.TabIndex = 14;
            FrequencyWarningLED.Text = "Frequency Warning";

            // DutyCycleMeasurementErrorTextBox
            DutyCycleMeasurementErrorTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DutyCycleMeasurementErrorTextBox.BackColor = Color.Linen;
            DutyCycleMeasurementErrorTextBox.Location = new Point(196, 49);
            DutyCycleMeasurementErrorTextBox.MonitorModeDependent = false;
            DutyCycleMeasurementErrorTextBox.Name = "DutyCycleMeasurementErrorTextBox";
            DutyCycleMeasurementErrorTextBox.ReadOnly = true;
            DutyCycleMeasurementErrorTextBox.Size = new Size(120, 20);
            DutyCycleMeasurementErrorTextBox.TabIndex = 13;

            // DutyCycleMeasurementErrorLabel
            DutyCycleMeasurementErrorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DutyCycleMeasurementErrorLabel.AutoSize = true;
            DutyCycleMeasurementErrorLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            DutyCycleMeasurementErrorLabel.Location = new Point(193, 20);
            DutyCycleMeasurementErrorLabel.Name = "DutyCycleMeasurementErrorLabel";
            DutyCycleMeasurementErrorLabel.Size = new Size(96, 26);
            DutyCycleMeasurementErrorLabel.TabIndex = 12;
            DutyCycleMeasurementErrorLabel.Text = "Pulse Duty Cycle\r\nMeasurement Error";

            // FrequencyMeasurementErrorTextBox
            FrequencyMeasurementErrorTextBox.BackColor = Color.Linen;
            FrequencyMeasurementErrorTextBox.Location = new Point(18, 49);
            FrequencyMeasurementErrorTextBox.MonitorModeDependent = false;
            FrequencyMeasurementErrorTextBox.Name = "FrequencyMeasurementErrorTextBox";
            FrequencyMeasurementErrorTextBox.ReadOnly = true;
            FrequencyMeasurementErrorTextBox.Size = new Size(120, 20);
            FrequencyMeasurementErrorTextBox.TabIndex = 11;

            // FrequencyMeasurementErrorLabel
            FrequencyMeasurementErrorLabel.AutoSize = true;
            FrequencyMeasurementErrorLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            FrequencyMeasurementErrorLabel.Location = new Point(15, 20);
            FrequencyMeasurementErrorLabel.Name = "FrequencyMeasurementErrorLabel";
            FrequencyMeasurementErrorLabel.Size = new Size(96, 26);
            FrequencyMeasurementErrorLabel.TabIndex = 10;
            FrequencyMeasurementErrorLabel.Text = "Pulse Frequency\r\nMeasurement Error";

            // PulseWarningFaultStatusPsyncBurstControl
            Controls.Add(WarningFaultStatusGroupBox);
            Name = "PulseWarningFaultStatusPsyncBurstControl";
            Size = new Size(322, 134);
            WarningFaultStatusGroupBox.ResumeLayout(false);
            WarningFaultStatusGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Initialisation and clean-up

        #region Form update routines

        /// <summary>
        /// Reads values from the device and updates the form.
        /// </summary>
        public void Read()
        {
            ushort freqError, dutyCycleError;
            byte freqWarn, dutyWarn, freqFault, dutyFault;

            // A single call supplies all six outputs. Zero means success; on any other result
            // every control keeps what it showed before.
            if (Device.GetPulsingMeasurementBurstErrorsAndWarnings (out freqError, out dutyCycleError, out freqWarn, out dutyWarn, out freqFault, out dutyFault) == 0)
            {
                // Errors are shown as whole numbers with a percent sign, e.g. 12 becomes "12%".
                FrequencyMeasurementErrorTextBox.Text = freqError.ToString () + "%";
                DutyCycleMeasurementErrorTextBox.Text = dutyCycleError.ToString () + "%";
                // Convert.ToBoolean on a byte is true for any non-zero value, so 0 turns the LED
                // off while 1 and 255 both turn it on.
                FrequencyWarningLED.On = Convert.ToBoolean (freqWarn);
                DutyCycleWarningLED.On = Convert.ToBoolean (dutyWarn);
                FrequencyFaultLED.On = Convert.ToBoolean (freqFault);
                DutyCycleFaultLED.On = Convert.ToBoolean (dutyFault);
            }


        }

        /// <summary>
        /// Sends local form values to the device and updates the form.
        /// </summary>
        public void Send()
        {
        }

        /// <summary>
        /// Determines whether the values in the form are different to the default values of the device.
        /// </summary>
        /// <returns><c>true</c> if the form changes them, <c>false</c> otherwise.</returns>
        public bool ValuesAreDifferent()
        {
            // Always false because the control has no editable values.
            return false;
        }

        #endregion Form update routines
    }
}
