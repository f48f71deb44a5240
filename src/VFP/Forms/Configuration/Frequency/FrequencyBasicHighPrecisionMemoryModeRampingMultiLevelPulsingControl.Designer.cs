using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl
    {
        #region 1 Methods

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
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyRampTimeNumUpDown)).BeginInit();
            this.FrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyRampTimeNumUpDown
            // 
            this.FrequencyRampTimeNumUpDown.Location = new System.Drawing.Point(283, 142);
            this.FrequencyRampTimeNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FrequencyRampTimeNumUpDown.Size = new System.Drawing.Size(143, 22);
            // 
            // FrequencyRampTimeLabel
            // 
            this.FrequencyRampTimeLabel.Location = new System.Drawing.Point(20, 145);
            this.FrequencyRampTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // FixedFrequencyMemoryModeComboBox
            // 
            this.FixedFrequencyMemoryModeComboBox.Location = new System.Drawing.Point(283, 109);
            this.FixedFrequencyMemoryModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.FixedFrequencyMemoryModeComboBox.Size = new System.Drawing.Size(141, 23);
            // 
            // FixedFrequencyMemoryModeLabel
            // 
            this.FixedFrequencyMemoryModeLabel.Location = new System.Drawing.Point(20, 113);
            this.FixedFrequencyMemoryModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // FrequencyGroupBox
            // 
            this.FrequencyGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.FrequencyGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.FrequencyGroupBox.Size = new System.Drawing.Size(433, 182);
            // 
            // FixedFrequencySlider
            // 
            this.FixedFrequencySlider.Location = new System.Drawing.Point(24, 81);
            this.FixedFrequencySlider.Margin = new System.Windows.Forms.Padding(4);
            this.FixedFrequencySlider.Size = new System.Drawing.Size(251, 19);
            // 
            // FrequencyModeComboBox
            // 
            this.FrequencyModeComboBox.Location = new System.Drawing.Point(283, 21);
            this.FrequencyModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.FrequencyModeComboBox.Size = new System.Drawing.Size(141, 23);
            // 
            // FrequencyModeLabel
            // 
            this.FrequencyModeLabel.Location = new System.Drawing.Point(20, 25);
            this.FrequencyModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // FrequencyUnitLabel
            // 
            this.FrequencyUnitLabel.Location = new System.Drawing.Point(399, 80);
            this.FrequencyUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FrequencyUnitLabel.Size = new System.Drawing.Size(25, 17);
            this.FrequencyUnitLabel.Text = "Hz";
            // 
            // FixedFrequencyNumUpDown
            // 
            this.FixedFrequencyNumUpDown.Location = new System.Drawing.Point(283, 79);
            this.FixedFrequencyNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FixedFrequencyNumUpDown.Size = new System.Drawing.Size(115, 22);
            // 
            // aeLabel1
            // 
            this.aeLabel1.Location = new System.Drawing.Point(20, 57);
            this.aeLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(433, 182);
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyRampTimeNumUpDown)).EndInit();
            this.FrequencyGroupBox.ResumeLayout(false);
            this.FrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 1 Methods

        #region 2 Properties

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion 2 Properties
    }
}
