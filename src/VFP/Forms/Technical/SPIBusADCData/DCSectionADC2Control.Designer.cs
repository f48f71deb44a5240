namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class DCSectionADC2Control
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
            this.DCSectionADC2GroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.HeaterTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCWaterTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ExciterTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.VDCBusTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Inverter1Label = new VFP.Forms.BaseControls.AELabel();
            this.HeaterTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.AmbientTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCWaterTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExciterILabel = new VFP.Forms.BaseControls.AELabel();
            this.VDCBusLabel = new VFP.Forms.BaseControls.AELabel();
            this.Phase3Label = new VFP.Forms.BaseControls.AELabel();
            this.Phase2Label = new VFP.Forms.BaseControls.AELabel();
            this.Phase1Label = new VFP.Forms.BaseControls.AELabel();
            this.DCSectionADC2GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCSectionADC2GroupBox
            // 
            this.DCSectionADC2GroupBox.Controls.Add(this.HeaterTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.AmbientTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.DCWaterTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.ExciterTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.VDCBusTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase3TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase1TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase2TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Inverter1Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.HeaterTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.AmbientTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.DCWaterTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.ExciterILabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.VDCBusLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase3Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase2Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase1Label);
            this.DCSectionADC2GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCSectionADC2GroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCSectionADC2GroupBox.Name = "DCSectionADC2GroupBox";
            this.DCSectionADC2GroupBox.Size = new System.Drawing.Size(217, 255);
            this.DCSectionADC2GroupBox.TabIndex = 0;
            this.DCSectionADC2GroupBox.TabStop = false;
            this.DCSectionADC2GroupBox.Text = "DC Section ADC2";
            // 
            // HeaterTempTextBox
            // 
            this.HeaterTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaterTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.HeaterTempTextBox.Location = new System.Drawing.Point(157, 217);
            this.HeaterTempTextBox.MonitorModeDependent = false;
            this.HeaterTempTextBox.Name = "HeaterTempTextBox";
            this.HeaterTempTextBox.ReadOnly = true;
            this.HeaterTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.HeaterTempTextBox.TabIndex = 16;
            // 
            // AmbientTempTextBox
            // 
            this.AmbientTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.AmbientTempTextBox.Location = new System.Drawing.Point(157, 191);
            this.AmbientTempTextBox.MonitorModeDependent = false;
            this.AmbientTempTextBox.Name = "AmbientTempTextBox";
            this.AmbientTempTextBox.ReadOnly = true;
            this.AmbientTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.AmbientTempTextBox.TabIndex = 15;
            // 
            // DCWaterTempTextBox
            // 
            this.DCWaterTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCWaterTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCWaterTempTextBox.Location = new System.Drawing.Point(157, 165);
            this.DCWaterTempTextBox.MonitorModeDependent = false;
            this.DCWaterTempTextBox.Name = "DCWaterTempTextBox";
            this.DCWaterTempTextBox.ReadOnly = true;
            this.DCWaterTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.DCWaterTempTextBox.TabIndex = 14;
            // 
            // ExciterTextBox
            // 
            this.ExciterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExciterTextBox.BackColor = System.Drawing.Color.Linen;
            this.ExciterTextBox.Location = new System.Drawing.Point(157, 139);
            this.ExciterTextBox.MonitorModeDependent = false;
            this.ExciterTextBox.Name = "ExciterTextBox";
            this.ExciterTextBox.ReadOnly = true;
            this.ExciterTextBox.Size = new System.Drawing.Size(54, 20);
            this.ExciterTextBox.TabIndex = 13;
            // 
            // VDCBusTextBox
            // 
            this.VDCBusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VDCBusTextBox.BackColor = System.Drawing.Color.Linen;
            this.VDCBusTextBox.Location = new System.Drawing.Point(157, 113);
            this.VDCBusTextBox.MonitorModeDependent = false;
            this.VDCBusTextBox.Name = "VDCBusTextBox";
            this.VDCBusTextBox.ReadOnly = true;
            this.VDCBusTextBox.Size = new System.Drawing.Size(54, 20);
            this.VDCBusTextBox.TabIndex = 12;
            // 
            // Phase3TextBox
            // 
            this.Phase3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase3TextBox.Location = new System.Drawing.Point(157, 87);
            this.Phase3TextBox.MonitorModeDependent = false;
            this.Phase3TextBox.Name = "Phase3TextBox";
            this.Phase3TextBox.ReadOnly = true;
            this.Phase3TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase3TextBox.TabIndex = 11;
            // 
            // Phase1TextBox
            // 
            this.Phase1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase1TextBox.Location = new System.Drawing.Point(157, 35);
            this.Phase1TextBox.MonitorModeDependent = false;
            this.Phase1TextBox.Name = "Phase1TextBox";
            this.Phase1TextBox.ReadOnly = true;
            this.Phase1TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase1TextBox.TabIndex = 10;
            // 
            // Phase2TextBox
            // 
            this.Phase2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase2TextBox.Location = new System.Drawing.Point(157, 61);
            this.Phase2TextBox.MonitorModeDependent = false;
            this.Phase2TextBox.Name = "Phase2TextBox";
            this.Phase2TextBox.ReadOnly = true;
            this.Phase2TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase2TextBox.TabIndex = 9;
            // 
            // Inverter1Label
            // 
            this.Inverter1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Inverter1Label.AutoSize = true;
            this.Inverter1Label.Location = new System.Drawing.Point(159, 16);
            this.Inverter1Label.Name = "Inverter1Label";
            this.Inverter1Label.Size = new System.Drawing.Size(52, 13);
            this.Inverter1Label.TabIndex = 8;
            this.Inverter1Label.Text = "Inverter 1";
            // 
            // HeaterTempLabel
            // 
            this.HeaterTempLabel.AutoSize = true;
            this.HeaterTempLabel.Location = new System.Drawing.Point(12, 220);
            this.HeaterTempLabel.Name = "HeaterTempLabel";
            this.HeaterTempLabel.Size = new System.Drawing.Size(65, 13);
            this.HeaterTempLabel.TabIndex = 7;
            this.HeaterTempLabel.Text = "Heater temp";
            // 
            // AmbientTempLabel
            // 
            this.AmbientTempLabel.AutoSize = true;
            this.AmbientTempLabel.Location = new System.Drawing.Point(12, 194);
            this.AmbientTempLabel.Name = "AmbientTempLabel";
            this.AmbientTempLabel.Size = new System.Drawing.Size(71, 13);
            this.AmbientTempLabel.TabIndex = 6;
            this.AmbientTempLabel.Text = "Ambient temp";
            // 
            // DCWaterTempLabel
            // 
            this.DCWaterTempLabel.AutoSize = true;
            this.DCWaterTempLabel.Location = new System.Drawing.Point(12, 168);
            this.DCWaterTempLabel.Name = "DCWaterTempLabel";
            this.DCWaterTempLabel.Size = new System.Drawing.Size(77, 13);
            this.DCWaterTempLabel.TabIndex = 5;
            this.DCWaterTempLabel.Text = "DC water temp";
            // 
            // ExciterILabel
            // 
            this.ExciterILabel.AutoSize = true;
            this.ExciterILabel.Location = new System.Drawing.Point(12, 142);
            this.ExciterILabel.Name = "ExciterILabel";
            this.ExciterILabel.Size = new System.Drawing.Size(45, 13);
            this.ExciterILabel.TabIndex = 4;
            this.ExciterILabel.Text = "Exciter I";
            // 
            // VDCBusLabel
            // 
            this.VDCBusLabel.AutoSize = true;
            this.VDCBusLabel.Location = new System.Drawing.Point(12, 116);
            this.VDCBusLabel.Name = "VDCBusLabel";
            this.VDCBusLabel.Size = new System.Drawing.Size(71, 13);
            this.VDCBusLabel.TabIndex = 3;
            this.VDCBusLabel.Text = "350 VDC Bus";
            // 
            // Phase3Label
            // 
            this.Phase3Label.AutoSize = true;
            this.Phase3Label.Location = new System.Drawing.Point(12, 90);
            this.Phase3Label.Name = "Phase3Label";
            this.Phase3Label.Size = new System.Drawing.Size(46, 13);
            this.Phase3Label.TabIndex = 2;
            this.Phase3Label.Text = "Phase 3";
            // 
            // Phase2Label
            // 
            this.Phase2Label.AutoSize = true;
            this.Phase2Label.Location = new System.Drawing.Point(12, 64);
            this.Phase2Label.Name = "Phase2Label";
            this.Phase2Label.Size = new System.Drawing.Size(46, 13);
            this.Phase2Label.TabIndex = 1;
            this.Phase2Label.Text = "Phase 2";
            // 
            // Phase1Label
            // 
            this.Phase1Label.AutoSize = true;
            this.Phase1Label.Location = new System.Drawing.Point(12, 38);
            this.Phase1Label.Name = "Phase1Label";
            this.Phase1Label.Size = new System.Drawing.Size(46, 13);
            this.Phase1Label.TabIndex = 0;
            this.Phase1Label.Text = "Phase 1";
            // 
            // DCSectionADC2Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.DCSectionADC2GroupBox);
            this.Name = "DCSectionADC2Control";
            this.Size = new System.Drawing.Size(217, 255);
            this.DCSectionADC2GroupBox.ResumeLayout(false);
            this.DCSectionADC2GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private VFP.Forms.BaseControls.AEGroupBox DCSectionADC2GroupBox;
        protected VFP.Forms.BaseControls.AETextBox HeaterTempTextBox;
        protected VFP.Forms.BaseControls.AETextBox AmbientTempTextBox;
        protected VFP.Forms.BaseControls.AETextBox DCWaterTempTextBox;
        protected VFP.Forms.BaseControls.AETextBox ExciterTextBox;
        protected VFP.Forms.BaseControls.AETextBox VDCBusTextBox;
        protected VFP.Forms.BaseControls.AETextBox Phase3TextBox;
        protected VFP.Forms.BaseControls.AETextBox Phase1TextBox;
        protected VFP.Forms.BaseControls.AETextBox Phase2TextBox;
        protected VFP.Forms.BaseControls.AELabel Inverter1Label;
        protected VFP.Forms.BaseControls.AELabel HeaterTempLabel;
        protected VFP.Forms.BaseControls.AELabel AmbientTempLabel;
        protected VFP.Forms.BaseControls.AELabel DCWaterTempLabel;
        protected VFP.Forms.BaseControls.AELabel ExciterILabel;
        protected VFP.Forms.BaseControls.AELabel VDCBusLabel;
        protected VFP.Forms.BaseControls.AELabel Phase3Label;
        protected VFP.Forms.BaseControls.AELabel Phase2Label;
        protected VFP.Forms.BaseControls.AELabel Phase1Label;

    }
}
