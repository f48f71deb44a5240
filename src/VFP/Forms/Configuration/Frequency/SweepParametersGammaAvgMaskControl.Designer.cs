namespace VFP.Forms.Configuration.Frequency
{
    partial class SweepParametersGammaAvgMaskControl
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
            this.SweepParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GammaAverageMaskComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.GammaAverageMaskLabel = new VFP.Forms.BaseControls.AELabel();
            this.SweepParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SweepParametersGroupBox
            // 
            this.SweepParametersGroupBox.BorderWidth = 1F;
            this.SweepParametersGroupBox.Controls.Add(this.GammaAverageMaskComboBox);
            this.SweepParametersGroupBox.Controls.Add(this.GammaAverageMaskLabel);
            this.SweepParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SweepParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SweepParametersGroupBox.Name = "SweepParametersGroupBox";
            this.SweepParametersGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SweepParametersGroupBox.Size = new System.Drawing.Size(325, 52);
            this.SweepParametersGroupBox.TabIndex = 0;
            this.SweepParametersGroupBox.TabStop = false;
            this.SweepParametersGroupBox.Text = "Sweep Parameters";
            // 
            // GammaAverageMaskComboBox
            // 
            this.GammaAverageMaskComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaAverageMaskComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GammaAverageMaskComboBox.FormattingEnabled = true;
            this.GammaAverageMaskComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.GammaAverageMaskComboBox.Location = new System.Drawing.Point(222, 19);
            this.GammaAverageMaskComboBox.MonitorModeDependent = true;
            this.GammaAverageMaskComboBox.Name = "GammaAverageMaskComboBox";
            this.GammaAverageMaskComboBox.Size = new System.Drawing.Size(97, 21);
            this.GammaAverageMaskComboBox.TabIndex = 6;
            this.GammaAverageMaskComboBox.SelectedIndexChanged += new System.EventHandler(this.GammaAverageMaskComboBox_SelectedIndexChanged);
            // 
            // GammaAverageMaskLabel
            // 
            this.GammaAverageMaskLabel.AutoSize = true;
            this.GammaAverageMaskLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaAverageMaskLabel.Location = new System.Drawing.Point(6, 22);
            this.GammaAverageMaskLabel.Name = "GammaAverageMaskLabel";
            this.GammaAverageMaskLabel.Size = new System.Drawing.Size(118, 13);
            this.GammaAverageMaskLabel.TabIndex = 5;
            this.GammaAverageMaskLabel.Text = "Gamma Average Mask ";
            // 
            // SweepParametersGammaAvgMaskControl
            // 
            this.Controls.Add(this.SweepParametersGroupBox);
            this.Name = "SweepParametersGammaAvgMaskControl";
            this.Size = new System.Drawing.Size(325, 52);
            this.SweepParametersGroupBox.ResumeLayout(false);
            this.SweepParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox SweepParametersGroupBox;
        protected BaseControls.AELabel GammaAverageMaskLabel;
        protected BaseControls.AEComboBox GammaAverageMaskComboBox;

    }
}
