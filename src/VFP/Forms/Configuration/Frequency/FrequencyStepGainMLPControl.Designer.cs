using System;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class FrequencyStepGainMLPControl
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
            this.StepGainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GainDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GainDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepDownGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StepDownGainLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepUpGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StepUpGainLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepGainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GainDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepDownGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepUpGainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StepGainGroupBox
            // 
            this.StepGainGroupBox.Controls.Add(this.GainDelayNumUpDown);
            this.StepGainGroupBox.Controls.Add(this.GainDelayLabel);
            this.StepGainGroupBox.Controls.Add(this.StepDownGainNumUpDown);
            this.StepGainGroupBox.Controls.Add(this.StepDownGainLabel);
            this.StepGainGroupBox.Controls.Add(this.StepUpGainNumUpDown);
            this.StepGainGroupBox.Controls.Add(this.StepUpGainLabel);
            this.StepGainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StepGainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StepGainGroupBox.Name = "StepGainGroupBox";
            this.StepGainGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StepGainGroupBox.Size = new System.Drawing.Size(325, 97);
            this.StepGainGroupBox.TabIndex = 0;
            this.StepGainGroupBox.TabStop = false;
            this.StepGainGroupBox.Text = "Step Gain";
            // 
            // GainDelayNumUpDown
            // 
            this.GainDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GainDelayNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.GainDelayNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.GainDelayNumUpDown.MonitorModeDependent = true;
            this.GainDelayNumUpDown.Name = "GainDelayNumUpDown";
            this.GainDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.GainDelayNumUpDown.TabIndex = 4;
            this.GainDelayNumUpDown.ValueChanged += new System.EventHandler(this.GainDelayNumUpDown_ValueChanged);
            // 
            // GainDelayLabel
            // 
            this.GainDelayLabel.AutoSize = true;
            this.GainDelayLabel.Location = new System.Drawing.Point(15, 72);
            this.GainDelayLabel.Name = "GainDelayLabel";
            this.GainDelayLabel.Size = new System.Drawing.Size(59, 13);
            this.GainDelayLabel.TabIndex = 5;
            this.GainDelayLabel.Text = "Gain Delay";
            // 
            // StepDownGainNumUpDown
            // 
            this.StepDownGainNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StepDownGainNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.StepDownGainNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.StepDownGainNumUpDown.MonitorModeDependent = true;
            this.StepDownGainNumUpDown.Name = "StepDownGainNumUpDown";
            this.StepDownGainNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.StepDownGainNumUpDown.TabIndex = 2;
            this.StepDownGainNumUpDown.ValueChanged += new System.EventHandler(this.StepDownGainNumUpDown_ValueChanged);
            // 
            // StepDownGainLabel
            // 
            this.StepDownGainLabel.AutoSize = true;
            this.StepDownGainLabel.Location = new System.Drawing.Point(15, 46);
            this.StepDownGainLabel.Name = "StepDownGainLabel";
            this.StepDownGainLabel.Size = new System.Drawing.Size(85, 13);
            this.StepDownGainLabel.TabIndex = 3;
            this.StepDownGainLabel.Text = "Step Down Gain";
            // 
            // StepUpGainNumUpDown
            // 
            this.StepUpGainNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StepUpGainNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.StepUpGainNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.StepUpGainNumUpDown.MonitorModeDependent = true;
            this.StepUpGainNumUpDown.Name = "StepUpGainNumUpDown";
            this.StepUpGainNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.StepUpGainNumUpDown.TabIndex = 1;
            this.StepUpGainNumUpDown.ValueChanged += new System.EventHandler(this.StepUpGainNumUpDown_ValueChanged);
            // 
            // StepUpGainLabel
            // 
            this.StepUpGainLabel.AutoSize = true;
            this.StepUpGainLabel.Location = new System.Drawing.Point(15, 20);
            this.StepUpGainLabel.Name = "StepUpGainLabel";
            this.StepUpGainLabel.Size = new System.Drawing.Size(71, 13);
            this.StepUpGainLabel.TabIndex = 1;
            this.StepUpGainLabel.Text = "Step Up Gain";
            // 
            // FrequencyStepGainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.StepGainGroupBox);
            this.Name = "FrequencyStepGainControl";
            this.Size = new System.Drawing.Size(325, 97);
            this.StepGainGroupBox.ResumeLayout(false);
            this.StepGainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GainDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepDownGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepUpGainNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        protected AEGroupBox StepGainGroupBox;
        protected AELabel StepUpGainLabel;
        protected AENumericUpDown StepUpGainNumUpDown;
        protected AENumericUpDown GainDelayNumUpDown;
        protected AELabel GainDelayLabel;
        protected AENumericUpDown StepDownGainNumUpDown;
        protected AELabel StepDownGainLabel;
    }
}
