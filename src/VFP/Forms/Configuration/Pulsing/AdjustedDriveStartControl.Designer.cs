using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    partial class AdjustedDriveStartControl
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
            this.AdjustedDriveStartGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AdjustedDriveStartLabel = new VFP.Forms.BaseControls.AELabel();
            this.AdjustedDriveStartComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AdjustedDriveStartGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdjustedDriveStartGroupBox
            // 
            this.AdjustedDriveStartGroupBox.BorderWidth = 1F;
            this.AdjustedDriveStartGroupBox.Controls.Add(this.AdjustedDriveStartLabel);
            this.AdjustedDriveStartGroupBox.Controls.Add(this.AdjustedDriveStartComboBox);
            this.AdjustedDriveStartGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdjustedDriveStartGroupBox.Location = new System.Drawing.Point(0, 0);
            this.AdjustedDriveStartGroupBox.Name = "AdjustedDriveStartGroupBox";
            this.AdjustedDriveStartGroupBox.Size = new System.Drawing.Size(325, 45);
            this.AdjustedDriveStartGroupBox.TabIndex = 0;
            this.AdjustedDriveStartGroupBox.TabStop = false;
            this.AdjustedDriveStartGroupBox.Text = "Adjusted Drive Start";
            // 
            // AdjustedDriveStartLabel
            // 
            this.AdjustedDriveStartLabel.AutoSize = true;
            this.AdjustedDriveStartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AdjustedDriveStartLabel.Location = new System.Drawing.Point(15, 20);
            this.AdjustedDriveStartLabel.Name = "AdjustedDriveStartLabel";
            this.AdjustedDriveStartLabel.Size = new System.Drawing.Size(101, 13);
            this.AdjustedDriveStartLabel.TabIndex = 9;
            this.AdjustedDriveStartLabel.Text = "Adjusted Drive Start";
            // 
            // AdjustedDriveStartComboBox
            // 
            this.AdjustedDriveStartComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AdjustedDriveStartComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AdjustedDriveStartComboBox.FormattingEnabled = true;
            this.AdjustedDriveStartComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.AdjustedDriveStartComboBox.Location = new System.Drawing.Point(198, 17);
            this.AdjustedDriveStartComboBox.MonitorModeDependent = true;
            this.AdjustedDriveStartComboBox.Name = "AdjustedDriveStartComboBox";
            this.AdjustedDriveStartComboBox.Size = new System.Drawing.Size(121, 21);
            this.AdjustedDriveStartComboBox.TabIndex = 8;
            this.AdjustedDriveStartComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // AdjustedDriveStartControl
            // 
            this.Controls.Add(this.AdjustedDriveStartGroupBox);
            this.Name = "AdjustedDriveStartControl";
            this.Size = new System.Drawing.Size(325, 45);
            this.AdjustedDriveStartGroupBox.ResumeLayout(false);
            this.AdjustedDriveStartGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        protected VFP.Forms.BaseControls.AEGroupBox AdjustedDriveStartGroupBox;
        protected VFP.Forms.BaseControls.AELabel AdjustedDriveStartLabel;
        protected VFP.Forms.BaseControls.AEComboBox AdjustedDriveStartComboBox;
    }
}
