namespace VFP.Forms.Configuration.Pulsing
{
    partial class SyncDelayDualPulsingControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SyncDelayGroupBoxGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PulseSyncInputFaultTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PulseSyncInputFaultTimeoutsLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncInputDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncInputDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0SyncDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0SyncDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1SyncDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1SyncDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncDelayGroupBoxGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulseSyncInputFaultTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0SyncDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SyncDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SyncDelayGroupBoxGroupBox
            // 
            this.SyncDelayGroupBoxGroupBox.BorderWidth = 1F;
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.PulseSyncInputFaultTimeoutNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.PulseSyncInputFaultTimeoutsLabel);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayLabel);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.State0SyncDelayNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.State0SyncDelayLabel);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.State1SyncDelayNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.State1SyncDelayLabel);
            this.SyncDelayGroupBoxGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SyncDelayGroupBoxGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SyncDelayGroupBoxGroupBox.Name = "SyncDelayGroupBoxGroupBox";
            this.SyncDelayGroupBoxGroupBox.Size = new System.Drawing.Size(318, 125);
            this.SyncDelayGroupBoxGroupBox.TabIndex = 1;
            this.SyncDelayGroupBoxGroupBox.TabStop = false;
            this.SyncDelayGroupBoxGroupBox.Text = "Sync Delay";
            // 
            // PulseSyncInputFaultTimeoutNumUpDown
            // 
            this.PulseSyncInputFaultTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseSyncInputFaultTimeoutNumUpDown.DecimalPlaces = 1;
            this.PulseSyncInputFaultTimeoutNumUpDown.Location = new System.Drawing.Point(192, 97);
            this.PulseSyncInputFaultTimeoutNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 65536 });
            this.PulseSyncInputFaultTimeoutNumUpDown.MonitorModeDependent = true;
            this.PulseSyncInputFaultTimeoutNumUpDown.Name = "PulseSyncInputFaultTimeoutNumUpDown";
            this.PulseSyncInputFaultTimeoutNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.PulseSyncInputFaultTimeoutNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.PulseSyncInputFaultTimeoutNumUpDown.TabIndex = 9;
            this.PulseSyncInputFaultTimeoutNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.PulseSyncInputFaultTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.PulseSyncInputFaultTimeoutNumUpDown_ValueChanged);
            this.PulseSyncInputFaultTimeoutNumUpDown.SystemColorsChanged += new System.EventHandler(this.PulseSyncInputFaultTimeoutNumUpDown_ValueChanged);
            // 
            // PulseSyncInputFaultTimeoutsLabel
            // 
            this.PulseSyncInputFaultTimeoutsLabel.AutoSize = true;
            this.PulseSyncInputFaultTimeoutsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSyncInputFaultTimeoutsLabel.Location = new System.Drawing.Point(15, 99);
            this.PulseSyncInputFaultTimeoutsLabel.Name = "PulseSyncInputFaultTimeoutsLabel";
            this.PulseSyncInputFaultTimeoutsLabel.Size = new System.Drawing.Size(168, 13);
            this.PulseSyncInputFaultTimeoutsLabel.TabIndex = 8;
            this.PulseSyncInputFaultTimeoutsLabel.Text = "Pulse Sync Input Fault Timeout (s)";
            // 
            // SyncInputDelayNumUpDown
            // 
            this.SyncInputDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncInputDelayNumUpDown.Location = new System.Drawing.Point(192, 70);
            this.SyncInputDelayNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.SyncInputDelayNumUpDown.MonitorModeDependent = true;
            this.SyncInputDelayNumUpDown.Name = "SyncInputDelayNumUpDown";
            this.SyncInputDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SyncInputDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SyncInputDelayNumUpDown.TabIndex = 6;
            this.SyncInputDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.SyncInputDelayNumUpDown.ValueChanged += new System.EventHandler(this.SyncInputDelayNumUpDown_ValueChanged);
            this.SyncInputDelayNumUpDown.SystemColorsChanged += new System.EventHandler(this.SyncInputDelayNumUpDown_ValueChanged);
            // 
            // SyncInputDelayLabel
            // 
            this.SyncInputDelayLabel.AutoSize = true;
            this.SyncInputDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncInputDelayLabel.Location = new System.Drawing.Point(15, 72);
            this.SyncInputDelayLabel.Name = "SyncInputDelayLabel";
            this.SyncInputDelayLabel.Size = new System.Drawing.Size(105, 13);
            this.SyncInputDelayLabel.TabIndex = 5;
            this.SyncInputDelayLabel.Text = "Sync Input Delay(μs)";
            // 
            // State0SyncDelayNumUpDown
            // 
            this.State0SyncDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0SyncDelayNumUpDown.Location = new System.Drawing.Point(192, 44);
            this.State0SyncDelayNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.State0SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State0SyncDelayNumUpDown.Name = "State0SyncDelayNumUpDown";
            this.State0SyncDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.State0SyncDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.State0SyncDelayNumUpDown.TabIndex = 4;
            this.State0SyncDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.State0SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State0SyncDelayNumUpDown_ValueChanged);
            // 
            // State0SyncDelayLabel
            // 
            this.State0SyncDelayLabel.AutoSize = true;
            this.State0SyncDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State0SyncDelayLabel.Location = new System.Drawing.Point(15, 46);
            this.State0SyncDelayLabel.Name = "State0SyncDelayLabel";
            this.State0SyncDelayLabel.Size = new System.Drawing.Size(133, 13);
            this.State0SyncDelayLabel.TabIndex = 3;
            this.State0SyncDelayLabel.Text = "Sync Delay for State 0 (μs)";
            // 
            // State1SyncDelayNumUpDown
            // 
            this.State1SyncDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State1SyncDelayNumUpDown.Location = new System.Drawing.Point(192, 18);
            this.State1SyncDelayNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.State1SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State1SyncDelayNumUpDown.Name = "State1SyncDelayNumUpDown";
            this.State1SyncDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.State1SyncDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.State1SyncDelayNumUpDown.TabIndex = 2;
            this.State1SyncDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.State1SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State1SyncDelayNumUpDown_ValueChanged);
            // 
            // State1SyncDelayLabel
            // 
            this.State1SyncDelayLabel.AutoSize = true;
            this.State1SyncDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State1SyncDelayLabel.Location = new System.Drawing.Point(15, 20);
            this.State1SyncDelayLabel.Name = "State1SyncDelayLabel";
            this.State1SyncDelayLabel.Size = new System.Drawing.Size(133, 13);
            this.State1SyncDelayLabel.TabIndex = 1;
            this.State1SyncDelayLabel.Text = "Sync Delay for State 1 (μs)";
            // 
            // SyncDelayDualPulsingControl
            // 
            this.Controls.Add(this.SyncDelayGroupBoxGroupBox);
            this.Name = "SyncDelayDualPulsingControl";
            this.Size = new System.Drawing.Size(318, 125);
            this.SyncDelayGroupBoxGroupBox.ResumeLayout(false);
            this.SyncDelayGroupBoxGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulseSyncInputFaultTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0SyncDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SyncDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox SyncDelayGroupBoxGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown State0SyncDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State0SyncDelayLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown State1SyncDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State1SyncDelayLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SyncInputDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SyncInputDelayLabel;
        protected VFP.Forms.BaseControls.AELabel PulseSyncInputFaultTimeoutsLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulseSyncInputFaultTimeoutNumUpDown;
    }
}
