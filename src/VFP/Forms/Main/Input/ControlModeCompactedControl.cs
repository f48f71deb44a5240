/*
 * A compact layout of the control-mode user control: it reuses the inherited label, button and
 * group box and only moves and resizes them into a 185 by 45 pixel control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Main.Input
{
    public class ControlModeCompactedControl : ControlModeUserControl
    {
        private IContainer components;

        public ControlModeCompactedControl()
        {
            this.InitializeComponent();
        }

        public ControlModeCompactedControl(IControlMode _device) : base(_device)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlModeLabel
            // 
            this.ControlModeLabel.Location = new System.Drawing.Point(6, 3);
            // 
            // ControlModeButton
            // 
            this.ControlModeButton.Location = new System.Drawing.Point(42, 20);
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.Size = new System.Drawing.Size(185, 45);
            // 
            // ControlModeMLPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ControlModeMLPControl";
            this.Size = new System.Drawing.Size(185, 45);
            this.MainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
