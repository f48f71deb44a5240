/*
 * Reads the phase angle at the FETs for the ON state from the device and shows it in a read-only
 * box. The reading happens when the Read button is pressed, or on each UpdateControl call while
 * Auto Refresh is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Shows the phase angle measured at the FETs in the ON state. The State 0 label and box are
    /// created hidden and Read never fills them.
    /// </summary>
    public class PhaseAngleFETControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Only the one-argument constructor sets this. Read calls through it.
        /// </summary>
        private IPhaseAngleFET device;

        private System.ComponentModel.IContainer components;

        #region --- Controls ---
        protected BaseControls.AEGroupBox PhaseAngleFETGroupBox;
        protected BaseControls.AETextBox State0PhaseAngleTextBox, State1PhaseAngleTextBox;
        protected BaseControls.AELabel State0PhaseAngleLabel, State1PhaseAngleLabel;
        private BaseControls.AEButton ReadButton;
        private BaseControls.AECheckBox AutoRefreshCheckBox;
        #endregion

        public PhaseAngleFETControl()
        {
            InitializeComponent();
        }

        public PhaseAngleFETControl(IPhaseAngleFET _device)
        {
            InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            float phaseAngle;
            // A return of 0 means success. Any other value leaves the box showing the previous
            // reading. "0.0" keeps one decimal, so 12.34 shows as "12.3".
            if (this.device.GetPhaseAngleAtFETs(FETState.ON, out phaseAngle) == 0)
            {
                State1PhaseAngleTextBox.Text = phaseAngle.ToString("0.0");
            }
        }

        /// <summary>
        /// This is the timed-update entry point. It does nothing while the box is unchecked.
        /// </summary>
        public void UpdateControl()
        {
            // Timed updates read only while Auto Refresh is checked. Otherwise only the Read
            // button reads.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires only the Read button's Click event. Both text boxes are
        /// read-only, so only Read changes the State 1 value.
        /// </summary>
        private void InitializeComponent()
        {
            this.PhaseAngleFETGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.State0PhaseAngleTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.State1PhaseAngleTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.State0PhaseAngleLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1PhaseAngleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseAngleFETGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PhaseAngleFETGroupBox
            // 
            this.PhaseAngleFETGroupBox.BorderWidth = 1;
            this.PhaseAngleFETGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.PhaseAngleFETGroupBox.Controls.Add(this.ReadButton);
            this.PhaseAngleFETGroupBox.Controls.Add(this.State0PhaseAngleTextBox);
            this.PhaseAngleFETGroupBox.Controls.Add(this.State1PhaseAngleTextBox);
            this.PhaseAngleFETGroupBox.Controls.Add(this.State0PhaseAngleLabel);
            this.PhaseAngleFETGroupBox.Controls.Add(this.State1PhaseAngleLabel);
            this.PhaseAngleFETGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhaseAngleFETGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PhaseAngleFETGroupBox.Name = "PhaseAngleFETGroupBox";
            this.PhaseAngleFETGroupBox.Size = new System.Drawing.Size(275, 100);
            this.PhaseAngleFETGroupBox.TabIndex = 0;
            this.PhaseAngleFETGroupBox.TabStop = false;
            this.PhaseAngleFETGroupBox.Text = "Phase Angle At FETs";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(9, 72);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 1;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(187, 69);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(82, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // State0PhaseAngleTextBox
            // 
            this.State0PhaseAngleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0PhaseAngleTextBox.BackColor = System.Drawing.Color.Linen;
            this.State0PhaseAngleTextBox.Location = new System.Drawing.Point(187, 43);
            this.State0PhaseAngleTextBox.MonitorModeDependent = false;
            this.State0PhaseAngleTextBox.Name = "State0PhaseAngleTextBox";
            this.State0PhaseAngleTextBox.ReadOnly = true;
            this.State0PhaseAngleTextBox.Size = new System.Drawing.Size(82, 20);
            this.State0PhaseAngleTextBox.TabIndex = 3;
            this.State0PhaseAngleTextBox.Visible = false;
            // 
            // State1PhaseAngleTextBox
            // 
            this.State1PhaseAngleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State1PhaseAngleTextBox.BackColor = System.Drawing.Color.Linen;
            this.State1PhaseAngleTextBox.Location = new System.Drawing.Point(187, 17);
            this.State1PhaseAngleTextBox.MonitorModeDependent = false;
            this.State1PhaseAngleTextBox.Name = "State1PhaseAngleTextBox";
            this.State1PhaseAngleTextBox.ReadOnly = true;
            this.State1PhaseAngleTextBox.Size = new System.Drawing.Size(82, 20);
            this.State1PhaseAngleTextBox.TabIndex = 2;
            // 
            // State0PhaseAngleLabel
            // 
            this.State0PhaseAngleLabel.AutoSize = true;
            this.State0PhaseAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State0PhaseAngleLabel.Location = new System.Drawing.Point(6, 46);
            this.State0PhaseAngleLabel.Name = "State0PhaseAngleLabel";
            this.State0PhaseAngleLabel.Size = new System.Drawing.Size(104, 13);
            this.State0PhaseAngleLabel.TabIndex = 1;
            this.State0PhaseAngleLabel.Text = "State 0 Phase Angle";
            this.State0PhaseAngleLabel.Visible = false;
            // 
            // State1PhaseAngleLabel
            // 
            this.State1PhaseAngleLabel.AutoSize = true;
            this.State1PhaseAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State1PhaseAngleLabel.Location = new System.Drawing.Point(6, 20);
            this.State1PhaseAngleLabel.Name = "State1PhaseAngleLabel";
            this.State1PhaseAngleLabel.Size = new System.Drawing.Size(104, 13);
            this.State1PhaseAngleLabel.TabIndex = 0;
            this.State1PhaseAngleLabel.Text = "State 1 Phase Angle";
            // 
            // PhaseAngleFETControl
            // 
            this.Controls.Add(this.PhaseAngleFETGroupBox);
            this.Name = "PhaseAngleFETControl";
            this.Size = new System.Drawing.Size(275, 100);
            this.PhaseAngleFETGroupBox.ResumeLayout(false);
            this.PhaseAngleFETGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
