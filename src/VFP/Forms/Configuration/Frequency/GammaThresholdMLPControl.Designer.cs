namespace VFP.Forms.Configuration.Frequency
{
    partial class GammaThresholdMLPControl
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
            this.ThresholdGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MaxCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.LowTuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.LowTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.HighTuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.RetuningNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RetuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ThresholdGroupBox
            // 
            this.ThresholdGroupBox.BorderWidth = 1F;
            this.ThresholdGroupBox.Controls.Add(this.MaxCountNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.MaxCountLabel);
            this.ThresholdGroupBox.Controls.Add(this.LowTuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.LowTuningLabel);
            this.ThresholdGroupBox.Controls.Add(this.HighTuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.HighTuningLabel);
            this.ThresholdGroupBox.Controls.Add(this.RetuningNumUpDown);
            this.ThresholdGroupBox.Controls.Add(this.RetuningLabel);
            this.ThresholdGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThresholdGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThresholdGroupBox.Name = "ThresholdGroupBox";
            this.ThresholdGroupBox.Size = new System.Drawing.Size(325, 123);
            this.ThresholdGroupBox.TabIndex = 0;
            this.ThresholdGroupBox.TabStop = false;
            this.ThresholdGroupBox.Text = "Threshold";
            // 
            // MaxCountNumUpDown
            // 
            this.MaxCountNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxCountNumUpDown.Location = new System.Drawing.Point(222, 96);
            this.MaxCountNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxCountNumUpDown.MonitorModeDependent = true;
            this.MaxCountNumUpDown.Name = "MaxCountNumUpDown";
            this.MaxCountNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaxCountNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.MaxCountNumUpDown.TabIndex = 10;
            this.MaxCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxCountNumUpDown.ValueChanged += new System.EventHandler(this.MaxCountCWNumUpDown_ValueChanged);
            // 
            // MaxCountLabel
            // 
            this.MaxCountLabel.AutoSize = true;
            this.MaxCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxCountLabel.Location = new System.Drawing.Point(15, 98);
            this.MaxCountLabel.Name = "MaxCountLabel";
            this.MaxCountLabel.Size = new System.Drawing.Size(74, 17);
            this.MaxCountLabel.TabIndex = 9;
            this.MaxCountLabel.Text = "Max Count";
            // 
            // LowTuningNumUpDown
            // 
            this.LowTuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LowTuningNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.LowTuningNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LowTuningNumUpDown.MonitorModeDependent = true;
            this.LowTuningNumUpDown.Name = "LowTuningNumUpDown";
            this.LowTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.LowTuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.LowTuningNumUpDown.TabIndex = 8;
            this.LowTuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LowTuningNumUpDown.ValueChanged += new System.EventHandler(this.LowTuningNumUpDown_ValueChanged);
            // 
            // LowTuningLabel
            // 
            this.LowTuningLabel.AutoSize = true;
            this.LowTuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.LowTuningLabel.Location = new System.Drawing.Point(15, 72);
            this.LowTuningLabel.Name = "LowTuningLabel";
            this.LowTuningLabel.Size = new System.Drawing.Size(175, 17);
            this.LowTuningLabel.TabIndex = 7;
            this.LowTuningLabel.Text = "Low Tuning Threshold CW";
            // 
            // HighTuningNumUpDown
            // 
            this.HighTuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighTuningNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.HighTuningNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.HighTuningNumUpDown.MonitorModeDependent = true;
            this.HighTuningNumUpDown.Name = "HighTuningNumUpDown";
            this.HighTuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighTuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.HighTuningNumUpDown.TabIndex = 6;
            this.HighTuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HighTuningNumUpDown.ValueChanged += new System.EventHandler(this.HighTuningNumUpDown_ValueChanged);
            // 
            // HighTuningLabel
            // 
            this.HighTuningLabel.AutoSize = true;
            this.HighTuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighTuningLabel.Location = new System.Drawing.Point(15, 46);
            this.HighTuningLabel.Name = "HighTuningLabel";
            this.HighTuningLabel.Size = new System.Drawing.Size(179, 17);
            this.HighTuningLabel.TabIndex = 5;
            this.HighTuningLabel.Text = "High Tuning Threshold CW";
            // 
            // RetuningNumUpDown
            // 
            this.RetuningNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetuningNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.RetuningNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetuningNumUpDown.MonitorModeDependent = true;
            this.RetuningNumUpDown.Name = "RetuningNumUpDown";
            this.RetuningNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RetuningNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.RetuningNumUpDown.TabIndex = 4;
            this.RetuningNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RetuningNumUpDown.ValueChanged += new System.EventHandler(this.RetuningNumUpDown_ValueChanged);
            // 
            // RetuningLabel
            // 
            this.RetuningLabel.AutoSize = true;
            this.RetuningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RetuningLabel.Location = new System.Drawing.Point(15, 20);
            this.RetuningLabel.Name = "RetuningLabel";
            this.RetuningLabel.Size = new System.Drawing.Size(159, 17);
            this.RetuningLabel.TabIndex = 3;
            this.RetuningLabel.Text = "Retuning Threshold CW";
            // 
            // GammaThresholdMLPControl
            // 
            this.Controls.Add(this.ThresholdGroupBox);
            this.Name = "GammaThresholdMLPControl";
            this.Size = new System.Drawing.Size(325, 123);
            this.ThresholdGroupBox.ResumeLayout(false);
            this.ThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowTuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighTuningNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetuningNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox ThresholdGroupBox;
        protected BaseControls.AENumericUpDown RetuningNumUpDown;
        protected BaseControls.AELabel RetuningLabel;
        protected BaseControls.AENumericUpDown MaxCountNumUpDown;
        protected BaseControls.AELabel MaxCountLabel;
        protected BaseControls.AENumericUpDown LowTuningNumUpDown;
        protected BaseControls.AELabel LowTuningLabel;
        protected BaseControls.AENumericUpDown HighTuningNumUpDown;
        protected BaseControls.AELabel HighTuningLabel;
    }
}
