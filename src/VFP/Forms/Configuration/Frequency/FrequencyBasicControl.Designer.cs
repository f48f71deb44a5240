namespace VFP.Forms.Configuration.Frequency
{
    partial class FrequencyBasicControl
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
            this.components = new System.ComponentModel.Container();
            this.FrequencyGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FrequencyUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.FixedFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FixedFrequencySlider = new VFP.Forms.BaseControls.AEScrollBar();
            this.FrequencyModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FrequencyModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.aeLabel1 = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyGroupBox
            // 
            this.FrequencyGroupBox.BorderWidth = 1F;
            this.FrequencyGroupBox.Controls.Add(this.aeLabel1);
            this.FrequencyGroupBox.Controls.Add(this.FrequencyUnitLabel);
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencyNumUpDown);
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencySlider);
            this.FrequencyGroupBox.Controls.Add(this.FrequencyModeComboBox);
            this.FrequencyGroupBox.Controls.Add(this.FrequencyModeLabel);
            this.FrequencyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrequencyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FrequencyGroupBox.Name = "FrequencyGroupBox";
            this.FrequencyGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FrequencyGroupBox.Size = new System.Drawing.Size(325, 97);
            this.FrequencyGroupBox.TabIndex = 0;
            this.FrequencyGroupBox.TabStop = false;
            this.FrequencyGroupBox.Text = "Frequency";
            // 
            // FrequencyUnitLabel
            // 
            this.FrequencyUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyUnitLabel.AutoSize = true;
            this.FrequencyUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyUnitLabel.Location = new System.Drawing.Point(293, 70);
            this.FrequencyUnitLabel.Name = "FrequencyUnitLabel";
            this.FrequencyUnitLabel.Size = new System.Drawing.Size(32, 17);
            this.FrequencyUnitLabel.TabIndex = 4;
            this.FrequencyUnitLabel.Text = "kHz";
            // 
            // FixedFrequencyNumUpDown
            // 
            this.FixedFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedFrequencyNumUpDown.Location = new System.Drawing.Point(222, 65);
            this.FixedFrequencyNumUpDown.MonitorModeDependent = true;
            this.FixedFrequencyNumUpDown.Name = "FixedFrequencyNumUpDown";
            this.FixedFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.FixedFrequencyNumUpDown.Size = new System.Drawing.Size(67, 22);
            this.FixedFrequencyNumUpDown.TabIndex = 1;
            this.FixedFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FixedFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.FixedFrequencyNumUpDown_ValueChanged);
            // 
            // FixedFrequencySlider
            // 
            this.FixedFrequencySlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedFrequencySlider.Location = new System.Drawing.Point(18, 66);
            this.FixedFrequencySlider.MonitorModeDependent = true;
            this.FixedFrequencySlider.Name = "FixedFrequencySlider";
            this.FixedFrequencySlider.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.FixedFrequencySlider.Size = new System.Drawing.Size(198, 19);
            this.FixedFrequencySlider.TabIndex = 3;
            this.FixedFrequencySlider.ValueChanged += new System.EventHandler(this.FixedFrequencySlider_ValueChanged);
            // 
            // FrequencyModeComboBox
            // 
            this.FrequencyModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrequencyModeComboBox.FormattingEnabled = true;
            this.FrequencyModeComboBox.Items.AddRange(new object[] {
            "Fixed",
            "Variable"});
            this.FrequencyModeComboBox.Location = new System.Drawing.Point(222, 17);
            this.FrequencyModeComboBox.MonitorModeDependent = true;
            this.FrequencyModeComboBox.Name = "FrequencyModeComboBox";
            this.FrequencyModeComboBox.Size = new System.Drawing.Size(97, 23);
            this.FrequencyModeComboBox.TabIndex = 2;
            this.FrequencyModeComboBox.SelectedIndexChanged += new System.EventHandler(this.FrequencyModeComboBox_SelectedIndexChanged);
            // 
            // FrequencyModeLabel
            // 
            this.FrequencyModeLabel.AutoSize = true;
            this.FrequencyModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyModeLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyModeLabel.Name = "FrequencyModeLabel";
            this.FrequencyModeLabel.Size = new System.Drawing.Size(114, 17);
            this.FrequencyModeLabel.TabIndex = 1;
            this.FrequencyModeLabel.Text = "Frequency Mode";
            // 
            // aeLabel1
            // 
            this.aeLabel1.AutoSize = true;
            this.aeLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel1.Location = new System.Drawing.Point(15, 46);
            this.aeLabel1.Name = "aeLabel1";
            this.aeLabel1.Size = new System.Drawing.Size(112, 17);
            this.aeLabel1.TabIndex = 5;
            this.aeLabel1.Text = "Fixed Frequency";
            // 
            // FrequencyBasicControl
            // 
            this.Controls.Add(this.FrequencyGroupBox);
            this.Name = "FrequencyBasicControl";
            this.Size = new System.Drawing.Size(325, 97);
            this.FrequencyGroupBox.ResumeLayout(false);
            this.FrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox FrequencyGroupBox;
        protected VFP.Forms.BaseControls.AEScrollBar FixedFrequencySlider;
        protected VFP.Forms.BaseControls.AEComboBox FrequencyModeComboBox;
        protected VFP.Forms.BaseControls.AELabel FrequencyModeLabel;
        protected VFP.Forms.BaseControls.AELabel FrequencyUnitLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown FixedFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel aeLabel1;
    }
}
