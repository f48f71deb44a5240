/*
 * Shows a read-only DC rail voltage taken from an IDCRailVoltage device. Read asks the device for
 * a raw 16-bit value and displays it scaled by one tenth, but only when the call returns zero, so
 * a failed read leaves the previous text in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DCSection
{
    /// <summary>
    /// DC Rail Voltage technical page control that implements the ITechnicalPageControl interface
    /// </summary>
    public class DCRailVoltageControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Reference to the device the DC Rail Voltage is read from
        /// </summary>
        private IDCRailVoltage device;

        private IContainer components;
        protected AEGroupBox DCRailVoltageGroupBox;
        protected AELabel DCRailVoltageLabel;
        protected AETextBox DCRailVoltageTextBox;

        /// <summary>
        /// Creates a DCRailVoltageControl with just the required parameters
        /// </summary>
        public DCRailVoltageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a DCRailVoltageControl.
        /// </summary>
        /// <param name="_device">The device the DC Rail Voltage is read from</param>
        public DCRailVoltageControl(IDCRailVoltage _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Gets the current DC Rail Voltage value and displays it
        /// </summary>
        public virtual void Read()
        {
            UInt16 temp = 0;
            // The ref argument needs temp initialised; the device fills it with the raw reading.
            if (device.GetDCVoltage(ref temp) == 0)
            {
                // Dividing by 10F gives floating-point division, so a raw 4805 displays as
                // "480.5"; integer division would give 480.
                DCRailVoltageTextBox.Text = (temp / 10F).ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DCRailVoltageGroupBox = new AEGroupBox();
            DCRailVoltageTextBox = new AETextBox();
            DCRailVoltageLabel = new AELabel();
            DCRailVoltageGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // DCRailVoltageGroupBox
            // 
            DCRailVoltageGroupBox.Controls.Add(DCRailVoltageTextBox);
            DCRailVoltageGroupBox.Controls.Add(DCRailVoltageLabel);
            DCRailVoltageGroupBox.Dock = DockStyle.Fill;
            DCRailVoltageGroupBox.Location = new Point(0, 0);
            DCRailVoltageGroupBox.Name = "DCRailVoltageGroupBox";
            DCRailVoltageGroupBox.Size = new Size(325, 62);
            DCRailVoltageGroupBox.TabIndex = 0;
            DCRailVoltageGroupBox.TabStop = false;
            DCRailVoltageGroupBox.Text = "DC Rail Voltage";
            // 
            // DCRailVoltageTextBox
            // 
            DCRailVoltageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DCRailVoltageTextBox.Location = new Point(230, 27);
            DCRailVoltageTextBox.MonitorModeDependent = false;
            DCRailVoltageTextBox.Name = "DCRailVoltageTextBox";
            DCRailVoltageTextBox.ReadOnly = true;
            DCRailVoltageTextBox.Size = new Size(75, 20);
            DCRailVoltageTextBox.TabIndex = 3;
            // 
            // DCRailVoltageLabel
            // 
            DCRailVoltageLabel.AutoSize = true;
            DCRailVoltageLabel.Location = new Point(25, 30);
            DCRailVoltageLabel.Name = "DCRailVoltageLabel";
            DCRailVoltageLabel.Size = new Size(113, 13);
            DCRailVoltageLabel.TabIndex = 0;
            DCRailVoltageLabel.Text = "DC Rail Voltage (VDC)";
            // 
            // DCRailVoltageControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(DCRailVoltageGroupBox);
            Name = "DCRailVoltageControl";
            Size = new Size(325, 62);
            DCRailVoltageGroupBox.ResumeLayout(false);
            DCRailVoltageGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
