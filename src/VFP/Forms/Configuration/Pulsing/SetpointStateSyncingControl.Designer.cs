using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    partial class SetpointStateSyncingControl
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
            this.SetpoingSyncingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SyncSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncSetpointComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SetpoingSyncingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetpoingSyncingGroupBox
            // 
            this.SetpoingSyncingGroupBox.BorderWidth = 1F;
            this.SetpoingSyncingGroupBox.Controls.Add(this.SyncSetpointLabel);
            this.SetpoingSyncingGroupBox.Controls.Add(this.SyncSetpointComboBox);
            this.SetpoingSyncingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetpoingSyncingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetpoingSyncingGroupBox.Name = "SetpoingSyncingGroupBox";
            this.SetpoingSyncingGroupBox.Size = new System.Drawing.Size(325, 60);
            this.SetpoingSyncingGroupBox.TabIndex = 0;
            this.SetpoingSyncingGroupBox.TabStop = false;
            this.SetpoingSyncingGroupBox.Text = "Setpoint Syncing";
            // 
            // SyncSetpointLabel
            // 
            this.SyncSetpointLabel.AutoSize = true;
            this.SyncSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncSetpointLabel.Location = new System.Drawing.Point(15, 20);
            this.SyncSetpointLabel.Name = "SyncSetpointLabel";
            this.SyncSetpointLabel.Size = new System.Drawing.Size(152, 34);
            this.SyncSetpointLabel.TabIndex = 9;
            this.SyncSetpointLabel.Text = "Sync Setpoint Change \r\nwith start of State 1";
            // 
            // SyncSetpointComboBox
            // 
            this.SyncSetpointComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncSetpointComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SyncSetpointComboBox.FormattingEnabled = true;
            this.SyncSetpointComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.SyncSetpointComboBox.Location = new System.Drawing.Point(198, 25);
            this.SyncSetpointComboBox.MonitorModeDependent = true;
            this.SyncSetpointComboBox.Name = "SyncSetpointComboBox";
            this.SyncSetpointComboBox.Size = new System.Drawing.Size(121, 23);
            this.SyncSetpointComboBox.TabIndex = 8;
            this.SyncSetpointComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // SetpointStateSyncingControl
            // 
            this.Controls.Add(this.SetpoingSyncingGroupBox);
            this.Name = "SetpointStateSyncingControl";
            this.Size = new System.Drawing.Size(325, 60);
            this.SetpoingSyncingGroupBox.ResumeLayout(false);
            this.SetpoingSyncingGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        protected VFP.Forms.BaseControls.AEGroupBox SetpoingSyncingGroupBox;
        protected VFP.Forms.BaseControls.AELabel SyncSetpointLabel;
        protected VFP.Forms.BaseControls.AEComboBox SyncSetpointComboBox;
    }
}
