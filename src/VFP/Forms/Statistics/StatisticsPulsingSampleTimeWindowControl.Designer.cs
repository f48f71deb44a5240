namespace VFP.Forms.Statistics
{
    partial class StatisticsPulsingSampleTimeWindowControl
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
            this.TimeWindowLabel = new VFP.Forms.BaseControls.AELabel();
            this.TimeWindowNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PulsingSampleCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingSampleCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeWindowNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingSampleCountNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.TimeWindowLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.TimeWindowNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.PulsingSampleCountLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.PulsingSampleCountNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(500, 79);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // TimeWindowLabel
            // 
            this.TimeWindowLabel.AutoSize = true;
            this.TimeWindowLabel.Location = new System.Drawing.Point(6, 49);
            this.TimeWindowLabel.Name = "TimeWindowLabel";
            this.TimeWindowLabel.Size = new System.Drawing.Size(72, 13);
            this.TimeWindowLabel.TabIndex = 22;
            this.TimeWindowLabel.Text = "Time Window";
            // 
            // TimeWindowNumUpDown
            // 
            this.TimeWindowNumUpDown.Location = new System.Drawing.Point(152, 47);
            this.TimeWindowNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TimeWindowNumUpDown.MonitorModeDependent = false;
            this.TimeWindowNumUpDown.Name = "TimeWindowNumUpDown";
            this.TimeWindowNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.TimeWindowNumUpDown.TabIndex = 21;
            this.TimeWindowNumUpDown.ValueChanged += new System.EventHandler(this.TimeWindowNumUpDown_ValueChanged);
            // 
            // PulsingSampleCountLabel
            // 
            this.PulsingSampleCountLabel.AutoSize = true;
            this.PulsingSampleCountLabel.Location = new System.Drawing.Point(6, 16);
            this.PulsingSampleCountLabel.Name = "PulsingSampleCountLabel";
            this.PulsingSampleCountLabel.Size = new System.Drawing.Size(130, 26);
            this.PulsingSampleCountLabel.TabIndex = 20;
            this.PulsingSampleCountLabel.Text = "Pulsing Freq / Duty Cycle \r\nSample Count";
            // 
            // PulsingSampleCountNumUpDown
            // 
            this.PulsingSampleCountNumUpDown.Location = new System.Drawing.Point(152, 16);
            this.PulsingSampleCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PulsingSampleCountNumUpDown.MonitorModeDependent = false;
            this.PulsingSampleCountNumUpDown.Name = "PulsingSampleCountNumUpDown";
            this.PulsingSampleCountNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.PulsingSampleCountNumUpDown.TabIndex = 19;
            this.PulsingSampleCountNumUpDown.ValueChanged += new System.EventHandler(this.PulsingSampleCountNumUpDown_ValueChanged);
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
            // StatisticsPulsingSampleTimeWindowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Name = "StatisticsPulsingSampleTimeWindowControl";
            this.Size = new System.Drawing.Size(500, 79);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeWindowNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingSampleCountNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AEGroupBox StatisticsParamGroupBox;
        protected VFP.Forms.BaseControls.AELabel TimeWindowLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown TimeWindowNumUpDown;
        protected VFP.Forms.BaseControls.AELabel PulsingSampleCountLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulsingSampleCountNumUpDown;
    }
}
