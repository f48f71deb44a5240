namespace VFP.Forms.Configuration.Frequency
{
    partial class ModelBasedMultiLevelPulsingAEControl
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
            this.ModelBasedGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GammaReferenceImaginaryLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaReferenceImaginaryNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GammaReferenceRealLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaReferenceRealNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferenceImaginaryNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferenceRealNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.BorderWidth = 1F;
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferenceImaginaryLabel);
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferenceImaginaryNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferenceRealLabel);
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferenceRealNumUpDown);
            this.ModelBasedGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelBasedGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ModelBasedGroupBox.Name = "ModelBasedGroupBox";
            this.ModelBasedGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(360, 71);
            this.ModelBasedGroupBox.TabIndex = 0;
            this.ModelBasedGroupBox.TabStop = false;
            this.ModelBasedGroupBox.Text = "Model Based (ALTEVEL)";
            // 
            // GammaReferenceImaginaryLabel
            // 
            this.GammaReferenceImaginaryLabel.AutoSize = true;
            this.GammaReferenceImaginaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaReferenceImaginaryLabel.Location = new System.Drawing.Point(15, 47);
            this.GammaReferenceImaginaryLabel.Name = "GammaReferenceImaginaryLabel";
            this.GammaReferenceImaginaryLabel.Size = new System.Drawing.Size(165, 13);
            this.GammaReferenceImaginaryLabel.TabIndex = 17;
            this.GammaReferenceImaginaryLabel.Text = "Gamma Reference Imaginary CW";
            // 
            // GammaReferenceImaginaryNumUpDown
            // 
            this.GammaReferenceImaginaryNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaReferenceImaginaryNumUpDown.Location = new System.Drawing.Point(257, 45);
            this.GammaReferenceImaginaryNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.GammaReferenceImaginaryNumUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.GammaReferenceImaginaryNumUpDown.MonitorModeDependent = true;
            this.GammaReferenceImaginaryNumUpDown.Name = "GammaReferenceImaginaryNumUpDown";
            this.GammaReferenceImaginaryNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.GammaReferenceImaginaryNumUpDown.TabIndex = 16;
            this.GammaReferenceImaginaryNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GammaReferenceImaginaryNumUpDown.ValueChanged += new System.EventHandler(this.GammaReferenceImaginaryNumUpDown_ValueChanged);
            // 
            // GammaReferenceRealLabel
            // 
            this.GammaReferenceRealLabel.AutoSize = true;
            this.GammaReferenceRealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaReferenceRealLabel.Location = new System.Drawing.Point(15, 21);
            this.GammaReferenceRealLabel.Name = "GammaReferenceRealLabel";
            this.GammaReferenceRealLabel.Size = new System.Drawing.Size(142, 13);
            this.GammaReferenceRealLabel.TabIndex = 15;
            this.GammaReferenceRealLabel.Text = "Gamma Reference Real CW";
            // 
            // GammaReferenceRealNumUpDown
            // 
            this.GammaReferenceRealNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaReferenceRealNumUpDown.Location = new System.Drawing.Point(257, 19);
            this.GammaReferenceRealNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.GammaReferenceRealNumUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.GammaReferenceRealNumUpDown.MonitorModeDependent = true;
            this.GammaReferenceRealNumUpDown.Name = "GammaReferenceRealNumUpDown";
            this.GammaReferenceRealNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.GammaReferenceRealNumUpDown.TabIndex = 14;
            this.GammaReferenceRealNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GammaReferenceRealNumUpDown.ValueChanged += new System.EventHandler(this.GammaReferenceRealNumUpDown_ValueChanged);
            // 
            // ModelBasedMultiLevelPulsingAEControl
            // 
            this.Controls.Add(this.ModelBasedGroupBox);
            this.Name = "ModelBasedMultiLevelPulsingAEControl";
            this.Size = new System.Drawing.Size(360, 71);
            this.LocationChanged += new System.EventHandler(this.Control_LocationChanged);
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferenceImaginaryNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferenceRealNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox ModelBasedGroupBox;
        protected BaseControls.AELabel GammaReferenceImaginaryLabel;
        protected BaseControls.AENumericUpDown GammaReferenceImaginaryNumUpDown;
        protected BaseControls.AELabel GammaReferenceRealLabel;
        protected BaseControls.AENumericUpDown GammaReferenceRealNumUpDown;
    }
}
