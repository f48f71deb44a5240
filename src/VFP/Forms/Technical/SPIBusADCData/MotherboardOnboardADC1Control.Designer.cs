using VFP.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class MotherboardOnboardADC1Control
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
            this.MotherboardOnboardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.Monitor5VLabel = new VFP.Forms.BaseControls.AELabel();
            this.Monitor5VTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.InterlockRelayVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.InterlockRelayVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MonitorMinus15VLabel = new VFP.Forms.BaseControls.AELabel();
            this.MonitorMinus15VTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Monitor15VLabel = new VFP.Forms.BaseControls.AELabel();
            this.Monitor15VTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFWaterTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFWaterTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Monitor24VLabel = new VFP.Forms.BaseControls.AELabel();
            this.Monitor24VTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor5VLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor5VTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.InterlockRelayVoltageLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.InterlockRelayVoltageTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.MonitorMinus15VLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.MonitorMinus15VTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor15VLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor15VTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTempLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTempTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor24VLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Monitor24VTextBox);
            this.MotherboardOnboardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherboardOnboardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MotherboardOnboardADCGroupBox.Name = "MotherboardOnboardADCGroupBox";
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 178);
            this.MotherboardOnboardADCGroupBox.TabIndex = 0;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Motherboard Onboard ADC";
            // 
            // Monitor5VLabel
            // 
            this.Monitor5VLabel.AutoSize = true;
            this.Monitor5VLabel.Location = new System.Drawing.Point(15, 150);
            this.Monitor5VLabel.Name = "Monitor5VLabel";
            this.Monitor5VLabel.Size = new System.Drawing.Size(64, 13);
            this.Monitor5VLabel.TabIndex = 16;
            this.Monitor5VLabel.Text = "+5V Monitor";
            // 
            // Monitor5VTextBox
            // 
            this.Monitor5VTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Monitor5VTextBox.BackColor = System.Drawing.Color.Linen;
            this.Monitor5VTextBox.Location = new System.Drawing.Point(160, 149);
            this.Monitor5VTextBox.MonitorModeDependent = false;
            this.Monitor5VTextBox.Name = "Monitor5VTextBox";
            this.Monitor5VTextBox.ReadOnly = true;
            this.Monitor5VTextBox.Size = new System.Drawing.Size(54, 20);
            this.Monitor5VTextBox.TabIndex = 15;
            // 
            // InterlockRelayVoltageLabel
            // 
            this.InterlockRelayVoltageLabel.AutoSize = true;
            this.InterlockRelayVoltageLabel.Location = new System.Drawing.Point(15, 124);
            this.InterlockRelayVoltageLabel.Name = "InterlockRelayVoltageLabel";
            this.InterlockRelayVoltageLabel.Size = new System.Drawing.Size(117, 13);
            this.InterlockRelayVoltageLabel.TabIndex = 14;
            this.InterlockRelayVoltageLabel.Text = "Interlock Relay Voltage";
            // 
            // InterlockRelayVoltageTextBox
            // 
            this.InterlockRelayVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InterlockRelayVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.InterlockRelayVoltageTextBox.Location = new System.Drawing.Point(160, 123);
            this.InterlockRelayVoltageTextBox.MonitorModeDependent = false;
            this.InterlockRelayVoltageTextBox.Name = "InterlockRelayVoltageTextBox";
            this.InterlockRelayVoltageTextBox.ReadOnly = true;
            this.InterlockRelayVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.InterlockRelayVoltageTextBox.TabIndex = 13;
            // 
            // MonitorMinus15VLabel
            // 
            this.MonitorMinus15VLabel.AutoSize = true;
            this.MonitorMinus15VLabel.Location = new System.Drawing.Point(15, 98);
            this.MonitorMinus15VLabel.Name = "MonitorMinus15VLabel";
            this.MonitorMinus15VLabel.Size = new System.Drawing.Size(67, 13);
            this.MonitorMinus15VLabel.TabIndex = 8;
            this.MonitorMinus15VLabel.Text = "-15V Monitor";
            // 
            // MonitorMinus15VTextBox
            // 
            this.MonitorMinus15VTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MonitorMinus15VTextBox.BackColor = System.Drawing.Color.Linen;
            this.MonitorMinus15VTextBox.Location = new System.Drawing.Point(160, 97);
            this.MonitorMinus15VTextBox.MonitorModeDependent = false;
            this.MonitorMinus15VTextBox.Name = "MonitorMinus15VTextBox";
            this.MonitorMinus15VTextBox.ReadOnly = true;
            this.MonitorMinus15VTextBox.Size = new System.Drawing.Size(54, 20);
            this.MonitorMinus15VTextBox.TabIndex = 7;
            // 
            // Monitor15VLabel
            // 
            this.Monitor15VLabel.AutoSize = true;
            this.Monitor15VLabel.Location = new System.Drawing.Point(15, 72);
            this.Monitor15VLabel.Name = "Monitor15VLabel";
            this.Monitor15VLabel.Size = new System.Drawing.Size(70, 13);
            this.Monitor15VLabel.TabIndex = 6;
            this.Monitor15VLabel.Text = "+15V Monitor";
            // 
            // Monitor15VTextBox
            // 
            this.Monitor15VTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Monitor15VTextBox.BackColor = System.Drawing.Color.Linen;
            this.Monitor15VTextBox.Location = new System.Drawing.Point(160, 71);
            this.Monitor15VTextBox.MonitorModeDependent = false;
            this.Monitor15VTextBox.Name = "Monitor15VTextBox";
            this.Monitor15VTextBox.ReadOnly = true;
            this.Monitor15VTextBox.Size = new System.Drawing.Size(54, 20);
            this.Monitor15VTextBox.TabIndex = 5;
            // 
            // RFWaterTempLabel
            // 
            this.RFWaterTempLabel.AutoSize = true;
            this.RFWaterTempLabel.Location = new System.Drawing.Point(15, 46);
            this.RFWaterTempLabel.Name = "RFWaterTempLabel";
            this.RFWaterTempLabel.Size = new System.Drawing.Size(83, 13);
            this.RFWaterTempLabel.TabIndex = 4;
            this.RFWaterTempLabel.Text = "RF Water Temp";
            // 
            // RFWaterTempTextBox
            // 
            this.RFWaterTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFWaterTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.RFWaterTempTextBox.Location = new System.Drawing.Point(160, 45);
            this.RFWaterTempTextBox.MonitorModeDependent = false;
            this.RFWaterTempTextBox.Name = "RFWaterTempTextBox";
            this.RFWaterTempTextBox.ReadOnly = true;
            this.RFWaterTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.RFWaterTempTextBox.TabIndex = 3;
            // 
            // Monitor24VLabel
            // 
            this.Monitor24VLabel.AutoSize = true;
            this.Monitor24VLabel.Location = new System.Drawing.Point(15, 20);
            this.Monitor24VLabel.Name = "Monitor24VLabel";
            this.Monitor24VLabel.Size = new System.Drawing.Size(70, 13);
            this.Monitor24VLabel.TabIndex = 2;
            this.Monitor24VLabel.Text = "+24V Monitor";
            // 
            // Monitor24VTextBox
            // 
            this.Monitor24VTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Monitor24VTextBox.BackColor = System.Drawing.Color.Linen;
            this.Monitor24VTextBox.Location = new System.Drawing.Point(160, 19);
            this.Monitor24VTextBox.MonitorModeDependent = false;
            this.Monitor24VTextBox.Name = "Monitor24VTextBox";
            this.Monitor24VTextBox.ReadOnly = true;
            this.Monitor24VTextBox.Size = new System.Drawing.Size(54, 20);
            this.Monitor24VTextBox.TabIndex = 1;
            // 
            // MotherboardOnboardADC1Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "MotherboardOnboardADC1Control";
            this.Size = new System.Drawing.Size(220, 178);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        protected BaseControls.AETextBox Monitor24VTextBox;
        protected BaseControls.AELabel Monitor5VLabel;
        protected BaseControls.AETextBox Monitor5VTextBox;
        protected BaseControls.AELabel InterlockRelayVoltageLabel;
        protected BaseControls.AETextBox InterlockRelayVoltageTextBox;
        protected BaseControls.AELabel MonitorMinus15VLabel;
        protected BaseControls.AETextBox MonitorMinus15VTextBox;
        protected BaseControls.AELabel Monitor15VLabel;
        protected BaseControls.AETextBox Monitor15VTextBox;
        protected BaseControls.AELabel RFWaterTempLabel;
        protected BaseControls.AETextBox RFWaterTempTextBox;
        protected BaseControls.AELabel Monitor24VLabel;
    }
}
