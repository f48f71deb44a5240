using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    partial class IgnitionBoostControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.IgnitionBoostGroupBox = new AEGroupBox();
            this.State0RampTimeNumUpDown = new AENumericUpDown();
            this.DurationLabel = new AELabel();
            this.PercentageNumUpDown = new AENumericUpDown();
            this.PercentageLabel = new AELabel();
            this.IgnitionBoostGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentageNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IgnitionBoostGroupBox
            // 
            this.IgnitionBoostGroupBox.BorderWidth = 1F;
            this.IgnitionBoostGroupBox.Controls.Add(this.State0RampTimeNumUpDown);
            this.IgnitionBoostGroupBox.Controls.Add(this.DurationLabel);
            this.IgnitionBoostGroupBox.Controls.Add(this.PercentageNumUpDown);
            this.IgnitionBoostGroupBox.Controls.Add(this.PercentageLabel);
            this.IgnitionBoostGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IgnitionBoostGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IgnitionBoostGroupBox.Name = "IgnitionBoostGroupBox";
            this.IgnitionBoostGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.IgnitionBoostGroupBox.Size = new System.Drawing.Size(325, 71);
            this.IgnitionBoostGroupBox.TabIndex = 0;
            this.IgnitionBoostGroupBox.TabStop = false;
            this.IgnitionBoostGroupBox.Text = "Ignition Boost";
            // 
            // State0RampTimeNumUpDown
            // 
            this.State0RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0RampTimeNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.State0RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.State0RampTimeNumUpDown.MonitorModeDependent = true;
            this.State0RampTimeNumUpDown.Name = "State0RampTimeNumUpDown";
            this.State0RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.State0RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.State0RampTimeNumUpDown.TabIndex = 2;
            this.State0RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.State0RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State0RampTimeNumUpDown_ValueChanged);
            // 
            // DurationLabel
            // 
            this.DurationLabel.AutoSize = true;
            this.DurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DurationLabel.Location = new System.Drawing.Point(15, 46);
            this.DurationLabel.Name = "DurationLabel";
            this.DurationLabel.Size = new System.Drawing.Size(47, 13);
            this.DurationLabel.TabIndex = 3;
            this.DurationLabel.Text = "Duration";
            // 
            // PercentageNumUpDown
            // 
            this.PercentageNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PercentageNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.PercentageNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PercentageNumUpDown.MonitorModeDependent = true;
            this.PercentageNumUpDown.Name = "PercentageNumUpDown";
            this.PercentageNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.PercentageNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PercentageNumUpDown.TabIndex = 1;
            this.PercentageNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PercentageNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
            // 
            // PercentageLabel
            // 
            this.PercentageLabel.AutoSize = true;
            this.PercentageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PercentageLabel.Location = new System.Drawing.Point(15, 20);
            this.PercentageLabel.Name = "PercentageLabel";
            this.PercentageLabel.Size = new System.Drawing.Size(62, 13);
            this.PercentageLabel.TabIndex = 1;
            this.PercentageLabel.Text = "Percentage";
            // 
            // IgnitionBoostControl
            // 
            this.Controls.Add(this.IgnitionBoostGroupBox);
            this.Name = "IgnitionBoostControl";
            this.Size = new System.Drawing.Size(325, 71);
            this.IgnitionBoostGroupBox.ResumeLayout(false);
            this.IgnitionBoostGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentageNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        protected AEGroupBox IgnitionBoostGroupBox;
        protected AELabel PercentageLabel;
        protected AENumericUpDown PercentageNumUpDown;
        protected AENumericUpDown State0RampTimeNumUpDown;
        protected AELabel DurationLabel;
    }
}
