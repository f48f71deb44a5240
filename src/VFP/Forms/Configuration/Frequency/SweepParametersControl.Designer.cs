namespace VFP.Forms.Configuration.Frequency
{
    partial class SweepParametersControl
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
            this.FrequencyStepDirectionComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FrequencyStepDirectionLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaAverageMaskComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.GammaAverageMaskLabel = new VFP.Forms.BaseControls.AELabel();
            this.AutoFrequencyModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AutoFrequencyModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SweepParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SweepParametersGroupBox
            // 
            this.SweepParametersGroupBox.BorderWidth = 1F;
            this.SweepParametersGroupBox.Controls.Add(this.FrequencyStepDirectionComboBox);
            this.SweepParametersGroupBox.Controls.Add(this.FrequencyStepDirectionLabel);
            this.SweepParametersGroupBox.Controls.Add(this.GammaAverageMaskComboBox);
            this.SweepParametersGroupBox.Controls.Add(this.GammaAverageMaskLabel);
            this.SweepParametersGroupBox.Controls.Add(this.AutoFrequencyModeComboBox);
            this.SweepParametersGroupBox.Controls.Add(this.AutoFrequencyModeLabel);
            this.SweepParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SweepParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SweepParametersGroupBox.Name = "SweepParametersGroupBox";
            this.SweepParametersGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SweepParametersGroupBox.Size = new System.Drawing.Size(325, 96);
            this.SweepParametersGroupBox.TabIndex = 0;
            this.SweepParametersGroupBox.TabStop = false;
            this.SweepParametersGroupBox.Text = "Sweep Parameters";
            // 
            // FrequencyStepDirectionComboBox
            // 
            this.FrequencyStepDirectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyStepDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrequencyStepDirectionComboBox.FormattingEnabled = true;
            this.FrequencyStepDirectionComboBox.Items.AddRange(new object[] {
            "Step Up",
            "Step Down"});
            this.FrequencyStepDirectionComboBox.Location = new System.Drawing.Point(222, 70);
            this.FrequencyStepDirectionComboBox.MonitorModeDependent = true;
            this.FrequencyStepDirectionComboBox.Name = "FrequencyStepDirectionComboBox";
            this.FrequencyStepDirectionComboBox.Size = new System.Drawing.Size(97, 21);
            this.FrequencyStepDirectionComboBox.TabIndex = 8;
            this.FrequencyStepDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.FrequencyStepDirectionComboBox_SelectedIndexChanged);
            // 
            // FrequencyStepDirectionLabel
            // 
            this.FrequencyStepDirectionLabel.AutoSize = true;
            this.FrequencyStepDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyStepDirectionLabel.Location = new System.Drawing.Point(15, 73);
            this.FrequencyStepDirectionLabel.Name = "FrequencyStepDirectionLabel";
            this.FrequencyStepDirectionLabel.Size = new System.Drawing.Size(127, 13);
            this.FrequencyStepDirectionLabel.TabIndex = 7;
            this.FrequencyStepDirectionLabel.Text = "Frequency Step Direction";
            // 
            // GammaAverageMaskComboBox
            // 
            this.GammaAverageMaskComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaAverageMaskComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GammaAverageMaskComboBox.FormattingEnabled = true;
            this.GammaAverageMaskComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.GammaAverageMaskComboBox.Location = new System.Drawing.Point(222, 43);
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
            this.GammaAverageMaskLabel.Location = new System.Drawing.Point(15, 46);
            this.GammaAverageMaskLabel.Name = "GammaAverageMaskLabel";
            this.GammaAverageMaskLabel.Size = new System.Drawing.Size(118, 13);
            this.GammaAverageMaskLabel.TabIndex = 5;
            this.GammaAverageMaskLabel.Text = "Gamma Average Mask ";
            // 
            // AutoFrequencyModeComboBox
            // 
            this.AutoFrequencyModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoFrequencyModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoFrequencyModeComboBox.FormattingEnabled = true;
            this.AutoFrequencyModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.AutoFrequencyModeComboBox.Location = new System.Drawing.Point(222, 17);
            this.AutoFrequencyModeComboBox.MonitorModeDependent = true;
            this.AutoFrequencyModeComboBox.Name = "AutoFrequencyModeComboBox";
            this.AutoFrequencyModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.AutoFrequencyModeComboBox.TabIndex = 2;
            this.AutoFrequencyModeComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoFrequencyModeComboBox_SelectedIndexChanged);
            // 
            // AutoFrequencyModeLabel
            // 
            this.AutoFrequencyModeLabel.AutoSize = true;
            this.AutoFrequencyModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AutoFrequencyModeLabel.Location = new System.Drawing.Point(15, 20);
            this.AutoFrequencyModeLabel.Name = "AutoFrequencyModeLabel";
            this.AutoFrequencyModeLabel.Size = new System.Drawing.Size(112, 13);
            this.AutoFrequencyModeLabel.TabIndex = 1;
            this.AutoFrequencyModeLabel.Text = "Auto Frequency Mode";
            // 
            // SweepParametersControl
            // 
            this.Controls.Add(this.SweepParametersGroupBox);
            this.Name = "SweepParametersControl";
            this.Size = new System.Drawing.Size(325, 96);
            this.SweepParametersGroupBox.ResumeLayout(false);
            this.SweepParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox SweepParametersGroupBox;
        protected BaseControls.AELabel AutoFrequencyModeLabel;
        protected BaseControls.AELabel GammaAverageMaskLabel;
        protected BaseControls.AEComboBox AutoFrequencyModeComboBox;
        protected BaseControls.AEComboBox GammaAverageMaskComboBox;
        protected BaseControls.AEComboBox FrequencyStepDirectionComboBox;
        protected BaseControls.AELabel FrequencyStepDirectionLabel;

    }
}
