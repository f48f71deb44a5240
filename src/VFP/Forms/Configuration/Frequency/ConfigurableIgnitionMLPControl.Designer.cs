using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class ConfigurableIgnitionMLPControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ConfigurableIgnitionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.IgnitionStartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionStartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionStepSizeLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionStepSizeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionDetectionThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionDetectionThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionStepDirectionComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.IgnitionStepDirectionLabel = new VFP.Forms.BaseControls.AELabel();
            this.ConfigurableIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurableIgnitionGroupBox
            // 
            this.ConfigurableIgnitionGroupBox.BorderWidth = 1F;
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStartFrequencyLabel);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStartFrequencyNumUpDown);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStepSizeLabel);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStepSizeNumUpDown);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionDetectionThresholdLabel);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionDetectionThresholdNumUpDown);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStepDirectionComboBox);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.IgnitionStepDirectionLabel);
            this.ConfigurableIgnitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigurableIgnitionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ConfigurableIgnitionGroupBox.Name = "ConfigurableIgnitionGroupBox";
            this.ConfigurableIgnitionGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ConfigurableIgnitionGroupBox.Size = new System.Drawing.Size(325, 126);
            this.ConfigurableIgnitionGroupBox.TabIndex = 0;
            this.ConfigurableIgnitionGroupBox.TabStop = false;
            this.ConfigurableIgnitionGroupBox.Text = "Configurable Ignition";
            // 
            // IgnitionStartFrequencyLabel
            // 
            this.IgnitionStartFrequencyLabel.AutoSize = true;
            this.IgnitionStartFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionStartFrequencyLabel.Location = new System.Drawing.Point(15, 98);
            this.IgnitionStartFrequencyLabel.Name = "IgnitionStartFrequencyLabel";
            this.IgnitionStartFrequencyLabel.Size = new System.Drawing.Size(141, 13);
            this.IgnitionStartFrequencyLabel.TabIndex = 9;
            this.IgnitionStartFrequencyLabel.Text = "Ignition Start Frequency (Hz)";
            // 
            // IgnitionStartFrequencyNumUpDown
            // 
            this.IgnitionStartFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionStartFrequencyNumUpDown.Location = new System.Drawing.Point(222, 96);
            this.IgnitionStartFrequencyNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.IgnitionStartFrequencyNumUpDown.MonitorModeDependent = true;
            this.IgnitionStartFrequencyNumUpDown.Name = "IgnitionStartFrequencyNumUpDown";
            this.IgnitionStartFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionStartFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.IgnitionStartFrequencyNumUpDown.TabIndex = 8;
            this.IgnitionStartFrequencyNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.IgnitionStartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionStartFrequencyNumUpDown_ValueChanged);
            // 
            // IgnitionStepSizeLabel
            // 
            this.IgnitionStepSizeLabel.AutoSize = true;
            this.IgnitionStepSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionStepSizeLabel.Location = new System.Drawing.Point(15, 72);
            this.IgnitionStepSizeLabel.Name = "IgnitionStepSizeLabel";
            this.IgnitionStepSizeLabel.Size = new System.Drawing.Size(111, 13);
            this.IgnitionStepSizeLabel.TabIndex = 7;
            this.IgnitionStepSizeLabel.Text = "Ignition Step Size (Hz)";
            // 
            // IgnitionStepSizeNumUpDown
            // 
            this.IgnitionStepSizeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionStepSizeNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.IgnitionStepSizeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.IgnitionStepSizeNumUpDown.MonitorModeDependent = true;
            this.IgnitionStepSizeNumUpDown.Name = "IgnitionStepSizeNumUpDown";
            this.IgnitionStepSizeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionStepSizeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.IgnitionStepSizeNumUpDown.TabIndex = 6;
            this.IgnitionStepSizeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.IgnitionStepSizeNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionStepSizeNumUpDown_ValueChanged);
            // 
            // IgnitionDetectionThresholdLabel
            // 
            this.IgnitionDetectionThresholdLabel.AutoSize = true;
            this.IgnitionDetectionThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionDetectionThresholdLabel.Location = new System.Drawing.Point(15, 46);
            this.IgnitionDetectionThresholdLabel.Name = "IgnitionDetectionThresholdLabel";
            this.IgnitionDetectionThresholdLabel.Size = new System.Drawing.Size(140, 13);
            this.IgnitionDetectionThresholdLabel.TabIndex = 5;
            this.IgnitionDetectionThresholdLabel.Text = "Ignition Detection Threshold";
            // 
            // IgnitionDetectionThresholdNumUpDown
            // 
            this.IgnitionDetectionThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionDetectionThresholdNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.IgnitionDetectionThresholdNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.IgnitionDetectionThresholdNumUpDown.MonitorModeDependent = true;
            this.IgnitionDetectionThresholdNumUpDown.Name = "IgnitionDetectionThresholdNumUpDown";
            this.IgnitionDetectionThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionDetectionThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.IgnitionDetectionThresholdNumUpDown.TabIndex = 1;
            this.IgnitionDetectionThresholdNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.IgnitionDetectionThresholdNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionDetectionThresholdNumUpDown_ValueChanged);
            // 
            // IgnitionStepDirectionComboBox
            // 
            this.IgnitionStepDirectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionStepDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IgnitionStepDirectionComboBox.FormattingEnabled = true;
            this.IgnitionStepDirectionComboBox.Items.AddRange(new object[] {
            "Down",
            "Up"});
            this.IgnitionStepDirectionComboBox.Location = new System.Drawing.Point(222, 17);
            this.IgnitionStepDirectionComboBox.MonitorModeDependent = true;
            this.IgnitionStepDirectionComboBox.Name = "IgnitionStepDirectionComboBox";
            this.IgnitionStepDirectionComboBox.Size = new System.Drawing.Size(97, 21);
            this.IgnitionStepDirectionComboBox.TabIndex = 2;
            this.IgnitionStepDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.IgnitionStepDirectionComboBox_SelectedIndexChanged);
            // 
            // IgnitionStepDirectionLabel
            // 
            this.IgnitionStepDirectionLabel.AutoSize = true;
            this.IgnitionStepDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionStepDirectionLabel.Location = new System.Drawing.Point(15, 20);
            this.IgnitionStepDirectionLabel.Name = "IgnitionStepDirectionLabel";
            this.IgnitionStepDirectionLabel.Size = new System.Drawing.Size(111, 13);
            this.IgnitionStepDirectionLabel.TabIndex = 1;
            this.IgnitionStepDirectionLabel.Text = "Ignition Step Direction";
            // 
            // ConfigurableIgnitionMLPControl
            // 
            this.Controls.Add(this.ConfigurableIgnitionGroupBox);
            this.Name = "ConfigurableIgnitionMLPControl";
            this.Size = new System.Drawing.Size(325, 126);
            this.ConfigurableIgnitionGroupBox.ResumeLayout(false);
            this.ConfigurableIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected AEGroupBox ConfigurableIgnitionGroupBox;
        protected AELabel IgnitionStepDirectionLabel;
        protected AENumericUpDown IgnitionDetectionThresholdNumUpDown;
        protected AELabel IgnitionDetectionThresholdLabel;
        protected AEComboBox IgnitionStepDirectionComboBox;
        protected AELabel IgnitionStartFrequencyLabel;
        protected AENumericUpDown IgnitionStartFrequencyNumUpDown;
        protected AELabel IgnitionStepSizeLabel;
        protected AENumericUpDown IgnitionStepSizeNumUpDown;
    }
}
