using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl
    {
        private System.ComponentModel.IContainer components = null;

        protected AELabel StateFastIgnitionModeLabel;
        protected AEComboBox StateFastIgnitionModeComboBox;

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
            this.StateFastIgnitionModeComboBox = new AEComboBox();
            this.StateFastIgnitionModeLabel = new AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyStepMaxNumUpDown
            // 
            this.FrequencyStepMaxNumUpDown.Location = new Point(263, 246);
            this.FrequencyStepMaxNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // FrequencyStepMaxLabel
            // 
            this.FrequencyStepMaxLabel.Location = new Point(8, 249);
            this.FrequencyStepMaxLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // FrequencyStepMinNumUpDown
            // 
            this.FrequencyStepMinNumUpDown.Location = new Point(263, 214);
            this.FrequencyStepMinNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // FrequencyStepMinLabel
            // 
            this.FrequencyStepMinLabel.Location = new Point(8, 217);
            this.FrequencyStepMinLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // TuningStepTimeNumUpDown
            // 
            this.TuningStepTimeNumUpDown.Location = new Point(263, 182);
            this.TuningStepTimeNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // TuningStepTimeLabel
            // 
            this.TuningStepTimeLabel.Location = new Point(8, 185);
            this.TuningStepTimeLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // MaxTuningCountNumUpDown
            // 
            this.MaxTuningCountNumUpDown.Location = new Point(263, 150);
            this.MaxTuningCountNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // MaxTuningCountLabel
            // 
            this.MaxTuningCountLabel.Location = new Point(8, 153);
            this.MaxTuningCountLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // StartDelayNumUpDown
            // 
            this.StartDelayNumUpDown.Location = new Point(263, 118);
            this.StartDelayNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // StartDelayLabel
            // 
            this.StartDelayLabel.Location = new Point(8, 121);
            this.StartDelayLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.Controls.Add(this.StateFastIgnitionModeLabel);
            this.FastIgnitionGroupBox.Controls.Add(this.StateFastIgnitionModeComboBox);
            this.FastIgnitionGroupBox.Margin = new Padding(5, 5, 5, 5);
            this.FastIgnitionGroupBox.Padding = new Padding(5, 5, 5, 5);
            this.FastIgnitionGroupBox.Size = new Size(400, 281);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.SweepTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.RampTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.SweepTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.RampTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StartDelayLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StartDelayNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.MaxTuningCountLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.MaxTuningCountNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.TuningStepTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.TuningStepTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMinLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMinNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMaxLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StateFastIgnitionModeComboBox, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMaxNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StateFastIgnitionModeLabel, 0);
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Location = new Point(263, 87);
            this.RampTimeNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // SweepTimeNumUpDown
            // 
            this.SweepTimeNumUpDown.Location = new Point(263, 55);
            this.SweepTimeNumUpDown.Margin = new Padding(7, 6, 7, 6);
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.Location = new Point(8, 89);
            this.RampTimeLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // SweepTimeLabel
            // 
            this.SweepTimeLabel.Location = new Point(8, 57);
            this.SweepTimeLabel.Margin = new Padding(5, 0, 5, 0);
            // 
            // StateFastIgnitionModeComboBox
            // 
            this.StateFastIgnitionModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.StateFastIgnitionModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StateFastIgnitionModeComboBox.FormattingEnabled = true;
            this.StateFastIgnitionModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.StateFastIgnitionModeComboBox.Location = new Point(263, 21);
            this.StateFastIgnitionModeComboBox.Margin = new Padding(4, 4, 4, 4);
            this.StateFastIgnitionModeComboBox.Name = "StateFastIgnitionModeComboBox";
            this.StateFastIgnitionModeComboBox.Size = new Size(128, 23);
            this.StateFastIgnitionModeComboBox.TabIndex = 1;
            this.StateFastIgnitionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.StateFastIgnitionModeComboBox_SelectedIndexChanged);
            // 
            // StateFastIgnitionModeLabel
            // 
            this.StateFastIgnitionModeLabel.AutoSize = true;
            this.StateFastIgnitionModeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.StateFastIgnitionModeLabel.Location = new Point(8, 25);
            this.StateFastIgnitionModeLabel.Margin = new Padding(4, 0, 4, 0);
            this.StateFastIgnitionModeLabel.Name = "StateFastIgnitionModeLabel";
            this.StateFastIgnitionModeLabel.Size = new Size(169, 17);
            this.StateFastIgnitionModeLabel.TabIndex = 2;
            this.StateFastIgnitionModeLabel.Text = "State Fast Ignition Enable";
            // 
            // FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(5, 5, 5, 5);
            this.Name = "FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl";
            this.Size = new Size(400, 281);
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
