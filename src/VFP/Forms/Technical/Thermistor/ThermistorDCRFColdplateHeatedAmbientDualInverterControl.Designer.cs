using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    partial class ThermistorDCRFColdplateHeatedAmbientDualInverterControl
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
            this.RFColdplateTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.HeatedTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.InverterTwoLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCColdplateTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.ThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorGroupBox
            // 
            this.ThermistorGroupBox.Controls.Add(this.DCColdplateTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.InverterTwoLabel);
            this.ThermistorGroupBox.Controls.Add(this.AmbientTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.HeatedTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.RFColdplateTextBox2);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdPlateThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdPlateThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.ColdplateLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.InverterOneLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.ColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdplateTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.InverterTwoLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdplateTextBox2, 0);
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.Location = new System.Drawing.Point(149, 16);
            // 
            // ColdplateLabel
            // 
            this.ColdplateLabel.Location = new System.Drawing.Point(5, 139);
            // 
            // AmbientThermistorLabel
            // 
            this.AmbientThermistorLabel.Location = new System.Drawing.Point(5, 113);
            // 
            // HeatedThermistorLabel
            // 
            this.HeatedThermistorLabel.Location = new System.Drawing.Point(5, 87);
            // 
            // ColdplateTextBox
            // 
            this.ColdplateTextBox.Location = new System.Drawing.Point(138, 136);
            this.ColdplateTextBox.Size = new System.Drawing.Size(75, 20);
            // 
            // AmbientTextBox
            // 
            this.AmbientTextBox.Location = new System.Drawing.Point(138, 110);
            this.AmbientTextBox.Size = new System.Drawing.Size(75, 20);
            // 
            // HeatedTextBox
            // 
            this.HeatedTextBox.Location = new System.Drawing.Point(138, 84);
            this.HeatedTextBox.Size = new System.Drawing.Size(75, 20);
            // 
            // RFColdplateTextBox
            // 
            this.RFColdplateTextBox.Location = new System.Drawing.Point(138, 58);
            this.RFColdplateTextBox.Size = new System.Drawing.Size(75, 20);
            // 
            // DCColdplateTextBox
            // 
            this.DCColdplateTextBox.Location = new System.Drawing.Point(138, 32);
            this.DCColdplateTextBox.Size = new System.Drawing.Size(75, 20);
            // 
            // RFColdplateTextBox2
            // 
            this.RFColdplateTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFColdplateTextBox2.BackColor = System.Drawing.Color.Linen;
            this.RFColdplateTextBox2.Location = new System.Drawing.Point(219, 58);
            this.RFColdplateTextBox2.MonitorModeDependent = false;
            this.RFColdplateTextBox2.Name = "RFColdplateTextBox2";
            this.RFColdplateTextBox2.ReadOnly = true;
            this.RFColdplateTextBox2.Size = new System.Drawing.Size(75, 20);
            this.RFColdplateTextBox2.TabIndex = 12;
            // 
            // HeatedTextBox2
            // 
            this.HeatedTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeatedTextBox2.BackColor = System.Drawing.Color.Linen;
            this.HeatedTextBox2.Location = new System.Drawing.Point(219, 84);
            this.HeatedTextBox2.MonitorModeDependent = false;
            this.HeatedTextBox2.Name = "HeatedTextBox2";
            this.HeatedTextBox2.ReadOnly = true;
            this.HeatedTextBox2.Size = new System.Drawing.Size(75, 20);
            this.HeatedTextBox2.TabIndex = 13;
            // 
            // AmbientTextBox2
            // 
            this.AmbientTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTextBox2.BackColor = System.Drawing.Color.Linen;
            this.AmbientTextBox2.Location = new System.Drawing.Point(219, 110);
            this.AmbientTextBox2.MonitorModeDependent = false;
            this.AmbientTextBox2.Name = "AmbientTextBox2";
            this.AmbientTextBox2.ReadOnly = true;
            this.AmbientTextBox2.Size = new System.Drawing.Size(75, 20);
            this.AmbientTextBox2.TabIndex = 14;
            // 
            // InverterTwoLabel
            // 
            this.InverterTwoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InverterTwoLabel.AutoSize = true;
            this.InverterTwoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InverterTwoLabel.Location = new System.Drawing.Point(230, 16);
            this.InverterTwoLabel.Name = "InverterTwoLabel";
            this.InverterTwoLabel.Size = new System.Drawing.Size(52, 13);
            this.InverterTwoLabel.TabIndex = 16;
            this.InverterTwoLabel.Text = "Inverter 2";
            // 
            // DCColdplateTextBox2
            // 
            this.DCColdplateTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCColdplateTextBox2.BackColor = System.Drawing.Color.Linen;
            this.DCColdplateTextBox2.Location = new System.Drawing.Point(219, 32);
            this.DCColdplateTextBox2.MonitorModeDependent = false;
            this.DCColdplateTextBox2.Name = "DCColdplateTextBox2";
            this.DCColdplateTextBox2.ReadOnly = true;
            this.DCColdplateTextBox2.Size = new System.Drawing.Size(75, 20);
            this.DCColdplateTextBox2.TabIndex = 17;
            // 
            // ThermistorDCRFColdplateHeatedAmbientDualInverterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThermistorDCRFColdplateHeatedAmbientDualInverterControl";
            this.ThermistorGroupBox.ResumeLayout(false);
            this.ThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private AETextBox DCColdplateTextBox2;
        private AELabel InverterTwoLabel;
        private AETextBox AmbientTextBox2;
        private AETextBox HeatedTextBox2;
        private AETextBox RFColdplateTextBox2;
    }
}
