namespace VFP.Forms.Main.Readout
{
    partial class ExternalReadbackBiasControl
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

        private void InitializeComponent()
        {
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ExternalReadbackValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.VoltsLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExternalReadbackLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.ExternalReadbackValueLabel);
            this.MainGroupBox.Controls.Add(this.VoltsLabel);
            this.MainGroupBox.Controls.Add(this.ExternalReadbackLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 33);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // ExternalReadbackValueLabel
            // 
            this.ExternalReadbackValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExternalReadbackValueLabel.BackColor = System.Drawing.Color.White;
            this.ExternalReadbackValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ExternalReadbackValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ExternalReadbackValueLabel.Location = new System.Drawing.Point(240, 6);
            this.ExternalReadbackValueLabel.Name = "ExternalReadbackValueLabel";
            this.ExternalReadbackValueLabel.Size = new System.Drawing.Size(72, 23);
            this.ExternalReadbackValueLabel.TabIndex = 58;
            this.ExternalReadbackValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VoltsLabel
            // 
            this.VoltsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VoltsLabel.AutoSize = true;
            this.VoltsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoltsLabel.Location = new System.Drawing.Point(318, 7);
            this.VoltsLabel.Name = "VoltsLabel";
            this.VoltsLabel.Size = new System.Drawing.Size(33, 15);
            this.VoltsLabel.TabIndex = 3;
            this.VoltsLabel.Text = "Volts";
            // 
            // ExternalReadbackLabel
            // 
            this.ExternalReadbackLabel.AutoSize = true;
            this.ExternalReadbackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalReadbackLabel.Location = new System.Drawing.Point(4, 9);
            this.ExternalReadbackLabel.Name = "ExternalReadbackLabel";
            this.ExternalReadbackLabel.Size = new System.Drawing.Size(138, 15);
            this.ExternalReadbackLabel.TabIndex = 0;
            this.ExternalReadbackLabel.Text = "External Bias Readback";
            // 
            // ExternalReadbackBiasControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "ExternalReadbackBiasControl";
            this.Size = new System.Drawing.Size(370, 33);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        protected VFP.Forms.BaseControls.AELabel ExternalReadbackLabel;
        protected VFP.Forms.BaseControls.AELabel VoltsLabel;
        protected VFP.Forms.BaseControls.AELabel ExternalReadbackValueLabel;
    }
}
