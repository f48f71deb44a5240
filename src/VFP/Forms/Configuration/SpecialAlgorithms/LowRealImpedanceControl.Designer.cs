using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    partial class LowRealImpedanceControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CurrentRegModeIgnitionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.HighPowerSetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighPowerSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.RealMinimumThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealMinimumThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.HighPowerSetpointDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighPowerSetpointDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.RealMonitoringDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealMonitoringDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentRegModeIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMinimumThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMonitoringDurationNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentRegModeIgnitionGroupBox
            // 
            this.CurrentRegModeIgnitionGroupBox.BorderWidth = 1F;
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointDurationNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointDurationLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMonitoringDurationNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMonitoringDurationLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMinimumThresholdNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMinimumThresholdLabel);
            this.CurrentRegModeIgnitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentRegModeIgnitionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CurrentRegModeIgnitionGroupBox.Name = "CurrentRegModeIgnitionGroupBox";
            this.CurrentRegModeIgnitionGroupBox.Size = new System.Drawing.Size(308, 140);
            this.CurrentRegModeIgnitionGroupBox.TabIndex = 0;
            this.CurrentRegModeIgnitionGroupBox.TabStop = false;
            this.CurrentRegModeIgnitionGroupBox.Text = "Current Regulation Mode Ignition";
            // 
            // HighPowerSetpointNumUpDown
            // 
            this.HighPowerSetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighPowerSetpointNumUpDown.DecimalPlaces = 1;
            this.HighPowerSetpointNumUpDown.Location = new System.Drawing.Point(205, 55);
            this.HighPowerSetpointNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.HighPowerSetpointNumUpDown.MonitorModeDependent = true;
            this.HighPowerSetpointNumUpDown.Name = "HighPowerSetpointNumUpDown";
            this.HighPowerSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighPowerSetpointNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.HighPowerSetpointNumUpDown.TabIndex = 3;
            this.HighPowerSetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HighPowerSetpointNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionTimerNumUpDown_ValueChanged);
            // 
            // HighPowerSetpointLabel
            // 
            this.HighPowerSetpointLabel.AutoSize = true;
            this.HighPowerSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighPowerSetpointLabel.Location = new System.Drawing.Point(6, 57);
            this.HighPowerSetpointLabel.Name = "HighPowerSetpointLabel";
            this.HighPowerSetpointLabel.Size = new System.Drawing.Size(141, 13);
            this.HighPowerSetpointLabel.TabIndex = 2;
            this.HighPowerSetpointLabel.Text = "High Power Setpoint (Watts)";
            // 
            // RealMinimumThresholdNumUpDown
            // 
            this.RealMinimumThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RealMinimumThresholdNumUpDown.DecimalPlaces = 2;
            this.RealMinimumThresholdNumUpDown.Location = new System.Drawing.Point(205, 29);
            this.RealMinimumThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            131072});
            this.RealMinimumThresholdNumUpDown.MonitorModeDependent = true;
            this.RealMinimumThresholdNumUpDown.Name = "RealMinimumThresholdNumUpDown";
            this.RealMinimumThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealMinimumThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RealMinimumThresholdNumUpDown.TabIndex = 1;
            this.RealMinimumThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealMinimumThresholdNumUpDown.ValueChanged += new System.EventHandler(this.OuterLoopMultiplierNumUpDown_ValueChanged);
            // 
            // RealMinimumThresholdLabel
            // 
            this.RealMinimumThresholdLabel.AutoSize = true;
            this.RealMinimumThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealMinimumThresholdLabel.Location = new System.Drawing.Point(6, 31);
            this.RealMinimumThresholdLabel.Name = "RealMinimumThresholdLabel";
            this.RealMinimumThresholdLabel.Size = new System.Drawing.Size(159, 13);
            this.RealMinimumThresholdLabel.TabIndex = 0;
            this.RealMinimumThresholdLabel.Text = "Real Minimum Threshold (Ohms)";
            // 
            // HighPowerSetpointDurationNumUpDown
            // 
            this.HighPowerSetpointDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighPowerSetpointDurationNumUpDown.Location = new System.Drawing.Point(205, 107);
            this.HighPowerSetpointDurationNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.HighPowerSetpointDurationNumUpDown.MonitorModeDependent = true;
            this.HighPowerSetpointDurationNumUpDown.Name = "HighPowerSetpointDurationNumUpDown";
            this.HighPowerSetpointDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighPowerSetpointDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.HighPowerSetpointDurationNumUpDown.TabIndex = 7;
            this.HighPowerSetpointDurationNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HighPowerSetpointDurationNumUpDown.ValueChanged += new System.EventHandler(this.HighPowerSetpointDurationNumUpDown_ValueChanged);
            // 
            // HighPowerSetpointDurationLabel
            // 
            this.HighPowerSetpointDurationLabel.AutoSize = true;
            this.HighPowerSetpointDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighPowerSetpointDurationLabel.Location = new System.Drawing.Point(6, 109);
            this.HighPowerSetpointDurationLabel.Name = "HighPowerSetpointDurationLabel";
            this.HighPowerSetpointDurationLabel.Size = new System.Drawing.Size(169, 13);
            this.HighPowerSetpointDurationLabel.TabIndex = 6;
            this.HighPowerSetpointDurationLabel.Text = "High Power Setpoint Duration (ms)";
            // 
            // RealMonitoringDurationNumUpDown
            // 
            this.RealMonitoringDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RealMonitoringDurationNumUpDown.DecimalPlaces = 2;
            this.RealMonitoringDurationNumUpDown.Location = new System.Drawing.Point(205, 81);
            this.RealMonitoringDurationNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            131072});
            this.RealMonitoringDurationNumUpDown.MonitorModeDependent = true;
            this.RealMonitoringDurationNumUpDown.Name = "RealMonitoringDurationNumUpDown";
            this.RealMonitoringDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealMonitoringDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RealMonitoringDurationNumUpDown.TabIndex = 5;
            this.RealMonitoringDurationNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealMonitoringDurationNumUpDown.ValueChanged += new System.EventHandler(this.RealMonitoringDurationNumUpDown_ValueChanged);
            // 
            // RealMonitoringDurationLabel
            // 
            this.RealMonitoringDurationLabel.AutoSize = true;
            this.RealMonitoringDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealMonitoringDurationLabel.Location = new System.Drawing.Point(6, 83);
            this.RealMonitoringDurationLabel.Name = "RealMonitoringDurationLabel";
            this.RealMonitoringDurationLabel.Size = new System.Drawing.Size(146, 13);
            this.RealMonitoringDurationLabel.TabIndex = 4;
            this.RealMonitoringDurationLabel.Text = "Real Monitoring Duration (ms)";
            // 
            // LowRealImpedanceControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.CurrentRegModeIgnitionGroupBox);
            this.Name = "LowRealImpedanceControl";
            this.Size = new System.Drawing.Size(308, 140);
            this.CurrentRegModeIgnitionGroupBox.ResumeLayout(false);
            this.CurrentRegModeIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMinimumThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMonitoringDurationNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox CurrentRegModeIgnitionGroupBox;
        protected BaseControls.AENumericUpDown RealMinimumThresholdNumUpDown;
        protected BaseControls.AELabel RealMinimumThresholdLabel;
        protected BaseControls.AENumericUpDown HighPowerSetpointNumUpDown;
        protected BaseControls.AELabel HighPowerSetpointLabel;
        protected BaseControls.AENumericUpDown HighPowerSetpointDurationNumUpDown;
        protected BaseControls.AELabel HighPowerSetpointDurationLabel;
        protected BaseControls.AENumericUpDown RealMonitoringDurationNumUpDown;
        protected BaseControls.AELabel RealMonitoringDurationLabel;
    }
}
