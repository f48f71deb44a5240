namespace VFP.Forms.Configuration.General
{
    partial class SleepModeControl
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
            this.SleepModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SleepModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SleepModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SleepModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SleepModeGroupBox
            // 
            this.SleepModeGroupBox.BorderWidth = 1F;
            this.SleepModeGroupBox.Controls.Add(this.SleepModeComboBox);
            this.SleepModeGroupBox.Controls.Add(this.SleepModeLabel);
            this.SleepModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SleepModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SleepModeGroupBox.Name = "SleepModeGroupBox";
            this.SleepModeGroupBox.Size = new System.Drawing.Size(366, 45);
            this.SleepModeGroupBox.TabIndex = 0;
            this.SleepModeGroupBox.TabStop = false;
            // 
            // SleepModeComboBox
            // 
            this.SleepModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SleepModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SleepModeComboBox.FormattingEnabled = true;
            this.SleepModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.SleepModeComboBox.Location = new System.Drawing.Point(240, 11);
            this.SleepModeComboBox.Name = "SleepModeComboBox";
            this.SleepModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.SleepModeComboBox.TabIndex = 1;
            this.SleepModeComboBox.SelectedIndexChanged += new System.EventHandler(this.SleepModeComboBox_SelectedIndexChanged);
            // 
            // SleepModeLabel
            // 
            this.SleepModeLabel.AutoSize = true;
            this.SleepModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SleepModeLabel.Location = new System.Drawing.Point(12, 11);
            this.SleepModeLabel.Name = "SleepModeLabel";
            this.SleepModeLabel.Size = new System.Drawing.Size(83, 17);
            this.SleepModeLabel.TabIndex = 0;
            this.SleepModeLabel.Text = "Sleep Mode";
            // 
            // SleepModeControl
            // 
            this.Controls.Add(this.SleepModeGroupBox);
            this.Name = "SleepModeControl";
            this.Size = new System.Drawing.Size(366, 45);
            this.SleepModeGroupBox.ResumeLayout(false);
            this.SleepModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox SleepModeGroupBox;
        protected BaseControls.AELabel SleepModeLabel;
        private BaseControls.AEComboBox SleepModeComboBox;
    }
}
