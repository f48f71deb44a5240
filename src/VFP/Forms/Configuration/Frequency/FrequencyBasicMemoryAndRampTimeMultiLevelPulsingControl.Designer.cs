using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl
    {

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region FrequencyGroupBox elements
        protected AENumericUpDown FrequencyRampTimeNumUpDown;
        protected AELabel FrequencyRampTimeLabel;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FrequencyRampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyRampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyRampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyGroupBox
            // 
            this.FrequencyGroupBox.Controls.Add(this.FrequencyRampTimeNumUpDown);
            this.FrequencyGroupBox.Controls.Add(this.FrequencyRampTimeLabel);
            this.FrequencyGroupBox.Size = new System.Drawing.Size(325, 155);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.aeLabel1, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeComboBox, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencySlider, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyNumUpDown, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyUnitLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeComboBox, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyRampTimeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyRampTimeNumUpDown, 0);
            // 
            // FrequencyRampTimeNumUpDown
            // 
            this.FrequencyRampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyRampTimeNumUpDown.Location = new System.Drawing.Point(222, 122);
            this.FrequencyRampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FrequencyRampTimeNumUpDown.MonitorModeDependent = true;
            this.FrequencyRampTimeNumUpDown.Name = "FrequencyRampTimeNumUpDown";
            this.FrequencyRampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.FrequencyRampTimeNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.FrequencyRampTimeNumUpDown.TabIndex = 10;
            this.FrequencyRampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrequencyRampTimeNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyRampTimeNumUpDown_ValueChanged);
            // 
            // FrequencyRampTimeLabel
            // 
            this.FrequencyRampTimeLabel.AutoSize = true;
            this.FrequencyRampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyRampTimeLabel.Location = new System.Drawing.Point(15, 124);
            this.FrequencyRampTimeLabel.Name = "FrequencyRampTimeLabel";
            this.FrequencyRampTimeLabel.Size = new System.Drawing.Size(183, 17);
            this.FrequencyRampTimeLabel.TabIndex = 9;
            this.FrequencyRampTimeLabel.Text = "Frequency Ramp Time (ms)";
            // 
            // FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl
            // 
            this.Name = "FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 155);
            this.FrequencyGroupBox.ResumeLayout(false);
            this.FrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyRampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
