namespace VFP.Forms.Technical.CEX
{
    partial class OutputAmplitudeScaleFactorControl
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
            this.OutputAmplitudeScaleFactorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ScaleFactorNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OutputAmplitudeScaleFactorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleFactorNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // OutputAmplitudeScaleFactorGroupBox
            // 
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.ReadButton);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.SendButton);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.SourceLabel);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.DestinationLabel);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.SourceComboBox);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.DestinationComboBox);
            this.OutputAmplitudeScaleFactorGroupBox.Controls.Add(this.ScaleFactorNumUpDown);
            this.OutputAmplitudeScaleFactorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputAmplitudeScaleFactorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.OutputAmplitudeScaleFactorGroupBox.Name = "OutputAmplitudeScaleFactorGroupBox";
            this.OutputAmplitudeScaleFactorGroupBox.Size = new System.Drawing.Size(512, 79);
            this.OutputAmplitudeScaleFactorGroupBox.TabIndex = 0;
            this.OutputAmplitudeScaleFactorGroupBox.TabStop = false;
            this.OutputAmplitudeScaleFactorGroupBox.Text = "Output Amplitude Scale Factor";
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
            // ScaleFactorNumUpDown
            // 
            this.ScaleFactorNumUpDown.DecimalPlaces = 1;
            this.ScaleFactorNumUpDown.Location = new System.Drawing.Point(20, 20);
            this.ScaleFactorNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ScaleFactorNumUpDown.MonitorModeDependent = true;
            this.ScaleFactorNumUpDown.Name = "ScaleFactorNumUpDown";
            this.ScaleFactorNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.ScaleFactorNumUpDown.TabIndex = 0;
            this.ScaleFactorNumUpDown.ValueChanged += new System.EventHandler(this.PhaseOffsetNumUpDown_ValueChanged);
            // 
            // OutputAmplitudeScaleFactorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.OutputAmplitudeScaleFactorGroupBox);
            this.Name = "OutputAmplitudeScaleFactorControl";
            this.Size = new System.Drawing.Size(512, 79);
            this.OutputAmplitudeScaleFactorGroupBox.ResumeLayout(false);
            this.OutputAmplitudeScaleFactorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleFactorNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox OutputAmplitudeScaleFactorGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown ScaleFactorNumUpDown;
    }
}
