using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
namespace VFP.Forms.Configuration.Frequency
{
    partial class ModelBasedMLPControl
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
            this.ModelBasedGroupBox = new AEGroupBox();
            this.GammaReferencePointLabel = new AELabel();
            this.GammaReferencePointNumUpDown = new AENumericUpDown();
            this.DetuneAngleLabel = new AELabel();
            this.DetuneAngleNumUpDown = new AENumericUpDown();
            this.LoopCoefficientLabel = new AELabel();
            this.LoopCoefficientNumUpDown = new AENumericUpDown();
            this.ReferenceAngleLabel = new AELabel();
            this.ReferenceAngleNumUpDown = new AENumericUpDown();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.BorderWidth = 1F;
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferencePointLabel);
            this.ModelBasedGroupBox.Controls.Add(this.GammaReferencePointNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.DetuneAngleLabel);
            this.ModelBasedGroupBox.Controls.Add(this.DetuneAngleNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.LoopCoefficientLabel);
            this.ModelBasedGroupBox.Controls.Add(this.LoopCoefficientNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.ReferenceAngleLabel);
            this.ModelBasedGroupBox.Controls.Add(this.ReferenceAngleNumUpDown);
            this.ModelBasedGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelBasedGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ModelBasedGroupBox.Name = "ModelBasedGroupBox";
            this.ModelBasedGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(360, 124);
            this.ModelBasedGroupBox.TabIndex = 0;
            this.ModelBasedGroupBox.TabStop = false;
            this.ModelBasedGroupBox.Text = "Model Based";
            // 
            // GammaReferencePointLabel
            // 
            this.GammaReferencePointLabel.AutoSize = true;
            this.GammaReferencePointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GammaReferencePointLabel.Location = new System.Drawing.Point(15, 99);
            this.GammaReferencePointLabel.Name = "GammaReferencePointLabel";
            this.GammaReferencePointLabel.Size = new System.Drawing.Size(123, 13);
            this.GammaReferencePointLabel.TabIndex = 15;
            this.GammaReferencePointLabel.Text = "Gamma Reference Point";
            // 
            // GammaReferencePointNumUpDown
            // 
            this.GammaReferencePointNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.GammaReferencePointNumUpDown.Location = new System.Drawing.Point(257, 97);
            this.GammaReferencePointNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.GammaReferencePointNumUpDown.MonitorModeDependent = true;
            this.GammaReferencePointNumUpDown.Name = "GammaReferencePointNumUpDown";
            this.GammaReferencePointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaReferencePointNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.GammaReferencePointNumUpDown.TabIndex = 14;
            this.GammaReferencePointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GammaReferencePointNumUpDown.ValueChanged += new System.EventHandler(this.GammaReferencePointNumUpDown_ValueChanged);
            // 
            // DetuneAngleLabel
            // 
            this.DetuneAngleLabel.AutoSize = true;
            this.DetuneAngleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.DetuneAngleLabel.Location = new System.Drawing.Point(15, 73);
            this.DetuneAngleLabel.Name = "DetuneAngleLabel";
            this.DetuneAngleLabel.Size = new System.Drawing.Size(85, 13);
            this.DetuneAngleLabel.TabIndex = 9;
            this.DetuneAngleLabel.Text = "Detune Angle (°)";
            // 
            // DetuneAngleNumUpDown
            // 
            this.DetuneAngleNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.DetuneAngleNumUpDown.Location = new System.Drawing.Point(257, 71);
            this.DetuneAngleNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.DetuneAngleNumUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.DetuneAngleNumUpDown.MonitorModeDependent = true;
            this.DetuneAngleNumUpDown.Name = "DetuneAngleNumUpDown";
            this.DetuneAngleNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DetuneAngleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.DetuneAngleNumUpDown.TabIndex = 8;
            this.DetuneAngleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DetuneAngleNumUpDown.ValueChanged += new System.EventHandler(this.DetuneAngleNumUpDown_ValueChanged);
            // 
            // LoopCoefficientLabel
            // 
            this.LoopCoefficientLabel.AutoSize = true;
            this.LoopCoefficientLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.LoopCoefficientLabel.Location = new System.Drawing.Point(15, 47);
            this.LoopCoefficientLabel.Name = "LoopCoefficientLabel";
            this.LoopCoefficientLabel.Size = new System.Drawing.Size(84, 13);
            this.LoopCoefficientLabel.TabIndex = 7;
            this.LoopCoefficientLabel.Text = "Loop Coefficient";
            // 
            // LoopCoefficientNumUpDown
            // 
            this.LoopCoefficientNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.LoopCoefficientNumUpDown.Location = new System.Drawing.Point(257, 45);
            this.LoopCoefficientNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.LoopCoefficientNumUpDown.MonitorModeDependent = true;
            this.LoopCoefficientNumUpDown.Name = "LoopCoefficientNumUpDown";
            this.LoopCoefficientNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.LoopCoefficientNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.LoopCoefficientNumUpDown.TabIndex = 6;
            this.LoopCoefficientNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LoopCoefficientNumUpDown.ValueChanged += new System.EventHandler(this.LoopCoefficientNumUpDown_ValueChanged);
            // 
            // ReferenceAngleLabel
            // 
            this.ReferenceAngleLabel.AutoSize = true;
            this.ReferenceAngleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.ReferenceAngleLabel.Location = new System.Drawing.Point(15, 21);
            this.ReferenceAngleLabel.Name = "ReferenceAngleLabel";
            this.ReferenceAngleLabel.Size = new System.Drawing.Size(100, 13);
            this.ReferenceAngleLabel.TabIndex = 5;
            this.ReferenceAngleLabel.Text = "Reference Angel (°)";
            // 
            // ReferenceAngleNumUpDown
            // 
            this.ReferenceAngleNumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ReferenceAngleNumUpDown.Location = new System.Drawing.Point(257, 19);
            this.ReferenceAngleNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ReferenceAngleNumUpDown.MonitorModeDependent = true;
            this.ReferenceAngleNumUpDown.Name = "ReferenceAngleNumUpDown";
            this.ReferenceAngleNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReferenceAngleNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.ReferenceAngleNumUpDown.TabIndex = 1;
            this.ReferenceAngleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReferenceAngleNumUpDown.ValueChanged += new System.EventHandler(this.ReferenceAngleNumUpDown_ValueChanged);
            // 
            // ModelBasedMLPControl
            // 
            this.Controls.Add(this.ModelBasedGroupBox);
            this.Name = "ModelBasedMLPControl";
            this.Size = new System.Drawing.Size(360, 124);
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox ModelBasedGroupBox;
        protected AENumericUpDown ReferenceAngleNumUpDown;
        protected AELabel ReferenceAngleLabel;
        protected AELabel DetuneAngleLabel;
        protected AENumericUpDown DetuneAngleNumUpDown;
        protected AELabel LoopCoefficientLabel;
        protected AENumericUpDown LoopCoefficientNumUpDown;
        protected AELabel GammaReferencePointLabel;
        protected AENumericUpDown GammaReferencePointNumUpDown;
    }
}
