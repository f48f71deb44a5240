/*
 * Shows six read-only current readings polled from a device. Read asks the device for channels 1
 * through 6 in turn. Each successful raw value is scaled by a tenth and written to that channel's
 * text box. InitializeComponent lays out the six label and box pairs inside one group box. The
 * device reference is set only by the constructor that takes it.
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
    /// Buck LEM technical page control that implements the ITechnicalPageControl interface
    /// </summary>
    public class BuckLEMControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Reference to the device the Buck LEM currents are read from
        /// </summary>
        private IBuckLEM device;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Docks to fill the control and holds all twelve labels and boxes. Read fills the boxes,
        /// which the user cannot edit because they are read-only.
        /// </summary>
        protected AEGroupBox BuckLEMGroupBox;
        protected AELabel BuckLEM1CurrentLabel;
        protected AETextBox BuckLEM1CurrentTextBox;
        protected AETextBox BuckLEM2CurrentTextBox;
        protected AELabel BuckLEM2CurrentLabel;
        protected AETextBox BuckLEM4CurrentTextBox;
        protected AELabel BuckLEM4CurrentLabel;
        protected AETextBox BuckLEM3CurrentTextBox;
        protected AELabel BuckLEM3CurrentLabel;
        protected AETextBox BuckLEM6CurrentTextBox;
        protected AELabel BuckLEM6CurrentLabel;
        protected AETextBox BuckLEM5CurrentTextBox;
        protected AELabel BuckLEM5CurrentLabel;

        /// <summary>
        /// Creates a BuckLEMControl with just the required parameters
        /// </summary>
        public BuckLEMControl()
        {
            // Leaves device null, so Read can only run on a control built with the IBuckLEM
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Creates a BuckLEMControl.
        /// </summary>
        /// <param name="_device">The device the Buck LEM currents are read from</param>
        public BuckLEMControl(IBuckLEM _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Gets all of the current values read by the Buck LEMs and displays them
        /// </summary>
        public virtual void Read()
        {
            // One raw buffer serves all six reads. Each value counts tenths, so a raw 153 shows as
            // 15.3.
            UInt16 temp = 0;
            // Holds each scaled value only until it is written. float.ToString uses the current
            // culture, so 15.3 may show as 15,3.
            float current = 0;
            // A nonzero return skips only that box. It keeps its last shown text while the other
            // five still update.
            if (device.GetBuckLEMCurrent(1, ref temp) == 0)
            {
                // Dividing by 10F makes this float division. Integer division would drop the tenth
                // and show 15 for a raw 153.
                current = temp / 10F;
                BuckLEM1CurrentTextBox.Text = (current).ToString();
            }
            // Channels 2 to 6 repeat the same pattern. Channel numbers are 1-based and match the
            // box numbers.
            if (device.GetBuckLEMCurrent(2, ref temp) == 0)
            {
                current = temp / 10F;
                BuckLEM2CurrentTextBox.Text = (current).ToString();
            }
            if (device.GetBuckLEMCurrent(3, ref temp) == 0)
            {
                current = temp / 10F;
                BuckLEM3CurrentTextBox.Text = (current).ToString();
            }
            if (device.GetBuckLEMCurrent(4, ref temp) == 0)
            {
                current = temp / 10F;
                BuckLEM4CurrentTextBox.Text = (current).ToString();
            }
            if (device.GetBuckLEMCurrent(5, ref temp) == 0)
            {
                current = temp / 10F;
                BuckLEM5CurrentTextBox.Text = (current).ToString();
            }
            // Channel 6 is the last. Adding a channel needs its own box, label and call like this
            // one.
            if (device.GetBuckLEMCurrent(6, ref temp) == 0)
            {
                current = temp / 10F;
                BuckLEM6CurrentTextBox.Text = (current).ToString();
            }
        }

        /// <summary>
        /// Releases the component container before the base UserControl disposes the child
        /// controls.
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
        /// Layout is suspended while the controls are added and sized, then resumed once. Boxes sit
        /// at x 230, anchored top-right so they follow the right edge when the control widens.
        /// Labels sit at x 25, and rows are 26 pixels apart starting at y 27.
        /// </summary>
        private void InitializeComponent()
        {
            BuckLEMGroupBox = new AEGroupBox();
            BuckLEM6CurrentTextBox = new AETextBox();
            BuckLEM6CurrentLabel = new AELabel();
            BuckLEM5CurrentTextBox = new AETextBox();
            BuckLEM5CurrentLabel = new AELabel();
            BuckLEM4CurrentTextBox = new AETextBox();
            BuckLEM4CurrentLabel = new AELabel();
            BuckLEM3CurrentTextBox = new AETextBox();
            BuckLEM3CurrentLabel = new AELabel();
            BuckLEM2CurrentTextBox = new AETextBox();
            BuckLEM2CurrentLabel = new AELabel();
            BuckLEM1CurrentTextBox = new AETextBox();
            BuckLEM1CurrentLabel = new AELabel();
            BuckLEMGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // BuckLEMGroupBox
            // 
            BuckLEMGroupBox.Controls.Add(BuckLEM6CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM6CurrentLabel);
            BuckLEMGroupBox.Controls.Add(BuckLEM5CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM5CurrentLabel);
            BuckLEMGroupBox.Controls.Add(BuckLEM4CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM4CurrentLabel);
            BuckLEMGroupBox.Controls.Add(BuckLEM3CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM3CurrentLabel);
            BuckLEMGroupBox.Controls.Add(BuckLEM2CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM2CurrentLabel);
            BuckLEMGroupBox.Controls.Add(BuckLEM1CurrentTextBox);
            BuckLEMGroupBox.Controls.Add(BuckLEM1CurrentLabel);
            BuckLEMGroupBox.Dock = DockStyle.Fill;
            BuckLEMGroupBox.Location = new Point(0, 0);
            BuckLEMGroupBox.Name = "BuckLEMGroupBox";
            BuckLEMGroupBox.Size = new Size(325, 183);
            BuckLEMGroupBox.TabIndex = 0;
            BuckLEMGroupBox.TabStop = false;
            BuckLEMGroupBox.Text = "Buck LEM";
            // 
            // BuckLEM6CurrentTextBox
            // 
            BuckLEM6CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM6CurrentTextBox.Location = new Point(230, 157);
            BuckLEM6CurrentTextBox.MonitorModeDependent = false;
            BuckLEM6CurrentTextBox.Name = "BuckLEM6CurrentTextBox";
            BuckLEM6CurrentTextBox.ReadOnly = true;
            BuckLEM6CurrentTextBox.Size = new Size(75, 20);
            BuckLEM6CurrentTextBox.TabIndex = 13;
            // 
            // BuckLEM6CurrentLabel
            // 
            BuckLEM6CurrentLabel.AutoSize = true;
            BuckLEM6CurrentLabel.Location = new Point(25, 160);
            BuckLEM6CurrentLabel.Name = "BuckLEM6CurrentLabel";
            BuckLEM6CurrentLabel.Size = new Size(103, 13);
            BuckLEM6CurrentLabel.TabIndex = 12;
            BuckLEM6CurrentLabel.Text = "Buck LEM 6 Current";
            // 
            // BuckLEM5CurrentTextBox
            // 
            BuckLEM5CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM5CurrentTextBox.Location = new Point(230, 131);
            BuckLEM5CurrentTextBox.MonitorModeDependent = false;
            BuckLEM5CurrentTextBox.Name = "BuckLEM5CurrentTextBox";
            BuckLEM5CurrentTextBox.ReadOnly = true;
            BuckLEM5CurrentTextBox.Size = new Size(75, 20);
            BuckLEM5CurrentTextBox.TabIndex = 11;
            // 
            // BuckLEM5CurrentLabel
            // 
            BuckLEM5CurrentLabel.AutoSize = true;
            BuckLEM5CurrentLabel.Location = new Point(25, 134);
            BuckLEM5CurrentLabel.Name = "BuckLEM5CurrentLabel";
            BuckLEM5CurrentLabel.Size = new Size(103, 13);
            BuckLEM5CurrentLabel.TabIndex = 10;
            BuckLEM5CurrentLabel.Text = "Buck LEM 5 Current";
            // 
            // BuckLEM4CurrentTextBox
            // 
            BuckLEM4CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM4CurrentTextBox.Location = new Point(230, 105);
            BuckLEM4CurrentTextBox.MonitorModeDependent = false;
            BuckLEM4CurrentTextBox.Name = "BuckLEM4CurrentTextBox";
            BuckLEM4CurrentTextBox.ReadOnly = true;
            BuckLEM4CurrentTextBox.Size = new Size(75, 20);
            BuckLEM4CurrentTextBox.TabIndex = 9;
            // 
            // BuckLEM4CurrentLabel
            // 
            BuckLEM4CurrentLabel.AutoSize = true;
            BuckLEM4CurrentLabel.Location = new Point(25, 108);
            BuckLEM4CurrentLabel.Name = "BuckLEM4CurrentLabel";
            BuckLEM4CurrentLabel.Size = new Size(103, 13);
            BuckLEM4CurrentLabel.TabIndex = 8;
            BuckLEM4CurrentLabel.Text = "Buck LEM 4 Current";
            // 
            // BuckLEM3CurrentTextBox
            // 
            BuckLEM3CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM3CurrentTextBox.Location = new Point(230, 79);
            BuckLEM3CurrentTextBox.MonitorModeDependent = false;
            BuckLEM3CurrentTextBox.Name = "BuckLEM3CurrentTextBox";
            BuckLEM3CurrentTextBox.ReadOnly = true;
            BuckLEM3CurrentTextBox.Size = new Size(75, 20);
            BuckLEM3CurrentTextBox.TabIndex = 7;
            // 
            // BuckLEM3CurrentLabel
            // 
            BuckLEM3CurrentLabel.AutoSize = true;
            BuckLEM3CurrentLabel.Location = new Point(25, 82);
            BuckLEM3CurrentLabel.Name = "BuckLEM3CurrentLabel";
            BuckLEM3CurrentLabel.Size = new Size(103, 13);
            BuckLEM3CurrentLabel.TabIndex = 6;
            BuckLEM3CurrentLabel.Text = "Buck LEM 3 Current";
            // 
            // BuckLEM2CurrentTextBox
            // 
            BuckLEM2CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM2CurrentTextBox.Location = new Point(230, 53);
            BuckLEM2CurrentTextBox.MonitorModeDependent = false;
            BuckLEM2CurrentTextBox.Name = "BuckLEM2CurrentTextBox";
            BuckLEM2CurrentTextBox.ReadOnly = true;
            BuckLEM2CurrentTextBox.Size = new Size(75, 20);
            BuckLEM2CurrentTextBox.TabIndex = 5;
            // 
            // BuckLEM2CurrentLabel
            // 
            BuckLEM2CurrentLabel.AutoSize = true;
            BuckLEM2CurrentLabel.Location = new Point(25, 56);
            BuckLEM2CurrentLabel.Name = "BuckLEM2CurrentLabel";
            BuckLEM2CurrentLabel.Size = new Size(103, 13);
            BuckLEM2CurrentLabel.TabIndex = 4;
            BuckLEM2CurrentLabel.Text = "Buck LEM 2 Current";
            // 
            // BuckLEM1CurrentTextBox
            // 
            BuckLEM1CurrentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuckLEM1CurrentTextBox.Location = new Point(230, 27);
            BuckLEM1CurrentTextBox.MonitorModeDependent = false;
            BuckLEM1CurrentTextBox.Name = "BuckLEM1CurrentTextBox";
            BuckLEM1CurrentTextBox.ReadOnly = true;
            BuckLEM1CurrentTextBox.Size = new Size(75, 20);
            BuckLEM1CurrentTextBox.TabIndex = 3;
            // 
            // BuckLEM1CurrentLabel
            // 
            BuckLEM1CurrentLabel.AutoSize = true;
            BuckLEM1CurrentLabel.Location = new Point(25, 30);
            BuckLEM1CurrentLabel.Name = "BuckLEM1CurrentLabel";
            BuckLEM1CurrentLabel.Size = new Size(103, 13);
            BuckLEM1CurrentLabel.TabIndex = 0;
            BuckLEM1CurrentLabel.Text = "Buck LEM 1 Current";
            // 
            // BuckLEMControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(BuckLEMGroupBox);
            Name = "BuckLEMControl";
            Size = new Size(325, 183);
            BuckLEMGroupBox.ResumeLayout(false);
            BuckLEMGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
