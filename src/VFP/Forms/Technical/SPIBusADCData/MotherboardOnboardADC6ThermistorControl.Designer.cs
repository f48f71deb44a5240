using VFP.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class MotherboardOnboardADC6ThermistorControl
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
            this.ADCLabel = new VFP.Forms.BaseControls.AELabel();
            this.ADCTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADCVCXOLabel = new VFP.Forms.BaseControls.AELabel();
            this.ADCVCXOTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor5Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor5TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor4Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor4TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor3Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor2Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor1Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Thermistor0Label = new VFP.Forms.BaseControls.AELabel();
            this.Thermistor0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MotherboardOnboardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MotherboardOnboardADCGroupBox
            // 
            this.MotherboardOnboardADCGroupBox.BorderWidth = 1F;
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADCLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADCTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADCVCXOLabel);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.ADCVCXOTextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor5Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor5TextBox);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor4Label);
            this.MotherboardOnboardADCGroupBox.Controls.Add(this.Thermistor4TextBox);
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
            this.MotherboardOnboardADCGroupBox.Size = new System.Drawing.Size(220, 230);
            this.MotherboardOnboardADCGroupBox.TabIndex = 0;
            this.MotherboardOnboardADCGroupBox.TabStop = false;
            this.MotherboardOnboardADCGroupBox.Text = "Motherboard Onboard ADC";
            // 
            // ADCLabel
            // 
            this.ADCLabel.AutoSize = true;
            this.ADCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ADCLabel.Location = new System.Drawing.Point(15, 202);
            this.ADCLabel.Name = "ADCLabel";
            this.ADCLabel.Size = new System.Drawing.Size(29, 13);
            this.ADCLabel.TabIndex = 16;
            this.ADCLabel.Text = "ADC";
            // 
            // ADCTextBox
            // 
            this.ADCTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ADCTextBox.BackColor = System.Drawing.Color.Linen;
            this.ADCTextBox.Location = new System.Drawing.Point(160, 201);
            this.ADCTextBox.MonitorModeDependent = false;
            this.ADCTextBox.Name = "ADCTextBox";
            this.ADCTextBox.ReadOnly = true;
            this.ADCTextBox.Size = new System.Drawing.Size(54, 20);
            this.ADCTextBox.TabIndex = 15;
            // 
            // ADCVCXOLabel
            // 
            this.ADCVCXOLabel.AutoSize = true;
            this.ADCVCXOLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ADCVCXOLabel.Location = new System.Drawing.Point(15, 176);
            this.ADCVCXOLabel.Name = "ADCVCXOLabel";
            this.ADCVCXOLabel.Size = new System.Drawing.Size(67, 13);
            this.ADCVCXOLabel.TabIndex = 14;
            this.ADCVCXOLabel.Text = "ADC - VCXO";
            // 
            // ADCVCXOTextBox
            // 
            this.ADCVCXOTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ADCVCXOTextBox.BackColor = System.Drawing.Color.Linen;
            this.ADCVCXOTextBox.Location = new System.Drawing.Point(160, 175);
            this.ADCVCXOTextBox.MonitorModeDependent = false;
            this.ADCVCXOTextBox.Name = "ADCVCXOTextBox";
            this.ADCVCXOTextBox.ReadOnly = true;
            this.ADCVCXOTextBox.Size = new System.Drawing.Size(54, 20);
            this.ADCVCXOTextBox.TabIndex = 13;
            // 
            // Thermistor5Label
            // 
            this.Thermistor5Label.AutoSize = true;
            this.Thermistor5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor5Label.Location = new System.Drawing.Point(15, 150);
            this.Thermistor5Label.Name = "Thermistor5Label";
            this.Thermistor5Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor5Label.TabIndex = 12;
            this.Thermistor5Label.Text = "Thermistor 5";
            // 
            // Thermistor5TextBox
            // 
            this.Thermistor5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor5TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor5TextBox.Location = new System.Drawing.Point(160, 149);
            this.Thermistor5TextBox.MonitorModeDependent = false;
            this.Thermistor5TextBox.Name = "Thermistor5TextBox";
            this.Thermistor5TextBox.ReadOnly = true;
            this.Thermistor5TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor5TextBox.TabIndex = 11;
            // 
            // Thermistor4Label
            // 
            this.Thermistor4Label.AutoSize = true;
            this.Thermistor4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor4Label.Location = new System.Drawing.Point(15, 124);
            this.Thermistor4Label.Name = "Thermistor4Label";
            this.Thermistor4Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor4Label.TabIndex = 10;
            this.Thermistor4Label.Text = "Thermistor 4";
            // 
            // Thermistor4TextBox
            // 
            this.Thermistor4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor4TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor4TextBox.Location = new System.Drawing.Point(160, 123);
            this.Thermistor4TextBox.MonitorModeDependent = false;
            this.Thermistor4TextBox.Name = "Thermistor4TextBox";
            this.Thermistor4TextBox.ReadOnly = true;
            this.Thermistor4TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor4TextBox.TabIndex = 9;
            // 
            // Thermistor3Label
            // 
            this.Thermistor3Label.AutoSize = true;
            this.Thermistor3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor3Label.Location = new System.Drawing.Point(15, 98);
            this.Thermistor3Label.Name = "Thermistor3Label";
            this.Thermistor3Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor3Label.TabIndex = 8;
            this.Thermistor3Label.Text = "Thermistor 3";
            // 
            // Thermistor3TextBox
            // 
            this.Thermistor3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Thermistor2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor2Label.Location = new System.Drawing.Point(15, 72);
            this.Thermistor2Label.Name = "Thermistor2Label";
            this.Thermistor2Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor2Label.TabIndex = 6;
            this.Thermistor2Label.Text = "Thermistor 2";
            // 
            // Thermistor2TextBox
            // 
            this.Thermistor2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Thermistor1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor1Label.Location = new System.Drawing.Point(15, 46);
            this.Thermistor1Label.Name = "Thermistor1Label";
            this.Thermistor1Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor1Label.TabIndex = 4;
            this.Thermistor1Label.Text = "Thermistor 1";
            // 
            // Thermistor1TextBox
            // 
            this.Thermistor1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Thermistor0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Thermistor0Label.Location = new System.Drawing.Point(15, 20);
            this.Thermistor0Label.Name = "Thermistor0Label";
            this.Thermistor0Label.Size = new System.Drawing.Size(65, 13);
            this.Thermistor0Label.TabIndex = 2;
            this.Thermistor0Label.Text = "Thermistor 0";
            // 
            // Thermistor0TextBox
            // 
            this.Thermistor0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Thermistor0TextBox.BackColor = System.Drawing.Color.Linen;
            this.Thermistor0TextBox.Location = new System.Drawing.Point(160, 19);
            this.Thermistor0TextBox.MonitorModeDependent = false;
            this.Thermistor0TextBox.Name = "Thermistor0TextBox";
            this.Thermistor0TextBox.ReadOnly = true;
            this.Thermistor0TextBox.Size = new System.Drawing.Size(54, 20);
            this.Thermistor0TextBox.TabIndex = 1;
            // 
            // MotherboardOnboardADC6ThermistorControl
            // 
            this.Controls.Add(this.MotherboardOnboardADCGroupBox);
            this.Name = "MotherboardOnboardADC6ThermistorControl";
            this.Size = new System.Drawing.Size(220, 230);
            this.MotherboardOnboardADCGroupBox.ResumeLayout(false);
            this.MotherboardOnboardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox MotherboardOnboardADCGroupBox;
        protected BaseControls.AELabel ADCLabel;
        protected BaseControls.AETextBox ADCTextBox;
        protected BaseControls.AELabel ADCVCXOLabel;
        protected BaseControls.AETextBox ADCVCXOTextBox;
        protected BaseControls.AELabel Thermistor5Label;
        protected BaseControls.AETextBox Thermistor5TextBox;
        protected BaseControls.AELabel Thermistor4Label;
        protected BaseControls.AETextBox Thermistor4TextBox;
        protected BaseControls.AELabel Thermistor3Label;
        protected BaseControls.AETextBox Thermistor3TextBox;
        protected BaseControls.AELabel Thermistor2Label;
        protected BaseControls.AETextBox Thermistor2TextBox;
        protected BaseControls.AELabel Thermistor1Label;
        protected BaseControls.AETextBox Thermistor1TextBox;
        protected BaseControls.AELabel Thermistor0Label;
        protected BaseControls.AETextBox Thermistor0TextBox;
    }
}
