namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class BackplaneOnboardADCControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor0Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor0TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor1Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor1TextBox;
        protected VFP.Forms.BaseControls.AELabel UserCardDCBiasLabel;
        protected VFP.Forms.BaseControls.AETextBox Thermistor2TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor3Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor3TextBox;
        protected VFP.Forms.BaseControls.AELabel RFWaterTemp1Label;
        protected VFP.Forms.BaseControls.AETextBox RFWaterTemp1TextBox;
        protected VFP.Forms.BaseControls.AELabel RFWaterTemp2Label;
        protected VFP.Forms.BaseControls.AETextBox RFWaterTemp2TextBox;
        protected VFP.Forms.BaseControls.AELabel SmokeDetector1Label;
        protected VFP.Forms.BaseControls.AETextBox SmokeDetector1TextBox;
        protected VFP.Forms.BaseControls.AELabel SmokeDetector2Label;
        protected VFP.Forms.BaseControls.AETextBox SmokeDetector2TextBox;
        protected VFP.Forms.BaseControls.AELabel TemperatureLabel;
        protected VFP.Forms.BaseControls.AETextBox TemperatureTextBox;
        protected VFP.Forms.BaseControls.AELabel RelativeHumidityLabel;
        protected VFP.Forms.BaseControls.AETextBox RelativeHumidityTextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor5Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor5TextBox;
        protected VFP.Forms.BaseControls.AELabel Thermistor4Label;
        protected VFP.Forms.BaseControls.AETextBox Thermistor4TextBox;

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
            this.TemperatureLabel = new VFP.Forms.BaseControls.AELabel();
            this.TemperatureTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RelativeHumidityLabel = new VFP.Forms.BaseControls.AELabel();
            this.RelativeHumidityTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor5Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor5TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor4Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor4TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor0Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor1Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.UserCardDCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor3Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFWaterTemp1Label = new VFP.Forms.BaseControls.AELabel();
            this.RFWaterTemp1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFWaterTemp2Label = new VFP.Forms.BaseControls.AELabel();
            this.RFWaterTemp2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SmokeDetector1Label = new VFP.Forms.BaseControls.AELabel();
            this.SmokeDetector1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SmokeDetector2Label = new VFP.Forms.BaseControls.AELabel();
            this.SmokeDetector2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.BorderWidth = 1F;
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.TemperatureLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.TemperatureTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RelativeHumidityLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RelativeHumidityTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor5Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor5TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor4Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor4TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor0TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.UserCardDCBiasLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor2TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor3TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTemp1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTemp1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTemp2Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.RFWaterTemp2TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.SmokeDetector1Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.SmokeDetector1TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.SmokeDetector2Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.SmokeDetector2TextBox);
            this.MotherboardOnboardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotherboardOnboardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MotherboardOnboardADCGroupBox.Name = "MotherboardOnboardADCGroupBox";
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 335);
            this.MotherboardOnboardADCGroupBox.TabIndex = 1;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Backplane Onboard ADC";
            // 
            // TemperatureLabel
            // 
            this.TemperatureLabel.AutoSize = true;
            this.TemperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TemperatureLabel.Location = new System.Drawing.Point(15, 306);
            this.TemperatureLabel.Name = "TemperatureLabel";
            this.TemperatureLabel.Size = new System.Drawing.Size(90, 17);
            this.TemperatureLabel.TabIndex = 24;
            this.TemperatureLabel.Text = "Temperature";
            // 
            // TemperatureTextBox
            // 
            this.TemperatureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TemperatureTextBox.BackColor = System.Drawing.Color.Linen;
            this.TemperatureTextBox.Location = new System.Drawing.Point(160, 305);
            this.TemperatureTextBox.MonitorModeDependent = false;
            this.TemperatureTextBox.Name = "TemperatureTextBox";
            this.TemperatureTextBox.ReadOnly = true;
            this.TemperatureTextBox.Size = new System.Drawing.Size(54, 22);
            this.TemperatureTextBox.TabIndex = 23;
            // 
            // RelativeHumidityLabel
            // 
            this.RelativeHumidityLabel.AutoSize = true;
            this.RelativeHumidityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RelativeHumidityLabel.Location = new System.Drawing.Point(15, 280);
            this.RelativeHumidityLabel.Name = "RelativeHumidityLabel";
            this.RelativeHumidityLabel.Size = new System.Drawing.Size(117, 17);
            this.RelativeHumidityLabel.TabIndex = 22;
            this.RelativeHumidityLabel.Text = "Relative Humidity";
            // 
            // RelativeHumidityTextBox
            // 
            this.RelativeHumidityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RelativeHumidityTextBox.BackColor = System.Drawing.Color.Linen;
            this.RelativeHumidityTextBox.Location = new System.Drawing.Point(160, 279);
            this.RelativeHumidityTextBox.MonitorModeDependent = false;
            this.RelativeHumidityTextBox.Name = "RelativeHumidityTextBox";
            this.RelativeHumidityTextBox.ReadOnly = true;
            this.RelativeHumidityTextBox.Size = new System.Drawing.Size(54, 22);
            this.RelativeHumidityTextBox.TabIndex = 21;
            // 
            // Thermistor5Label
            // 
            this.Thermistor5Label.AutoSize = true;
            this.Thermistor5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor5Label.Location = new System.Drawing.Point(15, 254);
            this.Thermistor5Label.Name = "Thermistor5Label";
            this.Thermistor5Label.Size = new System.Drawing.Size(88, 17);
            this.Thermistor5Label.TabIndex = 20;
            this.Thermistor5Label.Text = "Thermistor 5";
            // 
            // Thermistor5TextBox
            // 
            this.Thermistor5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor5TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor5TextBox.Location = new System.Drawing.Point(160, 253);
            this.Thermistor5TextBox.MonitorModeDependent = false;
            this.Thermistor5TextBox.Name = "Thermistor5TextBox";
            this.Thermistor5TextBox.ReadOnly = true;
            this.Thermistor5TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor5TextBox.TabIndex = 19;
            // 
            // Thermistor4Label
            // 
            this.Thermistor4Label.AutoSize = true;
            this.Thermistor4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor4Label.Location = new System.Drawing.Point(15, 228);
            this.Thermistor4Label.Name = "Thermistor4Label";
            this.Thermistor4Label.Size = new System.Drawing.Size(88, 17);
            this.Thermistor4Label.TabIndex = 18;
            this.Thermistor4Label.Text = "Thermistor 4";
            // 
            // Thermistor4TextBox
            // 
            this.Thermistor4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor4TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor4TextBox.Location = new System.Drawing.Point(160, 227);
            this.Thermistor4TextBox.MonitorModeDependent = false;
            this.Thermistor4TextBox.Name = "Thermistor4TextBox";
            this.Thermistor4TextBox.ReadOnly = true;
            this.Thermistor4TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor4TextBox.TabIndex = 17;
            // 
            // Thermistor0Label
            // 
            this.Thermistor0Label.AutoSize = true;
            this.Thermistor0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor0Label.Location = new System.Drawing.Point(15, 202);
            this.Thermistor0Label.Name = "Thermistor0Label";
            this.Thermistor0Label.Size = new System.Drawing.Size(88, 17);
            this.Thermistor0Label.TabIndex = 16;
            this.Thermistor0Label.Text = "Thermistor 0";
            // 
            // Thermistor0TextBox
            // 
            this.Thermistor0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor0TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor0TextBox.Location = new System.Drawing.Point(160, 201);
            this.Thermistor0TextBox.MonitorModeDependent = false;
            this.Thermistor0TextBox.Name = "Thermistor0TextBox";
            this.Thermistor0TextBox.ReadOnly = true;
            this.Thermistor0TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor0TextBox.TabIndex = 15;
            // 
            // Thermistor1Label
            // 
            this.Thermistor1Label.AutoSize = true;
            this.Thermistor1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor1Label.Location = new System.Drawing.Point(15, 176);
            this.Thermistor1Label.Name = "Thermistor1Label";
            this.Thermistor1Label.Size = new System.Drawing.Size(88, 17);
            this.Thermistor1Label.TabIndex = 14;
            this.Thermistor1Label.Text = "Thermistor 1";
            // 
            // Thermistor1TextBox
            // 
            this.Thermistor1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor1TextBox.Location = new System.Drawing.Point(160, 175);
            this.Thermistor1TextBox.MonitorModeDependent = false;
            this.Thermistor1TextBox.Name = "Thermistor1TextBox";
            this.Thermistor1TextBox.ReadOnly = true;
            this.Thermistor1TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor1TextBox.TabIndex = 13;
            // 
            // UserCardDCBiasLabel
            // 
            this.UserCardDCBiasLabel.AutoSize = true;
            this.UserCardDCBiasLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserCardDCBiasLabel.Location = new System.Drawing.Point(15, 150);
            this.UserCardDCBiasLabel.Name = "UserCardDCBiasLabel";
            this.UserCardDCBiasLabel.Size = new System.Drawing.Size(88, 17);
            this.UserCardDCBiasLabel.TabIndex = 12;
            this.UserCardDCBiasLabel.Text = "Thermistor 2";
            // 
            // Thermistor2TextBox
            // 
            this.Thermistor2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor2TextBox.Location = new System.Drawing.Point(160, 149);
            this.Thermistor2TextBox.MonitorModeDependent = false;
            this.Thermistor2TextBox.Name = "Thermistor2TextBox";
            this.Thermistor2TextBox.ReadOnly = true;
            this.Thermistor2TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor2TextBox.TabIndex = 11;
            // 
            // Thermistor3Label
            // 
            this.Thermistor3Label.AutoSize = true;
            this.Thermistor3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor3Label.Location = new System.Drawing.Point(15, 124);
            this.Thermistor3Label.Name = "Thermistor3Label";
            this.Thermistor3Label.Size = new System.Drawing.Size(88, 17);
            this.Thermistor3Label.TabIndex = 10;
            this.Thermistor3Label.Text = "Thermistor 3";
            // 
            // Thermistor3TextBox
            // 
            this.Thermistor3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor3TextBox.Location = new System.Drawing.Point(160, 123);
            this.Thermistor3TextBox.MonitorModeDependent = false;
            this.Thermistor3TextBox.Name = "Thermistor3TextBox";
            this.Thermistor3TextBox.ReadOnly = true;
            this.Thermistor3TextBox.Size = new System.Drawing.Size(54, 22);
            this.Thermistor3TextBox.TabIndex = 9;
            // 
            // RFWaterTemp1Label
            // 
            this.RFWaterTemp1Label.AutoSize = true;
            this.RFWaterTemp1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFWaterTemp1Label.Location = new System.Drawing.Point(15, 98);
            this.RFWaterTemp1Label.Name = "RFWaterTemp1Label";
            this.RFWaterTemp1Label.Size = new System.Drawing.Size(120, 17);
            this.RFWaterTemp1Label.TabIndex = 8;
            this.RFWaterTemp1Label.Text = "RF Water Temp 1";
            // 
            // RFWaterTemp1TextBox
            // 
            this.RFWaterTemp1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFWaterTemp1TextBox.BackColor = System.Drawing.Color.Linen;
            this.RFWaterTemp1TextBox.Location = new System.Drawing.Point(160, 97);
            this.RFWaterTemp1TextBox.MonitorModeDependent = false;
            this.RFWaterTemp1TextBox.Name = "RFWaterTemp1TextBox";
            this.RFWaterTemp1TextBox.ReadOnly = true;
            this.RFWaterTemp1TextBox.Size = new System.Drawing.Size(54, 22);
            this.RFWaterTemp1TextBox.TabIndex = 7;
            // 
            // RFWaterTemp2Label
            // 
            this.RFWaterTemp2Label.AutoSize = true;
            this.RFWaterTemp2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFWaterTemp2Label.Location = new System.Drawing.Point(15, 72);
            this.RFWaterTemp2Label.Name = "RFWaterTemp2Label";
            this.RFWaterTemp2Label.Size = new System.Drawing.Size(120, 17);
            this.RFWaterTemp2Label.TabIndex = 6;
            this.RFWaterTemp2Label.Text = "RF Water Temp 2";
            // 
            // RFWaterTemp2TextBox
            // 
            this.RFWaterTemp2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFWaterTemp2TextBox.BackColor = System.Drawing.Color.Linen;
            this.RFWaterTemp2TextBox.Location = new System.Drawing.Point(160, 71);
            this.RFWaterTemp2TextBox.MonitorModeDependent = false;
            this.RFWaterTemp2TextBox.Name = "RFWaterTemp2TextBox";
            this.RFWaterTemp2TextBox.ReadOnly = true;
            this.RFWaterTemp2TextBox.Size = new System.Drawing.Size(54, 22);
            this.RFWaterTemp2TextBox.TabIndex = 5;
            // 
            // SmokeDetector1Label
            // 
            this.SmokeDetector1Label.AutoSize = true;
            this.SmokeDetector1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SmokeDetector1Label.Location = new System.Drawing.Point(15, 46);
            this.SmokeDetector1Label.Name = "SmokeDetector1Label";
            this.SmokeDetector1Label.Size = new System.Drawing.Size(121, 17);
            this.SmokeDetector1Label.TabIndex = 4;
            this.SmokeDetector1Label.Text = "Smoke Detector 1";
            // 
            // SmokeDetector1TextBox
            // 
            this.SmokeDetector1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SmokeDetector1TextBox.BackColor = System.Drawing.Color.Linen;
            this.SmokeDetector1TextBox.Location = new System.Drawing.Point(160, 45);
            this.SmokeDetector1TextBox.MonitorModeDependent = false;
            this.SmokeDetector1TextBox.Name = "SmokeDetector1TextBox";
            this.SmokeDetector1TextBox.ReadOnly = true;
            this.SmokeDetector1TextBox.Size = new System.Drawing.Size(54, 22);
            this.SmokeDetector1TextBox.TabIndex = 3;
            // 
            // SmokeDetector2Label
            // 
            this.SmokeDetector2Label.AutoSize = true;
            this.SmokeDetector2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SmokeDetector2Label.Location = new System.Drawing.Point(15, 20);
            this.SmokeDetector2Label.Name = "SmokeDetector2Label";
            this.SmokeDetector2Label.Size = new System.Drawing.Size(121, 17);
            this.SmokeDetector2Label.TabIndex = 2;
            this.SmokeDetector2Label.Text = "Smoke Detector 2";
            // 
            // SmokeDetector2TextBox
            // 
            this.SmokeDetector2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SmokeDetector2TextBox.BackColor = System.Drawing.Color.Linen;
            this.SmokeDetector2TextBox.Location = new System.Drawing.Point(160, 19);
            this.SmokeDetector2TextBox.MonitorModeDependent = false;
            this.SmokeDetector2TextBox.Name = "SmokeDetector2TextBox";
            this.SmokeDetector2TextBox.ReadOnly = true;
            this.SmokeDetector2TextBox.Size = new System.Drawing.Size(54, 22);
            this.SmokeDetector2TextBox.TabIndex = 1;
            // 
            // BackplaneOnboardADCControl
            // 
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "BackplaneOnboardADCControl";
            this.Size = new System.Drawing.Size(220, 335);
            this.SizeChanged += new System.EventHandler(this.HFMotherboardOnboardADCControl_SizeChanged);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
