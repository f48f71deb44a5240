/*
 * Reads one delay value from a device on request and shows it, converted to microseconds, in a
 * read-only box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Technical.Pulsing
{
    /// <summary>
    /// Shows the measured on-delay time. Read needs a device, so only the constructor that takes
    /// one gives a working page.
    /// </summary>
    public class MeasurementDelayTimeControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Read calls it without a null check.
        /// </summary>
        private IMeasurementDelayTime device = null;

        private IContainer components;

        protected VFP.Forms.BaseControls.AELabel State1OnDelayTimeLabel;

        protected VFP.Forms.BaseControls.AETextBox State1OnDelayTimeTextBox;

        protected VFP.Forms.BaseControls.AEButton ReadButton;

        protected VFP.Forms.BaseControls.AEGroupBox MeasurementDelayTimeGroupBox;

        public MeasurementDelayTimeControl()
        {
            InitializeComponent();
        }

        public MeasurementDelayTimeControl(IMeasurementDelayTime _device)
        {
            InitializeComponent();
            device = _device;
        }

        public void Read()
        {
            // Starts at 0 and is passed by reference, so the device call fills it in place.
            uint on_delay_time = 0;
            if (device.GetActualMeasurementDelayTime(ref on_delay_time) == 0)
            {
                // The raw count is divided by ten for the microsecond label. Decimal division
                // keeps the tenth, so 1234 shows as 123.4. On failure the previous text stays.
                State1OnDelayTimeTextBox.Text = ((Decimal)on_delay_time / 10).ToString();
            }
        }

        /// <summary>
        /// Within this control, the Read button is the only thing that calls Read.
        /// </summary>
        private void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Releases the component container only when disposing is true, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label, the read-only box and the Read button in a group box that fills the
        /// control, and attaches the click handler.
        /// </summary>
        private void InitializeComponent()
        {
            State1OnDelayTimeLabel = new VFP.Forms.BaseControls.AELabel();
            State1OnDelayTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            ReadButton = new VFP.Forms.BaseControls.AEButton();
            MeasurementDelayTimeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            MeasurementDelayTimeGroupBox.SuspendLayout();
            base.SuspendLayout();
            State1OnDelayTimeLabel.AutoSize = true;
            State1OnDelayTimeLabel.Location = new System.Drawing.Point(10, 41);
            State1OnDelayTimeLabel.Name = "State1OnDelayTimeLabel";
            State1OnDelayTimeLabel.Size = new System.Drawing.Size(130, 13);
            State1OnDelayTimeLabel.TabIndex = 0;
            State1OnDelayTimeLabel.Text = "Actual On Delay Time (μs)";
            State1OnDelayTimeTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            State1OnDelayTimeTextBox.Location = new System.Drawing.Point(231, 38);
            State1OnDelayTimeTextBox.MonitorModeDependent = false;
            State1OnDelayTimeTextBox.Name = "State1OnDelayTimeTextBox";
            State1OnDelayTimeTextBox.ReadOnly = true;
            State1OnDelayTimeTextBox.Size = new System.Drawing.Size(100, 20);
            State1OnDelayTimeTextBox.TabIndex = 1;
            ReadButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ReadButton.Location = new System.Drawing.Point(256, 78);
            ReadButton.MonitorModeDependent = false;
            ReadButton.Name = "ReadButton";
            ReadButton.Size = new System.Drawing.Size(75, 23);
            ReadButton.TabIndex = 1;
            ReadButton.Text = "Read";
            ReadButton.UseVisualStyleBackColor = false;
            ReadButton.Click += new System.EventHandler(ReadButton_Click);
            MeasurementDelayTimeGroupBox.Controls.Add(ReadButton);
            MeasurementDelayTimeGroupBox.Controls.Add(State1OnDelayTimeTextBox);
            MeasurementDelayTimeGroupBox.Controls.Add(State1OnDelayTimeLabel);
            MeasurementDelayTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            MeasurementDelayTimeGroupBox.Location = new System.Drawing.Point(0, 0);
            MeasurementDelayTimeGroupBox.Name = "MeasurementDelayTimeGroupBox";
            MeasurementDelayTimeGroupBox.Size = new System.Drawing.Size(337, 107);
            MeasurementDelayTimeGroupBox.TabIndex = 0;
            MeasurementDelayTimeGroupBox.TabStop = false;
            MeasurementDelayTimeGroupBox.Text = "Measurement Delay Time";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Controls.Add(MeasurementDelayTimeGroupBox);
            base.Name = "MeasurementDelayTimeControl";
            base.Size = new System.Drawing.Size(337, 107);
            MeasurementDelayTimeGroupBox.ResumeLayout(false);
            MeasurementDelayTimeGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
