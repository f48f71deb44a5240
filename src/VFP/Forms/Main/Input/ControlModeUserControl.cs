/*
 * Shows the control mode from the last snapshot on a button, and sends a new mode to the device
 * when one is picked from a pop-up menu. The constructor fills the menu once from
 * device.ControlModes and stores each mode's byte key in the item's Tag. A button click opens the
 * menu, and an item click sends that Tag. UpdateControl may be called off the UI thread and
 * marshals the text change to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// Shows the control mode of the last snapshot on a button; the button opens a menu of the
    /// control modes the device offers (ControlModes) and the one picked is sent to the device.
    /// </summary>
    public class ControlModeUserControl : UserControl, ITimedUpdateControl
    {
        private IControlMode device;

        private IContainer components;
        protected AEGroupBox MainGroupBox;
        protected AELabel ControlModeLabel;
        protected AEButton ControlModeButton;
        protected ContextMenuStrip ControlModeMenu;

        public ControlModeUserControl()
        {
            InitializeComponent();
        }

        public ControlModeUserControl(IControlMode _device)
        {
            InitializeComponent();
            device = _device;
            // The menu is built only here, so later changes to ControlModes do not appear in it.
            foreach (KeyValuePair<byte, string> mode in device.ControlModes)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(mode.Value);
                // The key stays boxed as a byte, which lets the (byte) unboxing cast in
                // ControlModeMenuItem_Click succeed.
                item.Tag = mode.Key;
                item.Click += ControlModeMenuItem_Click;
                ControlModeMenu.Items.Add(item);
            }
        }

        protected virtual void ControlModeButton_Click(object sender, EventArgs e)
        {
            // Offsetting by the button's height opens the menu just below its bottom-left corner.
            ControlModeMenu.Show(ControlModeButton, 0, ControlModeButton.Height);
        }

        protected virtual void ControlModeMenuItem_Click(object sender, EventArgs e)
        {
            device.SetControlMode((byte)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Shows the name of the current mode, or its number when the device lists no name for
        /// it; nothing changes when the value was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            byte[] value;
            if (!device.GetSnapshotValue(SnapshotVars.ControlMode, out value))
            {
                return;
            }
            string name;
            // Only the first byte of the snapshot is used. For example, value[0] = 7 with no entry
            // in ControlModes shows "7".
            if (!device.ControlModes.TryGetValue(value[0], out name))
            {
                name = value[0].ToString();
            }
            // BeginInvoke queues the update on the UI thread without waiting, and the return stops
            // the control from being touched off that thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ControlModeButton.Text = name));
                return;
            }
            ControlModeButton.Text = name;
        }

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
            this.components = new System.ComponentModel.Container();
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ControlModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ControlModeButton = new VFP.Forms.BaseControls.AEButton();
            this.ControlModeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.ControlModeLabel);
            this.MainGroupBox.Controls.Add(this.ControlModeButton);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(185, 70);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // ControlModeLabel
            // 
            this.ControlModeLabel.AutoSize = true;
            this.ControlModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlModeLabel.Location = new System.Drawing.Point(6, 9);
            this.ControlModeLabel.Name = "ControlModeLabel";
            this.ControlModeLabel.Size = new System.Drawing.Size(110, 15);
            this.ControlModeLabel.TabIndex = 0;
            this.ControlModeLabel.Text = "Control mode";
            // 
            // ControlModeButton
            // 
            this.ControlModeButton.Location = new System.Drawing.Point(42, 32);
            this.ControlModeButton.MonitorModeDependent = true;
            this.ControlModeButton.Name = "ControlModeButton";
            this.ControlModeButton.Size = new System.Drawing.Size(100, 25);
            this.ControlModeButton.TabIndex = 1;
            this.ControlModeButton.Click += new System.EventHandler(this.ControlModeButton_Click);
            // 
            // ControlModeUserControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "ControlModeUserControl";
            this.Size = new System.Drawing.Size(185, 70);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
