/*
 * A Windows Forms panel with one button that asks for a Yes/No confirmation and then tells the
 * device to restore its match factory defaults. A nonzero result from that call is treated as a
 * failure and reported in a message box; success shows nothing.
 */
namespace VFP.Forms.Configuration.Match
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;

    public class MatchFactoryRestoreControl : UserControl
    {
        private IMatchFactoryRestoreControl device = null;
        private IContainer components = null;
        protected AEGroupBox SetpointChangeMaskTimeGroupBox;
        private AEButton FactoryRestoreButton;

        public MatchFactoryRestoreControl()
        {
            InitializeComponent();
        }

        public MatchFactoryRestoreControl(IMatchFactoryRestoreControl _device)
        {
            InitializeComponent();
            device = _device;
        }

        private void FactoryRestoreButton_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so the device is only called after the user answers Yes, and
            // a No skips both the restore and the error box.
            if (AEMessageBox.Show("Are you sure you want to restore factory defaults?", MessageButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes
                && device.RestoreMatchFactoryDefaults() != 0)
            {
                AEMessageBox.Show("Failed to execute command", MessageButtons.OK, MessageBoxIcon.None);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SetpointChangeMaskTimeGroupBox = new AEGroupBox();
            this.FactoryRestoreButton = new AEButton();
            this.SetpointChangeMaskTimeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetpointChangeMaskTimeGroupBox
            // 
            this.SetpointChangeMaskTimeGroupBox.BorderWidth = 1F;
            this.SetpointChangeMaskTimeGroupBox.Controls.Add(this.FactoryRestoreButton);
            this.SetpointChangeMaskTimeGroupBox.Dock = DockStyle.Fill;
            this.SetpointChangeMaskTimeGroupBox.Location = new Point(0, 0);
            this.SetpointChangeMaskTimeGroupBox.Name = "SetpointChangeMaskTimeGroupBox";
            this.SetpointChangeMaskTimeGroupBox.Size = new Size(366, 43);
            this.SetpointChangeMaskTimeGroupBox.TabIndex = 0;
            this.SetpointChangeMaskTimeGroupBox.TabStop = false;
            // 
            // FactoryRestoreButton
            // 
            this.FactoryRestoreButton.Anchor = AnchorStyles.None;
            this.FactoryRestoreButton.Location = new Point(45, 7);
            this.FactoryRestoreButton.Name = "FactoryRestoreButton";
            this.FactoryRestoreButton.Size = new Size(273, 27);
            this.FactoryRestoreButton.TabIndex = 0;
            this.FactoryRestoreButton.Text = "Restore Match Factory Defaults";
            this.FactoryRestoreButton.UseVisualStyleBackColor = false;
            this.FactoryRestoreButton.Click += new EventHandler(this.FactoryRestoreButton_Click);
            // 
            // MatchFactoryRestoreControl
            // 
            this.Controls.Add(this.SetpointChangeMaskTimeGroupBox);
            this.Name = "MatchFactoryRestoreControl";
            this.Size = new Size(366, 43);
            this.SetpointChangeMaskTimeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
