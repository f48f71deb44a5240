namespace VFP.Forms.Statistics
{
    partial class StatisticsSampleParamsControl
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsParamGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.SampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.SampleRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.SampleRateNumUpDown);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(500, 79);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(338, 50);
            this.ReadButton.MonitorModeDependent = false;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 18;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(419, 50);
            this.SendButton.MonitorModeDependent = false;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // SampleCountLabel
            // 
            this.SampleCountLabel.AutoSize = true;
            this.SampleCountLabel.Location = new System.Drawing.Point(6, 54);
            this.SampleCountLabel.Name = "SampleCountLabel";
            this.SampleCountLabel.Size = new System.Drawing.Size(73, 13);
            this.SampleCountLabel.TabIndex = 3;
            this.SampleCountLabel.Text = "Sample Count";
            // 
            // SampleCountNumUpDown
            // 
            this.SampleCountNumUpDown.Location = new System.Drawing.Point(131, 52);
            this.SampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleCountNumUpDown.MonitorModeDependent = false;
            this.SampleCountNumUpDown.Name = "SampleCountNumUpDown";
            this.SampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleCountNumUpDown.TabIndex = 2;
            this.SampleCountNumUpDown.ValueChanged += new System.EventHandler(this.SampleCountNumUpDown_ValueChanged);
            // 
            // SampleRateLabel
            // 
            this.SampleRateLabel.AutoSize = true;
            this.SampleRateLabel.Location = new System.Drawing.Point(6, 21);
            this.SampleRateLabel.Name = "SampleRateLabel";
            this.SampleRateLabel.Size = new System.Drawing.Size(88, 13);
            this.SampleRateLabel.TabIndex = 1;
            this.SampleRateLabel.Text = "Sample Rate (μs)";
            // 
            // SampleRateNumUpDown
            // 
            this.SampleRateNumUpDown.Location = new System.Drawing.Point(131, 19);
            this.SampleRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SampleRateNumUpDown.MonitorModeDependent = false;
            this.SampleRateNumUpDown.Name = "SampleRateNumUpDown";
            this.SampleRateNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.SampleRateNumUpDown.TabIndex = 0;
            this.SampleRateNumUpDown.ValueChanged += new System.EventHandler(this.SampleRateNumUpDown_ValueChanged);
            // 
            // StatisticsSampleParamsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Name = "StatisticsSampleParamsControl";
            this.Size = new System.Drawing.Size(500, 79);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AENumericUpDown SampleRateNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SampleCountLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SampleCountNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SampleRateLabel;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AEGroupBox StatisticsParamGroupBox;
    }
}
