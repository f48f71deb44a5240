using System.ComponentModel;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.SPIBusADCData {
    partial class MeasurementOnboardADCControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.UserCardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.UserCardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserCardADCGroupBox
            // 
            this.UserCardADCGroupBox.Controls.Add(this.DCBiasLabel);
            this.UserCardADCGroupBox.Controls.Add(this.DCBiasTextBox);
            this.UserCardADCGroupBox.Controls.Add(this.SetpointLabel);
            this.UserCardADCGroupBox.Controls.Add(this.SetpointTextBox);
            this.UserCardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardADCGroupBox.Name = "UserCardADCGroupBox";
            this.UserCardADCGroupBox.Size = new System.Drawing.Size(220, 74);
            this.UserCardADCGroupBox.TabIndex = 0;
            this.UserCardADCGroupBox.TabStop = false;
            this.UserCardADCGroupBox.Text = "User Card ADC";
            // 
            // DCBiasLabel
            // 
            this.DCBiasLabel.AutoSize = true;
            this.DCBiasLabel.Location = new System.Drawing.Point(15, 46);
            this.DCBiasLabel.Name = "DCBiasLabel";
            this.DCBiasLabel.Size = new System.Drawing.Size(45, 13);
            this.DCBiasLabel.TabIndex = 4;
            this.DCBiasLabel.Text = "DC Bias";
            // 
            // DCBiasTextBox
            // 
            this.DCBiasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCBiasTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCBiasTextBox.Location = new System.Drawing.Point(160, 45);
            this.DCBiasTextBox.MonitorModeDependent = false;
            this.DCBiasTextBox.Name = "DCBiasTextBox";
            this.DCBiasTextBox.ReadOnly = true;
            this.DCBiasTextBox.Size = new System.Drawing.Size(54, 20);
            this.DCBiasTextBox.TabIndex = 3;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Location = new System.Drawing.Point(15, 20);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.SetpointLabel.TabIndex = 2;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointTextBox.BackColor = System.Drawing.Color.Linen;
            this.SetpointTextBox.Location = new System.Drawing.Point(160, 19);
            this.SetpointTextBox.MonitorModeDependent = false;
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.ReadOnly = true;
            this.SetpointTextBox.Size = new System.Drawing.Size(54, 20);
            this.SetpointTextBox.TabIndex = 1;
            // 
            // UserCardADCBasicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.UserCardADCGroupBox);
            this.Name = "UserCardADCBasicControl";
            this.Size = new System.Drawing.Size(220, 74);
            this.UserCardADCGroupBox.ResumeLayout(false);
            this.UserCardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox UserCardADCGroupBox;
        protected AETextBox SetpointTextBox;
        protected AELabel DCBiasLabel;
        protected AETextBox DCBiasTextBox;
        protected AELabel SetpointLabel;
    }
}
