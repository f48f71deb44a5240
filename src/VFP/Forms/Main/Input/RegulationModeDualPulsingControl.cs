/*
 * Lets the user view and change the regulation mode of one pulse state. The constructor turns each
 * RegulationModes entry into a menu item whose Tag holds the mode code. A click on the button
 * drops that menu below it, and a click on an item sends State and the code to SetRegulationMode.
 * UpdateControl reads the mode for State from the snapshot, maps it to its name and writes it to
 * the button on the UI thread.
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
    /// Shows the regulation mode of the last snapshot on a button; the button opens a menu of the
    /// regulation modes the device offers (RegulationModes) and the one picked is sent to the device.
    /// </summary>
    public class RegulationModeDualPulsingControl : UserControl, ITimedUpdateControl
    {
        private IRegulationModeMultiLevelPulsing device;

        private IContainer components;
        protected AEGroupBox MainGroupBox;
        protected AELabel RegulationModeLabel;
        protected AEButton RegulationModeButton;
        protected ContextMenuStrip RegulationModeMenu;

        /// <summary>
        /// The pulse state whose regulation mode is shown and set: 0 the State0 one, 1 (the
        /// default) the general one.
        /// </summary>
        public int State { get; set; } = 1;

        public RegulationModeDualPulsingControl()
        {
            InitializeComponent();
        }

        public RegulationModeDualPulsingControl(IRegulationModeMultiLevelPulsing _device)
        {
            InitializeComponent();
            device = _device;
            // The menu is built once here, so entries added to RegulationModes later get no item;
            // items follow the dictionary's enumeration order.
            foreach (KeyValuePair<byte, string> mode in device.RegulationModes)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(mode.Value);
                // The key is stored as a boxed byte, which is what the unboxing cast in
                // RegulationModeMenuItem_Click needs; a Tag of any other type would make that cast
                // throw InvalidCastException.
                item.Tag = mode.Key;
                item.Click += RegulationModeMenuItem_Click;
                RegulationModeMenu.Items.Add(item);
            }
        }

        protected virtual void RegulationModeButton_Click(object sender, EventArgs e)
        {
            // An offset of (0, Height) opens the menu just below the button's lower left corner.
            RegulationModeMenu.Show(RegulationModeButton, 0, RegulationModeButton.Height);
        }

        protected virtual void RegulationModeMenuItem_Click(object sender, EventArgs e)
        {
            // State is sent as it stands, while UpdateControl reads the State0 value only when
            // State is 0 and reads the general value for every other State.
            device.SetRegulationMode(State, (byte)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Shows the name of the current mode, or its number when the device lists no name for
        /// it; nothing changes when the value was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            byte[] value;
            if (!device.GetSnapshotValue(State == 0 ? SnapshotVars.State0RegulationMode : SnapshotVars.RegulationMode, out value))
            {
                return;
            }
            string name;
            if (!device.RegulationModes.TryGetValue(value[0], out name))
            {
                name = value[0].ToString();
            }
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => RegulationModeButton.Text = name));
                return;
            }
            RegulationModeButton.Text = name;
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
            this.RegulationModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.RegulationModeButton = new VFP.Forms.BaseControls.AEButton();
            this.RegulationModeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.RegulationModeLabel);
            this.MainGroupBox.Controls.Add(this.RegulationModeButton);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(185, 70);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // RegulationModeLabel
            // 
            this.RegulationModeLabel.AutoSize = true;
            this.RegulationModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegulationModeLabel.Location = new System.Drawing.Point(6, 9);
            this.RegulationModeLabel.Name = "RegulationModeLabel";
            this.RegulationModeLabel.Size = new System.Drawing.Size(110, 15);
            this.RegulationModeLabel.TabIndex = 0;
            this.RegulationModeLabel.Text = "Regulation mode";
            // 
            // RegulationModeButton
            // 
            this.RegulationModeButton.Location = new System.Drawing.Point(42, 32);
            this.RegulationModeButton.MonitorModeDependent = true;
            this.RegulationModeButton.Name = "RegulationModeButton";
            this.RegulationModeButton.Size = new System.Drawing.Size(100, 25);
            this.RegulationModeButton.TabIndex = 1;
            this.RegulationModeButton.Click += new System.EventHandler(this.RegulationModeButton_Click);
            // 
            // RegulationModeDualPulsingControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "RegulationModeDualPulsingControl";
            this.Size = new System.Drawing.Size(185, 70);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
