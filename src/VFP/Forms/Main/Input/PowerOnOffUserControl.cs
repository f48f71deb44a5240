/*
 * Gives RF on and off commands to the device through two buttons and mirrors the output state onto
 * an LED on each timed update. Clicks go straight to the device's On and Off calls. UpdateControl
 * reads the OutputOn snapshot value and moves the LED change onto the UI thread when it is called
 * from another thread. Both paths depend on the device passed to the second constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// RF on and off buttons with an LED that shows the output state of the last snapshot.
    /// </summary>
    public class PowerOnOffUserControl : UserControl, ITimedUpdateControl
    {
        private IPowerOnOff device;

        private IContainer components;
        protected AEGroupBox MainGroupBox;
        protected AEButton OnButton;
        protected AEButton OffButton;
        protected AELED OutputLED;

        public PowerOnOffUserControl()
        {
            InitializeComponent();
        }

        public PowerOnOffUserControl(IPowerOnOff _device)
        {
            InitializeComponent();
            device = _device;
        }

        protected virtual void OnButton_Click(object sender, EventArgs e)
        {
            device.On();
        }

        protected virtual void OffButton_Click(object sender, EventArgs e)
        {
            device.Off();
        }

        /// <summary>
        /// Lights the LED while the snapshot reports RF output on; it stays as it is when the
        /// value was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            byte[] value;
            if (!device.GetSnapshotValue(SnapshotVars.OutputOn, out value))
            {
                return;
            }
            // Only a first byte of exactly 1 lights the LED; 0 or any other value turns it off.
            bool on = value[0] == 1;
            if (InvokeRequired)
            {
                // BeginInvoke queues the change on the UI thread and returns at once, and the
                // captured on keeps the value read here.
                BeginInvoke((MethodInvoker)(() => OutputLED.On = on));
                return;
            }
            OutputLED.On = on;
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
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.OnButton = new VFP.Forms.BaseControls.AEButton();
            this.OffButton = new VFP.Forms.BaseControls.AEButton();
            this.OutputLED = new VFP.Forms.BaseControls.AELED();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.OutputLED);
            this.MainGroupBox.Controls.Add(this.OnButton);
            this.MainGroupBox.Controls.Add(this.OffButton);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(180, 120);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // OutputLED
            // 
            this.OutputLED.Color = VFP.Forms.Common.LEDColor.Green;
            this.OutputLED.Location = new System.Drawing.Point(10, 8);
            this.OutputLED.Name = "OutputLED";
            this.OutputLED.Size = new System.Drawing.Size(160, 24);
            this.OutputLED.TabIndex = 0;
            this.OutputLED.Text = "RF Output On";
            // 
            // OnButton
            // 
            this.OnButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.OnButton.Location = new System.Drawing.Point(10, 40);
            this.OnButton.MonitorModeDependent = true;
            this.OnButton.Name = "OnButton";
            this.OnButton.Size = new System.Drawing.Size(75, 70);
            this.OnButton.TabIndex = 1;
            this.OnButton.Text = "RF ON";
            this.OnButton.Click += new System.EventHandler(this.OnButton_Click);
            // 
            // OffButton
            // 
            this.OffButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.OffButton.Location = new System.Drawing.Point(95, 40);
            this.OffButton.MonitorModeDependent = true;
            this.OffButton.Name = "OffButton";
            this.OffButton.Size = new System.Drawing.Size(75, 70);
            this.OffButton.TabIndex = 2;
            this.OffButton.Text = "RF OFF";
            this.OffButton.Click += new System.EventHandler(this.OffButton_Click);
            // 
            // PowerOnOffUserControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PowerOnOffUserControl";
            this.Size = new System.Drawing.Size(180, 120);
            this.MainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
