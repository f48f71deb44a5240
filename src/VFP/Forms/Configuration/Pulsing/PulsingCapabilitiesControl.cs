/*
 * Shows the device's minimum and maximum pulsing frequency and duty cycle as read-only text. Read
 * makes four separate device queries, each guarded on a zero return. A failing query leaves only
 * its own text box unchanged while the others still update. Frequencies get a " Hz" suffix and
 * duty cycles a "%" suffix. Send and ValuesAreDifferent are virtual, so a derived page may
 * override them; here they do nothing and report no difference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Forms the Pulsing Capabilities user control.
    /// </summary>
    public class PulsingCapabilitiesControl : UserControl, IConfigurationPageControl
    {
        #region Fields and Properties

        /// <summary>
        /// Gets or sets the device.
        /// </summary>
        /// <value>The device.</value>
        private IPulsingCapabilities Device;        

        private IContainer components;
        protected AEGroupBox PulsingCapabilitiesGroupBox;
        protected AETextBox MinimumPulsingFrequencyTextBox;
        protected AELabel MaximumDutyCycleLabel;
        protected AETextBox MinimumDutyCycleTextBox;
        protected AELabel MinimumDutyCycleLabel;
        protected AELabel MaximumPulsingFrequencyLabel;
        protected AELabel MinimumPulsingFrequencyLabel;
        protected AETextBox MaximumPulsingFrequencyTextBox;
        protected AETextBox MaximumDutyCycleTextBox;

        /// <summary>
        /// Occurs when the values are updated.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Gets a value indicating whether the control is read-only.
        /// </summary>
        public bool ReadOnly
        {
            // Always true because this page only displays limits read from the device.
            get { return true; }
        }

        #endregion Fields

        #region Initialisation and clean-up

        /// <summary>
        /// Initializes a new instance of the <see cref="PulsingCapabilitiesControl"/> class.
        /// </summary>
        public PulsingCapabilitiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PulsingCapabilitiesControl"/> class.
        /// </summary>
        public PulsingCapabilitiesControl(IPulsingCapabilities _device)
        {
            InitializeComponent();
            // Read queries Device, so only an instance built with this constructor can fill the
            // text boxes.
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
        /// Labels sit on the left and text boxes at x=196, anchored top-right. The rows are at y
        /// 17, 43, 69 and 95, each 26 pixels apart. AutoScaleDimensions of 6 by 13 records the font
        /// size the layout was designed against, which WinForms uses for scaling.
        /// </summary>
        private void InitializeComponent()
        {
            PulsingCapabilitiesGroupBox = new AEGroupBox();
            MaximumPulsingFrequencyLabel = new AELabel();
            MinimumPulsingFrequencyLabel = new AELabel();
            MaximumPulsingFrequencyTextBox = new AETextBox();
            MaximumDutyCycleTextBox = new AETextBox();
            MinimumPulsingFrequencyTextBox = new AETextBox();
            MaximumDutyCycleLabel = new AELabel();
            MinimumDutyCycleTextBox = new AETextBox();
            MinimumDutyCycleLabel = new AELabel();
            PulsingCapabilitiesGroupBox.SuspendLayout();
            SuspendLayout();

            // PulsingCapabilitiesGroupBox
            PulsingCapabilitiesGroupBox.Controls.Add(MaximumPulsingFrequencyLabel);
            PulsingCapabilitiesGroupBox.Controls.Add(MinimumPulsingFrequencyLabel);
            PulsingCapabilitiesGroupBox.Controls.Add(MaximumPulsingFrequencyTextBox);
            PulsingCapabilitiesGroupBox.Controls.Add(MaximumDutyCycleTextBox);
            PulsingCapabilitiesGroupBox.Controls.Add(MinimumPulsingFrequencyTextBox);
            PulsingCapabilitiesGroupBox.Controls.Add(MaximumDutyCycleLabel);
            PulsingCapabilitiesGroupBox.Controls.Add(MinimumDutyCycleTextBox);
            PulsingCapabilitiesGroupBox.Controls.Add(MinimumDutyCycleLabel);
            PulsingCapabilitiesGroupBox.Dock = DockStyle.Fill;
            PulsingCapabilitiesGroupBox.Location = new Point(0, 0);
            PulsingCapabilitiesGroupBox.Name = "PulsingCapabilitiesGroupBox";
            PulsingCapabilitiesGroupBox.Size = new Size(322, 122);
            PulsingCapabilitiesGroupBox.TabIndex = 9;
            PulsingCapabilitiesGroupBox.TabStop = false;
            PulsingCapabilitiesGroupBox.Text = "Pulsing Capabilities";

            // MaximumPulsingFrequencyLabel
            MaximumPulsingFrequencyLabel.AutoSize = true;
            MaximumPulsingFrequencyLabel.Location = new Point(14, 46);
            MaximumPulsingFrequencyLabel.Name = "MaximumPulsingFrequencyLabel";
            MaximumPulsingFrequencyLabel.Size = new Size(141, 13);
            MaximumPulsingFrequencyLabel.TabIndex = 17;
            MaximumPulsingFrequencyLabel.Text = "Maximum Pulsing Frequency";

            // MinimumPulsingFrequencyLabel
            MinimumPulsingFrequencyLabel.AutoSize = true;
            MinimumPulsingFrequencyLabel.Location = new Point(15, 20);
            MinimumPulsingFrequencyLabel.Name = "MinimumPulsingFrequencyLabel";
            MinimumPulsingFrequencyLabel.Size = new Size(138, 13);
            MinimumPulsingFrequencyLabel.TabIndex = 16;
            MinimumPulsingFrequencyLabel.Text = "Minimum Pulsing Frequency";

            // MaximumPulsingFrequencyTextBox
            MaximumPulsingFrequencyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MaximumPulsingFrequencyTextBox.Location = new Point(196, 43);
            MaximumPulsingFrequencyTextBox.MonitorModeDependent = false;
            MaximumPulsingFrequencyTextBox.Name = "MaximumPulsingFrequencyTextBox";
            MaximumPulsingFrequencyTextBox.ReadOnly = true;
            MaximumPulsingFrequencyTextBox.Size = new Size(120, 20);
            MaximumPulsingFrequencyTextBox.TabIndex = 15;

            // MaximumDutyCycleTextBox
            MaximumDutyCycleTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MaximumDutyCycleTextBox.Location = new Point(196, 95);
            MaximumDutyCycleTextBox.MonitorModeDependent = false;
            MaximumDutyCycleTextBox.Name = "MaximumDutyCycleTextBox";
            MaximumDutyCycleTextBox.ReadOnly = true;
            MaximumDutyCycleTextBox.Size = new Size(120, 20);
            MaximumDutyCycleTextBox.TabIndex = 14;

            // MinimumPulsingFrequencyTextBox
            MinimumPulsingFrequencyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MinimumPulsingFrequencyTextBox.Location = new Point(196, 17);
            MinimumPulsingFrequencyTextBox.MonitorModeDependent = false;
            MinimumPulsingFrequencyTextBox.Name = "MinimumPulsingFrequencyTextBox";
            MinimumPulsingFrequencyTextBox.ReadOnly = true;
            MinimumPulsingFrequencyTextBox.Size = new Size(120, 20);
            MinimumPulsingFrequencyTextBox.TabIndex = 13;

            // MaximumDutyCycleLabel
            MaximumDutyCycleLabel.AutoSize = true;
            MaximumDutyCycleLabel.Location = new Point(14, 98);
            MaximumDutyCycleLabel.Name = "MaximumDutyCycleLabel";
            MaximumDutyCycleLabel.Size = new Size(105, 13);
            MaximumDutyCycleLabel.TabIndex = 12;
            MaximumDutyCycleLabel.Text = "Maximum Duty Cycle";

            // MinimumDutyCycleTextBox
            MinimumDutyCycleTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MinimumDutyCycleTextBox.Location = new Point(196, 69);
            MinimumDutyCycleTextBox.MonitorModeDependent = false;
            MinimumDutyCycleTextBox.Name = "MinimumDutyCycleTextBox";
            MinimumDutyCycleTextBox.ReadOnly = true;
            MinimumDutyCycleTextBox.Size = new Size(120, 20);
            MinimumDutyCycleTextBox.TabIndex = 11;

            // MinimumDutyCycleLabel
            MinimumDutyCycleLabel.AutoSize = true;
            MinimumDutyCycleLabel.Location = new Point(14, 72);
            MinimumDutyCycleLabel.Name = "MinimumDutyCycleLabel";
            MinimumDutyCycleLabel.Size = new Size(102, 13);
            MinimumDutyCycleLabel.TabIndex = 10;
            MinimumDutyCycleLabel.Text = "Minimum Duty Cycle";

            // PulsingCapabilitiesControl
            AutoScaleDimensions = new SizeF(6f, 13f);
            Controls.Add(PulsingCapabilitiesGroupBox);
            Name = "PulsingCapabilitiesControl";
            Size = new Size(322, 122);
            PulsingCapabilitiesGroupBox.ResumeLayout(false);
            PulsingCapabilitiesGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Initialisation and clean-up

        #region Form update routines

        /// <summary>
        /// Reads values from the device and updates the form.
        /// </summary>
        public void Read()
        {
            // One variable serves both frequency queries; as an out argument each call must assign
            // it before it is read.
            uint freq;

            // Zero means success; on any other result the text box keeps its previous text.
            if (Device.GetMinimumPulsingFrequency(out freq) == 0)
            {
                // A value of 1000 is shown as "1000 Hz".
                MinimumPulsingFrequencyTextBox.Text = freq.ToString() + " Hz";

            }

            if (Device.GetMaximumPulsingFrequency(out freq) == 0)
            {
                MaximumPulsingFrequencyTextBox.Text = freq.ToString() + " Hz";
            }
            
            // Duty cycles come back as ushort, frequencies as uint, so each needs its own variable
            // type.
            ushort dutyCycle;

            if (Device.GetMinimumDutyCycle(out dutyCycle) == 0)
            {
                // A value of 5 is shown as "5%".
                MinimumDutyCycleTextBox.Text = dutyCycle.ToString() + "%";
            }

            if (Device.GetMaximumDutyCycle(out dutyCycle) == 0)
            {
                MaximumDutyCycleTextBox.Text = dutyCycle.ToString() + "%";
            }
        }

        /// <summary>
        /// Sends local form values to the device and updates the form.
        /// </summary>
        public virtual void Send()
        {
        }

        /// <summary>
        /// Determines whether the values in the form are different to the default values of the device.
        /// </summary>
        /// <returns><c>true</c> if the form changes them, <c>false</c> otherwise.</returns>
        public virtual bool ValuesAreDifferent()
        {
            // Always false because nothing on this page is editable.
            return false;
        }

        #endregion Form update routines
    }
}
