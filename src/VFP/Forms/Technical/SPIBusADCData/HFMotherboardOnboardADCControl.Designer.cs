using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class HFMotherboardOnboardADCControl
    {
        protected BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        protected BaseControls.AELabel SmokeDetectorLabel;
        protected BaseControls.AETextBox ADC7TextBox;
        protected BaseControls.AELabel UserCardChannelLabel;
        protected BaseControls.AETextBox ADC6TextBox;
        protected BaseControls.AELabel UserCardDCBiasLabel;
        protected BaseControls.AETextBox User1TextBox;
        protected BaseControls.AELabel UserCardSetpointLabel;
        protected BaseControls.AETextBox User0TextBox;
        protected BaseControls.AELabel Thermistor3Label;
        protected BaseControls.AETextBox Thermistor3TextBox;
        protected BaseControls.AELabel Thermistor2Label;
        protected BaseControls.AETextBox Thermistor2TextBox;
        protected BaseControls.AELabel Thermistor1Label;
        protected BaseControls.AETextBox Thermistor1TextBox;
        protected BaseControls.AELabel Thermistor0Label;
        protected BaseControls.AETextBox Thermistor0TextBox;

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
            this.MotherboardOnboardADCGroupBox = new AEGroupBox();
            this.SmokeDetectorLabel = new AELabel();
            this.ADC7TextBox = new AETextBox();
            this.UserCardChannelLabel = new AELabel();
            this.ADC6TextBox = new AETextBox();
            this.UserCardDCBiasLabel = new AELabel();
            this.User1TextBox = new AETextBox();
            this.UserCardSetpointLabel = new AELabel();
            this.User0TextBox = new AETextBox();
            this.Thermistor3Label = new AELabel();
            this.Thermistor3TextBox = new AETextBox();
            this.Thermistor2Label = new AELabel();
            this.Thermistor2TextBox = new AETextBox();
            this.Thermistor1Label = new AELabel();
            this.Thermistor1TextBox = new AETextBox();
            this.Thermistor0Label = new AELabel();
            this.Thermistor0TextBox = new AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.SmokeDetectorLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC7TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.UserCardChannelLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADC6TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.UserCardDCBiasLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.UserCardSetpointLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.User0TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor2Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor2TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0TextBox);
            this.MotherboardOnboardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherboardOnboardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MotherboardOnboardADCGroupBox.Name = "MotherboardOnboardADCGroupBox";
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 241);
            this.MotherboardOnboardADCGroupBox.TabIndex = 1;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Motherboard Onboard ADC";
            // 
            // SmokeDetectorLabel
            // 
            this.SmokeDetectorLabel.AutoSize = true;
            this.SmokeDetectorLabel.Location = new System.Drawing.Point(15, 202);
            this.SmokeDetectorLabel.Name = "SmokeDetectorLabel";
            this.SmokeDetectorLabel.Size = new System.Drawing.Size(102, 13);
            this.SmokeDetectorLabel.TabIndex = 16;
            this.SmokeDetectorLabel.Text = "Smoke detector 1/2";
            // 
            // ADC7TextBox
            // 
            this.ADC7TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ADC7TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC7TextBox.Location = new System.Drawing.Point(160, 201);
            this.ADC7TextBox.MonitorModeDependent = false;
            this.ADC7TextBox.Name = "ADC7TextBox";
            this.ADC7TextBox.ReadOnly = true;
            this.ADC7TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC7TextBox.TabIndex = 15;
            // 
            // UserCardChannelLabel
            // 
            this.UserCardChannelLabel.AutoSize = true;
            this.UserCardChannelLabel.Location = new System.Drawing.Point(15, 176);
            this.UserCardChannelLabel.Name = "UserCardChannelLabel";
            this.UserCardChannelLabel.Size = new System.Drawing.Size(120, 13);
            this.UserCardChannelLabel.TabIndex = 14;
            this.UserCardChannelLabel.Text = "User card - channel 2/3";
            // 
            // ADC6TextBox
            // 
            this.ADC6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ADC6TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC6TextBox.Location = new System.Drawing.Point(160, 175);
            this.ADC6TextBox.MonitorModeDependent = false;
            this.ADC6TextBox.Name = "ADC6TextBox";
            this.ADC6TextBox.ReadOnly = true;
            this.ADC6TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC6TextBox.TabIndex = 13;
            // 
            // UserCardDCBiasLabel
            // 
            this.UserCardDCBiasLabel.AutoSize = true;
            this.UserCardDCBiasLabel.Location = new System.Drawing.Point(15, 150);
            this.UserCardDCBiasLabel.Name = "UserCardDCBiasLabel";
            this.UserCardDCBiasLabel.Size = new System.Drawing.Size(93, 13);
            this.UserCardDCBiasLabel.TabIndex = 12;
            this.UserCardDCBiasLabel.Text = "User card DC bias";
            // 
            // User1TextBox
            // 
            this.User1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.User1TextBox.BackColor = System.Drawing.Color.Linen;
            this.User1TextBox.Location = new System.Drawing.Point(160, 149);
            this.User1TextBox.MonitorModeDependent = false;
            this.User1TextBox.Name = "User1TextBox";
            this.User1TextBox.ReadOnly = true;
            this.User1TextBox.Size = new System.Drawing.Size(54, 20);
            this.User1TextBox.TabIndex = 11;
            // 
            // UserCardSetpointLabel
            // 
            this.UserCardSetpointLabel.AutoSize = true;
            this.UserCardSetpointLabel.Location = new System.Drawing.Point(15, 124);
            this.UserCardSetpointLabel.Name = "UserCardSetpointLabel";
            this.UserCardSetpointLabel.Size = new System.Drawing.Size(93, 13);
            this.UserCardSetpointLabel.TabIndex = 10;
            this.UserCardSetpointLabel.Text = "User card setpoint";
            // 
            // User0TextBox
            // 
            this.User0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.User0TextBox.BackColor = System.Drawing.Color.Linen;
            this.User0TextBox.Location = new System.Drawing.Point(160, 123);
            this.User0TextBox.MonitorModeDependent = false;
            this.User0TextBox.Name = "User0TextBox";
            this.User0TextBox.ReadOnly = true;
            this.User0TextBox.Size = new System.Drawing.Size(54, 20);
            this.User0TextBox.TabIndex = 9;
            // 
            // Thermistor3Label
            // 
            this.Thermistor3Label.AutoSize = true;
            this.Thermistor3Label.Location = new System.Drawing.Point(15, 98);
            this.Thermistor3Label.Name = "Thermistor3Label";
            this.Thermistor3Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor3Label.TabIndex = 8;
            this.Thermistor3Label.Text = "Thermistor 3";
            // 
            // Thermistor3TextBox
            // 
            this.Thermistor3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor3TextBox.Location = new System.Drawing.Point(160, 97);
            this.Thermistor3TextBox.MonitorModeDependent = false;
            this.Thermistor3TextBox.Name = "Thermistor3TextBox";
            this.Thermistor3TextBox.ReadOnly = true;
            this.Thermistor3TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor3TextBox.TabIndex = 7;
            // 
            // Thermistor2Label
            // 
            this.Thermistor2Label.AutoSize = true;
            this.Thermistor2Label.Location = new System.Drawing.Point(15, 72);
            this.Thermistor2Label.Name = "Thermistor2Label";
            this.Thermistor2Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor2Label.TabIndex = 6;
            this.Thermistor2Label.Text = "Thermistor 2";
            // 
            // Thermistor2TextBox
            // 
            this.Thermistor2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor2TextBox.Location = new System.Drawing.Point(160, 71);
            this.Thermistor2TextBox.MonitorModeDependent = false;
            this.Thermistor2TextBox.Name = "Thermistor2TextBox";
            this.Thermistor2TextBox.ReadOnly = true;
            this.Thermistor2TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor2TextBox.TabIndex = 5;
            // 
            // Thermistor1Label
            // 
            this.Thermistor1Label.AutoSize = true;
            this.Thermistor1Label.Location = new System.Drawing.Point(15, 46);
            this.Thermistor1Label.Name = "Thermistor1Label";
            this.Thermistor1Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor1Label.TabIndex = 4;
            this.Thermistor1Label.Text = "Thermistor 1";
            // 
            // Thermistor1TextBox
            // 
            this.Thermistor1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor1TextBox.Location = new System.Drawing.Point(160, 45);
            this.Thermistor1TextBox.MonitorModeDependent = false;
            this.Thermistor1TextBox.Name = "Thermistor1TextBox";
            this.Thermistor1TextBox.ReadOnly = true;
            this.Thermistor1TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor1TextBox.TabIndex = 3;
            // 
            // Thermistor0Label
            // 
            this.Thermistor0Label.AutoSize = true;
            this.Thermistor0Label.Location = new System.Drawing.Point(15, 20);
            this.Thermistor0Label.Name = "Thermistor0Label";
            this.Thermistor0Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor0Label.TabIndex = 2;
            this.Thermistor0Label.Text = "Thermistor 0";
            // 
            // Thermistor0TextBox
            // 
            this.Thermistor0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor0TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor0TextBox.Location = new System.Drawing.Point(160, 19);
            this.Thermistor0TextBox.MonitorModeDependent = false;
            this.Thermistor0TextBox.Name = "Thermistor0TextBox";
            this.Thermistor0TextBox.ReadOnly = true;
            this.Thermistor0TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor0TextBox.TabIndex = 1;
            // 
            // HFMotherboardOnboardADCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "HFMotherboardOnboardADCControl";
            this.Size = new System.Drawing.Size(220, 241);
            this.SizeChanged += new System.EventHandler(this.HFMotherboardOnboardADCControl_SizeChanged);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
