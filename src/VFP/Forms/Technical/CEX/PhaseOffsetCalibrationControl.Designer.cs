namespace VFP.Forms.Technical.CEX
{
    partial class PhaseOffsetCalibrationControl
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
            this.PhaseOffsetCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PhaseOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PhaseOffsetCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PhaseOffsetNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PhaseOffsetCalibrationGroupBox
            // 
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.ReadButton);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SendButton);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SourceLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.DestinationLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SourceComboBox);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.PhaseOffsetNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhaseOffsetCalibrationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PhaseOffsetCalibrationGroupBox.Name = "PhaseOffsetCalibrationGroupBox";
            this.PhaseOffsetCalibrationGroupBox.Size = new System.Drawing.Size(512, 79);
            this.PhaseOffsetCalibrationGroupBox.TabIndex = 0;
            this.PhaseOffsetCalibrationGroupBox.TabStop = false;
            this.PhaseOffsetCalibrationGroupBox.Text = "Phase Offset Calibration";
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
            // PhaseOffsetNumUpDown
            // 
            this.PhaseOffsetNumUpDown.DecimalPlaces = 1;
            this.PhaseOffsetNumUpDown.Location = new System.Drawing.Point(20, 20);
            this.PhaseOffsetNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PhaseOffsetNumUpDown.MonitorModeDependent = true;
            this.PhaseOffsetNumUpDown.Name = "PhaseOffsetNumUpDown";
            this.PhaseOffsetNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.PhaseOffsetNumUpDown.TabIndex = 0;
            this.PhaseOffsetNumUpDown.ValueChanged += new System.EventHandler(this.PhaseOffsetNumUpDown_ValueChanged);
            // 
            // PhaseOffsetCalibrationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PhaseOffsetCalibrationGroupBox);
            this.Name = "PhaseOffsetCalibrationControl";
            this.Size = new System.Drawing.Size(512, 79);
            this.PhaseOffsetCalibrationGroupBox.ResumeLayout(false);
            this.PhaseOffsetCalibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PhaseOffsetNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox PhaseOffsetCalibrationGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown PhaseOffsetNumUpDown;
    }
}
