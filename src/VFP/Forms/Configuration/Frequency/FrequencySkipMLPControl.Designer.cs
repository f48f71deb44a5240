using System;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class FrequencySkipMLPControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SkipFrequencyGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MaximumNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaximumLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MinimumLabel = new VFP.Forms.BaseControls.AELabel();
            this.SkipFrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SkipFrequencyGroupBox
            // 
            this.SkipFrequencyGroupBox.Controls.Add(this.MaximumNumUpDown);
            this.SkipFrequencyGroupBox.Controls.Add(this.MaximumLabel);
            this.SkipFrequencyGroupBox.Controls.Add(this.MinimumNumUpDown);
            this.SkipFrequencyGroupBox.Controls.Add(this.MinimumLabel);
            this.SkipFrequencyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SkipFrequencyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SkipFrequencyGroupBox.Name = "SkipFrequencyGroupBox";
            this.SkipFrequencyGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SkipFrequencyGroupBox.Size = new System.Drawing.Size(325, 71);
            this.SkipFrequencyGroupBox.TabIndex = 0;
            this.SkipFrequencyGroupBox.TabStop = false;
            this.SkipFrequencyGroupBox.Text = "Skip Frequency";
            // 
            // MaximumNumUpDown
            // 
            this.MaximumNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.MaximumNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MaximumNumUpDown.MonitorModeDependent = true;
            this.MaximumNumUpDown.Name = "MaximumNumUpDown";
            this.MaximumNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MaximumNumUpDown.TabIndex = 2;
            this.MaximumNumUpDown.ValueChanged += new System.EventHandler(this.MaximumNumUpDown_ValueChanged);
            // 
            // MaximumLabel
            // 
            this.MaximumLabel.AutoSize = true;
            this.MaximumLabel.Location = new System.Drawing.Point(15, 46);
            this.MaximumLabel.Name = "MaximumLabel";
            this.MaximumLabel.Size = new System.Drawing.Size(79, 13);
            this.MaximumLabel.TabIndex = 3;
            this.MaximumLabel.Text = "Maximum (kHz)";
            // 
            // MinimumNumUpDown
            // 
            this.MinimumNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.MinimumNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MinimumNumUpDown.MonitorModeDependent = true;
            this.MinimumNumUpDown.Name = "MinimumNumUpDown";
            this.MinimumNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MinimumNumUpDown.TabIndex = 1;
            this.MinimumNumUpDown.ValueChanged += new System.EventHandler(this.MinimumNumUpDown_ValueChanged);
            // 
            // MinimumLabel
            // 
            this.MinimumLabel.AutoSize = true;
            this.MinimumLabel.Location = new System.Drawing.Point(15, 20);
            this.MinimumLabel.Name = "MinimumLabel";
            this.MinimumLabel.Size = new System.Drawing.Size(76, 13);
            this.MinimumLabel.TabIndex = 1;
            this.MinimumLabel.Text = "Minimum (kHz)";
            // 
            // FrequencySkipControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SkipFrequencyGroupBox);
            this.Name = "FrequencySkipControl";
            this.Size = new System.Drawing.Size(325, 71);
            this.SkipFrequencyGroupBox.ResumeLayout(false);
            this.SkipFrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        protected AEGroupBox SkipFrequencyGroupBox;
        protected AELabel MinimumLabel;
        protected AENumericUpDown MinimumNumUpDown;
        protected AENumericUpDown MaximumNumUpDown;
        protected AELabel MaximumLabel;
    }
}
