namespace VFP.Forms.Main.Readout
{
    partial class MediumFrequencyReadoutControl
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
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.HzLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyPanelMeter = new VFP.Forms.BaseControls.AEPanelMeter();
            this.OperatingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.FrequencyLabel);
            this.MainGroupBox.Controls.Add(this.HzLabel);
            this.MainGroupBox.Controls.Add(this.FrequencyPanelMeter);
            this.MainGroupBox.Controls.Add(this.OperatingFrequencyLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 59);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyLabel.BackColor = System.Drawing.Color.White;
            this.FrequencyLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(240, 24);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(72, 23);
            this.FrequencyLabel.TabIndex = 58;
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HzLabel
            // 
            this.HzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HzLabel.AutoSize = true;
            this.HzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HzLabel.Location = new System.Drawing.Point(318, 25);
            this.HzLabel.Name = "HzLabel";
            this.HzLabel.Size = new System.Drawing.Size(27, 18);
            this.HzLabel.TabIndex = 3;
            this.HzLabel.Text = "Hz";
            // 
            // FrequencyPanelMeter
            // 
            this.FrequencyPanelMeter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyPanelMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FrequencyPanelMeter.Location = new System.Drawing.Point(7, 25);
            this.FrequencyPanelMeter.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyPanelMeter.Name = "FrequencyPanelMeter";
            this.FrequencyPanelMeter.Size = new System.Drawing.Size(230, 25);
            this.FrequencyPanelMeter.TabIndex = 1;
            // 
            // OperatingFrequencyLabel
            // 
            this.OperatingFrequencyLabel.AutoSize = true;
            this.OperatingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OperatingFrequencyLabel.Location = new System.Drawing.Point(4, 2);
            this.OperatingFrequencyLabel.Name = "OperatingFrequencyLabel";
            this.OperatingFrequencyLabel.Size = new System.Drawing.Size(134, 18);
            this.OperatingFrequencyLabel.TabIndex = 0;
            this.OperatingFrequencyLabel.Text = "Medium Frequency";
            // 
            // MediumFrequencyReadoutControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "FrequencyReadoutDev2Control";
            this.Size = new System.Drawing.Size(370, 59);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        protected VFP.Forms.BaseControls.AELabel OperatingFrequencyLabel;
        protected VFP.Forms.BaseControls.AEPanelMeter FrequencyPanelMeter;
        protected VFP.Forms.BaseControls.AELabel FrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel HzLabel;
    }
}
