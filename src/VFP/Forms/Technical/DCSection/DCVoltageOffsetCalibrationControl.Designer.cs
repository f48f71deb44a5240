namespace VFP.Forms.Technical.DCSection
{
	partial class DCVoltageOffsetCalibrationControl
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
            this.DCVoltageOffsetCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.VoltageOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCVoltageOffsetCalibrationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCVoltageOffsetCalibrationGroupBox
            // 
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.SourceLabel);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.DestinationLabel);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.ReadButton);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.SendButton);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.SourceComboBox);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
            this.DCVoltageOffsetCalibrationGroupBox.Controls.Add(this.VoltageOffsetTextBox);
            this.DCVoltageOffsetCalibrationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCVoltageOffsetCalibrationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCVoltageOffsetCalibrationGroupBox.Name = "DCVoltageOffsetCalibrationGroupBox";
            this.DCVoltageOffsetCalibrationGroupBox.Size = new System.Drawing.Size(490, 100);
            this.DCVoltageOffsetCalibrationGroupBox.TabIndex = 0;
            this.DCVoltageOffsetCalibrationGroupBox.TabStop = false;
            this.DCVoltageOffsetCalibrationGroupBox.Text = "DC Voltage Offset Calibration";
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(160, 57);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 6;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new System.Drawing.Point(160, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 5;
            this.DestinationLabel.Text = "Destination";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(389, 52);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 4;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(389, 17);
            this.SendButton.MonitorModeDependent = false;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 3;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "Ram",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(244, 54);
            this.SourceComboBox.MonitorModeDependent = false;
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 2;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "Ram",
            "Ram & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(244, 19);
            this.DestinationComboBox.MonitorModeDependent = false;
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 1;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // VoltageOffsetTextBox
            // 
            this.VoltageOffsetTextBox.Location = new System.Drawing.Point(15, 19);
            this.VoltageOffsetTextBox.MonitorModeDependent = false;
            this.VoltageOffsetTextBox.Name = "VoltageOffsetTextBox";
            this.VoltageOffsetTextBox.Size = new System.Drawing.Size(100, 20);
            this.VoltageOffsetTextBox.TabIndex = 0;
            this.VoltageOffsetTextBox.TextChanged += new System.EventHandler(this.VoltageOffsetTextBox_TextChanged);
            this.VoltageOffsetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResistanceCorrectionTextBox_KeyPress);
            // 
            // DCVoltageOffsetCalibrationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.DCVoltageOffsetCalibrationGroupBox);
            this.Name = "DCVoltageOffsetCalibrationControl";
            this.Size = new System.Drawing.Size(490, 100);
            this.DCVoltageOffsetCalibrationGroupBox.ResumeLayout(false);
            this.DCVoltageOffsetCalibrationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		protected BaseControls.AEGroupBox DCVoltageOffsetCalibrationGroupBox;
		protected BaseControls.AELabel SourceLabel;
		protected BaseControls.AELabel DestinationLabel;
		protected BaseControls.AEButton ReadButton;
		protected BaseControls.AEButton SendButton;
		protected BaseControls.AEComboBox SourceComboBox;
		protected BaseControls.AEComboBox DestinationComboBox;
		protected BaseControls.AETextBox VoltageOffsetTextBox;
	}
}
