namespace VFP.Forms.Statistics
{
    partial class StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl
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
            this.StatisticsParamGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RequestedRflPulseMaskState1NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RequestedRflPulseMaskState0NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ActualRflPulseMaskState1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.aeLabel1 = new VFP.Forms.BaseControls.AELabel();
            this.aeLabel2 = new VFP.Forms.BaseControls.AELabel();
            this.ActualRflPulseMaskState0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.aeLabel3 = new VFP.Forms.BaseControls.AELabel();
            this.aeLabel4 = new VFP.Forms.BaseControls.AELabel();
            this.PulseMaskModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskState1NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RequestedPulseMaskState0NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.PulseMaskModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ActualPulseMaskState1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualPulseMaskState1Label = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskState1Label = new VFP.Forms.BaseControls.AELabel();
            this.ActualPulseMaskState0TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualPulseMaskState0Label = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskState0Label = new VFP.Forms.BaseControls.AELabel();
            this.AcquisitionModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.AcquisitionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulseSampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseFreqDutySampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedRflPulseMaskState1NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedRflPulseMaskState0NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.BorderWidth = 1F;
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedRflPulseMaskState1NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedRflPulseMaskState0NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualRflPulseMaskState1TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.aeLabel1);
            this.StatisticsParamGroupBox.Controls.Add(this.aeLabel2);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualRflPulseMaskState0TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.aeLabel3);
            this.StatisticsParamGroupBox.Controls.Add(this.aeLabel4);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseMaskModeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0NumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseMaskModeComboBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState1Label);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0TextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskState0Label);
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeComboBox);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseSampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.PulseFreqDutySampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateNumUpDown);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(901, 259);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // RequestedRflPulseMaskState1NumUpDown
            // 
            this.RequestedRflPulseMaskState1NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedRflPulseMaskState1NumUpDown.DecimalPlaces = 1;
            this.RequestedRflPulseMaskState1NumUpDown.Location = new System.Drawing.Point(805, 105);
            this.RequestedRflPulseMaskState1NumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.RequestedRflPulseMaskState1NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedRflPulseMaskState1NumUpDown.MonitorModeDependent = false;
            this.RequestedRflPulseMaskState1NumUpDown.Name = "RequestedRflPulseMaskState1NumUpDown";
            this.RequestedRflPulseMaskState1NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RequestedRflPulseMaskState1NumUpDown.Size = new System.Drawing.Size(80, 22);
            this.RequestedRflPulseMaskState1NumUpDown.TabIndex = 29;
            this.RequestedRflPulseMaskState1NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedRflPulseMaskState1NumUpDown.ValueChanged += new System.EventHandler(this.RequestedRflPulseMaskState1NumUpDown_ValueChanged);
            // 
            // RequestedRflPulseMaskState0NumUpDown
            // 
            this.RequestedRflPulseMaskState0NumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedRflPulseMaskState0NumUpDown.DecimalPlaces = 1;
            this.RequestedRflPulseMaskState0NumUpDown.Location = new System.Drawing.Point(481, 107);
            this.RequestedRflPulseMaskState0NumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.RequestedRflPulseMaskState0NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedRflPulseMaskState0NumUpDown.MonitorModeDependent = false;
            this.RequestedRflPulseMaskState0NumUpDown.Name = "RequestedRflPulseMaskState0NumUpDown";
            this.RequestedRflPulseMaskState0NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RequestedRflPulseMaskState0NumUpDown.Size = new System.Drawing.Size(80, 22);
            this.RequestedRflPulseMaskState0NumUpDown.TabIndex = 28;
            this.RequestedRflPulseMaskState0NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedRflPulseMaskState0NumUpDown.ValueChanged += new System.EventHandler(this.RequestedRflPulseMaskState0NumUpDown_ValueChanged);
            // 
            // ActualRflPulseMaskState1TextBox
            // 
            this.ActualRflPulseMaskState1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualRflPulseMaskState1TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualRflPulseMaskState1TextBox.Location = new System.Drawing.Point(805, 146);
            this.ActualRflPulseMaskState1TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ActualRflPulseMaskState1TextBox.MonitorModeDependent = false;
            this.ActualRflPulseMaskState1TextBox.Name = "ActualRflPulseMaskState1TextBox";
            this.ActualRflPulseMaskState1TextBox.ReadOnly = true;
            this.ActualRflPulseMaskState1TextBox.Size = new System.Drawing.Size(78, 22);
            this.ActualRflPulseMaskState1TextBox.TabIndex = 27;
            // 
            // aeLabel1
            // 
            this.aeLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aeLabel1.AutoSize = true;
            this.aeLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel1.Location = new System.Drawing.Point(599, 142);
            this.aeLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aeLabel1.Name = "aeLabel1";
            this.aeLabel1.Size = new System.Drawing.Size(154, 34);
            this.aeLabel1.TabIndex = 26;
            this.aeLabel1.Text = "Actual Rfl Power Pulse \r\nMask Time State 1 (%)";
            // 
            // aeLabel2
            // 
            this.aeLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aeLabel2.AutoSize = true;
            this.aeLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel2.Location = new System.Drawing.Point(599, 102);
            this.aeLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aeLabel2.Name = "aeLabel2";
            this.aeLabel2.Size = new System.Drawing.Size(184, 34);
            this.aeLabel2.TabIndex = 25;
            this.aeLabel2.Text = "Requested Rfl Power Pulse \r\nMask Time State 1 (%)";
            // 
            // ActualRflPulseMaskState0TextBox
            // 
            this.ActualRflPulseMaskState0TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActualRflPulseMaskState0TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualRflPulseMaskState0TextBox.Location = new System.Drawing.Point(481, 146);
            this.ActualRflPulseMaskState0TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ActualRflPulseMaskState0TextBox.MonitorModeDependent = false;
            this.ActualRflPulseMaskState0TextBox.Name = "ActualRflPulseMaskState0TextBox";
            this.ActualRflPulseMaskState0TextBox.ReadOnly = true;
            this.ActualRflPulseMaskState0TextBox.Size = new System.Drawing.Size(78, 22);
            this.ActualRflPulseMaskState0TextBox.TabIndex = 24;
            // 
            // aeLabel3
            // 
            this.aeLabel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.aeLabel3.AutoSize = true;
            this.aeLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel3.Location = new System.Drawing.Point(275, 142);
            this.aeLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aeLabel3.Name = "aeLabel3";
            this.aeLabel3.Size = new System.Drawing.Size(154, 34);
            this.aeLabel3.TabIndex = 23;
            this.aeLabel3.Text = "Actual Rfl Power Pulse \r\nMask Time State 0 (%)";
            // 
            // aeLabel4
            // 
            this.aeLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.aeLabel4.AutoSize = true;
            this.aeLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel4.Location = new System.Drawing.Point(275, 102);
            this.aeLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aeLabel4.Name = "aeLabel4";
            this.aeLabel4.Size = new System.Drawing.Size(184, 34);
            this.aeLabel4.TabIndex = 22;
            this.aeLabel4.Text = "Requested Rfl Power Pulse \r\nMask Time State 0 (%)";
            // 
            // PulseMaskModeLabel
            // 
            this.PulseMaskModeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaskModeLabel.AutoSize = true;
            this.PulseMaskModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseMaskModeLabel.Location = new System.Drawing.Point(599, 191);
            this.PulseMaskModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PulseMaskModeLabel.Name = "PulseMaskModeLabel";
            this.PulseMaskModeLabel.Size = new System.Drawing.Size(119, 17);
            this.PulseMaskModeLabel.TabIndex = 21;
            this.PulseMaskModeLabel.Text = "Pulse Mask Mode";
            // 
            // RequestedPulseMaskState1NumUpDown
            // 
            this.RequestedPulseMaskState1NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState1NumUpDown.Location = new System.Drawing.Point(805, 23);
            this.RequestedPulseMaskState1NumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.RequestedPulseMaskState1NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState1NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState1NumUpDown.Name = "RequestedPulseMaskState1NumUpDown";
            this.RequestedPulseMaskState1NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RequestedPulseMaskState1NumUpDown.Size = new System.Drawing.Size(80, 22);
            this.RequestedPulseMaskState1NumUpDown.TabIndex = 20;
            this.RequestedPulseMaskState1NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedPulseMaskState1NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState1NumUpDown_ValueChanged);
            // 
            // RequestedPulseMaskState0NumUpDown
            // 
            this.RequestedPulseMaskState0NumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedPulseMaskState0NumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskState0NumUpDown.Location = new System.Drawing.Point(481, 25);
            this.RequestedPulseMaskState0NumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.RequestedPulseMaskState0NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskState0NumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskState0NumUpDown.Name = "RequestedPulseMaskState0NumUpDown";
            this.RequestedPulseMaskState0NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RequestedPulseMaskState0NumUpDown.Size = new System.Drawing.Size(80, 22);
            this.RequestedPulseMaskState0NumUpDown.TabIndex = 19;
            this.RequestedPulseMaskState0NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RequestedPulseMaskState0NumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskState0NumUpDown_ValueChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(685, 223);
            this.ReadButton.Margin = new System.Windows.Forms.Padding(4);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(100, 28);
            this.ReadButton.TabIndex = 18;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(793, 223);
            this.SendButton.Margin = new System.Windows.Forms.Padding(4);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(100, 28);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // PulseMaskModeComboBox
            // 
            this.PulseMaskModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaskModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseMaskModeComboBox.FormattingEnabled = true;
            this.PulseMaskModeComboBox.Items.AddRange(new object[] {
            "Time Mode",
            "% Mode"});
            this.PulseMaskModeComboBox.Location = new System.Drawing.Point(805, 185);
            this.PulseMaskModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.PulseMaskModeComboBox.Name = "PulseMaskModeComboBox";
            this.PulseMaskModeComboBox.Size = new System.Drawing.Size(78, 23);
            this.PulseMaskModeComboBox.TabIndex = 16;
            this.PulseMaskModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseMaskModeComboBox_SelectedIndexChanged);
            // 
            // ActualPulseMaskState1TextBox
            // 
            this.ActualPulseMaskState1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState1TextBox.Location = new System.Drawing.Point(805, 64);
            this.ActualPulseMaskState1TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ActualPulseMaskState1TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState1TextBox.Name = "ActualPulseMaskState1TextBox";
            this.ActualPulseMaskState1TextBox.ReadOnly = true;
            this.ActualPulseMaskState1TextBox.Size = new System.Drawing.Size(78, 22);
            this.ActualPulseMaskState1TextBox.TabIndex = 15;
            // 
            // ActualPulseMaskState1Label
            // 
            this.ActualPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskState1Label.AutoSize = true;
            this.ActualPulseMaskState1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualPulseMaskState1Label.Location = new System.Drawing.Point(599, 60);
            this.ActualPulseMaskState1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ActualPulseMaskState1Label.Name = "ActualPulseMaskState1Label";
            this.ActualPulseMaskState1Label.Size = new System.Drawing.Size(123, 34);
            this.ActualPulseMaskState1Label.TabIndex = 14;
            this.ActualPulseMaskState1Label.Text = "Actual Pulse Mask\r\nTime State 1 (μs)";
            // 
            // RequestedPulseMaskState1Label
            // 
            this.RequestedPulseMaskState1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskState1Label.AutoSize = true;
            this.RequestedPulseMaskState1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RequestedPulseMaskState1Label.Location = new System.Drawing.Point(599, 20);
            this.RequestedPulseMaskState1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RequestedPulseMaskState1Label.Name = "RequestedPulseMaskState1Label";
            this.RequestedPulseMaskState1Label.Size = new System.Drawing.Size(153, 34);
            this.RequestedPulseMaskState1Label.TabIndex = 12;
            this.RequestedPulseMaskState1Label.Text = "Requested Pulse Mask\r\nTime State 1 (μs)";
            // 
            // ActualPulseMaskState0TextBox
            // 
            this.ActualPulseMaskState0TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActualPulseMaskState0TextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualPulseMaskState0TextBox.Location = new System.Drawing.Point(481, 64);
            this.ActualPulseMaskState0TextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ActualPulseMaskState0TextBox.MonitorModeDependent = false;
            this.ActualPulseMaskState0TextBox.Name = "ActualPulseMaskState0TextBox";
            this.ActualPulseMaskState0TextBox.ReadOnly = true;
            this.ActualPulseMaskState0TextBox.Size = new System.Drawing.Size(78, 22);
            this.ActualPulseMaskState0TextBox.TabIndex = 11;
            // 
            // ActualPulseMaskState0Label
            // 
            this.ActualPulseMaskState0Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActualPulseMaskState0Label.AutoSize = true;
            this.ActualPulseMaskState0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualPulseMaskState0Label.Location = new System.Drawing.Point(275, 60);
            this.ActualPulseMaskState0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ActualPulseMaskState0Label.Name = "ActualPulseMaskState0Label";
            this.ActualPulseMaskState0Label.Size = new System.Drawing.Size(123, 34);
            this.ActualPulseMaskState0Label.TabIndex = 10;
            this.ActualPulseMaskState0Label.Text = "Actual Pulse Mask\r\nTime State 0 (μs)";
            // 
            // RequestedPulseMaskState0Label
            // 
            this.RequestedPulseMaskState0Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RequestedPulseMaskState0Label.AutoSize = true;
            this.RequestedPulseMaskState0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RequestedPulseMaskState0Label.Location = new System.Drawing.Point(275, 20);
            this.RequestedPulseMaskState0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RequestedPulseMaskState0Label.Name = "RequestedPulseMaskState0Label";
            this.RequestedPulseMaskState0Label.Size = new System.Drawing.Size(153, 34);
            this.RequestedPulseMaskState0Label.TabIndex = 8;
            this.RequestedPulseMaskState0Label.Text = "Requested Pulse Mask\r\nTime State 0 (μs)";
            // 
            // AcquisitionModeLabel
            // 
            this.AcquisitionModeLabel.AutoSize = true;
            this.AcquisitionModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AcquisitionModeLabel.Location = new System.Drawing.Point(8, 149);
            this.AcquisitionModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AcquisitionModeLabel.Name = "AcquisitionModeLabel";
            this.AcquisitionModeLabel.Size = new System.Drawing.Size(115, 17);
            this.AcquisitionModeLabel.TabIndex = 7;
            this.AcquisitionModeLabel.Text = "Acquisition Mode";
            // 
            // AcquisitionModeComboBox
            // 
            this.AcquisitionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AcquisitionModeComboBox.FormattingEnabled = true;
            this.AcquisitionModeComboBox.Items.AddRange(new object[] {
            "Sample",
            "Pulse"});
            this.AcquisitionModeComboBox.Location = new System.Drawing.Point(182, 145);
            this.AcquisitionModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.AcquisitionModeComboBox.Name = "AcquisitionModeComboBox";
            this.AcquisitionModeComboBox.Size = new System.Drawing.Size(78, 23);
            this.AcquisitionModeComboBox.TabIndex = 6;
            this.AcquisitionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.AcquisitionModeComboBox_SelectedIndexChanged);
            // 
            // PulseSampleCountLabel
            // 
            this.PulseSampleCountLabel.AutoSize = true;
            this.PulseSampleCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSampleCountLabel.Location = new System.Drawing.Point(8, 101);
            this.PulseSampleCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PulseSampleCountLabel.Name = "PulseSampleCountLabel";
            this.PulseSampleCountLabel.Size = new System.Drawing.Size(155, 34);
            this.PulseSampleCountLabel.TabIndex = 5;
            this.PulseSampleCountLabel.Text = "Pulse Freq / Duty Cycle\r\nSample Count";
            // 
            // PulseFreqDutySampleCountNumUpDown
            // 
            this.PulseFreqDutySampleCountNumUpDown.Location = new System.Drawing.Point(182, 105);
            this.PulseFreqDutySampleCountNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PulseFreqDutySampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PulseFreqDutySampleCountNumUpDown.MonitorModeDependent = false;
            this.PulseFreqDutySampleCountNumUpDown.Name = "PulseFreqDutySampleCountNumUpDown";
            this.PulseFreqDutySampleCountNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.PulseFreqDutySampleCountNumUpDown.Size = new System.Drawing.Size(80, 22);
            this.PulseFreqDutySampleCountNumUpDown.TabIndex = 4;
            this.PulseFreqDutySampleCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PulseFreqDutySampleCountNumUpDown.ValueChanged += new System.EventHandler(this.PulseFreqDutySampleCountNumUpDown_ValueChanged);
            // 
            // SampleCountLabel
            // 
            this.SampleCountLabel.AutoSize = true;
            this.SampleCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SampleCountLabel.Location = new System.Drawing.Point(8, 66);
            this.SampleCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SampleCountLabel.Name = "SampleCountLabel";
            this.SampleCountLabel.Size = new System.Drawing.Size(96, 17);
            this.SampleCountLabel.TabIndex = 3;
            this.SampleCountLabel.Text = "Sample Count";
            // 
            // SampleCountNumUpDown
            // 
            this.SampleCountNumUpDown.Location = new System.Drawing.Point(182, 64);
            this.SampleCountNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleCountNumUpDown.MonitorModeDependent = false;
            this.SampleCountNumUpDown.Name = "SampleCountNumUpDown";
            this.SampleCountNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SampleCountNumUpDown.Size = new System.Drawing.Size(80, 22);
            this.SampleCountNumUpDown.TabIndex = 2;
            this.SampleCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SampleCountNumUpDown.ValueChanged += new System.EventHandler(this.SampleCountNumUpDown_ValueChanged);
            // 
            // SampleRateLabel
            // 
            this.SampleRateLabel.AutoSize = true;
            this.SampleRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SampleRateLabel.Location = new System.Drawing.Point(8, 26);
            this.SampleRateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SampleRateLabel.Name = "SampleRateLabel";
            this.SampleRateLabel.Size = new System.Drawing.Size(118, 17);
            this.SampleRateLabel.TabIndex = 1;
            this.SampleRateLabel.Text = "Sample Rate (μs)";
            // 
            // SampleRateNumUpDown
            // 
            this.SampleRateNumUpDown.Location = new System.Drawing.Point(182, 23);
            this.SampleRateNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SampleRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleRateNumUpDown.MonitorModeDependent = false;
            this.SampleRateNumUpDown.Name = "SampleRateNumUpDown";
            this.SampleRateNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SampleRateNumUpDown.Size = new System.Drawing.Size(80, 22);
            this.SampleRateNumUpDown.TabIndex = 0;
            this.SampleRateNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SampleRateNumUpDown.ValueChanged += new System.EventHandler(this.SampleRateNumUpDown_ValueChanged);
            // 
            // StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StatisticsParametersDualPulsingAcquisitionPercentModeReflectedControl";
            this.Size = new System.Drawing.Size(901, 259);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedRflPulseMaskState1NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedRflPulseMaskState0NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState1NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskState0NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseFreqDutySampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AENumericUpDown SampleRateNumUpDown;
        protected VFP.Forms.BaseControls.AELabel AcquisitionModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox AcquisitionModeComboBox;
        protected VFP.Forms.BaseControls.AELabel PulseSampleCountLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulseFreqDutySampleCountNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SampleCountLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SampleCountNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SampleRateLabel;
        protected VFP.Forms.BaseControls.AELabel RequestedPulseMaskState0Label;
        protected VFP.Forms.BaseControls.AETextBox ActualPulseMaskState1TextBox;
        protected VFP.Forms.BaseControls.AELabel ActualPulseMaskState1Label;
        protected VFP.Forms.BaseControls.AELabel RequestedPulseMaskState1Label;
        protected VFP.Forms.BaseControls.AETextBox ActualPulseMaskState0TextBox;
        protected VFP.Forms.BaseControls.AELabel ActualPulseMaskState0Label;
        protected VFP.Forms.BaseControls.AENumericUpDown RequestedPulseMaskState1NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RequestedPulseMaskState0NumUpDown;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AEComboBox PulseMaskModeComboBox;
        protected VFP.Forms.BaseControls.AEGroupBox StatisticsParamGroupBox;
        private VFP.Forms.BaseControls.AELabel PulseMaskModeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown RequestedRflPulseMaskState1NumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown RequestedRflPulseMaskState0NumUpDown;
        protected VFP.Forms.BaseControls.AETextBox ActualRflPulseMaskState1TextBox;
        protected VFP.Forms.BaseControls.AELabel aeLabel1;
        protected VFP.Forms.BaseControls.AELabel aeLabel2;
        protected VFP.Forms.BaseControls.AETextBox ActualRflPulseMaskState0TextBox;
        protected VFP.Forms.BaseControls.AELabel aeLabel3;
        protected VFP.Forms.BaseControls.AELabel aeLabel4;
    }
}
