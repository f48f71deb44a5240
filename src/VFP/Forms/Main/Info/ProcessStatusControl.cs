/*
 * Shows the device's process status lines in a read-only text box, filling it from a background
 * thread. A tab host such as DeviceInfoBaseControl calls BeginUpdate when this tab is selected and
 * CancelUpdate when it is left, and timed updates arrive through UpdateControl. updateThread and
 * cancelFlag are shared between the UI thread and the reader: BeginUpdate clears the flag and
 * starts a thread, CancelUpdate sets it while that thread is alive, and the reader checks it after
 * the device call returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Forms.Common;

using Timer = System.Windows.Forms.Timer;



namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// This class shows the process status of the device
    /// </summary>
    public class ProcessStatusControl : UserControl, IInfoTab, ITimedUpdateControl
    {
        protected Thread updateThread { get; set; } = null;

        /// <summary>
        /// Cleared by each new read in BeginUpdate, so a cancel affects only the read running when
        /// it was set.
        /// </summary>
        protected bool cancelFlag { get; set; } = false;

        private IContainer components = null;

        /// <summary>
        /// Set only by the constructor that takes a device.
        /// </summary>
        IProcessStatus device = null;
        protected AERichTextBox ProcessStatusRichTextBox;

        public ProcessStatusControl()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
        public ProcessStatusControl(IProcessStatus _device)
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            device = _device;

        }
        
        public virtual void BeginUpdate()
        {
            // Overlapping requests are dropped while a read is alive, so slow device reads never
            // stack up threads.
            if (updateThread == null || !updateThread.IsAlive)
            {
                cancelFlag = false;
                updateThread = new Thread(UpdateThreadRun);
                // A background thread lets the process exit without waiting for a read still
                // blocked on the device.
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }

        protected virtual void UpdateThreadRun()
        {
            Thread.CurrentThread.Name = "UnitInfoUpdateThread";
            List<string> unitInfoStrings = new List<string>();
            // Copied into a fresh list so the lines handed to the UI thread are separate from what
            // the device returned.
            unitInfoStrings.AddRange(device.GetProcessStatusStrings());

            // Only suppresses the display. The device read has already finished by this point.
            if (this.cancelFlag) { return; }
            if (this.InvokeRequired)
            {
                // Marshalled to the UI thread with BeginInvoke, which does not wait for the text
                // to be set.
                this.ProcessStatusRichTextBox.BeginInvoke((MethodInvoker)(() => this.ProcessStatusRichTextBox.Lines = unitInfoStrings.ToArray()));
            }
            else
            {
                this.ProcessStatusRichTextBox.Lines = unitInfoStrings.ToArray();
            }
        }

        /// <summary>
        /// Cancels the update thread
        /// </summary>
        public virtual void CancelUpdate()
        {
            // With no live thread the flag is left alone, since BeginUpdate clears it before the
            // next read anyway.
            if (updateThread != null && updateThread.IsAlive) { cancelFlag = true; }
        }


        private AECheckBox AutoRefreshCheckBox;
        public void UpdateControl()
        {
            // Timed updates read only while Auto Refresh is checked. Selecting the tab still
            // starts a read.
            if(this.AutoRefreshCheckBox.Checked)
            {
                this.BeginUpdate();
            }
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
            this.ProcessStatusRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.SuspendLayout();
            // 
            // ProcessStatusRichTextBox
            // 
            this.ProcessStatusRichTextBox.AutoScroll = true;
            this.ProcessStatusRichTextBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ProcessStatusRichTextBox.AutoWordSelection = false;
            this.ProcessStatusRichTextBox.BulletIndent = 0;
            this.ProcessStatusRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessStatusRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProcessStatusRichTextBox.HideSelection = true;
            this.ProcessStatusRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.ProcessStatusRichTextBox.MaxLength = 2147483647;
            this.ProcessStatusRichTextBox.Multiline = true;
            this.ProcessStatusRichTextBox.Name = "ProcessStatusRichTextBox";
            this.ProcessStatusRichTextBox.ReadOnly = true;
            this.ProcessStatusRichTextBox.ScrollbarsVisible = true;
            this.ProcessStatusRichTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.ProcessStatusRichTextBox.Size = new System.Drawing.Size(350, 444);
            this.ProcessStatusRichTextBox.TabIndex = 0;
            this.ProcessStatusRichTextBox.WordWrap = false;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(0, 444);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Padding = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(350, 19);
            this.AutoRefreshCheckBox.TabIndex = 4;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // ProcessStatusControl
            // 
            this.Controls.Add(this.ProcessStatusRichTextBox);
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Name = "ProcessStatusControl";
            this.Size = new System.Drawing.Size(350, 463);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
