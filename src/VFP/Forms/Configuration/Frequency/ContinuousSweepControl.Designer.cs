using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class ContinuousSweepControl
    {
        private System.ComponentModel.IContainer components = null;

        protected AEGroupBox ContinuousSweepGroupBox;
        protected AEComboBox ContinuousSweepComboBox;
        protected AELabel ContinuousSweepEnabledLabel;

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
            this.ContinuousSweepGroupBox = new AEGroupBox();
            this.ContinuousSweepComboBox = new AEComboBox();
            this.ContinuousSweepEnabledLabel = new AELabel();
            this.ContinuousSweepGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContinuousSweepGroupBox
            // 
            this.ContinuousSweepGroupBox.BorderWidth = 1F;
            this.ContinuousSweepGroupBox.Controls.Add(this.ContinuousSweepComboBox);
            this.ContinuousSweepGroupBox.Controls.Add(this.ContinuousSweepEnabledLabel);
            this.ContinuousSweepGroupBox.Dock = DockStyle.Fill;
            this.ContinuousSweepGroupBox.Location = new Point(0, 0);
            this.ContinuousSweepGroupBox.Name = "ContinuousSweepGroupBox";
            this.ContinuousSweepGroupBox.RightToLeft = RightToLeft.No;
            this.ContinuousSweepGroupBox.Size = new Size(325, 48);
            this.ContinuousSweepGroupBox.TabIndex = 0;
            this.ContinuousSweepGroupBox.TabStop = false;
            this.ContinuousSweepGroupBox.Text = "Continuous Sweep";
            // 
            // ContinuousSweepComboBox
            // 
            this.ContinuousSweepComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ContinuousSweepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ContinuousSweepComboBox.FormattingEnabled = true;
            this.ContinuousSweepComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.ContinuousSweepComboBox.Location = new Point(222, 17);
            this.ContinuousSweepComboBox.MonitorModeDependent = true;
            this.ContinuousSweepComboBox.Name = "ContinuousSweepComboBox";
            this.ContinuousSweepComboBox.Size = new Size(97, 21);
            this.ContinuousSweepComboBox.TabIndex = 2;
            this.ContinuousSweepComboBox.SelectedIndexChanged += new System.EventHandler(this.FrequencyModeComboBox_SelectedIndexChanged);
            // 
            // ContinuousSweepEnabledLabel
            // 
            this.ContinuousSweepEnabledLabel.AutoSize = true;
            this.ContinuousSweepEnabledLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.ContinuousSweepEnabledLabel.Location = new Point(15, 20);
            this.ContinuousSweepEnabledLabel.Name = "ContinuousSweepEnabledLabel";
            this.ContinuousSweepEnabledLabel.Size = new Size(138, 13);
            this.ContinuousSweepEnabledLabel.TabIndex = 1;
            this.ContinuousSweepEnabledLabel.Text = "Continuous Sweep Enabled";
            // 
            // ContinuousSweepControl
            // 
            this.Controls.Add(this.ContinuousSweepGroupBox);
            this.Name = "ContinuousSweepControl";
            this.Size = new Size(325, 48);
            this.ContinuousSweepGroupBox.ResumeLayout(false);
            this.ContinuousSweepGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
