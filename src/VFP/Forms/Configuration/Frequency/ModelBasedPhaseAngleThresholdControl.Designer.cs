using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class ModelBasedPhaseAngleThresholdControl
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
            this.PhaseAngleThresholdsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.WarningTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.WarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PhaseAngleThresholdsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PhaseAngleThresholdsGroupBox
            // 
            this.PhaseAngleThresholdsGroupBox.BorderWidth = 1F;
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.WarningTimeoutLabel);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.WarningTimeoutNumUpDown);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.WarningThresholdLabel);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.WarningThresholdNumUpDown);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.FaultTimeoutLabel);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.FaultTimeoutNumUpDown);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.FaultThresholdLabel);
            this.PhaseAngleThresholdsGroupBox.Controls.Add(this.FaultThresholdNumUpDown);
            this.PhaseAngleThresholdsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhaseAngleThresholdsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PhaseAngleThresholdsGroupBox.Name = "PhaseAngleThresholdsGroupBox";
            this.PhaseAngleThresholdsGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PhaseAngleThresholdsGroupBox.Size = new System.Drawing.Size(360, 125);
            this.PhaseAngleThresholdsGroupBox.TabIndex = 0;
            this.PhaseAngleThresholdsGroupBox.TabStop = false;
            this.PhaseAngleThresholdsGroupBox.Text = "Phase Angle Thresholds";
            // 
            // WarningTimeoutLabel
            // 
            this.WarningTimeoutLabel.AutoSize = true;
            this.WarningTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.WarningTimeoutLabel.Location = new System.Drawing.Point(15, 97);
            this.WarningTimeoutLabel.Name = "WarningTimeoutLabel";
            this.WarningTimeoutLabel.Size = new System.Drawing.Size(109, 13);
            this.WarningTimeoutLabel.TabIndex = 11;
            this.WarningTimeoutLabel.Text = "Warning Timeout CW";
            // 
            // WarningTimeoutNumUpDown
            // 
            this.WarningTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningTimeoutNumUpDown.Location = new System.Drawing.Point(257, 95);
            this.WarningTimeoutNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.WarningTimeoutNumUpDown.MonitorModeDependent = true;
            this.WarningTimeoutNumUpDown.Name = "WarningTimeoutNumUpDown";
            this.WarningTimeoutNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.WarningTimeoutNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.WarningTimeoutNumUpDown.TabIndex = 10;
            this.WarningTimeoutNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.WarningTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.WarningTimeoutNumUpDown_ValueChanged);
            // 
            // WarningThresholdLabel
            // 
            this.WarningThresholdLabel.AutoSize = true;
            this.WarningThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.WarningThresholdLabel.Location = new System.Drawing.Point(15, 71);
            this.WarningThresholdLabel.Name = "WarningThresholdLabel";
            this.WarningThresholdLabel.Size = new System.Drawing.Size(131, 13);
            this.WarningThresholdLabel.TabIndex = 9;
            this.WarningThresholdLabel.Text = "Warning Threshold CW (°)";
            // 
            // WarningThresholdNumUpDown
            // 
            this.WarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WarningThresholdNumUpDown.DecimalPlaces = 1;
            this.WarningThresholdNumUpDown.Location = new System.Drawing.Point(257, 69);
            this.WarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            65536});
            this.WarningThresholdNumUpDown.MonitorModeDependent = true;
            this.WarningThresholdNumUpDown.Name = "WarningThresholdNumUpDown";
            this.WarningThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.WarningThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.WarningThresholdNumUpDown.TabIndex = 8;
            this.WarningThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.WarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.WarningThresholdNumUpDown_ValueChanged);
            // 
            // FaultTimeoutLabel
            // 
            this.FaultTimeoutLabel.AutoSize = true;
            this.FaultTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FaultTimeoutLabel.Location = new System.Drawing.Point(15, 45);
            this.FaultTimeoutLabel.Name = "FaultTimeoutLabel";
            this.FaultTimeoutLabel.Size = new System.Drawing.Size(92, 13);
            this.FaultTimeoutLabel.TabIndex = 7;
            this.FaultTimeoutLabel.Text = "Fault Timeout CW";
            // 
            // FaultTimeoutNumUpDown
            // 
            this.FaultTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultTimeoutNumUpDown.Location = new System.Drawing.Point(257, 43);
            this.FaultTimeoutNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.FaultTimeoutNumUpDown.MonitorModeDependent = true;
            this.FaultTimeoutNumUpDown.Name = "FaultTimeoutNumUpDown";
            this.FaultTimeoutNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.FaultTimeoutNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.FaultTimeoutNumUpDown.TabIndex = 6;
            this.FaultTimeoutNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FaultTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.FaultTimeoutNumUpDown_ValueChanged);
            // 
            // FaultThresholdLabel
            // 
            this.FaultThresholdLabel.AutoSize = true;
            this.FaultThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FaultThresholdLabel.Location = new System.Drawing.Point(15, 19);
            this.FaultThresholdLabel.Name = "FaultThresholdLabel";
            this.FaultThresholdLabel.Size = new System.Drawing.Size(114, 13);
            this.FaultThresholdLabel.TabIndex = 5;
            this.FaultThresholdLabel.Text = "Fault Threshold CW (°)";
            // 
            // FaultThresholdNumUpDown
            // 
            this.FaultThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultThresholdNumUpDown.DecimalPlaces = 1;
            this.FaultThresholdNumUpDown.Location = new System.Drawing.Point(257, 17);
            this.FaultThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            65536});
            this.FaultThresholdNumUpDown.MonitorModeDependent = true;
            this.FaultThresholdNumUpDown.Name = "FaultThresholdNumUpDown";
            this.FaultThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.FaultThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.FaultThresholdNumUpDown.TabIndex = 1;
            this.FaultThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FaultThresholdNumUpDown.ValueChanged += new System.EventHandler(this.FaultThresholdNumUpDown_ValueChanged);
            // 
            // ModelBasedPhaseAngleThresholdControl
            // 
            this.Controls.Add(this.PhaseAngleThresholdsGroupBox);
            this.Name = "ModelBasedPhaseAngleThresholdControl";
            this.Size = new System.Drawing.Size(360, 125);
            this.PhaseAngleThresholdsGroupBox.ResumeLayout(false);
            this.PhaseAngleThresholdsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaultThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox PhaseAngleThresholdsGroupBox;
        protected AENumericUpDown FaultThresholdNumUpDown;
        protected AELabel FaultThresholdLabel;
        protected AELabel WarningThresholdLabel;
        protected AENumericUpDown WarningThresholdNumUpDown;
        protected AELabel FaultTimeoutLabel;
        protected AENumericUpDown FaultTimeoutNumUpDown;
        protected AELabel WarningTimeoutLabel;
        protected AENumericUpDown WarningTimeoutNumUpDown;
    }
}
