namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    partial class NoPlasmaMonitoringConfigurationControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.RValueThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.RValueThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RFOnDelayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FaultDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFOnDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RFOnDelayTimeLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.RValueThresholdNumUpDown)).BeginInit();
            this.RFOnDelayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFOnDelayTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RValueThresholdLabel
            // 
            this.RValueThresholdLabel.AutoSize = true;
            this.RValueThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RValueThresholdLabel.Location = new System.Drawing.Point(6, 31);
            this.RValueThresholdLabel.Name = "RValueThresholdLabel";
            this.RValueThresholdLabel.Size = new System.Drawing.Size(131, 13);
            this.RValueThresholdLabel.TabIndex = 0;
            this.RValueThresholdLabel.Text = "R Value Threshold (Ohms)";
            // 
            // RValueThresholdNumUpDown
            // 
            this.RValueThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RValueThresholdNumUpDown.DecimalPlaces = 2;
            this.RValueThresholdNumUpDown.Location = new System.Drawing.Point(205, 29);
            this.RValueThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            131072});
            this.RValueThresholdNumUpDown.MonitorModeDependent = true;
            this.RValueThresholdNumUpDown.Name = "RValueThresholdNumUpDown";
            this.RValueThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RValueThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RValueThresholdNumUpDown.TabIndex = 1;
            this.RValueThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RValueThresholdNumUpDown.ValueChanged += new System.EventHandler(this.RThresholdNumUpDown_ValueChanged);
            // 
            // RFOnDelayGroupBox
            // 
            this.RFOnDelayGroupBox.BorderWidth = 1.0F;
            this.RFOnDelayGroupBox.Controls.Add(this.FaultDelayNumUpDown);
            this.RFOnDelayGroupBox.Controls.Add(this.FaultDelayLabel);
            this.RFOnDelayGroupBox.Controls.Add(this.RFOnDelayTimeNumUpDown);
            this.RFOnDelayGroupBox.Controls.Add(this.RFOnDelayTimeLabel);
            this.RFOnDelayGroupBox.Controls.Add(this.RValueThresholdNumUpDown);
            this.RFOnDelayGroupBox.Controls.Add(this.RValueThresholdLabel);
            this.RFOnDelayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RFOnDelayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RFOnDelayGroupBox.Name = "RFOnDelayGroupBox";
            this.RFOnDelayGroupBox.Size = new System.Drawing.Size(308, 107);
            this.RFOnDelayGroupBox.TabIndex = 0;
            this.RFOnDelayGroupBox.TabStop = false;
            this.RFOnDelayGroupBox.Text = "No Plasma Monitoring Configuration";
            // 
            // FaultDelayNumUpDown
            // 
            this.FaultDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultDelayNumUpDown.Location = new System.Drawing.Point(205, 81);
            this.FaultDelayNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FaultDelayNumUpDown.MonitorModeDependent = true;
            this.FaultDelayNumUpDown.Name = "FaultDelayNumUpDown";
            this.FaultDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.FaultDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.FaultDelayNumUpDown.TabIndex = 5;
            this.FaultDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FaultDelayNumUpDown.ValueChanged += new System.EventHandler(this.FaultDelayNumUpDown_ValueChanged);
            // 
            // FaultDelayLabel
            // 
            this.FaultDelayLabel.AutoSize = true;
            this.FaultDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FaultDelayLabel.Location = new System.Drawing.Point(6, 83);
            this.FaultDelayLabel.Name = "FaultDelayLabel";
            this.FaultDelayLabel.Size = new System.Drawing.Size(82, 13);
            this.FaultDelayLabel.TabIndex = 4;
            this.FaultDelayLabel.Text = "Fault Delay (ms)";
            // 
            // RFOnDelayTimeNumUpDown
            // 
            this.RFOnDelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFOnDelayTimeNumUpDown.Location = new System.Drawing.Point(205, 55);
            this.RFOnDelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RFOnDelayTimeNumUpDown.MonitorModeDependent = true;
            this.RFOnDelayTimeNumUpDown.Name = "RFOnDelayTimeNumUpDown";
            this.RFOnDelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RFOnDelayTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RFOnDelayTimeNumUpDown.TabIndex = 3;
            this.RFOnDelayTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RFOnDelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.RFOnDelayTimeNumUpDown_ValueChanged);
            // 
            // RFOnDelayTimeLabel
            // 
            this.RFOnDelayTimeLabel.AutoSize = true;
            this.RFOnDelayTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFOnDelayTimeLabel.Location = new System.Drawing.Point(6, 57);
            this.RFOnDelayTimeLabel.Name = "RFOnDelayTimeLabel";
            this.RFOnDelayTimeLabel.Size = new System.Drawing.Size(90, 13);
            this.RFOnDelayTimeLabel.TabIndex = 2;
            this.RFOnDelayTimeLabel.Text = "RF On Delay (ms)";
            // 
            // NoPlasmaMonitoringConfigurationControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RFOnDelayGroupBox);
            this.Name = "NoPlasmaMonitoringConfigurationControl";
            this.Size = new System.Drawing.Size(308, 107);
            ((System.ComponentModel.ISupportInitialize)(this.RValueThresholdNumUpDown)).EndInit();
            this.RFOnDelayGroupBox.ResumeLayout(false);
            this.RFOnDelayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaultDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFOnDelayTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected BaseControls.AELabel RValueThresholdLabel;
        protected BaseControls.AENumericUpDown RValueThresholdNumUpDown;
        protected BaseControls.AEGroupBox RFOnDelayGroupBox;
        protected BaseControls.AENumericUpDown FaultDelayNumUpDown;
        protected BaseControls.AELabel FaultDelayLabel;
        protected BaseControls.AENumericUpDown RFOnDelayTimeNumUpDown;
        protected BaseControls.AELabel RFOnDelayTimeLabel;
    }
}
