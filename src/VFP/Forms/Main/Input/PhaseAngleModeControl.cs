/*
 * Lets the user pick a phase angle reading mode: the button opens a two-item context menu at its
 * own position, and picking an item writes the mode to the device and sets the button text to
 * match. The device is set only by the IPhaseAngleMode constructor, so the menu handlers need that
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
    public class PhaseAngleModeControl : UserControl
    {
        private IPhaseAngleMode device;

        private IContainer components;
        private ContextMenuStrip PhaseAngleModeContextMenuStrip;
        protected AELabel PhaseAngleModeLabel;
        protected AEButton PhaseAngleModeButton;
        protected AEGroupBox MainGroupBox;
        private ToolStripMenuItem sensorToolStripMenuItem;
        private ToolStripMenuItem tuningPlaneToolStripMenuItem;

        public PhaseAngleModeControl()
        {
            this.InitializeComponent();
        }

        public PhaseAngleModeControl(IPhaseAngleMode _device)
        {
            this.InitializeComponent();
            this.device = _device;

            // Tags follow the order in which InitializeComponent adds the items, Sensor first, so
            // reordering the menu items swaps the modes that the Tag-based handler reads.
            this.PhaseAngleModeContextMenuStrip.Items[0].Tag = PhaseAngleMode.Sensor;
            this.PhaseAngleModeContextMenuStrip.Items[1].Tag = PhaseAngleMode.TuningPlane;
        }

        protected virtual void PhaseAngleModeButton_Click(object sender, EventArgs e)
        {
            // The button's parent group box is docked at (0, 0), so the button's location is also
            // its offset in this control; a button at (131, 9) opens the menu at this control's
            // screen origin plus (131, 9).
            System.Drawing.Point controlScreenLocation = this.PointToScreen(PhaseAngleModeButton.Location);
            this.PhaseAngleModeContextMenuStrip.Show(controlScreenLocation);
        }

        protected virtual void PhaseAngleModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast needs a sender whose Tag was set in the constructor; any mode other than
            // Sensor is labelled Tuning Plane.
            PhaseAngleMode mode = (PhaseAngleMode)((ToolStripMenuItem)sender).Tag;
            this.device.PhaseAngleReadingMode = mode;
            PhaseAngleModeButton.Text = mode == PhaseAngleMode.Sensor ? "Sensor" : "Tuning Plane";
        }

        private void sensorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.device.PhaseAngleReadingMode = PhaseAngleMode.Sensor;
            PhaseAngleModeButton.Text = "Sensor";
        }

        private void tuningPlaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.device.PhaseAngleReadingMode = PhaseAngleMode.TuningPlane;
            PhaseAngleModeButton.Text = "Tuning Plane";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PhaseAngleModeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningPlaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PhaseAngleModeButton = new VFP.Forms.BaseControls.AEButton();
            this.PhaseAngleModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseAngleModeContextMenuStrip.SuspendLayout();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PhaseAngleModeContextMenuStrip
            // 
            this.PhaseAngleModeContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.PhaseAngleModeContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PhaseAngleModeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sensorToolStripMenuItem,
            this.tuningPlaneToolStripMenuItem});
            this.PhaseAngleModeContextMenuStrip.Name = "PhaseAngleModeContextMenuStrip";
            this.PhaseAngleModeContextMenuStrip.ShowImageMargin = false;
            this.PhaseAngleModeContextMenuStrip.Size = new System.Drawing.Size(119, 48);
            // 
            // sensorToolStripMenuItem
            // 
            this.sensorToolStripMenuItem.Name = "sensorToolStripMenuItem";
            this.sensorToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.sensorToolStripMenuItem.Text = "Sensor";
            this.sensorToolStripMenuItem.Click += new System.EventHandler(this.sensorToolStripMenuItem_Click);
            // 
            // tuningPlaneToolStripMenuItem
            // 
            this.tuningPlaneToolStripMenuItem.Name = "tuningPlaneToolStripMenuItem";
            this.tuningPlaneToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.tuningPlaneToolStripMenuItem.Text = "Tuning Plane";
            this.tuningPlaneToolStripMenuItem.Click += new System.EventHandler(this.tuningPlaneToolStripMenuItem_Click);
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.PhaseAngleModeButton);
            this.MainGroupBox.Controls.Add(this.PhaseAngleModeLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(262, 38);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // PhaseAngleModeButton
            // 
            this.PhaseAngleModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseAngleModeButton.Location = new System.Drawing.Point(131, 9);
            this.PhaseAngleModeButton.MonitorModeDependent = true;
            this.PhaseAngleModeButton.Name = "PhaseAngleModeButton";
            this.PhaseAngleModeButton.Size = new System.Drawing.Size(100, 23);
            this.PhaseAngleModeButton.TabIndex = 1;
            this.PhaseAngleModeButton.Text = "Sensor";
            this.PhaseAngleModeButton.UseVisualStyleBackColor = false;
            this.PhaseAngleModeButton.Click += new System.EventHandler(this.PhaseAngleModeButton_Click);
            // 
            // PhaseAngleModeLabel
            // 
            this.PhaseAngleModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhaseAngleModeLabel.Location = new System.Drawing.Point(6, 11);
            this.PhaseAngleModeLabel.Name = "PhaseAngleModeLabel";
            this.PhaseAngleModeLabel.Size = new System.Drawing.Size(121, 20);
            this.PhaseAngleModeLabel.TabIndex = 0;
            this.PhaseAngleModeLabel.Text = "Phase Angle Mode";
            this.PhaseAngleModeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PhaseAngleModeControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PhaseAngleModeControl";
            this.Size = new System.Drawing.Size(262, 38);
            this.PhaseAngleModeContextMenuStrip.ResumeLayout(false);
            this.MainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
