using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Calibration
{
    partial class FastDataLogCalibrationControl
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
            this.PhaseOffsetCalibrationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CurrentScaleFactorLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentScaleFactorNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CurrentOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.VoltageScaleFactorLabel = new VFP.Forms.BaseControls.AELabel();
            this.VoltageScaleFactorNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.VoltageOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.VoltageOffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CurrentTimeDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentTimeDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.VoltageTimeDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.VoltageTimeDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PhaseOffsetCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentScaleFactorNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageScaleFactorNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageOffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentTimeDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageTimeDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PhaseOffsetCalibrationGroupBox
            // 
            this.PhaseOffsetCalibrationGroupBox.BorderWidth = 1F;
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentScaleFactorLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentScaleFactorNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentOffsetLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentOffsetNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageScaleFactorLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageScaleFactorNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageOffsetLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageOffsetNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentTimeDelayLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.CurrentTimeDelayNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageTimeDelayLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.ReadButton);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SendButton);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SourceLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.DestinationLabel);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.SourceComboBox);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.DestinationComboBox);
            this.PhaseOffsetCalibrationGroupBox.Controls.Add(this.VoltageTimeDelayNumUpDown);
            this.PhaseOffsetCalibrationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhaseOffsetCalibrationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PhaseOffsetCalibrationGroupBox.Name = "PhaseOffsetCalibrationGroupBox";
            this.PhaseOffsetCalibrationGroupBox.Size = new System.Drawing.Size(512, 192);
            this.PhaseOffsetCalibrationGroupBox.TabIndex = 0;
            this.PhaseOffsetCalibrationGroupBox.TabStop = false;
            this.PhaseOffsetCalibrationGroupBox.Text = "Fast Data Log Calibration";
            // 
            // CurrentScaleFactorLabel
            // 
            this.CurrentScaleFactorLabel.AutoSize = true;
            this.CurrentScaleFactorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CurrentScaleFactorLabel.Location = new System.Drawing.Point(16, 163);
            this.CurrentScaleFactorLabel.Name = "CurrentScaleFactorLabel";
            this.CurrentScaleFactorLabel.Size = new System.Drawing.Size(138, 17);
            this.CurrentScaleFactorLabel.TabIndex = 17;
            this.CurrentScaleFactorLabel.Text = "Current Scale Factor";
            // 
            // CurrentScaleFactorNumUpDown
            // 
            this.CurrentScaleFactorNumUpDown.DecimalPlaces = 1;
            this.CurrentScaleFactorNumUpDown.Location = new System.Drawing.Point(150, 161);
            this.CurrentScaleFactorNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.CurrentScaleFactorNumUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.CurrentScaleFactorNumUpDown.MonitorModeDependent = true;
            this.CurrentScaleFactorNumUpDown.Name = "CurrentScaleFactorNumUpDown";
            this.CurrentScaleFactorNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentScaleFactorNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.CurrentScaleFactorNumUpDown.TabIndex = 16;
            this.CurrentScaleFactorNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentScaleFactorNumUpDown.ValueChanged += new System.EventHandler(this.CurrentScaleFactorNumUpDown_ValueChanged);
            // 
            // CurrentOffsetLabel
            // 
            this.CurrentOffsetLabel.AutoSize = true;
            this.CurrentOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CurrentOffsetLabel.Location = new System.Drawing.Point(16, 135);
            this.CurrentOffsetLabel.Name = "CurrentOffsetLabel";
            this.CurrentOffsetLabel.Size = new System.Drawing.Size(97, 17);
            this.CurrentOffsetLabel.TabIndex = 15;
            this.CurrentOffsetLabel.Text = "Current Offset";
            // 
            // CurrentOffsetNumUpDown
            // 
            this.CurrentOffsetNumUpDown.DecimalPlaces = 1;
            this.CurrentOffsetNumUpDown.Location = new System.Drawing.Point(150, 133);
            this.CurrentOffsetNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.CurrentOffsetNumUpDown.MonitorModeDependent = true;
            this.CurrentOffsetNumUpDown.Name = "CurrentOffsetNumUpDown";
            this.CurrentOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentOffsetNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.CurrentOffsetNumUpDown.TabIndex = 14;
            this.CurrentOffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentOffsetNumUpDown.ValueChanged += new System.EventHandler(this.CurrentOffsetNumUpDown_ValueChanged);
            // 
            // VoltageScaleFactorLabel
            // 
            this.VoltageScaleFactorLabel.AutoSize = true;
            this.VoltageScaleFactorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.VoltageScaleFactorLabel.Location = new System.Drawing.Point(16, 107);
            this.VoltageScaleFactorLabel.Name = "VoltageScaleFactorLabel";
            this.VoltageScaleFactorLabel.Size = new System.Drawing.Size(139, 17);
            this.VoltageScaleFactorLabel.TabIndex = 13;
            this.VoltageScaleFactorLabel.Text = "Voltage Scale Factor";
            // 
            // VoltageScaleFactorNumUpDown
            // 
            this.VoltageScaleFactorNumUpDown.DecimalPlaces = 1;
            this.VoltageScaleFactorNumUpDown.Location = new System.Drawing.Point(150, 105);
            this.VoltageScaleFactorNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.VoltageScaleFactorNumUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.VoltageScaleFactorNumUpDown.MonitorModeDependent = true;
            this.VoltageScaleFactorNumUpDown.Name = "VoltageScaleFactorNumUpDown";
            this.VoltageScaleFactorNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VoltageScaleFactorNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.VoltageScaleFactorNumUpDown.TabIndex = 12;
            this.VoltageScaleFactorNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.VoltageScaleFactorNumUpDown.ValueChanged += new System.EventHandler(this.VoltageScaleFactorNumUpDown_ValueChanged);
            // 
            // VoltageOffsetLabel
            // 
            this.VoltageOffsetLabel.AutoSize = true;
            this.VoltageOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.VoltageOffsetLabel.Location = new System.Drawing.Point(16, 79);
            this.VoltageOffsetLabel.Name = "VoltageOffsetLabel";
            this.VoltageOffsetLabel.Size = new System.Drawing.Size(98, 17);
            this.VoltageOffsetLabel.TabIndex = 11;
            this.VoltageOffsetLabel.Text = "Voltage Offset";
            // 
            // VoltageOffsetNumUpDown
            // 
            this.VoltageOffsetNumUpDown.DecimalPlaces = 1;
            this.VoltageOffsetNumUpDown.Location = new System.Drawing.Point(150, 77);
            this.VoltageOffsetNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.VoltageOffsetNumUpDown.MonitorModeDependent = true;
            this.VoltageOffsetNumUpDown.Name = "VoltageOffsetNumUpDown";
            this.VoltageOffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VoltageOffsetNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.VoltageOffsetNumUpDown.TabIndex = 10;
            this.VoltageOffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.VoltageOffsetNumUpDown.ValueChanged += new System.EventHandler(this.VoltageOffsetNumUpDown_ValueChanged);
            // 
            // CurrentTimeDelayLabel
            // 
            this.CurrentTimeDelayLabel.AutoSize = true;
            this.CurrentTimeDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CurrentTimeDelayLabel.Location = new System.Drawing.Point(16, 51);
            this.CurrentTimeDelayLabel.Name = "CurrentTimeDelayLabel";
            this.CurrentTimeDelayLabel.Size = new System.Drawing.Size(130, 17);
            this.CurrentTimeDelayLabel.TabIndex = 9;
            this.CurrentTimeDelayLabel.Text = "Current Time Delay";
            // 
            // CurrentTimeDelayNumUpDown
            // 
            this.CurrentTimeDelayNumUpDown.DecimalPlaces = 1;
            this.CurrentTimeDelayNumUpDown.Location = new System.Drawing.Point(150, 49);
            this.CurrentTimeDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.CurrentTimeDelayNumUpDown.MonitorModeDependent = true;
            this.CurrentTimeDelayNumUpDown.Name = "CurrentTimeDelayNumUpDown";
            this.CurrentTimeDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentTimeDelayNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.CurrentTimeDelayNumUpDown.TabIndex = 8;
            this.CurrentTimeDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentTimeDelayNumUpDown.ValueChanged += new System.EventHandler(this.CurrentTimeDelayNumUpDown_ValueChanged);
            // 
            // VoltageTimeDelayLabel
            // 
            this.VoltageTimeDelayLabel.AutoSize = true;
            this.VoltageTimeDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.VoltageTimeDelayLabel.Location = new System.Drawing.Point(16, 23);
            this.VoltageTimeDelayLabel.Name = "VoltageTimeDelayLabel";
            this.VoltageTimeDelayLabel.Size = new System.Drawing.Size(131, 17);
            this.VoltageTimeDelayLabel.TabIndex = 7;
            this.VoltageTimeDelayLabel.Text = "Voltage Time Delay";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(431, 162);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 6;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(431, 135);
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
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(309, 49);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(53, 17);
            this.SourceLabel.TabIndex = 4;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(309, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(79, 17);
            this.DestinationLabel.TabIndex = 3;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(384, 46);
            this.SourceComboBox.MonitorModeDependent = true;
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 23);
            this.SourceComboBox.TabIndex = 2;
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(384, 19);
            this.DestinationComboBox.MonitorModeDependent = true;
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 23);
            this.DestinationComboBox.TabIndex = 1;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // VoltageTimeDelayNumUpDown
            // 
            this.VoltageTimeDelayNumUpDown.DecimalPlaces = 1;
            this.VoltageTimeDelayNumUpDown.Location = new System.Drawing.Point(150, 21);
            this.VoltageTimeDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.VoltageTimeDelayNumUpDown.MonitorModeDependent = true;
            this.VoltageTimeDelayNumUpDown.Name = "VoltageTimeDelayNumUpDown";
            this.VoltageTimeDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VoltageTimeDelayNumUpDown.Size = new System.Drawing.Size(85, 22);
            this.VoltageTimeDelayNumUpDown.TabIndex = 0;
            this.VoltageTimeDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.VoltageTimeDelayNumUpDown.ValueChanged += new System.EventHandler(this.VoltageTimeDelayNumUpDown_ValueChanged);
            // 
            // FastDataLogCalibrationControl
            // 
            this.Controls.Add(this.PhaseOffsetCalibrationGroupBox);
            this.Name = "FastDataLogCalibrationControl";
            this.Size = new System.Drawing.Size(512, 192);
            this.PhaseOffsetCalibrationGroupBox.ResumeLayout(false);
            this.PhaseOffsetCalibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentScaleFactorNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageScaleFactorNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageOffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentTimeDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoltageTimeDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected VFP.Forms.BaseControls.AEGroupBox PhaseOffsetCalibrationGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown VoltageTimeDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel CurrentScaleFactorLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown CurrentScaleFactorNumUpDown;
        protected VFP.Forms.BaseControls.AELabel CurrentOffsetLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown CurrentOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AELabel VoltageScaleFactorLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown VoltageScaleFactorNumUpDown;
        protected VFP.Forms.BaseControls.AELabel VoltageOffsetLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown VoltageOffsetNumUpDown;
        protected VFP.Forms.BaseControls.AELabel CurrentTimeDelayLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown CurrentTimeDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel VoltageTimeDelayLabel;
    }
}
