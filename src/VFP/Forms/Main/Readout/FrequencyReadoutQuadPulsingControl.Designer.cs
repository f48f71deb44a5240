namespace VFP.Forms.Main.Readout
{
    partial class FrequencyReadoutQuadPulsingControl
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
            this.State34FrequencyValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.State34MHzLabel = new VFP.Forms.BaseControls.AELabel();
            this.State34FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.State12FrequencyValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.State12MHzLabel = new VFP.Forms.BaseControls.AELabel();
            this.State12FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.State34FrequencyValueLabel);
            this.MainGroupBox.Controls.Add(this.State34MHzLabel);
            this.MainGroupBox.Controls.Add(this.State34FrequencyLabel);
            this.MainGroupBox.Controls.Add(this.State12FrequencyValueLabel);
            this.MainGroupBox.Controls.Add(this.State12MHzLabel);
            this.MainGroupBox.Controls.Add(this.State12FrequencyLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 74);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // State34FrequencyValueLabel
            // 
            this.State34FrequencyValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State34FrequencyValueLabel.BackColor = System.Drawing.Color.White;
            this.State34FrequencyValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.State34FrequencyValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State34FrequencyValueLabel.Location = new System.Drawing.Point(240, 41);
            this.State34FrequencyValueLabel.Name = "State34FrequencyValueLabel";
            this.State34FrequencyValueLabel.Size = new System.Drawing.Size(72, 23);
            this.State34FrequencyValueLabel.TabIndex = 62;
            this.State34FrequencyValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // State34MHzLabel
            // 
            this.State34MHzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State34MHzLabel.AutoSize = true;
            this.State34MHzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State34MHzLabel.Location = new System.Drawing.Point(318, 44);
            this.State34MHzLabel.Name = "State34MHzLabel";
            this.State34MHzLabel.Size = new System.Drawing.Size(33, 15);
            this.State34MHzLabel.TabIndex = 61;
            this.State34MHzLabel.Text = "MHz";
            // 
            // State34FrequencyLabel
            // 
            this.State34FrequencyLabel.AutoSize = true;
            this.State34FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State34FrequencyLabel.Location = new System.Drawing.Point(4, 44);
            this.State34FrequencyLabel.Name = "State34FrequencyLabel";
            this.State34FrequencyLabel.Size = new System.Drawing.Size(230, 15);
            this.State34FrequencyLabel.TabIndex = 59;
            this.State34FrequencyLabel.Text = "State 3 and 4 Frequency (Legacy State 0)";
            // 
            // State12FrequencyValueLabel
            // 
            this.State12FrequencyValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State12FrequencyValueLabel.BackColor = System.Drawing.Color.White;
            this.State12FrequencyValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.State12FrequencyValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State12FrequencyValueLabel.Location = new System.Drawing.Point(240, 9);
            this.State12FrequencyValueLabel.Name = "State12FrequencyValueLabel";
            this.State12FrequencyValueLabel.Size = new System.Drawing.Size(72, 23);
            this.State12FrequencyValueLabel.TabIndex = 58;
            this.State12FrequencyValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // State12MHzLabel
            // 
            this.State12MHzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State12MHzLabel.AutoSize = true;
            this.State12MHzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State12MHzLabel.Location = new System.Drawing.Point(318, 10);
            this.State12MHzLabel.Name = "State12MHzLabel";
            this.State12MHzLabel.Size = new System.Drawing.Size(33, 15);
            this.State12MHzLabel.TabIndex = 3;
            this.State12MHzLabel.Text = "MHz";
            // 
            // State12FrequencyLabel
            // 
            this.State12FrequencyLabel.AutoSize = true;
            this.State12FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State12FrequencyLabel.Location = new System.Drawing.Point(4, 12);
            this.State12FrequencyLabel.Name = "State12FrequencyLabel";
            this.State12FrequencyLabel.Size = new System.Drawing.Size(230, 15);
            this.State12FrequencyLabel.TabIndex = 0;
            this.State12FrequencyLabel.Text = "State 1 and 2 Frequency (Legacy State 1)";
            // 
            // FrequencyReadoutQuadPulsingControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "FrequencyReadoutQuadPulsingControl";
            this.Size = new System.Drawing.Size(370, 74);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        protected VFP.Forms.BaseControls.AELabel State12FrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel State12MHzLabel;
        protected VFP.Forms.BaseControls.AELabel State12FrequencyValueLabel;
        protected VFP.Forms.BaseControls.AELabel State34FrequencyValueLabel;
        protected VFP.Forms.BaseControls.AELabel State34MHzLabel;
        protected VFP.Forms.BaseControls.AELabel State34FrequencyLabel;
    }
}
