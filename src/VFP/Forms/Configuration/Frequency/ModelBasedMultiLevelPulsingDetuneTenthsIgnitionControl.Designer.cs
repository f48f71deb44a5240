namespace VFP.Forms.Configuration.Frequency
{
    partial class ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl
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
            this.IgnitionDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionDetuneAngleLabel = new VFP.Forms.BaseControls.AELabel();
            this.IgnitionDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionDetuneAngleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetuneAngleNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.Controls.Add(this.IgnitionDurationLabel);
            this.ModelBasedGroupBox.Controls.Add(this.IgnitionDetuneAngleLabel);
            this.ModelBasedGroupBox.Controls.Add(this.IgnitionDurationNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.IgnitionDetuneAngleNumUpDown);
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(360, 225);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeComboBox, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDurationNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDurationLabel, 0);
            // 
            // DetuneAngleLabel
            // 
            this.DetuneAngleLabel.Size = new System.Drawing.Size(170, 13);
            this.DetuneAngleLabel.Text = "Steady State Detune Angle CW (°)";
            // 
            // IgnitionDurationLabel
            // 
            this.IgnitionDurationLabel.AutoSize = true;
            this.IgnitionDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionDurationLabel.Location = new System.Drawing.Point(15, 202);
            this.IgnitionDurationLabel.Name = "IgnitionDurationLabel";
            this.IgnitionDurationLabel.Size = new System.Drawing.Size(105, 13);
            this.IgnitionDurationLabel.TabIndex = 25;
            this.IgnitionDurationLabel.Text = "Ignition Duration CW";
            // 
            // IgnitionDetuneAngleLabel
            // 
            this.IgnitionDetuneAngleLabel.AutoSize = true;
            this.IgnitionDetuneAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IgnitionDetuneAngleLabel.Location = new System.Drawing.Point(15, 176);
            this.IgnitionDetuneAngleLabel.Name = "IgnitionDetuneAngleLabel";
            this.IgnitionDetuneAngleLabel.Size = new System.Drawing.Size(143, 13);
            this.IgnitionDetuneAngleLabel.TabIndex = 24;
            this.IgnitionDetuneAngleLabel.Text = "Ignition Detune Angle CW (°)";
            // 
            // IgnitionDurationNumUpDown
            // 
            this.IgnitionDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionDurationNumUpDown.Location = new System.Drawing.Point(257, 200);
            this.IgnitionDurationNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.IgnitionDurationNumUpDown.MonitorModeDependent = false;
            this.IgnitionDurationNumUpDown.Name = "IgnitionDurationNumUpDown";
            this.IgnitionDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.IgnitionDurationNumUpDown.TabIndex = 23;
            this.IgnitionDurationNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IgnitionDurationNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionDurationNumUpDown_ValueChanged);
            // 
            // IgnitionDetuneAngleNumUpDown
            // 
            this.IgnitionDetuneAngleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionDetuneAngleNumUpDown.DecimalPlaces = 1;
            this.IgnitionDetuneAngleNumUpDown.Location = new System.Drawing.Point(257, 174);
            this.IgnitionDetuneAngleNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.IgnitionDetuneAngleNumUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.IgnitionDetuneAngleNumUpDown.MonitorModeDependent = false;
            this.IgnitionDetuneAngleNumUpDown.Name = "IgnitionDetuneAngleNumUpDown";
            this.IgnitionDetuneAngleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.IgnitionDetuneAngleNumUpDown.TabIndex = 22;
            this.IgnitionDetuneAngleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IgnitionDetuneAngleNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionDetuneAngleNumUpDown_ValueChanged);
            // 
            // ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl";
            this.Size = new System.Drawing.Size(360, 225);
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetuneAngleNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AELabel IgnitionDurationLabel;
        protected VFP.Forms.BaseControls.AELabel IgnitionDetuneAngleLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown IgnitionDurationNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown IgnitionDetuneAngleNumUpDown;
    }
}
