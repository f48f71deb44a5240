namespace VFP.Forms.Technical.ControlLoop
{
    partial class LoopOperationDACCalibrationControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ControlLoopFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.RFBiasDACCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CalibrationResultLabel = new VFP.Forms.BaseControls.AELabel();
            this.CalibrationResultTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CalibrateMinDacValueButton = new VFP.Forms.BaseControls.AEButton();
            this.CalibrationOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CalibrationOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFBiasReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CalibrationThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DACMinValueNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.CalibrationThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinFrequnecyLabel = new VFP.Forms.BaseControls.AELabel();
            this.LoopControlGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ClosedLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.OpenLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.aeLabel1 = new VFP.Forms.BaseControls.AELabel();
            this.RFBiasDACCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DACMinValueNumUpDown)).BeginInit();
            this.LoopControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlLoopFlowLayoutPanel
            // 
            this.ControlLoopFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.ControlLoopFlowLayoutPanel.AutoSize = true;
            this.ControlLoopFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ControlLoopFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.ControlLoopFlowLayoutPanel.Location = new System.Drawing.Point(0, 279);
            this.ControlLoopFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ControlLoopFlowLayoutPanel.MaximumSize = new System.Drawing.Size(529, 341);
            this.ControlLoopFlowLayoutPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.ControlLoopFlowLayoutPanel.Name = "ControlLoopFlowLayoutPanel";
            this.ControlLoopFlowLayoutPanel.Size = new System.Drawing.Size(50, 50);
            this.ControlLoopFlowLayoutPanel.TabIndex = 4;
            this.ControlLoopFlowLayoutPanel.WrapContents = true;
            // 
            // RFBiasDACCalibrationGroupBox
            // 
            this.RFBiasDACCalibrationGroupBox.BorderWidth = 1F;
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationResultLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationResultTextBox);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrateMinDacValueButton);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationOffsetNumUpDown);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationOffsetLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.RFBiasReadButton);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SendButton);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SourceComboBox);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationThresholdNumUpDown);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.DACMinValueNumUpDown);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SourceLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.DestinationLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.CalibrationThresholdLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MinFrequnecyLabel);
            this.RFBiasDACCalibrationGroupBox.Location = new System.Drawing.Point(164, 3);
            this.RFBiasDACCalibrationGroupBox.Name = "RFBiasDACCalibrationGroupBox";
            this.RFBiasDACCalibrationGroupBox.Size = new System.Drawing.Size(362, 259);
            this.RFBiasDACCalibrationGroupBox.TabIndex = 3;
            this.RFBiasDACCalibrationGroupBox.TabStop = false;
            this.RFBiasDACCalibrationGroupBox.Text = "DAC Calibration";
            // 
            // CalibrationResultLabel
            // 
            this.CalibrationResultLabel.AutoSize = true;
            this.CalibrationResultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CalibrationResultLabel.Location = new System.Drawing.Point(23, 73);
            this.CalibrationResultLabel.Name = "CalibrationResultLabel";
            this.CalibrationResultLabel.Size = new System.Drawing.Size(119, 17);
            this.CalibrationResultLabel.TabIndex = 15;
            this.CalibrationResultLabel.Text = "Calibration Result";
            // 
            // CalibrationResultTextBox
            // 
            this.CalibrationResultTextBox.BackColor = System.Drawing.Color.Linen;
            this.CalibrationResultTextBox.Location = new System.Drawing.Point(151, 70);
            this.CalibrationResultTextBox.MonitorModeDependent = false;
            this.CalibrationResultTextBox.Name = "CalibrationResultTextBox";
            this.CalibrationResultTextBox.ReadOnly = true;
            this.CalibrationResultTextBox.Size = new System.Drawing.Size(98, 22);
            this.CalibrationResultTextBox.TabIndex = 14;
            // 
            // CalibrateMinDacValueButton
            // 
            this.CalibrateMinDacValueButton.Location = new System.Drawing.Point(259, 40);
            this.CalibrateMinDacValueButton.Name = "CalibrateMinDacValueButton";
            this.CalibrateMinDacValueButton.Size = new System.Drawing.Size(97, 70);
            this.CalibrateMinDacValueButton.TabIndex = 13;
            this.CalibrateMinDacValueButton.Text = "Calibrate Min DAC Value";
            this.CalibrateMinDacValueButton.UseVisualStyleBackColor = false;
            this.CalibrateMinDacValueButton.Click += new System.EventHandler(this.CalibrateMinDacValueButton_Click);
            // 
            // CalibrationOffsetNumUpDown
            // 
            this.CalibrationOffsetNumUpDown.Location = new System.Drawing.Point(151, 199);
            this.CalibrationOffsetNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.CalibrationOffsetNumUpDown.MonitorModeDependent = false;
            this.CalibrationOffsetNumUpDown.Name = "CalibrationOffsetNumUpDown";
            this.CalibrationOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CalibrationOffsetNumUpDown.Size = new System.Drawing.Size(98, 22);
            this.CalibrationOffsetNumUpDown.TabIndex = 12;
            this.CalibrationOffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CalibrationOffsetNumUpDown.ValueChanged += new System.EventHandler(this.CalibrationNumUpDown_ValueChanged);
            // 
            // CalibrationOffsetLabel
            // 
            this.CalibrationOffsetLabel.AutoSize = true;
            this.CalibrationOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CalibrationOffsetLabel.Location = new System.Drawing.Point(23, 201);
            this.CalibrationOffsetLabel.Name = "CalibrationOffsetLabel";
            this.CalibrationOffsetLabel.Size = new System.Drawing.Size(117, 17);
            this.CalibrationOffsetLabel.TabIndex = 11;
            this.CalibrationOffsetLabel.Text = "Calibration Offset";
            // 
            // RFBiasReadButton
            // 
            this.RFBiasReadButton.Location = new System.Drawing.Point(259, 228);
            this.RFBiasReadButton.Name = "RFBiasReadButton";
            this.RFBiasReadButton.Size = new System.Drawing.Size(97, 23);
            this.RFBiasReadButton.TabIndex = 10;
            this.RFBiasReadButton.Text = "Read";
            this.RFBiasReadButton.UseVisualStyleBackColor = false;
            this.RFBiasReadButton.Click += new System.EventHandler(this.RFBiasReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(156, 228);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(97, 23);
            this.SendButton.TabIndex = 9;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "Ram",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(151, 127);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(98, 23);
            this.SourceComboBox.TabIndex = 8;
            this.SourceComboBox.SelectionChangeCommitted += new System.EventHandler(this.SourceComboBox_SelectionChangeCommitted);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "Ram",
            "Ram & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(151, 98);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(98, 23);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectionChangeCommitted += new System.EventHandler(this.DestinationComboBox_SelectionChangeCommitted);
            // 
            // CalibrationThresholdNumUpDown
            // 
            this.CalibrationThresholdNumUpDown.Location = new System.Drawing.Point(151, 171);
            this.CalibrationThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.CalibrationThresholdNumUpDown.MonitorModeDependent = false;
            this.CalibrationThresholdNumUpDown.Name = "CalibrationThresholdNumUpDown";
            this.CalibrationThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CalibrationThresholdNumUpDown.Size = new System.Drawing.Size(98, 22);
            this.CalibrationThresholdNumUpDown.TabIndex = 6;
            this.CalibrationThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CalibrationThresholdNumUpDown.ValueChanged += new System.EventHandler(this.CalibrationNumUpDown_ValueChanged);
            // 
            // DACMinValueNumUpDown
            // 
            this.DACMinValueNumUpDown.Location = new System.Drawing.Point(151, 42);
            this.DACMinValueNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DACMinValueNumUpDown.MonitorModeDependent = false;
            this.DACMinValueNumUpDown.Name = "DACMinValueNumUpDown";
            this.DACMinValueNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DACMinValueNumUpDown.Size = new System.Drawing.Size(98, 22);
            this.DACMinValueNumUpDown.TabIndex = 5;
            this.DACMinValueNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DACMinValueNumUpDown.ValueChanged += new System.EventHandler(this.CalibrationNumUpDown_ValueChanged);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(23, 130);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(53, 17);
            this.SourceLabel.TabIndex = 3;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(23, 101);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(79, 17);
            this.DestinationLabel.TabIndex = 2;
            this.DestinationLabel.Text = "Destination";
            // 
            // CalibrationThresholdLabel
            // 
            this.CalibrationThresholdLabel.AutoSize = true;
            this.CalibrationThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CalibrationThresholdLabel.Location = new System.Drawing.Point(23, 173);
            this.CalibrationThresholdLabel.Name = "CalibrationThresholdLabel";
            this.CalibrationThresholdLabel.Size = new System.Drawing.Size(143, 17);
            this.CalibrationThresholdLabel.TabIndex = 1;
            this.CalibrationThresholdLabel.Text = "Calibration Threshold";
            // 
            // MinFrequnecyLabel
            // 
            this.MinFrequnecyLabel.AutoSize = true;
            this.MinFrequnecyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinFrequnecyLabel.Location = new System.Drawing.Point(23, 44);
            this.MinFrequnecyLabel.Name = "MinFrequnecyLabel";
            this.MinFrequnecyLabel.Size = new System.Drawing.Size(135, 17);
            this.MinFrequnecyLabel.TabIndex = 0;
            this.MinFrequnecyLabel.Text = "DAC Minimum Value";
            // 
            // LoopControlGroupBox
            // 
            this.LoopControlGroupBox.BorderWidth = 1F;
            this.LoopControlGroupBox.Controls.Add(this.ClosedLoopRadioButton);
            this.LoopControlGroupBox.Controls.Add(this.OpenLoopRadioButton);
            this.LoopControlGroupBox.Location = new System.Drawing.Point(15, 0);
            this.LoopControlGroupBox.Name = "LoopControlGroupBox";
            this.LoopControlGroupBox.Size = new System.Drawing.Size(143, 72);
            this.LoopControlGroupBox.TabIndex = 1;
            this.LoopControlGroupBox.TabStop = false;
            this.LoopControlGroupBox.Text = "Loop Operation";
            // 
            // ClosedLoopRadioButton
            // 
            this.ClosedLoopRadioButton.AutoSize = true;
            this.ClosedLoopRadioButton.Location = new System.Drawing.Point(10, 43);
            this.ClosedLoopRadioButton.MonitorModeDependent = true;
            this.ClosedLoopRadioButton.Name = "ClosedLoopRadioButton";
            this.ClosedLoopRadioButton.Size = new System.Drawing.Size(107, 21);
            this.ClosedLoopRadioButton.TabIndex = 1;
            this.ClosedLoopRadioButton.TabStop = true;
            this.ClosedLoopRadioButton.Text = "Closed Loop";
            this.ClosedLoopRadioButton.UseVisualStyleBackColor = true;
            this.ClosedLoopRadioButton.CheckedChanged += new System.EventHandler(this.ClosedLoopRadioButton_CheckChanged);
            // 
            // OpenLoopRadioButton
            // 
            this.OpenLoopRadioButton.AutoSize = true;
            this.OpenLoopRadioButton.Location = new System.Drawing.Point(10, 20);
            this.OpenLoopRadioButton.MonitorModeDependent = true;
            this.OpenLoopRadioButton.Name = "OpenLoopRadioButton";
            this.OpenLoopRadioButton.Size = new System.Drawing.Size(99, 21);
            this.OpenLoopRadioButton.TabIndex = 0;
            this.OpenLoopRadioButton.TabStop = true;
            this.OpenLoopRadioButton.Text = "Open Loop";
            this.OpenLoopRadioButton.UseVisualStyleBackColor = true;
            this.OpenLoopRadioButton.CheckedChanged += new System.EventHandler(this.OpenLoopRadioButton_CheckChanged);
            // 
            // aeLabel1
            // 
            this.aeLabel1.AutoSize = true;
            this.aeLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel1.Location = new System.Drawing.Point(22, 96);
            this.aeLabel1.Name = "aeLabel1";
            this.aeLabel1.Size = new System.Drawing.Size(173, 51);
            this.aeLabel1.TabIndex = 16;
            this.aeLabel1.Text = "Note: Calibration requires \r\ngenerator output be \r\nterminated at 50 Ohms";
            // 
            // LoopOperationDACCalibrationControl
            // 
            this.AutoSize = true;
            this.Controls.Add(this.aeLabel1);
            this.Controls.Add(this.ControlLoopFlowLayoutPanel);
            this.Controls.Add(this.RFBiasDACCalibrationGroupBox);
            this.Controls.Add(this.LoopControlGroupBox);
            this.Name = "LoopOperationDACCalibrationControl";
            this.Size = new System.Drawing.Size(529, 341);
            this.RFBiasDACCalibrationGroupBox.ResumeLayout(false);
            this.RFBiasDACCalibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DACMinValueNumUpDown)).EndInit();
            this.LoopControlGroupBox.ResumeLayout(false);
            this.LoopControlGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox LoopControlGroupBox;
        protected VFP.Forms.BaseControls.AERadioButton ClosedLoopRadioButton;
        protected VFP.Forms.BaseControls.AERadioButton OpenLoopRadioButton;
        protected VFP.Forms.BaseControls.AEGroupBox RFBiasDACCalibrationGroupBox;
        protected VFP.Forms.BaseControls.AEButton RFBiasReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown CalibrationThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown DACMinValueNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AELabel CalibrationThresholdLabel;
        protected VFP.Forms.BaseControls.AELabel MinFrequnecyLabel;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel ControlLoopFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AEButton CalibrateMinDacValueButton;
        protected VFP.Forms.BaseControls.AENumericUpDown CalibrationOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AELabel CalibrationOffsetLabel;
        protected VFP.Forms.BaseControls.AELabel CalibrationResultLabel;
        private VFP.Forms.BaseControls.AETextBox CalibrationResultTextBox;
        protected VFP.Forms.BaseControls.AELabel aeLabel1;
    }
}
