namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulsingParametersMultiLevelConsolidatedControl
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
            this.ExplicitPulsingEnableLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExplicitPulsingEnableComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulseSyncOutputLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseSyncOutputComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.MemoryLabel = new VFP.Forms.BaseControls.AELabel();
            this.MemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulsingLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulsingParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.BorderWidth = 1F;
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.PulseSyncOutputComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.MemoryLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.MemoryModeComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.PulsingLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.PulsingModeComboBox);
            this.PulsingParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(360, 126);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing";
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.AutoSize = true;
            this.ExplicitPulsingEnableLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ExplicitPulsingEnableLabel.Location = new System.Drawing.Point(15, 74);
            this.ExplicitPulsingEnableLabel.Name = "ExplicitPulsingEnableLabel";
            this.ExplicitPulsingEnableLabel.Size = new System.Drawing.Size(113, 13);
            this.ExplicitPulsingEnableLabel.TabIndex = 15;
            this.ExplicitPulsingEnableLabel.Text = "Explicit Pulsing Enable";
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExplicitPulsingEnableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExplicitPulsingEnableComboBox.FormattingEnabled = true;
            this.ExplicitPulsingEnableComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.ExplicitPulsingEnableComboBox.Location = new System.Drawing.Point(233, 71);
            this.ExplicitPulsingEnableComboBox.MonitorModeDependent = true;
            this.ExplicitPulsingEnableComboBox.Name = "ExplicitPulsingEnableComboBox";
            this.ExplicitPulsingEnableComboBox.Size = new System.Drawing.Size(121, 21);
            this.ExplicitPulsingEnableComboBox.TabIndex = 14;
            this.ExplicitPulsingEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ExplicitPulsingEnableComboBox_SelectedIndexChanged);
            // 
            // PulseSyncOutputLabel
            // 
            this.PulseSyncOutputLabel.AutoSize = true;
            this.PulseSyncOutputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulseSyncOutputLabel.Location = new System.Drawing.Point(15, 101);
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
            this.PulseSyncOutputComboBox.Location = new System.Drawing.Point(233, 98);
            this.PulseSyncOutputComboBox.MonitorModeDependent = true;
            this.PulseSyncOutputComboBox.Name = "PulseSyncOutputComboBox";
            this.PulseSyncOutputComboBox.Size = new System.Drawing.Size(121, 21);
            this.PulseSyncOutputComboBox.TabIndex = 12;
            this.PulseSyncOutputComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // MemoryLabel
            // 
            this.MemoryLabel.AutoSize = true;
            this.MemoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MemoryLabel.Location = new System.Drawing.Point(15, 47);
            this.MemoryLabel.Name = "MemoryLabel";
            this.MemoryLabel.Size = new System.Drawing.Size(44, 13);
            this.MemoryLabel.TabIndex = 5;
            this.MemoryLabel.Text = "Memory";
            // 
            // MemoryModeComboBox
            // 
            this.MemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MemoryModeComboBox.FormattingEnabled = true;
            this.MemoryModeComboBox.Items.AddRange(new object[] {
            "RAM",
            "NVRAM"});
            this.MemoryModeComboBox.Location = new System.Drawing.Point(233, 44);
            this.MemoryModeComboBox.MonitorModeDependent = true;
            this.MemoryModeComboBox.Name = "MemoryModeComboBox";
            this.MemoryModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.MemoryModeComboBox.TabIndex = 4;
            this.MemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryModeComboBox_SelectedIndexChanged);
            // 
            // PulsingLabel
            // 
            this.PulsingLabel.AutoSize = true;
            this.PulsingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingLabel.Location = new System.Drawing.Point(15, 20);
            this.PulsingLabel.Name = "PulsingLabel";
            this.PulsingLabel.Size = new System.Drawing.Size(41, 13);
            this.PulsingLabel.TabIndex = 1;
            this.PulsingLabel.Text = "Pulsing";
            // 
            // PulsingModeComboBox
            // 
            this.PulsingModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulsingModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulsingModeComboBox.FormattingEnabled = true;
            this.PulsingModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Multi-Level"});
            this.PulsingModeComboBox.Location = new System.Drawing.Point(233, 17);
            this.PulsingModeComboBox.MonitorModeDependent = true;
            this.PulsingModeComboBox.Name = "PulsingModeComboBox";
            this.PulsingModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.PulsingModeComboBox.TabIndex = 0;
            this.PulsingModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulsingModeComboBox_SelectedIndexChanged);
            // 
            // PulsingParametersMultiLevelConsolidatedControl
            // 
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersMultiLevelConsolidatedControl";
            this.Size = new System.Drawing.Size(360, 126);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox PulsingParametersGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox PulsingModeComboBox;
        protected VFP.Forms.BaseControls.AELabel MemoryLabel;
        protected VFP.Forms.BaseControls.AEComboBox MemoryModeComboBox;
        protected VFP.Forms.BaseControls.AELabel PulsingLabel;
        protected VFP.Forms.BaseControls.AELabel PulseSyncOutputLabel;
        protected VFP.Forms.BaseControls.AEComboBox PulseSyncOutputComboBox;
        protected VFP.Forms.BaseControls.AELabel ExplicitPulsingEnableLabel;
        protected VFP.Forms.BaseControls.AEComboBox ExplicitPulsingEnableComboBox;
    }
}
