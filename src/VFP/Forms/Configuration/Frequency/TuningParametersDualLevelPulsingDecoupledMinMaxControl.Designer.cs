namespace VFP.Forms.Configuration.Frequency
{
    partial class TuningParametersDualLevelPulsingDecoupledMinMaxControl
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
            this.TuningParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TimeoutModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TimeoutModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.TimeoutGammaThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TimeoutGammaThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuningTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningStartDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuningStartDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaximumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MinimumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.StartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningParametersGroupBox
            // 
            this.TuningParametersGroupBox.BorderWidth = 1F;
            this.TuningParametersGroupBox.Controls.Add(this.TimeoutModeComboBox);
            this.TuningParametersGroupBox.Controls.Add(this.TimeoutModeLabel);
            this.TuningParametersGroupBox.Controls.Add(this.TimeoutGammaThresholdNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.TimeoutGammaThresholdLabel);
            this.TuningParametersGroupBox.Controls.Add(this.TuningTimeoutNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.TuningTimeoutLabel);
            this.TuningParametersGroupBox.Controls.Add(this.TuningStartDelayNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.TuningStartDelayLabel);
            this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyLabel);
            this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyLabel);
            this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyLabel);
            this.TuningParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningParametersGroupBox.Name = "TuningParametersGroupBox";
            this.TuningParametersGroupBox.Size = new System.Drawing.Size(325, 202);
            this.TuningParametersGroupBox.TabIndex = 0;
            this.TuningParametersGroupBox.TabStop = false;
            this.TuningParametersGroupBox.Text = "Tuning Parameters";
            // 
            // TimeoutModeComboBox
            // 
            this.TimeoutModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeoutModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeoutModeComboBox.FormattingEnabled = true;
            this.TimeoutModeComboBox.Items.AddRange(new object[] {
            "Match",
            "GammaThreshold"});
            this.TimeoutModeComboBox.Location = new System.Drawing.Point(222, 148);
            this.TimeoutModeComboBox.MonitorModeDependent = true;
            this.TimeoutModeComboBox.Name = "TimeoutModeComboBox";
            this.TimeoutModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.TimeoutModeComboBox.TabIndex = 14;
            this.TimeoutModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TimeoutModeComboBox_SelectedIndexChanged);
            // 
            // TimeoutModeLabel
            // 
            this.TimeoutModeLabel.AutoSize = true;
            this.TimeoutModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TimeoutModeLabel.Location = new System.Drawing.Point(15, 151);
            this.TimeoutModeLabel.Name = "TimeoutModeLabel";
            this.TimeoutModeLabel.Size = new System.Drawing.Size(75, 13);
            this.TimeoutModeLabel.TabIndex = 13;
            this.TimeoutModeLabel.Text = "Timeout Mode";
            // 
            // TimeoutGammaThresholdNumUpDown
            // 
            this.TimeoutGammaThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeoutGammaThresholdNumUpDown.Location = new System.Drawing.Point(222, 175);
            this.TimeoutGammaThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TimeoutGammaThresholdNumUpDown.MonitorModeDependent = true;
            this.TimeoutGammaThresholdNumUpDown.Name = "TimeoutGammaThresholdNumUpDown";
            this.TimeoutGammaThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TimeoutGammaThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.TimeoutGammaThresholdNumUpDown.TabIndex = 12;
            this.TimeoutGammaThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TimeoutGammaThresholdNumUpDown.ValueChanged += new System.EventHandler(this.TimeoutGammaThresholdNumUpDown_ValueChanged);
            // 
            // TimeoutGammaThresholdLabel
            // 
            this.TimeoutGammaThresholdLabel.AutoSize = true;
            this.TimeoutGammaThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TimeoutGammaThresholdLabel.Location = new System.Drawing.Point(15, 177);
            this.TimeoutGammaThresholdLabel.Name = "TimeoutGammaThresholdLabel";
            this.TimeoutGammaThresholdLabel.Size = new System.Drawing.Size(155, 13);
            this.TimeoutGammaThresholdLabel.TabIndex = 11;
            this.TimeoutGammaThresholdLabel.Text = "Timeout Gamma Threshold CW";
            // 
            // TuningTimeoutNumUpDown
            // 
            this.TuningTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningTimeoutNumUpDown.Location = new System.Drawing.Point(222, 122);
            this.TuningTimeoutNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.TuningTimeoutNumUpDown.MonitorModeDependent = true;
            this.TuningTimeoutNumUpDown.Name = "TuningTimeoutNumUpDown";
            this.TuningTimeoutNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TuningTimeoutNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.TuningTimeoutNumUpDown.TabIndex = 10;
            this.TuningTimeoutNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TuningTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.TuningTimeoutNumUpDown_ValueChanged);
            // 
            // TuningTimeoutLabel
            // 
            this.TuningTimeoutLabel.AutoSize = true;
            this.TuningTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuningTimeoutLabel.Location = new System.Drawing.Point(15, 124);
            this.TuningTimeoutLabel.Name = "TuningTimeoutLabel";
            this.TuningTimeoutLabel.Size = new System.Drawing.Size(103, 13);
            this.TuningTimeoutLabel.TabIndex = 9;
            this.TuningTimeoutLabel.Text = "Tuning Timeout (ms)";
            // 
            // TuningStartDelayNumUpDown
            // 
            this.TuningStartDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningStartDelayNumUpDown.Location = new System.Drawing.Point(222, 96);
            this.TuningStartDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.TuningStartDelayNumUpDown.MonitorModeDependent = true;
            this.TuningStartDelayNumUpDown.Name = "TuningStartDelayNumUpDown";
            this.TuningStartDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TuningStartDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.TuningStartDelayNumUpDown.TabIndex = 8;
            this.TuningStartDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TuningStartDelayNumUpDown.ValueChanged += new System.EventHandler(this.TuningStartDelayNumUpDown_ValueChanged);
            // 
            // TuningStartDelayLabel
            // 
            this.TuningStartDelayLabel.AutoSize = true;
            this.TuningStartDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuningStartDelayLabel.Location = new System.Drawing.Point(15, 98);
            this.TuningStartDelayLabel.Name = "TuningStartDelayLabel";
            this.TuningStartDelayLabel.Size = new System.Drawing.Size(138, 13);
            this.TuningStartDelayLabel.TabIndex = 7;
            this.TuningStartDelayLabel.Text = "Tuning Start Delay CW (ms)";
            // 
            // MaximumFrequencyNumUpDown
            // 
            this.MaximumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.MaximumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MaximumFrequencyNumUpDown.MonitorModeDependent = true;
            this.MaximumFrequencyNumUpDown.Name = "MaximumFrequencyNumUpDown";
            this.MaximumFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaximumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MaximumFrequencyNumUpDown.TabIndex = 6;
            this.MaximumFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaximumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MaximumFrequencyNumUpDown_ValueChanged);
            // 
            // MaximumFrequencyLabel
            // 
            this.MaximumFrequencyLabel.AutoSize = true;
            this.MaximumFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaximumFrequencyLabel.Location = new System.Drawing.Point(15, 72);
            this.MaximumFrequencyLabel.Name = "MaximumFrequencyLabel";
            this.MaximumFrequencyLabel.Size = new System.Drawing.Size(153, 13);
            this.MaximumFrequencyLabel.TabIndex = 5;
            this.MaximumFrequencyLabel.Text = "Maximum Frequency CW (kHz)";
            // 
            // MinimumFrequencyNumUpDown
            // 
            this.MinimumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.MinimumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MinimumFrequencyNumUpDown.MonitorModeDependent = true;
            this.MinimumFrequencyNumUpDown.Name = "MinimumFrequencyNumUpDown";
            this.MinimumFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MinimumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MinimumFrequencyNumUpDown.TabIndex = 4;
            this.MinimumFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MinimumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MinimumFrequencyNumUpDown_ValueChanged);
            // 
            // MinimumFrequencyLabel
            // 
            this.MinimumFrequencyLabel.AutoSize = true;
            this.MinimumFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinimumFrequencyLabel.Location = new System.Drawing.Point(15, 46);
            this.MinimumFrequencyLabel.Name = "MinimumFrequencyLabel";
            this.MinimumFrequencyLabel.Size = new System.Drawing.Size(150, 13);
            this.MinimumFrequencyLabel.TabIndex = 3;
            this.MinimumFrequencyLabel.Text = "Minimum Frequency CW (kHz)";
            // 
            // StartFrequencyNumUpDown
            // 
            this.StartFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartFrequencyNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.StartFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.StartFrequencyNumUpDown.MonitorModeDependent = true;
            this.StartFrequencyNumUpDown.Name = "StartFrequencyNumUpDown";
            this.StartFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.StartFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.StartFrequencyNumUpDown.TabIndex = 2;
            this.StartFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.StartFrequencyNumUpDown_ValueChanged);
            // 
            // StartFrequencyLabel
            // 
            this.StartFrequencyLabel.AutoSize = true;
            this.StartFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StartFrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.StartFrequencyLabel.Name = "StartFrequencyLabel";
            this.StartFrequencyLabel.Size = new System.Drawing.Size(131, 13);
            this.StartFrequencyLabel.TabIndex = 1;
            this.StartFrequencyLabel.Text = "Start Frequency CW (kHz)";
            // 
            // TuningParametersDualLevelPulsingDecoupledMinMaxControl
            // 
            this.Controls.Add(this.TuningParametersGroupBox);
            this.Name = "TuningParametersDualLevelPulsingDecoupledMinMaxControl";
            this.Size = new System.Drawing.Size(325, 202);
            this.TuningParametersGroupBox.ResumeLayout(false);
            this.TuningParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStartDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected BaseControls.AEGroupBox TuningParametersGroupBox;
        protected BaseControls.AENumericUpDown StartFrequencyNumUpDown;
        protected BaseControls.AELabel StartFrequencyLabel;
        protected BaseControls.AENumericUpDown TimeoutGammaThresholdNumUpDown;
        protected BaseControls.AELabel TimeoutGammaThresholdLabel;
        protected BaseControls.AENumericUpDown TuningTimeoutNumUpDown;
        protected BaseControls.AELabel TuningTimeoutLabel;
        protected BaseControls.AENumericUpDown TuningStartDelayNumUpDown;
        protected BaseControls.AELabel TuningStartDelayLabel;
        protected BaseControls.AENumericUpDown MaximumFrequencyNumUpDown;
        protected BaseControls.AELabel MaximumFrequencyLabel;
        protected BaseControls.AENumericUpDown MinimumFrequencyNumUpDown;
        protected BaseControls.AELabel MinimumFrequencyLabel;
        protected BaseControls.AEComboBox TimeoutModeComboBox;
        protected BaseControls.AELabel TimeoutModeLabel;
    }
}
