namespace VFP.Forms.Configuration.Frequency
{
    partial class TuningParametersAlgorithm4Control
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
            this.LoopGainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.LoopGainLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerSearchLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ForwardPowerSearchLimitLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaxTuningRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxTuningRateLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoopGainNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerSearchLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningParametersGroupBox
            // 
            this.TuningParametersGroupBox.BorderWidth = 1F;
            this.TuningParametersGroupBox.Controls.Add(this.LoopGainNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.LoopGainLabel);
            this.TuningParametersGroupBox.Controls.Add(this.ForwardPowerSearchLimitNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.ForwardPowerSearchLimitLabel);
            this.TuningParametersGroupBox.Controls.Add(this.MaxTuningRateNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.MaxTuningRateLabel);
            this.TuningParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningParametersGroupBox.Name = "TuningParametersGroupBox";
            this.TuningParametersGroupBox.Size = new System.Drawing.Size(346, 104);
            this.TuningParametersGroupBox.TabIndex = 1;
            this.TuningParametersGroupBox.TabStop = false;
            // 
            // LoopGainNumUpDown
            // 
            this.LoopGainNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LoopGainNumUpDown.Location = new System.Drawing.Point(243, 70);
            this.LoopGainNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LoopGainNumUpDown.MonitorModeDependent = true;
            this.LoopGainNumUpDown.Name = "LoopGainNumUpDown";
            this.LoopGainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.LoopGainNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.LoopGainNumUpDown.TabIndex = 6;
            this.LoopGainNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LoopGainNumUpDown.ValueChanged += new System.EventHandler(this.LoopGainNumUpDown_ValueChanged);
            // 
            // LoopGainLabel
            // 
            this.LoopGainLabel.AutoSize = true;
            this.LoopGainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.LoopGainLabel.Location = new System.Drawing.Point(15, 72);
            this.LoopGainLabel.Name = "LoopGainLabel";
            this.LoopGainLabel.Size = new System.Drawing.Size(74, 17);
            this.LoopGainLabel.TabIndex = 5;
            this.LoopGainLabel.Text = "Loop Gain";
            // 
            // ForwardPowerSearchLimitNumUpDown
            // 
            this.ForwardPowerSearchLimitNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerSearchLimitNumUpDown.Location = new System.Drawing.Point(243, 44);
            this.ForwardPowerSearchLimitNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ForwardPowerSearchLimitNumUpDown.MonitorModeDependent = true;
            this.ForwardPowerSearchLimitNumUpDown.Name = "ForwardPowerSearchLimitNumUpDown";
            this.ForwardPowerSearchLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ForwardPowerSearchLimitNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.ForwardPowerSearchLimitNumUpDown.TabIndex = 4;
            this.ForwardPowerSearchLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ForwardPowerSearchLimitNumUpDown.ValueChanged += new System.EventHandler(this.ForwardPowerSearchLimitNumUpDown_ValueChanged);
            // 
            // ForwardPowerSearchLimitLabel
            // 
            this.ForwardPowerSearchLimitLabel.AutoSize = true;
            this.ForwardPowerSearchLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerSearchLimitLabel.Location = new System.Drawing.Point(15, 46);
            this.ForwardPowerSearchLimitLabel.Name = "ForwardPowerSearchLimitLabel";
            this.ForwardPowerSearchLimitLabel.Size = new System.Drawing.Size(184, 17);
            this.ForwardPowerSearchLimitLabel.TabIndex = 3;
            this.ForwardPowerSearchLimitLabel.Text = "Forward Power Search Limit";
            // 
            // MaxTuningRateNumUpDown
            // 
            this.MaxTuningRateNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxTuningRateNumUpDown.Location = new System.Drawing.Point(243, 18);
            this.MaxTuningRateNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxTuningRateNumUpDown.MonitorModeDependent = true;
            this.MaxTuningRateNumUpDown.Name = "MaxTuningRateNumUpDown";
            this.MaxTuningRateNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaxTuningRateNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.MaxTuningRateNumUpDown.TabIndex = 2;
            this.MaxTuningRateNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxTuningRateNumUpDown.ValueChanged += new System.EventHandler(this.MaxTuningRateNumUpDown_ValueChanged);
            // 
            // MaxTuningRateLabel
            // 
            this.MaxTuningRateLabel.AutoSize = true;
            this.MaxTuningRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxTuningRateLabel.Location = new System.Drawing.Point(15, 20);
            this.MaxTuningRateLabel.Name = "MaxTuningRateLabel";
            this.MaxTuningRateLabel.Size = new System.Drawing.Size(147, 17);
            this.MaxTuningRateLabel.TabIndex = 1;
            this.MaxTuningRateLabel.Text = "Max Tuning Rate (ms)";
            // 
            // TuningParametersAlgorithm4Control
            // 
            this.Controls.Add(this.TuningParametersGroupBox);
            this.Name = "TuningParametersAlgorithm4Control";
            this.Size = new System.Drawing.Size(346, 104);
            this.TuningParametersGroupBox.ResumeLayout(false);
            this.TuningParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoopGainNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerSearchLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningRateNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox TuningParametersGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown MaxTuningRateNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MaxTuningRateLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown LoopGainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel LoopGainLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown ForwardPowerSearchLimitNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ForwardPowerSearchLimitLabel;
    }
}
