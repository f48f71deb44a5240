namespace VFP.Forms.Statistics
{
    partial class StatisticsPulseSyncAverageingMaxTimeControl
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
            this.AveragingMaxTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.AveragingMaxTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AveragingMaxTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.BorderWidth = 1F;
            this.StatisticsParamGroupBox.Controls.Add(this.AveragingMaxTimeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.AveragingMaxTimeNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ReadButton);
            this.StatisticsParamGroupBox.Controls.Add(this.SendButton);
            this.StatisticsParamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsParamGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsParamGroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.StatisticsParamGroupBox.Name = "StatisticsParamGroupBox";
            this.StatisticsParamGroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(667, 65);
            this.StatisticsParamGroupBox.TabIndex = 0;
            this.StatisticsParamGroupBox.TabStop = false;
            // 
            // AveragingMaxTimeLabel
            // 
            this.AveragingMaxTimeLabel.AutoSize = true;
            this.AveragingMaxTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AveragingMaxTimeLabel.Location = new System.Drawing.Point(8, 22);
            this.AveragingMaxTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AveragingMaxTimeLabel.Name = "AveragingMaxTimeLabel";
            this.AveragingMaxTimeLabel.Size = new System.Drawing.Size(165, 17);
            this.AveragingMaxTimeLabel.TabIndex = 20;
            this.AveragingMaxTimeLabel.Text = "Averaging Max Time (μs)";
            // 
            // AveragingMaxTimeNumUpDown
            // 
            this.AveragingMaxTimeNumUpDown.Location = new System.Drawing.Point(203, 20);
            this.AveragingMaxTimeNumUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AveragingMaxTimeNumUpDown.Maximum = new decimal(new int[] {
            655350,
            0,
            0,
            0});
            this.AveragingMaxTimeNumUpDown.MonitorModeDependent = false;
            this.AveragingMaxTimeNumUpDown.Name = "AveragingMaxTimeNumUpDown";
            this.AveragingMaxTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.AveragingMaxTimeNumUpDown.Size = new System.Drawing.Size(115, 22);
            this.AveragingMaxTimeNumUpDown.TabIndex = 19;
            this.AveragingMaxTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AveragingMaxTimeNumUpDown.ValueChanged += new System.EventHandler(this.AveragingMaxTimeNumUpDown_ValueChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(451, 16);
            this.ReadButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
            this.SendButton.Location = new System.Drawing.Point(559, 16);
            this.SendButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(100, 28);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // StatisticsPulseSyncAverageingMaxTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsParamGroupBox);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "StatisticsPulseSyncAverageingMaxTimeControl";
            this.Size = new System.Drawing.Size(667, 65);
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AveragingMaxTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AEGroupBox StatisticsParamGroupBox;
        protected VFP.Forms.BaseControls.AELabel AveragingMaxTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown AveragingMaxTimeNumUpDown;
    }
}
