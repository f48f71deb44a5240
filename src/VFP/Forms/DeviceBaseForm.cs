/*
 * Base window for device tool forms: a status strip docked at the bottom plus a list of controls
 * refreshed on each timed update. A manager calls SetSimpleMonitor to attach the shared monitor,
 * UpdateForm from its background update loop, and SetControlsEnabled when the connection changes.
 * Closing only hides the window.
 */
namespace VFP.Forms
{
    using System.Collections.Generic;
    using Common;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DeviceBaseForm : ElvoZo, ITimedUpdateForm
    {
        private IContainer components;
        protected SimpleDeviceMonitorUserControl SimpleMonitorUserControl;

        /// <summary>
        /// Derived forms register their timed-update controls here; UpdateForm walks them in list
        /// order, so an empty list makes it a no-op.
        /// </summary>
        protected List<ITimedUpdateControl> updateControls { get; set; } = new List<ITimedUpdateControl>();

        #region Initialization
        public DeviceBaseForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        public virtual void UpdateForm()
        {
            foreach (ITimedUpdateControl updateControl in updateControls)
            {
                updateControl.UpdateControl();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Hiding instead of closing keeps the form and its handle alive, so the next menu
        /// selection can show it again.
        /// </summary>
        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            Hide();
        }
        #endregion

        #region Public Overriden Methods
        public virtual void SetSimpleMonitor(SimpleDeviceMonitor monitor)
        {
            SimpleMonitorUserControl.Monitor = monitor;
        }
        
        /// <summary>
        /// This can run on a thread other than the one that owns the status strip. In that case
        /// BeginInvoke queues the change on the owning thread without waiting for it.
        /// </summary>
        public override void SetControlsEnabled(bool enabled)
        {
            if (SimpleMonitorUserControl.InvokeRequired)
            {
                SimpleMonitorUserControl.BeginInvoke((MethodInvoker)delegate
                {
                    SimpleMonitorUserControl.Enabled = enabled;
                });
            }
            else
            {
                SimpleMonitorUserControl.Enabled = enabled;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SimpleMonitorUserControl = new VFP.Forms.Common.SimpleDeviceMonitorUserControl();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.CommDetailsVisible = false;
            this.SimpleMonitorUserControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 483);
            this.SimpleMonitorUserControl.LockIconVisible = false;
            this.SimpleMonitorUserControl.LoggingIconVisible = false;
            this.SimpleMonitorUserControl.Name = "SimpleMonitorUserControl";
            this.SimpleMonitorUserControl.ReadTimerStatusVisible = false;
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(780, 24);
            this.SimpleMonitorUserControl.TabIndex = 1;
            // 
            // DeviceBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(786, 510);
            this.CloseBox = true;
            this.Controls.Add(this.SimpleMonitorUserControl);
            this.Name = "DeviceBaseForm";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "DeviceBaseForm";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.ResumeLayout(false);

        }
    }
}
