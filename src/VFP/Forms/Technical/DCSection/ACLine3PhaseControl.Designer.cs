using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DCSection
{
    partial class ACLine3PhaseControl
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
            this.ACLineGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FrequencyTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.Phase3LineVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase3LineVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.Phase2LineVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase2LineVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.Phase1LineVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase1LineVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.ACLineGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ACLineGroupBox
            // 
            this.ACLineGroupBox.Controls.Add(this.FrequencyTextBox);
            this.ACLineGroupBox.Controls.Add(this.FrequencyLabel);
            this.ACLineGroupBox.Controls.Add(this.Phase3LineVoltageTextBox);
            this.ACLineGroupBox.Controls.Add(this.Phase3LineVoltageLabel);
            this.ACLineGroupBox.Controls.Add(this.Phase2LineVoltageTextBox);
            this.ACLineGroupBox.Controls.Add(this.Phase2LineVoltageLabel);
            this.ACLineGroupBox.Controls.Add(this.Phase1LineVoltageTextBox);
            this.ACLineGroupBox.Controls.Add(this.Phase1LineVoltageLabel);
            this.ACLineGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACLineGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ACLineGroupBox.Name = "ACLineGroupBox";
            this.ACLineGroupBox.Size = new System.Drawing.Size(325, 137);
            this.ACLineGroupBox.TabIndex = 0;
            this.ACLineGroupBox.TabStop = false;
            this.ACLineGroupBox.Text = "AC Line";
            // 
            // FrequencyTextBox
            // 
            this.FrequencyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyTextBox.Location = new System.Drawing.Point(230, 105);
            this.FrequencyTextBox.MonitorModeDependent = false;
            this.FrequencyTextBox.Name = "FrequencyTextBox";
            this.FrequencyTextBox.ReadOnly = true;
            this.FrequencyTextBox.Size = new System.Drawing.Size(75, 20);
            this.FrequencyTextBox.TabIndex = 9;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Location = new System.Drawing.Point(25, 108);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(79, 13);
            this.FrequencyLabel.TabIndex = 8;
            this.FrequencyLabel.Text = "Frequency (Hz)";
            // 
            // Phase3LineVoltageTextBox
            // 
            this.Phase3LineVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase3LineVoltageTextBox.Location = new System.Drawing.Point(230, 79);
            this.Phase3LineVoltageTextBox.MonitorModeDependent = false;
            this.Phase3LineVoltageTextBox.Name = "Phase3LineVoltageTextBox";
            this.Phase3LineVoltageTextBox.ReadOnly = true;
            this.Phase3LineVoltageTextBox.Size = new System.Drawing.Size(75, 20);
            this.Phase3LineVoltageTextBox.TabIndex = 7;
            // 
            // Phase3LineVoltageLabel
            // 
            this.Phase3LineVoltageLabel.AutoSize = true;
            this.Phase3LineVoltageLabel.Location = new System.Drawing.Point(25, 82);
            this.Phase3LineVoltageLabel.Name = "Phase3LineVoltageLabel";
            this.Phase3LineVoltageLabel.Size = new System.Drawing.Size(148, 13);
            this.Phase3LineVoltageLabel.TabIndex = 6;
            this.Phase3LineVoltageLabel.Text = "Phase 3 Line Voltage (VRMS)";
            // 
            // Phase2LineVoltageTextBox
            // 
            this.Phase2LineVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase2LineVoltageTextBox.Location = new System.Drawing.Point(230, 53);
            this.Phase2LineVoltageTextBox.MonitorModeDependent = false;
            this.Phase2LineVoltageTextBox.Name = "Phase2LineVoltageTextBox";
            this.Phase2LineVoltageTextBox.ReadOnly = true;
            this.Phase2LineVoltageTextBox.Size = new System.Drawing.Size(75, 20);
            this.Phase2LineVoltageTextBox.TabIndex = 5;
            // 
            // Phase2LineVoltageLabel
            // 
            this.Phase2LineVoltageLabel.AutoSize = true;
            this.Phase2LineVoltageLabel.Location = new System.Drawing.Point(25, 56);
            this.Phase2LineVoltageLabel.Name = "Phase2LineVoltageLabel";
            this.Phase2LineVoltageLabel.Size = new System.Drawing.Size(148, 13);
            this.Phase2LineVoltageLabel.TabIndex = 4;
            this.Phase2LineVoltageLabel.Text = "Phase 2 Line Voltage (VRMS)";
            // 
            // Phase1LineVoltageTextBox
            // 
            this.Phase1LineVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase1LineVoltageTextBox.Location = new System.Drawing.Point(230, 27);
            this.Phase1LineVoltageTextBox.MonitorModeDependent = false;
            this.Phase1LineVoltageTextBox.Name = "Phase1LineVoltageTextBox";
            this.Phase1LineVoltageTextBox.ReadOnly = true;
            this.Phase1LineVoltageTextBox.Size = new System.Drawing.Size(75, 20);
            this.Phase1LineVoltageTextBox.TabIndex = 3;
            // 
            // Phase1LineVoltageLabel
            // 
            this.Phase1LineVoltageLabel.AutoSize = true;
            this.Phase1LineVoltageLabel.Location = new System.Drawing.Point(25, 30);
            this.Phase1LineVoltageLabel.Name = "Phase1LineVoltageLabel";
            this.Phase1LineVoltageLabel.Size = new System.Drawing.Size(148, 13);
            this.Phase1LineVoltageLabel.TabIndex = 0;
            this.Phase1LineVoltageLabel.Text = "Phase 1 Line Voltage (VRMS)";
            // 
            // ACLine3PhaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ACLineGroupBox);
            this.Name = "ACLine3PhaseControl";
            this.Size = new System.Drawing.Size(325, 137);
            this.ACLineGroupBox.ResumeLayout(false);
            this.ACLineGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Member Variables
		protected AEGroupBox ACLineGroupBox;
        protected AELabel Phase1LineVoltageLabel;
        protected AETextBox Phase1LineVoltageTextBox;
        protected AETextBox Phase2LineVoltageTextBox;
        protected AELabel Phase2LineVoltageLabel;
        protected AETextBox FrequencyTextBox;
        protected AELabel FrequencyLabel;
        protected AETextBox Phase3LineVoltageTextBox;
        protected AELabel Phase3LineVoltageLabel;
        #endregion
    }
}
