using VFP.Forms.Common;

namespace VFP.Forms.Configuration.UserCard
{
    partial class UserCardLowScaleControl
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
            this.UserCardGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.LowScaleModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.UserCardLowScaleModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserCardGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserCardGroupBox
            // 
            this.UserCardGroupBox.BorderWidth = 1F;
            this.UserCardGroupBox.Controls.Add(this.LowScaleModeComboBox);
            this.UserCardGroupBox.Controls.Add(this.UserCardLowScaleModeLabel);
            this.UserCardGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardGroupBox.Name = "UserCardGroupBox";
            this.UserCardGroupBox.Size = new System.Drawing.Size(410, 62);
            this.UserCardGroupBox.TabIndex = 1;
            this.UserCardGroupBox.TabStop = false;
            this.UserCardGroupBox.Text = "User Card Low Scale";
            // 
            // LowScaleModeComboBox
            // 
            this.LowScaleModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LowScaleModeComboBox.FormattingEnabled = true;
            this.LowScaleModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.LowScaleModeComboBox.Location = new System.Drawing.Point(272, 25);
            this.LowScaleModeComboBox.Name = "LowScaleModeComboBox";
            this.LowScaleModeComboBox.Size = new System.Drawing.Size(120, 21);
            this.LowScaleModeComboBox.TabIndex = 8;
            this.LowScaleModeComboBox.SelectedIndexChanged += new System.EventHandler(this.LowScaleModeComboBox_SelectedIndexChanged);
            // 
            // UserCardLowScaleModeLabel
            // 
            this.UserCardLowScaleModeLabel.AutoSize = true;
            this.UserCardLowScaleModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserCardLowScaleModeLabel.Location = new System.Drawing.Point(18, 28);
            this.UserCardLowScaleModeLabel.Name = "UserCardLowScaleModeLabel";
            this.UserCardLowScaleModeLabel.Size = new System.Drawing.Size(137, 13);
            this.UserCardLowScaleModeLabel.TabIndex = 7;
            this.UserCardLowScaleModeLabel.Text = "User Card Low Scale Mode";
            // 
            // UserCardLowScaleControl
            // 
            this.Controls.Add(this.UserCardGroupBox);
            this.Name = "UserCardLowScaleControl";
            this.Size = new System.Drawing.Size(410, 62);
            this.UserCardGroupBox.ResumeLayout(false);
            this.UserCardGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox UserCardGroupBox;
        private BaseControls.AEComboBox LowScaleModeComboBox;
        private BaseControls.AELabel UserCardLowScaleModeLabel;
    }
}
