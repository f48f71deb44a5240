using System.Drawing;
using VFP.Forms.BaseControls;
namespace VFP.Forms.Configuration.Frequency
{
    partial class ModelBasedMLPDirectionControl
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
            this.DirectionThresholdNumUpDown = new AENumericUpDown();
            this.DirectionFrequencyNumUpDown = new AENumericUpDown();
            this.DirectionThresholdLabel = new AELabel();
            this.DirectionFrequencyLabel = new AELabel();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.Controls.Add(this.DirectionFrequencyLabel);
            this.ModelBasedGroupBox.Controls.Add(this.DirectionThresholdLabel);
            this.ModelBasedGroupBox.Controls.Add(this.DirectionFrequencyNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.DirectionThresholdNumUpDown);
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(360, 177);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DirectionThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DirectionFrequencyNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DirectionThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DirectionFrequencyLabel, 0);
            // 
            // DirectionThresholdNumUpDown
            // 
            this.DirectionThresholdNumUpDown.Location = new System.Drawing.Point(257, 123);
            this.DirectionThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.DirectionThresholdNumUpDown.MonitorModeDependent = false;
            this.DirectionThresholdNumUpDown.Name = "DirectionThresholdNumUpDown";
            this.DirectionThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DirectionThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.DirectionThresholdNumUpDown.TabIndex = 16;
            this.DirectionThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DirectionThresholdNumUpDown.ValueChanged += new System.EventHandler(this.DirectionThresholdNumUpDown_ValueChanged);
            // 
            // DirectionFrequencyNumUpDown
            // 
            this.DirectionFrequencyNumUpDown.Location = new System.Drawing.Point(257, 149);
            this.DirectionFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.DirectionFrequencyNumUpDown.MonitorModeDependent = false;
            this.DirectionFrequencyNumUpDown.Name = "DirectionFrequencyNumUpDown";
            this.DirectionFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DirectionFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.DirectionFrequencyNumUpDown.TabIndex = 17;
            this.DirectionFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DirectionFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.DirectionFrequencyNumUpDown_ValueChanged);
            // 
            // DirectionThresholdLabel
            // 
            this.DirectionThresholdLabel.AutoSize = true;
            this.DirectionThresholdLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.DirectionThresholdLabel.Location = new System.Drawing.Point(15, 125);
            this.DirectionThresholdLabel.Name = "DirectionThresholdLabel";
            this.DirectionThresholdLabel.Size = new System.Drawing.Size(99, 13);
            this.DirectionThresholdLabel.TabIndex = 18;
            this.DirectionThresholdLabel.Text = "Direction Threshold";
            // 
            // DirectionFrequencyLabel
            // 
            this.DirectionFrequencyLabel.AutoSize = true;
            this.DirectionFrequencyLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.DirectionFrequencyLabel.Location = new System.Drawing.Point(15, 151);
            this.DirectionFrequencyLabel.Name = "DirectionFrequencyLabel";
            this.DirectionFrequencyLabel.Size = new System.Drawing.Size(102, 13);
            this.DirectionFrequencyLabel.TabIndex = 19;
            this.DirectionFrequencyLabel.Text = "Direction Frequency";
            // 
            // ModelBasedMLPDirectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModelBasedMLPDirectionControl";
            this.Size = new System.Drawing.Size(360, 177);
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DirectionFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private AENumericUpDown DirectionThresholdNumUpDown;
        private AENumericUpDown DirectionFrequencyNumUpDown;
        private AELabel DirectionFrequencyLabel;
        private AELabel DirectionThresholdLabel;

    }
}
