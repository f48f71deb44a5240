namespace VFP.Forms.Configuration.Pulsing
{
   partial class PulsingModeControl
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

      private void InitializeComponent()
      {
         this.PulsingModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
         this.MemoryLabel = new VFP.Forms.BaseControls.AELabel();
         this.MemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
         this.MasterSlaveLabel = new VFP.Forms.BaseControls.AELabel();
         this.MasterSlaveModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
         this.PulsingLabel = new VFP.Forms.BaseControls.AELabel();
         this.PulsingModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
         this.PulsingModeGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // PulsingModeGroupBox
         // 
         this.PulsingModeGroupBox.Controls.Add(this.MemoryLabel);
         this.PulsingModeGroupBox.Controls.Add(this.MemoryModeComboBox);
         this.PulsingModeGroupBox.Controls.Add(this.MasterSlaveLabel);
         this.PulsingModeGroupBox.Controls.Add(this.MasterSlaveModeComboBox);
         this.PulsingModeGroupBox.Controls.Add(this.PulsingLabel);
         this.PulsingModeGroupBox.Controls.Add(this.PulsingModeComboBox);
         this.PulsingModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.PulsingModeGroupBox.Location = new System.Drawing.Point(0, 0);
         this.PulsingModeGroupBox.Name = "PulsingModeGroupBox";
         this.PulsingModeGroupBox.Size = new System.Drawing.Size(360, 98);
         this.PulsingModeGroupBox.TabIndex = 0;
         this.PulsingModeGroupBox.TabStop = false;
         this.PulsingModeGroupBox.Text = "Mode";
         // 
         // MemoryLabel
         // 
         this.MemoryLabel.AutoSize = true;
         this.MemoryLabel.Location = new System.Drawing.Point(15, 74);
         this.MemoryLabel.Name = "MemoryLabel";
         this.MemoryLabel.Size = new System.Drawing.Size(44, 13);
         this.MemoryLabel.TabIndex = 5;
         this.MemoryLabel.Text = "Memory";
         // 
         // MemoryModeComboBox
         // 
         this.MemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.MemoryModeComboBox.FormattingEnabled = true;
         this.MemoryModeComboBox.Items.AddRange(new object[] {
            "RAM",
            "NVRAM"});
         this.MemoryModeComboBox.Location = new System.Drawing.Point(233, 71);
         this.MemoryModeComboBox.MonitorModeDependent = true;
         this.MemoryModeComboBox.Name = "MemoryModeComboBox";
         this.MemoryModeComboBox.Size = new System.Drawing.Size(121, 21);
         this.MemoryModeComboBox.TabIndex = 4;
         this.MemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryModeComboBox_SelectedIndexChanged);
         // 
         // MasterSlaveLabel
         // 
         this.MasterSlaveLabel.AutoSize = true;
         this.MasterSlaveLabel.Location = new System.Drawing.Point(15, 47);
         this.MasterSlaveLabel.Name = "MasterSlaveLabel";
         this.MasterSlaveLabel.Size = new System.Drawing.Size(77, 13);
         this.MasterSlaveLabel.TabIndex = 3;
         this.MasterSlaveLabel.Text = "Master / Slave";
         // 
         // MasterSlaveModeComboBox
         // 
         this.MasterSlaveModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.MasterSlaveModeComboBox.FormattingEnabled = true;
         this.MasterSlaveModeComboBox.Items.AddRange(new object[] {
            "Master",
            "Slave"});
         this.MasterSlaveModeComboBox.Location = new System.Drawing.Point(233, 44);
         this.MasterSlaveModeComboBox.MonitorModeDependent = true;
         this.MasterSlaveModeComboBox.Name = "MasterSlaveModeComboBox";
         this.MasterSlaveModeComboBox.Size = new System.Drawing.Size(121, 21);
         this.MasterSlaveModeComboBox.TabIndex = 2;
         this.MasterSlaveModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MasterSlaveComboBox_SelectedIndexChanged);
         // 
         // PulsingLabel
         // 
         this.PulsingLabel.AutoSize = true;
         this.PulsingLabel.Location = new System.Drawing.Point(15, 20);
         this.PulsingLabel.Name = "PulsingLabel";
         this.PulsingLabel.Size = new System.Drawing.Size(41, 13);
         this.PulsingLabel.TabIndex = 1;
         this.PulsingLabel.Text = "Pulsing";
         // 
         // PulsingModeComboBox
         // 
         this.PulsingModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.PulsingModeComboBox.FormattingEnabled = true;
         this.PulsingModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Single"});
         this.PulsingModeComboBox.Location = new System.Drawing.Point(233, 17);
         this.PulsingModeComboBox.MonitorModeDependent = true;
         this.PulsingModeComboBox.Name = "PulsingModeComboBox";
         this.PulsingModeComboBox.Size = new System.Drawing.Size(121, 21);
         this.PulsingModeComboBox.TabIndex = 0;
         this.PulsingModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulsingComboBox_SelectedIndexChanged);
         // 
         // PulsingModeControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Controls.Add(this.PulsingModeGroupBox);
         this.Name = "PulsingModeControl";
         this.Size = new System.Drawing.Size(360, 98);
         this.PulsingModeGroupBox.ResumeLayout(false);
         this.PulsingModeGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      protected VFP.Forms.BaseControls.AEGroupBox PulsingModeGroupBox;
      protected VFP.Forms.BaseControls.AEComboBox PulsingModeComboBox;
      protected VFP.Forms.BaseControls.AELabel MemoryLabel;
      protected VFP.Forms.BaseControls.AEComboBox MemoryModeComboBox;
      protected VFP.Forms.BaseControls.AELabel MasterSlaveLabel;
      protected VFP.Forms.BaseControls.AEComboBox MasterSlaveModeComboBox;
      protected VFP.Forms.BaseControls.AELabel PulsingLabel;
   }
}
