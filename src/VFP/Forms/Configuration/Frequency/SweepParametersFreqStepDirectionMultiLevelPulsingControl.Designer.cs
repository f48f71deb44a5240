namespace VFP.Forms.Configuration.Frequency
{
    partial class SweepParametersFreqStepDirectionMultiLevelPulsingControl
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
            this.SweepParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SweepParametersGroupBox
            // 
            this.SweepParametersGroupBox.BorderWidth = 1F;
            this.SweepParametersGroupBox.Controls.Add(this.FrequencyStepDirectionComboBox);
            this.SweepParametersGroupBox.Controls.Add(this.FrequencyStepDirectionLabel);
            this.SweepParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SweepParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SweepParametersGroupBox.Name = "SweepParametersGroupBox";
            this.SweepParametersGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SweepParametersGroupBox.Size = new System.Drawing.Size(325, 60);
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
            this.FrequencyStepDirectionComboBox.Location = new System.Drawing.Point(222, 23);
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
            this.FrequencyStepDirectionLabel.Location = new System.Drawing.Point(15, 26);
            this.FrequencyStepDirectionLabel.Name = "FrequencyStepDirectionLabel";
            this.FrequencyStepDirectionLabel.Size = new System.Drawing.Size(127, 13);
            this.FrequencyStepDirectionLabel.TabIndex = 7;
            this.FrequencyStepDirectionLabel.Text = "Frequency Step Direction";
            // 
            // SweepParametersFreqStepDirectionMultiLevelPulsingControl
            // 
            this.Controls.Add(this.SweepParametersGroupBox);
            this.Name = "SweepParametersFreqStepDirectionMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 60);
            this.SweepParametersGroupBox.ResumeLayout(false);
            this.SweepParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox SweepParametersGroupBox;
        protected BaseControls.AEComboBox FrequencyStepDirectionComboBox;
        protected BaseControls.AELabel FrequencyStepDirectionLabel;

    }
}
