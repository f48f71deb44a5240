namespace VFP.Forms.Configuration.Pulsing
{
   partial class PulsingModeMinimalControl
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
         this.PulsingModeGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // PulsingModeGroupBox
         // 
         this.PulsingModeGroupBox.BorderWidth = 1F;
         this.PulsingModeGroupBox.Controls.Add(this.MemoryLabel);
         this.PulsingModeGroupBox.Controls.Add(this.MemoryModeComboBox);
         this.PulsingModeGroupBox.Controls.Add(this.MasterSlaveLabel);
         this.PulsingModeGroupBox.Controls.Add(this.MasterSlaveModeComboBox);
         this.PulsingModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.PulsingModeGroupBox.Location = new System.Drawing.Point(0, 0);
         this.PulsingModeGroupBox.Name = "PulsingModeGroupBox";
         this.PulsingModeGroupBox.Size = new System.Drawing.Size(360, 74);
         this.PulsingModeGroupBox.TabIndex = 0;
         this.PulsingModeGroupBox.TabStop = false;
         this.PulsingModeGroupBox.Text = "Mode";
         // 
         // MemoryLabel
         // 
         this.MemoryLabel.AutoSize = true;
         this.MemoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
         this.MemoryLabel.Location = new System.Drawing.Point(15, 49);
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
         this.MemoryModeComboBox.Location = new System.Drawing.Point(233, 46);
         this.MemoryModeComboBox.MonitorModeDependent = true;
         this.MemoryModeComboBox.Name = "MemoryModeComboBox";
         this.MemoryModeComboBox.Size = new System.Drawing.Size(121, 21);
         this.MemoryModeComboBox.TabIndex = 4;
         this.MemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryModeComboBox_SelectedIndexChanged);
         // 
         // MasterSlaveLabel
         // 
         this.MasterSlaveLabel.AutoSize = true;
         this.MasterSlaveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
         this.MasterSlaveLabel.Location = new System.Drawing.Point(15, 22);
         this.MasterSlaveLabel.Name = "MasterSlaveLabel";
         this.MasterSlaveLabel.Size = new System.Drawing.Size(77, 13);
         this.MasterSlaveLabel.TabIndex = 3;
         this.MasterSlaveLabel.Text = "Master / Slave";
         // 
         // MasterSlaveModeComboBox
         // 
         this.MasterSlaveModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.MasterSlaveModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.MasterSlaveModeComboBox.FormattingEnabled = true;
         this.MasterSlaveModeComboBox.Items.AddRange(new object[] {
            "Master",
            "Slave"});
         this.MasterSlaveModeComboBox.Location = new System.Drawing.Point(233, 19);
         this.MasterSlaveModeComboBox.MonitorModeDependent = true;
         this.MasterSlaveModeComboBox.Name = "MasterSlaveModeComboBox";
         this.MasterSlaveModeComboBox.Size = new System.Drawing.Size(121, 21);
         this.MasterSlaveModeComboBox.TabIndex = 2;
         this.MasterSlaveModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MasterSlaveComboBox_SelectedIndexChanged);
         // 
         // PulsingModeMinimalControl
         // 
         this.Controls.Add(this.PulsingModeGroupBox);
         this.Name = "PulsingModeMinimalControl";
         this.Size = new System.Drawing.Size(360, 74);
         this.PulsingModeGroupBox.ResumeLayout(false);
         this.PulsingModeGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      protected VFP.Forms.BaseControls.AEGroupBox PulsingModeGroupBox;
      protected VFP.Forms.BaseControls.AELabel MemoryLabel;
      protected VFP.Forms.BaseControls.AEComboBox MemoryModeComboBox;
      protected VFP.Forms.BaseControls.AELabel MasterSlaveLabel;
      protected VFP.Forms.BaseControls.AEComboBox MasterSlaveModeComboBox;
   }
}
