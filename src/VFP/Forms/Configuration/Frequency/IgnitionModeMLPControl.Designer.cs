namespace VFP.Forms.Configuration.Frequency
{
    partial class IgnitionModeMLPControl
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
            this.IgnitionModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.IgnitionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.IgnitionModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // IgnitionModeGroupBox
            // 
            this.IgnitionModeGroupBox.BorderWidth = 1F;
            this.IgnitionModeGroupBox.Controls.Add(this.IgnitionModeComboBox);
            this.IgnitionModeGroupBox.Controls.Add(this.IgnitionModeLabel);
            this.IgnitionModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IgnitionModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IgnitionModeGroupBox.Name = "IgnitionModeGroupBox";
            this.IgnitionModeGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.IgnitionModeGroupBox.Size = new System.Drawing.Size(325, 45);
            this.IgnitionModeGroupBox.TabIndex = 0;
            this.IgnitionModeGroupBox.TabStop = false;
            this.IgnitionModeGroupBox.Text = "Ignition";
            // 
            // IgnitionModeComboBox
            // 
            this.IgnitionModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IgnitionModeComboBox.FormattingEnabled = true;
            this.IgnitionModeComboBox.Location = new System.Drawing.Point(222, 17);
            this.IgnitionModeComboBox.MonitorModeDependent = true;
            this.IgnitionModeComboBox.Name = "IgnitionModeComboBox";
            this.IgnitionModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.IgnitionModeComboBox.TabIndex = 2;
            this.IgnitionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.IgnitionModeComboBox_SelectedIndexChanged);
            // 
            // IgnitionModeLabel
            // 
            this.IgnitionModeLabel.AutoSize = true;
            this.IgnitionModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionModeLabel.Location = new System.Drawing.Point(15, 20);
            this.IgnitionModeLabel.Name = "IgnitionModeLabel";
            this.IgnitionModeLabel.Size = new System.Drawing.Size(71, 13);
            this.IgnitionModeLabel.TabIndex = 1;
            this.IgnitionModeLabel.Text = "Ignition Mode";
            // 
            // IgnitionModeMLPControl
            // 
            this.Controls.Add(this.IgnitionModeGroupBox);
            this.Name = "IgnitionModeMLPControl";
            this.Size = new System.Drawing.Size(325, 45);
            this.IgnitionModeGroupBox.ResumeLayout(false);
            this.IgnitionModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox IgnitionModeGroupBox;
        protected BaseControls.AELabel IgnitionModeLabel;
        protected BaseControls.AEComboBox IgnitionModeComboBox;
    }
}
