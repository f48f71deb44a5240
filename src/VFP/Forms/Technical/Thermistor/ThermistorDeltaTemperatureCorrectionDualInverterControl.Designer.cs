using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;



namespace VFP.Forms.Technical.Thermistor
{
    partial class ThermistorDeltaTemperatureCorrectionDualInverterControl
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
            this.Inverter2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Inverter2Label = new VFP.Forms.BaseControls.AELabel();
            this.ThermistorDeltaTempCorrectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorDeltaTempCorrectionGroupBox
            // 
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.Inverter2Label);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.Add(this.Inverter2TextBox);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.InverterOneTextBox, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.DestinationComboBox, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.SourceComboBox, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.SendButton, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.InverterOneLabel, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.DestinationLabel, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.SourceLabel, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.Inverter2TextBox, 0);
            this.ThermistorDeltaTempCorrectionGroupBox.Controls.SetChildIndex(this.Inverter2Label, 0);
            // 
            // Inverter2TextBox
            // 
            this.Inverter2TextBox.Location = new System.Drawing.Point(68, 45);
            this.Inverter2TextBox.MonitorModeDependent = false;
            this.Inverter2TextBox.Name = "Inverter2TextBox";
            this.Inverter2TextBox.Size = new System.Drawing.Size(100, 20);
            this.Inverter2TextBox.TabIndex = 9;
            // 
            // Inverter2Label
            // 
            this.Inverter2Label.AutoSize = true;
            this.Inverter2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Inverter2Label.Location = new System.Drawing.Point(6, 48);
            this.Inverter2Label.Name = "Inverter2Label";
            this.Inverter2Label.Size = new System.Drawing.Size(52, 13);
            this.Inverter2Label.TabIndex = 10;
            this.Inverter2Label.Text = "Inverter 2";
            // 
            // ThermistorDeltaTemperatureCorrectionDualInverterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThermistorDeltaTemperatureCorrectionDualInverterControl";
            this.ThermistorDeltaTempCorrectionGroupBox.ResumeLayout(false);
            this.ThermistorDeltaTempCorrectionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        protected AETextBox Inverter2TextBox;
        protected AELabel Inverter2Label;
    }
}
