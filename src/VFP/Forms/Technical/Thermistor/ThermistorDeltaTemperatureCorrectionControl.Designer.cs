using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;



namespace VFP.Forms.Technical.Thermistor
{
    partial class ThermistorDeltaTemperatureCorrectionControl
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
            this.ThermistorDeltaTempCorrectionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.InverterOneLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.InverterOneTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ThermistorDeltaTempCorrectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorDeltaTempCorrectionGroupBox
            // 
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.SourceLabel);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.DestinationLabel);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.InverterOneLabel);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.ReadButton);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.SendButton);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.SourceComboBox);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.DestinationComboBox);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.InverterOneTextBox);
            this.ThermistorDeltaTempCorrectionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThermistorDeltaTempCorrectionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Name = "ThermistorDeltaTempCorrectionGroupBox";
            this.ThermistorDeltaTempCorrectionGroupBox.Size = new System.Drawing.Size(535, 84);
            this.ThermistorDeltaTempCorrectionGroupBox.TabIndex = 0;
            this.ThermistorDeltaTempCorrectionGroupBox.TabStop = false;
            this.ThermistorDeltaTempCorrectionGroupBox.Text = "Thermistor Delta Temperature Correction";
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(214, 48);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 8;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new System.Drawing.Point(214, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 7;
            this.DestinationLabel.Text = "Destination";
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.AutoSize = true;
            this.InverterOneLabel.Location = new System.Drawing.Point(6, 22);
            this.InverterOneLabel.Name = "InverterOneLabel";
            this.InverterOneLabel.Size = new System.Drawing.Size(52, 13);
            this.InverterOneLabel.TabIndex = 6;
            this.InverterOneLabel.Text = "Inverter 1";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(432, 48);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 5;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(432, 19);
            this.SendButton.MonitorModeDependent = false;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 4;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(280, 45);
            this.SourceComboBox.MonitorModeDependent = false;
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 3;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(280, 18);
            this.DestinationComboBox.MonitorModeDependent = false;
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 2;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // InverterOneTextBox
            // 
            this.InverterOneTextBox.Location = new System.Drawing.Point(68, 19);
            this.InverterOneTextBox.MonitorModeDependent = false;
            this.InverterOneTextBox.Name = "InverterOneTextBox";
            this.InverterOneTextBox.Size = new System.Drawing.Size(100, 20);
            this.InverterOneTextBox.TabIndex = 1;
            this.InverterOneTextBox.TextChanged += new System.EventHandler(this.InverterOneTextBox_TextChanged);
            this.InverterOneTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResistanceCorrectionTextBox_KeyPress);
            this.InverterOneTextBox.Leave += new System.EventHandler(this.InverterOneTextBox_Leave);
            // 
            // ThermistorDeltaTemperatureCorrectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ThermistorDeltaTempCorrectionGroupBox);
            this.Name = "ThermistorDeltaTemperatureCorrectionControl";
            this.Size = new System.Drawing.Size(535, 84);
            this.ThermistorDeltaTempCorrectionGroupBox.ResumeLayout(false);
            this.ThermistorDeltaTempCorrectionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        protected AEGroupBox ThermistorDeltaTempCorrectionGroupBox;
        protected AELabel SourceLabel;
        protected AELabel DestinationLabel;
        protected AELabel InverterOneLabel;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AEComboBox SourceComboBox;
        protected AEComboBox DestinationComboBox;
        protected AETextBox InverterOneTextBox;
    }
}
