using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class FastIgnitionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected AEGroupBox FastIgnitionGroupBox;
        protected AENumericUpDown RampTimeNumUpDown;
        protected AENumericUpDown SweepTimeNumUpDown;
        protected AELabel RampTimeLabel;
        protected AELabel SweepTimeLabel;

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
            this.FastIgnitionGroupBox = new AEGroupBox();
            this.RampTimeNumUpDown = new AENumericUpDown();
            this.SweepTimeNumUpDown = new AENumericUpDown();
            this.RampTimeLabel = new AELabel();
            this.SweepTimeLabel = new AELabel();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.BorderWidth = 1F;
            this.FastIgnitionGroupBox.Controls.Add(this.RampTimeNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.SweepTimeNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.RampTimeLabel);
            this.FastIgnitionGroupBox.Controls.Add(this.SweepTimeLabel);
            this.FastIgnitionGroupBox.Dock = DockStyle.Fill;
            this.FastIgnitionGroupBox.Location = new Point(0, 0);
            this.FastIgnitionGroupBox.Name = "FastIgnitionGroupBox";
            this.FastIgnitionGroupBox.Size = new Size(300, 69);
            this.FastIgnitionGroupBox.TabIndex = 0;
            this.FastIgnitionGroupBox.TabStop = false;
            this.FastIgnitionGroupBox.Text = "Fast Ignition";
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.RampTimeNumUpDown.Location = new Point(197, 40);
            this.RampTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.RampTimeNumUpDown.MonitorModeDependent = true;
            this.RampTimeNumUpDown.Name = "RampTimeNumUpDown";
            this.RampTimeNumUpDown.Size = new Size(97, 20);
            this.RampTimeNumUpDown.TabIndex = 3;
            this.RampTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.RampTimeNumUpDown_ValueChanged);
            // 
            // SweepTimeNumUpDown
            // 
            this.SweepTimeNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SweepTimeNumUpDown.Location = new Point(197, 14);
            this.SweepTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.SweepTimeNumUpDown.MonitorModeDependent = true;
            this.SweepTimeNumUpDown.Name = "SweepTimeNumUpDown";
            this.SweepTimeNumUpDown.Size = new Size(97, 20);
            this.SweepTimeNumUpDown.TabIndex = 2;
            this.SweepTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.SweepTimeNumUpDown.ValueChanged += new System.EventHandler(this.SweepTimeNumUpDown_ValueChanged);
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.AutoSize = true;
            this.RampTimeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.RampTimeLabel.Location = new Point(6, 42);
            this.RampTimeLabel.Name = "RampTimeLabel";
            this.RampTimeLabel.Size = new Size(83, 13);
            this.RampTimeLabel.TabIndex = 1;
            this.RampTimeLabel.Text = "Ramp Time (ms)";
            // 
            // SweepTimeLabel
            // 
            this.SweepTimeLabel.AutoSize = true;
            this.SweepTimeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.SweepTimeLabel.Location = new Point(6, 16);
            this.SweepTimeLabel.Name = "SweepTimeLabel";
            this.SweepTimeLabel.Size = new Size(88, 13);
            this.SweepTimeLabel.TabIndex = 0;
            this.SweepTimeLabel.Text = "Sweep Time (ms)";
            // 
            // FastIgnitionControl
            // 
            this.Controls.Add(this.FastIgnitionGroupBox);
            this.Name = "FastIgnitionControl";
            this.Size = new Size(300, 69);
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
