namespace VFP.Forms.Configuration.SyncTech
{
	partial class SyncTechControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected BaseControls.AEGroupBox SyncTechGroupBox;
		protected BaseControls.AECheckBox AutoDataEnableCheckBox;
		protected BaseControls.AECheckBox CableTerminationCheckBox;
		protected BaseControls.AELabel AutoDataAddressLabel;
		protected BaseControls.AETextBox AutoDataAddressTextBox;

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
            this.SyncTechGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoDataAddressLabel = new VFP.Forms.BaseControls.AELabel();
            this.AutoDataAddressTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CableTerminationCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.AutoDataEnableCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.SyncTechGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SyncTechGroupBox
            // 
            this.SyncTechGroupBox.BorderWidth = 1F;
            this.SyncTechGroupBox.Controls.Add(this.AutoDataAddressLabel);
            this.SyncTechGroupBox.Controls.Add(this.AutoDataAddressTextBox);
            this.SyncTechGroupBox.Controls.Add(this.CableTerminationCheckBox);
            this.SyncTechGroupBox.Controls.Add(this.AutoDataEnableCheckBox);
            this.SyncTechGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SyncTechGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SyncTechGroupBox.Name = "SyncTechGroupBox";
            this.SyncTechGroupBox.Size = new System.Drawing.Size(352, 108);
            this.SyncTechGroupBox.TabIndex = 0;
            this.SyncTechGroupBox.TabStop = false;
            this.SyncTechGroupBox.Text = "SyncTech";
            // 
            // AutoDataAddressLabel
            // 
            this.AutoDataAddressLabel.AutoSize = true;
            this.AutoDataAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AutoDataAddressLabel.Location = new System.Drawing.Point(23, 70);
            this.AutoDataAddressLabel.Name = "AutoDataAddressLabel";
            this.AutoDataAddressLabel.Size = new System.Drawing.Size(124, 13);
            this.AutoDataAddressLabel.TabIndex = 3;
            this.AutoDataAddressLabel.Text = "Auto-Data Address (Hex)";
            // 
            // AutoDataAddressTextBox
            // 
            this.AutoDataAddressTextBox.Location = new System.Drawing.Point(172, 67);
            this.AutoDataAddressTextBox.MonitorModeDependent = false;
            this.AutoDataAddressTextBox.Name = "AutoDataAddressTextBox";
            this.AutoDataAddressTextBox.Size = new System.Drawing.Size(111, 20);
            this.AutoDataAddressTextBox.TabIndex = 2;
            this.AutoDataAddressTextBox.TextChanged += new System.EventHandler(this.AutoDataAddressTextBox_TextChanged);
            this.AutoDataAddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AutoDataAddressTextBox_KeyPress);
            // 
            // CableTerminationCheckBox
            // 
            this.CableTerminationCheckBox.AutoSize = true;
            this.CableTerminationCheckBox.Location = new System.Drawing.Point(172, 30);
            this.CableTerminationCheckBox.Name = "CableTerminationCheckBox";
            this.CableTerminationCheckBox.Size = new System.Drawing.Size(111, 17);
            this.CableTerminationCheckBox.TabIndex = 1;
            this.CableTerminationCheckBox.Text = "Cable Termination ";
            this.CableTerminationCheckBox.UseVisualStyleBackColor = false;
            this.CableTerminationCheckBox.CheckedChanged += new System.EventHandler(this.CableTerminationCheckBox_CheckedChanged);
            // 
            // AutoDataEnableCheckBox
            // 
            this.AutoDataEnableCheckBox.AutoSize = true;
            this.AutoDataEnableCheckBox.Location = new System.Drawing.Point(26, 30);
            this.AutoDataEnableCheckBox.Name = "AutoDataEnableCheckBox";
            this.AutoDataEnableCheckBox.Size = new System.Drawing.Size(113, 17);
            this.AutoDataEnableCheckBox.TabIndex = 0;
            this.AutoDataEnableCheckBox.Text = "Auto-Data Enabled";
            this.AutoDataEnableCheckBox.UseVisualStyleBackColor = false;
            this.AutoDataEnableCheckBox.CheckedChanged += new System.EventHandler(this.AutoDataEnableCheckBox_CheckedChanged);
            // 
            // SyncTechControl
            // 
            this.Controls.Add(this.SyncTechGroupBox);
            this.Name = "SyncTechControl";
            this.Size = new System.Drawing.Size(352, 108);
            this.SyncTechGroupBox.ResumeLayout(false);
            this.SyncTechGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
	}
}
