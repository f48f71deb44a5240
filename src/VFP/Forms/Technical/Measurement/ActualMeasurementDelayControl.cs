/*
 * Reads two delay values from an IActualMeasurementDelay device and shows them as text: state 1 in
 * the upper box and state 0 in the lower one. A read runs when the Read button is clicked, or when
 * the timed update calls UpdateControl while Auto Refresh is checked. Only the constructor that
 * takes a device sets the field that Read uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Shows the measurement delay that the device actually applied in pulse states 1 and 0.
    /// </summary>
    public class ActualMeasurementDelayControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Null after the parameterless constructor, so Read works only on a control built with a
        /// device.
        /// </summary>
        private IActualMeasurementDelay device;

        private IContainer components;
        protected AEGroupBox ActualMeasurementDelayGroupBox;
        protected AETextBox State0DelayTextBox, State1DelayTextBox;
        protected AELabel State0DelayLabel, State1DelayLabel;
        private AEButton ReadButton;
        private AECheckBox AutoRefreshCheckBox;

        public ActualMeasurementDelayControl()
        {
            InitializeComponent();
        }

        public ActualMeasurementDelayControl(IActualMeasurementDelay _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Reads state 1, then state 0; a failed read leaves that box showing its previous text.
        /// </summary>
        public virtual void Read()
        {
            ushort delay;
            // A return of 0 counts as success; only then is the out value written to the box.
            if (device.GetActualMeasurementDelay(1, out delay) == 0)
            {
                State1DelayTextBox.Text = delay.ToString();
            }
            // The same local is reused for state 0. A failure here leaves the state 0 box
            // unchanged, whatever state 1 showed.
            if (device.GetActualMeasurementDelay(0, out delay) == 0)
            {
                State0DelayTextBox.Text = delay.ToString();
            }
        }

        public void UpdateControl()
        {
            // While the box is unchecked, the timed update does nothing and the boxes keep their
            // last values.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ActualMeasurementDelayGroupBox = new AEGroupBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.ReadButton = new AEButton();
            this.State0DelayTextBox = new AETextBox();
            this.State1DelayTextBox = new AETextBox();
            this.State0DelayLabel = new AELabel();
            this.State1DelayLabel = new AELabel();
            this.ActualMeasurementDelayGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ActualMeasurementDelayGroupBox
            // 
            this.ActualMeasurementDelayGroupBox.BorderWidth = 1;
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.ReadButton);
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.State0DelayTextBox);
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.State1DelayTextBox);
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.State0DelayLabel);
            this.ActualMeasurementDelayGroupBox.Controls.Add(this.State1DelayLabel);
            this.ActualMeasurementDelayGroupBox.Dock = DockStyle.Fill;
            this.ActualMeasurementDelayGroupBox.Location = new Point(0, 0);
            this.ActualMeasurementDelayGroupBox.Name = "ActualMeasurementDelayGroupBox";
            this.ActualMeasurementDelayGroupBox.Size = new Size(275, 100);
            this.ActualMeasurementDelayGroupBox.TabIndex = 0;
            this.ActualMeasurementDelayGroupBox.TabStop = false;
            this.ActualMeasurementDelayGroupBox.Text = "Actual Measurement Delay";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(9, 72);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 4;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ReadButton.Location = new Point(187, 69);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(82, 23);
            this.ReadButton.TabIndex = 5;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            // 
            // State1DelayTextBox
            // 
            this.State1DelayTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.State1DelayTextBox.BackColor = Color.Linen;
            this.State1DelayTextBox.Location = new Point(187, 17);
            this.State1DelayTextBox.MonitorModeDependent = false;
            this.State1DelayTextBox.Name = "State1DelayTextBox";
            this.State1DelayTextBox.ReadOnly = true;
            this.State1DelayTextBox.Size = new Size(82, 20);
            this.State1DelayTextBox.TabIndex = 1;
            // 
            // State0DelayTextBox
            // 
            this.State0DelayTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.State0DelayTextBox.BackColor = Color.Linen;
            this.State0DelayTextBox.Location = new Point(187, 43);
            this.State0DelayTextBox.MonitorModeDependent = false;
            this.State0DelayTextBox.Name = "State0DelayTextBox";
            this.State0DelayTextBox.ReadOnly = true;
            this.State0DelayTextBox.Size = new Size(82, 20);
            this.State0DelayTextBox.TabIndex = 3;
            // 
            // State1DelayLabel
            // 
            this.State1DelayLabel.AutoSize = true;
            this.State1DelayLabel.Location = new Point(6, 20);
            this.State1DelayLabel.Name = "State1DelayLabel";
            this.State1DelayLabel.Text = "State 1 Measurement Delay";
            // 
            // State0DelayLabel
            // 
            this.State0DelayLabel.AutoSize = true;
            this.State0DelayLabel.Location = new Point(6, 46);
            this.State0DelayLabel.Name = "State0DelayLabel";
            this.State0DelayLabel.Text = "State 0 Measurement Delay";
            // 
            // ActualMeasurementDelayControl
            // 
            this.Controls.Add(this.ActualMeasurementDelayGroupBox);
            this.Name = "ActualMeasurementDelayControl";
            this.Size = new Size(275, 100);
            this.ActualMeasurementDelayGroupBox.ResumeLayout(false);
            this.ActualMeasurementDelayGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
