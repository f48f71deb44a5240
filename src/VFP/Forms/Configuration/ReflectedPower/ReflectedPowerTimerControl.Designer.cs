namespace VFP.Forms.Configuration.ReflectedPower
{
    partial class ReflectedPowerTimerControl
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
            this.ReflectedPowerTimerGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FaultResetCountButton = new VFP.Forms.BaseControls.AEButton();
            this.WarningResetCountButton = new VFP.Forms.BaseControls.AEButton();
            this.FaultCountTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.FaultTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.WarningCountTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.WarningTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.WarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerTimerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ReflectedPowerTimerGroupBox
            // 
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultResetCountButton);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningResetCountButton);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultCountTextBox);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultTimeoutNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultThresholdNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningCountTextBox);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningTimeoutNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningThresholdNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultCountLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultTimeoutLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultThresholdLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningCountLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningTimeoutLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.WarningThresholdLabel);
            this.ReflectedPowerTimerGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReflectedPowerTimerGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ReflectedPowerTimerGroupBox.Name = "ReflectedPowerTimerGroupBox";
            this.ReflectedPowerTimerGroupBox.Size = new System.Drawing.Size(282, 263);
            this.ReflectedPowerTimerGroupBox.TabIndex = 0;
            this.ReflectedPowerTimerGroupBox.TabStop = false;
            this.ReflectedPowerTimerGroupBox.Text = "Reflected Power Timer";
            // 
            // FaultResetCountButton
            // 
            this.FaultResetCountButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultResetCountButton.Location = new System.Drawing.Point(184, 217);
            this.FaultResetCountButton.Name = "FaultResetCountButton";
            this.FaultResetCountButton.Size = new System.Drawing.Size(83, 23);
            this.FaultResetCountButton.TabIndex = 13;
            this.FaultResetCountButton.Text = "Reset Count";
            this.FaultResetCountButton.UseVisualStyleBackColor = false;
            this.FaultResetCountButton.Click += new System.EventHandler(this.FaultResetCountButton_Click);
            // 
            // WarningResetCountButton
            // 
            this.WarningResetCountButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningResetCountButton.Location = new System.Drawing.Point(184, 110);
            this.WarningResetCountButton.Name = "WarningResetCountButton";
            this.WarningResetCountButton.Size = new System.Drawing.Size(83, 23);
            this.WarningResetCountButton.TabIndex = 12;
            this.WarningResetCountButton.Text = "Reset Count";
            this.WarningResetCountButton.UseVisualStyleBackColor = false;
            this.WarningResetCountButton.Click += new System.EventHandler(this.WarningResetCountButton_Click);
            // 
            // FaultCountTextBox
            // 
            this.FaultCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultCountTextBox.BackColor = System.Drawing.Color.Linen;
            this.FaultCountTextBox.Location = new System.Drawing.Point(184, 191);
            this.FaultCountTextBox.MaxLength = 10;
            this.FaultCountTextBox.MonitorModeDependent = true;
            this.FaultCountTextBox.Name = "FaultCountTextBox";
            this.FaultCountTextBox.ReadOnly = true;
            this.FaultCountTextBox.Size = new System.Drawing.Size(83, 20);
            this.FaultCountTextBox.TabIndex = 11;
            // 
            // FaultTimeoutNumUpDown
            // 
            this.FaultTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultTimeoutNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.FaultTimeoutNumUpDown.Location = new System.Drawing.Point(185, 165);
            this.FaultTimeoutNumUpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.FaultTimeoutNumUpDown.MonitorModeDependent = true;
            this.FaultTimeoutNumUpDown.Name = "FaultTimeoutNumUpDown";
            this.FaultTimeoutNumUpDown.Size = new System.Drawing.Size(83, 20);
            this.FaultTimeoutNumUpDown.TabIndex = 10;
            this.FaultTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.FaultTimeoutNumUpDown_ValueChanged);
            // 
            // FaultThresholdNumUpDown
            // 
            this.FaultThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultThresholdNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.FaultThresholdNumUpDown.Location = new System.Drawing.Point(184, 139);
            this.FaultThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FaultThresholdNumUpDown.MonitorModeDependent = true;
            this.FaultThresholdNumUpDown.Name = "FaultThresholdNumUpDown";
            this.FaultThresholdNumUpDown.Size = new System.Drawing.Size(85, 20);
            this.FaultThresholdNumUpDown.TabIndex = 9;
            this.FaultThresholdNumUpDown.ValueChanged += new System.EventHandler(this.FaultThresholdNumUpDown_ValueChanged);
            // 
            // WarningCountTextBox
            // 
            this.WarningCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningCountTextBox.BackColor = System.Drawing.Color.Linen;
            this.WarningCountTextBox.Location = new System.Drawing.Point(184, 84);
            this.WarningCountTextBox.MaxLength = 10;
            this.WarningCountTextBox.MonitorModeDependent = true;
            this.WarningCountTextBox.Name = "WarningCountTextBox";
            this.WarningCountTextBox.ReadOnly = true;
            this.WarningCountTextBox.Size = new System.Drawing.Size(84, 20);
            this.WarningCountTextBox.TabIndex = 8;
            // 
            // WarningTimeoutNumUpDown
            // 
            this.WarningTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningTimeoutNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.WarningTimeoutNumUpDown.Location = new System.Drawing.Point(185, 58);
            this.WarningTimeoutNumUpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.WarningTimeoutNumUpDown.MonitorModeDependent = true;
            this.WarningTimeoutNumUpDown.Name = "WarningTimeoutNumUpDown";
            this.WarningTimeoutNumUpDown.Size = new System.Drawing.Size(84, 20);
            this.WarningTimeoutNumUpDown.TabIndex = 7;
            this.WarningTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.WarningTimeoutNumUpDown_ValueChanged);
            // 
            // WarningThresholdNumUpDown
            // 
            this.WarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningThresholdNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.WarningThresholdNumUpDown.Location = new System.Drawing.Point(184, 32);
            this.WarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.WarningThresholdNumUpDown.MonitorModeDependent = true;
            this.WarningThresholdNumUpDown.Name = "WarningThresholdNumUpDown";
            this.WarningThresholdNumUpDown.Size = new System.Drawing.Size(85, 20);
            this.WarningThresholdNumUpDown.TabIndex = 6;
            this.WarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.WarningThresholdNumUpDown_ValueChanged);
            // 
            // FaultCountLabel
            // 
            this.FaultCountLabel.AutoSize = true;
            this.FaultCountLabel.Location = new System.Drawing.Point(18, 194);
            this.FaultCountLabel.Name = "FaultCountLabel";
            this.FaultCountLabel.Size = new System.Drawing.Size(61, 13);
            this.FaultCountLabel.TabIndex = 5;
            this.FaultCountLabel.Text = "Fault Count";
            // 
            // FaultTimeoutLabel
            // 
            this.FaultTimeoutLabel.AutoSize = true;
            this.FaultTimeoutLabel.Location = new System.Drawing.Point(18, 167);
            this.FaultTimeoutLabel.Name = "FaultTimeoutLabel";
            this.FaultTimeoutLabel.Size = new System.Drawing.Size(93, 13);
            this.FaultTimeoutLabel.TabIndex = 4;
            this.FaultTimeoutLabel.Text = "Fault Timeout (ms)";
            // 
            // FaultThresholdLabel
            // 
            this.FaultThresholdLabel.AutoSize = true;
            this.FaultThresholdLabel.Location = new System.Drawing.Point(18, 141);
            this.FaultThresholdLabel.Name = "FaultThresholdLabel";
            this.FaultThresholdLabel.Size = new System.Drawing.Size(100, 13);
            this.FaultThresholdLabel.TabIndex = 3;
            this.FaultThresholdLabel.Text = "Fault Threshold (W)";
            // 
            // WarningCountLabel
            // 
            this.WarningCountLabel.AutoSize = true;
            this.WarningCountLabel.Location = new System.Drawing.Point(18, 87);
            this.WarningCountLabel.Name = "WarningCountLabel";
            this.WarningCountLabel.Size = new System.Drawing.Size(78, 13);
            this.WarningCountLabel.TabIndex = 2;
            this.WarningCountLabel.Text = "Warning Count";
            // 
            // WarningTimeoutLabel
            // 
            this.WarningTimeoutLabel.AutoSize = true;
            this.WarningTimeoutLabel.Location = new System.Drawing.Point(18, 60);
            this.WarningTimeoutLabel.Name = "WarningTimeoutLabel";
            this.WarningTimeoutLabel.Size = new System.Drawing.Size(110, 13);
            this.WarningTimeoutLabel.TabIndex = 1;
            this.WarningTimeoutLabel.Text = "Warning Timeout (ms)";
            // 
            // WarningThresholdLabel
            // 
            this.WarningThresholdLabel.AutoSize = true;
            this.WarningThresholdLabel.Location = new System.Drawing.Point(18, 34);
            this.WarningThresholdLabel.Name = "WarningThresholdLabel";
            this.WarningThresholdLabel.Size = new System.Drawing.Size(117, 13);
            this.WarningThresholdLabel.TabIndex = 0;
            this.WarningThresholdLabel.Text = "Warning Threshold (W)";
            // 
            // ReflectedPowerTimerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ReflectedPowerTimerGroupBox);
            this.Name = "ReflectedPowerTimerControl";
            this.Size = new System.Drawing.Size(282, 263);
            this.ReflectedPowerTimerGroupBox.ResumeLayout(false);
            this.ReflectedPowerTimerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox ReflectedPowerTimerGroupBox;
        protected VFP.Forms.BaseControls.AEButton FaultResetCountButton;
        protected VFP.Forms.BaseControls.AEButton WarningResetCountButton;
        protected VFP.Forms.BaseControls.AETextBox FaultCountTextBox;
        protected VFP.Forms.BaseControls.AENumericUpDown FaultTimeoutNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown FaultThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AETextBox WarningCountTextBox;
        protected VFP.Forms.BaseControls.AENumericUpDown WarningTimeoutNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown WarningThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FaultCountLabel;
        protected VFP.Forms.BaseControls.AELabel FaultTimeoutLabel;
        protected VFP.Forms.BaseControls.AELabel FaultThresholdLabel;
        protected VFP.Forms.BaseControls.AELabel WarningCountLabel;
        protected VFP.Forms.BaseControls.AELabel WarningTimeoutLabel;
        protected VFP.Forms.BaseControls.AELabel WarningThresholdLabel;
    }
}
