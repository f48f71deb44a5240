namespace VFP.Forms.Configuration.Frequency
{
    partial class FrequencyBasicAndMemoryModeMultiLevelPulsingControl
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
            this.FixedFrequencyMemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FixedFrequencyMemoryModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyGroupBox
            // 
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencyMemoryModeComboBox);
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencyMemoryModeLabel);
            this.FrequencyGroupBox.Size = new System.Drawing.Size(325, 131);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.aeLabel1, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeComboBox, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencySlider, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyNumUpDown, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyUnitLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeComboBox, 0);
            // 
            // FixedFrequencyMemoryModeComboBox
            // 
            this.FixedFrequencyMemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedFrequencyMemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FixedFrequencyMemoryModeComboBox.FormattingEnabled = true;
            this.FixedFrequencyMemoryModeComboBox.Items.AddRange(new object[] {
            "Volatile",
            "Non-Volatile"});
            this.FixedFrequencyMemoryModeComboBox.Location = new System.Drawing.Point(225, 93);
            this.FixedFrequencyMemoryModeComboBox.MonitorModeDependent = true;
            this.FixedFrequencyMemoryModeComboBox.Name = "FixedFrequencyMemoryModeComboBox";
            this.FixedFrequencyMemoryModeComboBox.Size = new System.Drawing.Size(97, 23);
            this.FixedFrequencyMemoryModeComboBox.TabIndex = 8;
            this.FixedFrequencyMemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.FixedFrequencyMemoryModeComboBox_SelectedIndexChanged);
            // 
            // FixedFrequencyMemoryModeLabel
            // 
            this.FixedFrequencyMemoryModeLabel.AutoSize = true;
            this.FixedFrequencyMemoryModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FixedFrequencyMemoryModeLabel.Location = new System.Drawing.Point(18, 96);
            this.FixedFrequencyMemoryModeLabel.Name = "FixedFrequencyMemoryModeLabel";
            this.FixedFrequencyMemoryModeLabel.Size = new System.Drawing.Size(205, 17);
            this.FixedFrequencyMemoryModeLabel.TabIndex = 7;
            this.FixedFrequencyMemoryModeLabel.Text = "Fixed Frequency Memory Mode";
            // 
            // FrequencyBasicAndMemoryModeMultiLevelPulsingControl
            // 
            this.Name = "FrequencyBasicAndMemoryModeMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 131);
            this.FrequencyGroupBox.ResumeLayout(false);
            this.FrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEComboBox FixedFrequencyMemoryModeComboBox;
        protected VFP.Forms.BaseControls.AELabel FixedFrequencyMemoryModeLabel;
    }
}
