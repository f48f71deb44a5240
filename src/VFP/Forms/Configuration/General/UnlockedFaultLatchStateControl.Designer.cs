using System;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.General
{
    public partial class UnlockedFaultLatchStateControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected AEGroupBox SetFaultStateGroupBox;
        protected AENumericUpDown FaultNumberNumUpDown;
        protected AELabel FaultNumberLabel;
        protected AELabel FaultTypeLabel;
        protected AEComboBox FaultTypeComboBox;
        protected AEButton LatchButton;
        protected AEButton UnlatchButton;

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
            this.SetFaultStateGroupBox = new AEGroupBox();
            this.LatchButton = new AEButton();
            this.UnlatchButton = new AEButton();
            this.FaultTypeLabel = new AELabel();
            this.FaultTypeComboBox = new AEComboBox();
            this.FaultNumberNumUpDown = new AENumericUpDown();
            this.FaultNumberLabel = new AELabel();
            this.SetFaultStateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultNumberNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetFaultStateGroupBox
            // 
            this.SetFaultStateGroupBox.Controls.Add(this.LatchButton);
            this.SetFaultStateGroupBox.Controls.Add(this.UnlatchButton);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultTypeLabel);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultTypeComboBox);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultNumberNumUpDown);
            this.SetFaultStateGroupBox.Controls.Add(this.FaultNumberLabel);
            this.SetFaultStateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetFaultStateGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetFaultStateGroupBox.Name = "SetFaultStateGroupBox";
            this.SetFaultStateGroupBox.Size = new System.Drawing.Size(366, 109);
            this.SetFaultStateGroupBox.TabIndex = 0;
            this.SetFaultStateGroupBox.TabStop = false;
            this.SetFaultStateGroupBox.Text = "Set Fault State";
            // 
            // LatchButton
            // 
            this.LatchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LatchButton.Location = new System.Drawing.Point(204, 78);
            this.LatchButton.Name = "LatchButton";
            this.LatchButton.Size = new System.Drawing.Size(75, 23);
            this.LatchButton.TabIndex = 5;
            this.LatchButton.Text = "Latch";
            this.LatchButton.UseVisualStyleBackColor = false;
            this.LatchButton.Click += new System.EventHandler(this.LatchButton_Click);
            // 
            // UnlatchButton
            // 
            this.UnlatchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UnlatchButton.Location = new System.Drawing.Point(285, 78);
            this.UnlatchButton.Name = "UnlatchButton";
            this.UnlatchButton.Size = new System.Drawing.Size(75, 23);
            this.UnlatchButton.TabIndex = 4;
            this.UnlatchButton.Text = "Unlatch";
            this.UnlatchButton.UseVisualStyleBackColor = false;
            this.UnlatchButton.Click += new System.EventHandler(this.UnlatchButton_Click);
            // 
            // FaultTypeLabel
            // 
            this.FaultTypeLabel.AutoSize = true;
            this.FaultTypeLabel.Location = new System.Drawing.Point(12, 54);
            this.FaultTypeLabel.Name = "FaultTypeLabel";
            this.FaultTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.FaultTypeLabel.TabIndex = 3;
            this.FaultTypeLabel.Text = "Fault Type";
            // 
            // FaultTypeComboBox
            // 
            this.FaultTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FaultTypeComboBox.FormattingEnabled = true;
            this.FaultTypeComboBox.Items.AddRange(new object[] {
            "Fault",
            "Warning"});
            this.FaultTypeComboBox.Location = new System.Drawing.Point(240, 51);
            this.FaultTypeComboBox.Name = "FaultTypeComboBox";
            this.FaultTypeComboBox.Size = new System.Drawing.Size(120, 21);
            this.FaultTypeComboBox.TabIndex = 2;
            // 
            // FaultNumberNumUpDown
            // 
            this.FaultNumberNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultNumberNumUpDown.Location = new System.Drawing.Point(240, 25);
            this.FaultNumberNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FaultNumberNumUpDown.MonitorModeDependent = false;
            this.FaultNumberNumUpDown.Name = "FaultNumberNumUpDown";
            this.FaultNumberNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.FaultNumberNumUpDown.TabIndex = 1;
            // 
            // FaultNumberLabel
            // 
            this.FaultNumberLabel.AutoSize = true;
            this.FaultNumberLabel.Location = new System.Drawing.Point(12, 27);
            this.FaultNumberLabel.Name = "FaultNumberLabel";
            this.FaultNumberLabel.Size = new System.Drawing.Size(70, 13);
            this.FaultNumberLabel.TabIndex = 0;
            this.FaultNumberLabel.Text = "Fault Number";
            // 
            // UnlockedFaultLatchStateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SetFaultStateGroupBox);
            this.Name = "UnlockedFaultLatchStateControl";
            this.Size = new System.Drawing.Size(366, 109);
            this.SetFaultStateGroupBox.ResumeLayout(false);
            this.SetFaultStateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultNumberNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace VFP.Forms.Configuration.General
{
    partial class SetpointConfigDualPulsingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AENumericUpDown SetpointChangeMaskTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SetpointChangeMaskTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown State0SetpointToleranceNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State0SetpointToleranceLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown State1SetpointToleranceNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State1SetpointToleranceLabel;
        protected VFP.Forms.BaseControls.AEGroupBox SetpointConfigGroupBox;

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
            this.SetpointConfigGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.State0SetpointToleranceNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0SetpointToleranceLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1SetpointToleranceNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1SetpointToleranceLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointChangeMaskTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointChangeMaskTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointConfigGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0SetpointToleranceNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SetpointToleranceNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointChangeMaskTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetpointConfigGroupBox
            // 
            this.SetpointConfigGroupBox.BorderWidth = 1F;
            this.SetpointConfigGroupBox.Controls.Add(this.State0SetpointToleranceNumUpDown);
            this.SetpointConfigGroupBox.Controls.Add(this.State0SetpointToleranceLabel);
            this.SetpointConfigGroupBox.Controls.Add(this.State1SetpointToleranceNumUpDown);
            this.SetpointConfigGroupBox.Controls.Add(this.State1SetpointToleranceLabel);
            this.SetpointConfigGroupBox.Controls.Add(this.SetpointChangeMaskTimeNumUpDown);
            this.SetpointConfigGroupBox.Controls.Add(this.SetpointChangeMaskTimeLabel);
            this.SetpointConfigGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetpointConfigGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetpointConfigGroupBox.Name = "SetpointConfigGroupBox";
            this.SetpointConfigGroupBox.Size = new System.Drawing.Size(366, 109);
            this.SetpointConfigGroupBox.TabIndex = 0;
            this.SetpointConfigGroupBox.TabStop = false;
            this.SetpointConfigGroupBox.Text = "Setpoint Config";
            // 
            // State0SetpointToleranceNumUpDown
            // 
            this.State0SetpointToleranceNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0SetpointToleranceNumUpDown.Location = new System.Drawing.Point(240, 77);
            this.State0SetpointToleranceNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.State0SetpointToleranceNumUpDown.MonitorModeDependent = false;
            this.State0SetpointToleranceNumUpDown.Name = "State0SetpointToleranceNumUpDown";
            this.State0SetpointToleranceNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.State0SetpointToleranceNumUpDown.TabIndex = 5;
            this.State0SetpointToleranceNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.State0SetpointToleranceNumUpDown.ValueChanged += new System.EventHandler(this.State0SetpointToleranceNumUpDown_ValueChanged);
            // 
            // State0SetpointToleranceLabel
            // 
            this.State0SetpointToleranceLabel.AutoSize = true;
            this.State0SetpointToleranceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State0SetpointToleranceLabel.Location = new System.Drawing.Point(12, 79);
            this.State0SetpointToleranceLabel.Name = "State0SetpointToleranceLabel";
            this.State0SetpointToleranceLabel.Size = new System.Drawing.Size(151, 13);
            this.State0SetpointToleranceLabel.TabIndex = 4;
            this.State0SetpointToleranceLabel.Text = "State 0 Setpoint Tolerance (%)";
            // 
            // State1SetpointToleranceNumUpDown
            // 
            this.State1SetpointToleranceNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State1SetpointToleranceNumUpDown.Location = new System.Drawing.Point(240, 51);
            this.State1SetpointToleranceNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.State1SetpointToleranceNumUpDown.MonitorModeDependent = false;
            this.State1SetpointToleranceNumUpDown.Name = "State1SetpointToleranceNumUpDown";
            this.State1SetpointToleranceNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.State1SetpointToleranceNumUpDown.TabIndex = 3;
            this.State1SetpointToleranceNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.State1SetpointToleranceNumUpDown.ValueChanged += new System.EventHandler(this.State1SetpointToleranceNumUpDown_ValueChanged);
            // 
            // State1SetpointToleranceLabel
            // 
            this.State1SetpointToleranceLabel.AutoSize = true;
            this.State1SetpointToleranceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State1SetpointToleranceLabel.Location = new System.Drawing.Point(12, 53);
            this.State1SetpointToleranceLabel.Name = "State1SetpointToleranceLabel";
            this.State1SetpointToleranceLabel.Size = new System.Drawing.Size(151, 13);
            this.State1SetpointToleranceLabel.TabIndex = 2;
            this.State1SetpointToleranceLabel.Text = "State 1 Setpoint Tolerance (%)";
            // 
            // SetpointChangeMaskTimeNumUpDown
            // 
            this.SetpointChangeMaskTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointChangeMaskTimeNumUpDown.Location = new System.Drawing.Point(240, 25);
            this.SetpointChangeMaskTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SetpointChangeMaskTimeNumUpDown.MonitorModeDependent = false;
            this.SetpointChangeMaskTimeNumUpDown.Name = "SetpointChangeMaskTimeNumUpDown";
            this.SetpointChangeMaskTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SetpointChangeMaskTimeNumUpDown.TabIndex = 1;
            this.SetpointChangeMaskTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointChangeMaskTimeNumUpDown.ValueChanged += new System.EventHandler(this.SetpointChangeMaskTimeNumUpDown_ValueChanged);
            // 
            // SetpointChangeMaskTimeLabel
            // 
            this.SetpointChangeMaskTimeLabel.AutoSize = true;
            this.SetpointChangeMaskTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointChangeMaskTimeLabel.Location = new System.Drawing.Point(12, 27);
            this.SetpointChangeMaskTimeLabel.Name = "SetpointChangeMaskTimeLabel";
            this.SetpointChangeMaskTimeLabel.Size = new System.Drawing.Size(163, 13);
            this.SetpointChangeMaskTimeLabel.TabIndex = 0;
            this.SetpointChangeMaskTimeLabel.Text = "Setpoint Change Mask Time (ms)";
            // 
            // SetpointConfigDualPulsingControl
            // 
            this.Controls.Add(this.SetpointConfigGroupBox);
            this.Name = "SetpointConfigDualPulsingControl";
            this.Size = new System.Drawing.Size(366, 109);
            this.SetpointConfigGroupBox.ResumeLayout(false);
            this.SetpointConfigGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0SetpointToleranceNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SetpointToleranceNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointChangeMaskTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
