using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    partial class SetPointRampingMultiLevelPulsingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.SetPointRampingGroupBox = new AEGroupBox();
            this.RampModeComboBox = new AEComboBox();
            this.DownRampLabel = new AELabel();
            this.UpRampLabel = new AELabel();
            this.RampModeLabel = new AELabel();
            this.DownRampNumUpDown = new AENumericUpDown();
            this.UpRampNumUpDown = new AENumericUpDown();
            this.SetPointRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRampNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetPointRampingGroupBox
            // 
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeComboBox);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.UpRampLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.RampModeLabel);
            this.SetPointRampingGroupBox.Controls.Add(this.DownRampNumUpDown);
            this.SetPointRampingGroupBox.Controls.Add(this.UpRampNumUpDown);
            this.SetPointRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetPointRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetPointRampingGroupBox.Name = "SetPointRampingGroupBox";
            this.SetPointRampingGroupBox.Size = new System.Drawing.Size(352, 108);
            this.SetPointRampingGroupBox.TabIndex = 0;
            this.SetPointRampingGroupBox.TabStop = false;
            this.SetPointRampingGroupBox.Text = "Setpoint Ramping";
            // 
            // RampModeComboBox
            // 
            this.RampModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampModeComboBox.FormattingEnabled = true;
            this.RampModeComboBox.Items.AddRange(new object[] { "Disabled", "W/Sec", "Timed (ms)" });
            this.RampModeComboBox.Location = new System.Drawing.Point(210, 19);
            this.RampModeComboBox.MonitorModeDependent = true;
            this.RampModeComboBox.Name = "RampModeComboBox";
            this.RampModeComboBox.Size = new System.Drawing.Size(120, 21);
            this.RampModeComboBox.TabIndex = 6;
            this.RampModeComboBox.SelectedIndexChanged += new System.EventHandler(this.RampModeComboBox_SelectedIndexChanged);
            // 
            // DownRampLabel
            // 
            this.DownRampLabel.AutoSize = true;
            this.DownRampLabel.Location = new System.Drawing.Point(6, 74);
            this.DownRampLabel.Name = "DownRampLabel";
            this.DownRampLabel.Size = new System.Drawing.Size(61, 13);
            this.DownRampLabel.TabIndex = 5;
            this.DownRampLabel.Text = "Down ramp";
            // 
            // UpRampLabel
            // 
            this.UpRampLabel.AutoSize = true;
            this.UpRampLabel.Location = new System.Drawing.Point(6, 48);
            this.UpRampLabel.Name = "UpRampLabel";
            this.UpRampLabel.Size = new System.Drawing.Size(47, 13);
            this.UpRampLabel.TabIndex = 4;
            this.UpRampLabel.Text = "Up ramp";
            // 
            // RampModeLabel
            // 
            this.RampModeLabel.AutoSize = true;
            this.RampModeLabel.Location = new System.Drawing.Point(6, 22);
            this.RampModeLabel.Name = "RampModeLabel";
            this.RampModeLabel.Size = new System.Drawing.Size(64, 13);
            this.RampModeLabel.TabIndex = 3;
            this.RampModeLabel.Text = "Ramp mode";
            // 
            // DownRampNumUpDown
            // 
            this.DownRampNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DownRampNumUpDown.Location = new System.Drawing.Point(210, 72);
            this.DownRampNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DownRampNumUpDown.MonitorModeDependent = true;
            this.DownRampNumUpDown.Name = "DownRampNumUpDown";
            this.DownRampNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.DownRampNumUpDown.TabIndex = 2;
            this.DownRampNumUpDown.ValueChanged += new System.EventHandler(this.DownRampNumUpDown_ValueChanged);
            // 
            // UpRampNumUpDown
            // 
            this.UpRampNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpRampNumUpDown.Location = new System.Drawing.Point(210, 46);
            this.UpRampNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.UpRampNumUpDown.MonitorModeDependent = true;
            this.UpRampNumUpDown.Name = "UpRampNumUpDown";
            this.UpRampNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.UpRampNumUpDown.TabIndex = 1;
            this.UpRampNumUpDown.ValueChanged += new System.EventHandler(this.UpRampNumUpDown_ValueChanged);
            // 
            // SetPointRampingMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SetPointRampingGroupBox);
            this.Name = "SetPointRampingControl";
            this.Size = new System.Drawing.Size(352, 108);
            this.SetPointRampingGroupBox.ResumeLayout(false);
            this.SetPointRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownRampNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpRampNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Groupbox control containing RampMode controls
        /// </summary>
        protected AEGroupBox SetPointRampingGroupBox;
        /// <summary>
        /// Combo box to select which ramping mode to use
        /// </summary>
        protected AEComboBox RampModeComboBox;
        /// <summary>
        /// Label for down ramp
        /// </summary>
        protected AELabel DownRampLabel;
        /// <summary>
        /// Label for up ramp
        /// </summary>
        protected AELabel UpRampLabel;
        /// <summary>
        /// Label for ramp mode
        /// </summary>
        protected AELabel RampModeLabel;
        /// <summary>
        /// Numeric control for down-ramp
        /// </summary>
        protected AENumericUpDown DownRampNumUpDown;
        /// <summary>
        /// Numeric control for up-ramp
        /// </summary>
        protected AENumericUpDown UpRampNumUpDown;
    }
}
