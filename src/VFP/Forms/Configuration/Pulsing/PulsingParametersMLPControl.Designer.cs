namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulsingParametersMLPControl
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

        private void InitializeComponent()
        {
            this.PulsingParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PulseSyncOutputModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulseSyncOutputModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncInputDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncInputDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseSyncOutputLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseSyncOutputComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.MasterSlaveModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MasterSlaveModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.BorderWidth = 1F;
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputModeComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputModeLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.SyncInputDelayNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.SyncInputDelayLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterSlaveModeLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterSlaveModeComboBox);
            this.PulsingParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(360, 126);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing";
            // 
            // PulseSyncOutputModeComboBox
            // 
            this.PulseSyncOutputModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseSyncOutputModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSyncOutputModeComboBox.FormattingEnabled = true;
            this.PulseSyncOutputModeComboBox.Location = new System.Drawing.Point(233, 96);
            this.PulseSyncOutputModeComboBox.MonitorModeDependent = true;
            this.PulseSyncOutputModeComboBox.Name = "PulseSyncOutputModeComboBox";
            this.PulseSyncOutputModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.PulseSyncOutputModeComboBox.TabIndex = 18;
            this.PulseSyncOutputModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputModeComboBox_SelectedIndexChanged);
            // 
            // PulseSyncOutputModeLabel
            // 
            this.PulseSyncOutputModeLabel.AutoSize = true;
            this.PulseSyncOutputModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSyncOutputModeLabel.Location = new System.Drawing.Point(15, 99);
            this.PulseSyncOutputModeLabel.Name = "PulseSyncOutputModeLabel";
            this.PulseSyncOutputModeLabel.Size = new System.Drawing.Size(125, 13);
            this.PulseSyncOutputModeLabel.TabIndex = 16;
            this.PulseSyncOutputModeLabel.Text = "Pulse Sync Output Mode";
            // 
            // SyncInputDelayNumUpDown
            // 
            this.SyncInputDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncInputDelayNumUpDown.Location = new System.Drawing.Point(233, 71);
            this.SyncInputDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.MonitorModeDependent = true;
            this.SyncInputDelayNumUpDown.Name = "SyncInputDelayNumUpDown";
            this.SyncInputDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SyncInputDelayNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.SyncInputDelayNumUpDown.TabIndex = 15;
            this.SyncInputDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.ValueChanged += new System.EventHandler(this.SyncInputDelayNumUpDown_ValueChanged);
            // 
            // SyncInputDelayLabel
            // 
            this.SyncInputDelayLabel.AutoSize = true;
            this.SyncInputDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncInputDelayLabel.Location = new System.Drawing.Point(15, 73);
            this.SyncInputDelayLabel.Name = "SyncInputDelayLabel";
            this.SyncInputDelayLabel.Size = new System.Drawing.Size(108, 13);
            this.SyncInputDelayLabel.TabIndex = 14;
            this.SyncInputDelayLabel.Text = "Sync Input Delay (μs)";
            // 
            // PulseSyncOutputLabel
            // 
            this.PulseSyncOutputLabel.AutoSize = true;
            this.PulseSyncOutputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSyncOutputLabel.Location = new System.Drawing.Point(15, 47);
            this.PulseSyncOutputLabel.Name = "PulseSyncOutputLabel";
            this.PulseSyncOutputLabel.Size = new System.Drawing.Size(95, 13);
            this.PulseSyncOutputLabel.TabIndex = 13;
            this.PulseSyncOutputLabel.Text = "Pulse Sync Output";
            // 
            // PulseSyncOutputComboBox
            // 
            this.PulseSyncOutputComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseSyncOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSyncOutputComboBox.FormattingEnabled = true;
            this.PulseSyncOutputComboBox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.PulseSyncOutputComboBox.Location = new System.Drawing.Point(233, 44);
            this.PulseSyncOutputComboBox.MonitorModeDependent = true;
            this.PulseSyncOutputComboBox.Name = "PulseSyncOutputComboBox";
            this.PulseSyncOutputComboBox.Size = new System.Drawing.Size(121, 21);
            this.PulseSyncOutputComboBox.TabIndex = 12;
            this.PulseSyncOutputComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // MasterSlaveModeLabel
            // 
            this.MasterSlaveModeLabel.AutoSize = true;
            this.MasterSlaveModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MasterSlaveModeLabel.Location = new System.Drawing.Point(15, 20);
            this.MasterSlaveModeLabel.Name = "MasterSlaveModeLabel";
            this.MasterSlaveModeLabel.Size = new System.Drawing.Size(107, 13);
            this.MasterSlaveModeLabel.TabIndex = 1;
            this.MasterSlaveModeLabel.Text = "Master / Slave Mode";
            // 
            // MasterSlaveModeComboBox
            // 
            this.MasterSlaveModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MasterSlaveModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MasterSlaveModeComboBox.FormattingEnabled = true;
            this.MasterSlaveModeComboBox.Items.AddRange(new object[] {
            "Master",
            "Slave"});
            this.MasterSlaveModeComboBox.Location = new System.Drawing.Point(233, 17);
            this.MasterSlaveModeComboBox.MonitorModeDependent = true;
            this.MasterSlaveModeComboBox.Name = "MasterSlaveModeComboBox";
            this.MasterSlaveModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.MasterSlaveModeComboBox.TabIndex = 0;
            this.MasterSlaveModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MasterSlaveComboBox_SelectedIndexChanged);
            // 
            // PulsingParametersMLPControl
            // 
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersMLPControl";
            this.Size = new System.Drawing.Size(360, 126);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox PulsingParametersGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox MasterSlaveModeComboBox;
        protected VFP.Forms.BaseControls.AELabel MasterSlaveModeLabel;
        protected VFP.Forms.BaseControls.AELabel PulseSyncOutputLabel;
        protected VFP.Forms.BaseControls.AEComboBox PulseSyncOutputComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown SyncInputDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SyncInputDelayLabel;
        protected VFP.Forms.BaseControls.AELabel PulseSyncOutputModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox PulseSyncOutputModeComboBox;
    }
}
