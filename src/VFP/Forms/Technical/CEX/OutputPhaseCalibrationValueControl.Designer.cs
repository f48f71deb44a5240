namespace VFP.Forms.Technical.CEX
{
    partial class OutputPhaseCalibrationValueControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OutputPhaseCalibrationValueGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CalibrationValueNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OutputPhaseCalibrationValueGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationValueNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // OutputPhaseCalibrationValueGroupBox
            // 
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.ReadButton);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.SendButton);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.SourceLabel);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.DestinationLabel);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.SourceComboBox);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.DestinationComboBox);
            this.OutputPhaseCalibrationValueGroupBox.Controls.Add(this.CalibrationValueNumUpDown);
            this.OutputPhaseCalibrationValueGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputPhaseCalibrationValueGroupBox.Location = new System.Drawing.Point(0, 0);
            this.OutputPhaseCalibrationValueGroupBox.Name = "OutputPhaseCalibrationValueGroupBox";
            this.OutputPhaseCalibrationValueGroupBox.Size = new System.Drawing.Size(512, 79);
            this.OutputPhaseCalibrationValueGroupBox.TabIndex = 0;
            this.OutputPhaseCalibrationValueGroupBox.TabStop = false;
            this.OutputPhaseCalibrationValueGroupBox.Text = "Output Phase Calibration Value";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(431, 44);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 6;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(431, 17);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 5;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(195, 49);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 4;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new System.Drawing.Point(195, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 3;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(270, 46);
            this.SourceComboBox.MonitorModeDependent = true;
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 2;
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(270, 19);
            this.DestinationComboBox.MonitorModeDependent = true;
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 1;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // CalibrationValueNumUpDown
            // 
            this.CalibrationValueNumUpDown.DecimalPlaces = 1;
            this.CalibrationValueNumUpDown.Location = new System.Drawing.Point(20, 20);
            this.CalibrationValueNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.CalibrationValueNumUpDown.MonitorModeDependent = true;
            this.CalibrationValueNumUpDown.Name = "CalibrationValueNumUpDown";
            this.CalibrationValueNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.CalibrationValueNumUpDown.TabIndex = 0;
            this.CalibrationValueNumUpDown.ValueChanged += new System.EventHandler(this.PhaseOffsetNumUpDown_ValueChanged);
            // 
            // OutputPhaseCalibrationValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.OutputPhaseCalibrationValueGroupBox);
            this.Name = "OutputPhaseCalibrationValueControl";
            this.Size = new System.Drawing.Size(512, 79);
            this.OutputPhaseCalibrationValueGroupBox.ResumeLayout(false);
            this.OutputPhaseCalibrationValueGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationValueNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        private VFP.Forms.BaseControls.AEGroupBox OutputPhaseCalibrationValueGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown CalibrationValueNumUpDown;
    }
}
