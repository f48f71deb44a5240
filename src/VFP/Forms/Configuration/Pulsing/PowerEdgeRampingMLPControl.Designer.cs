namespace VFP.Forms.Configuration.Pulsing
{
    partial class PowerEdgeRampingMLPControl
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
            this.PowerEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ActualRampTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualRampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerEdgeRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerEdgeRampingGroupBox
            // 
            this.PowerEdgeRampingGroupBox.BorderWidth = 1F;
            this.PowerEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeTextBox);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerEdgeRampingGroupBox.Name = "PowerEdgeRampingGroupBox";
            this.PowerEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PowerEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 70);
            this.PowerEdgeRampingGroupBox.TabIndex = 0;
            this.PowerEdgeRampingGroupBox.TabStop = false;
            this.PowerEdgeRampingGroupBox.Text = "Power Edge Ramping";
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.RampTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.RampTimeNumUpDown.MonitorModeDependent = true;
            this.RampTimeNumUpDown.Name = "RampTimeNumUpDown";
            this.RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RampTimeNumUpDown.TabIndex = 1;
            this.RampTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.AutoSize = true;
            this.RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RampTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.RampTimeLabel.Name = "RampTimeLabel";
            this.RampTimeLabel.Size = new System.Drawing.Size(136, 13);
            this.RampTimeLabel.TabIndex = 1;
            this.RampTimeLabel.Text = "Requested Ramp Time (μs)";
            // 
            // ActualRampTimeTextBox
            // 
            this.ActualRampTimeTextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualRampTimeTextBox.Location = new System.Drawing.Point(222, 44);
            this.ActualRampTimeTextBox.MonitorModeDependent = false;
            this.ActualRampTimeTextBox.Name = "ActualRampTimeTextBox";
            this.ActualRampTimeTextBox.ReadOnly = true;
            this.ActualRampTimeTextBox.Size = new System.Drawing.Size(97, 20);
            this.ActualRampTimeTextBox.TabIndex = 2;
            // 
            // ActualRampTimeLabel
            // 
            this.ActualRampTimeLabel.AutoSize = true;
            this.ActualRampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualRampTimeLabel.Location = new System.Drawing.Point(15, 47);
            this.ActualRampTimeLabel.Name = "ActualRampTimeLabel";
            this.ActualRampTimeLabel.Size = new System.Drawing.Size(114, 13);
            this.ActualRampTimeLabel.TabIndex = 3;
            this.ActualRampTimeLabel.Text = "Actual Ramp Time (μs)";
            // 
            // PowerEdgeRampingMLPControl
            // 
            this.Controls.Add(this.PowerEdgeRampingGroupBox);
            this.Name = "PowerEdgeRampingMLPControl";
            this.Size = new System.Drawing.Size(325, 70);
            this.PowerEdgeRampingGroupBox.ResumeLayout(false);
            this.PowerEdgeRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox PowerEdgeRampingGroupBox;
        protected VFP.Forms.BaseControls.AELabel RampTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown RampTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ActualRampTimeLabel;
        private VFP.Forms.BaseControls.AETextBox ActualRampTimeTextBox;
    }
}
