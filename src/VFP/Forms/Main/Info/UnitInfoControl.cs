/*
 * Shows device information lines and, for devices that also provide generator readings, a second
 * block of reading lines in a read-only box, reading them on a background thread. BeginUpdate
 * starts one reader thread at a time; a call from a tab switch re-reads the device information,
 * while a periodic UpdateControl with Auto Refresh checked sets AutoUpdateFlag so the thread
 * reuses the cached information lines and only re-reads the readings. NUL characters are stripped
 * before the lines are queued onto the UI thread, unless CancelUpdate set the flag first.
 */
using System;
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
    /// This class is used for the Unit Information form
    /// </summary>
    public class UnitInfoControl : UserControl, IInfoTab, ITimedUpdateControl
    {
        protected Thread updateThread { get; set; } = null;

        /// <summary>
        /// Read after the lines are built, so a cancel only stops them from being shown.
        /// </summary>
        protected bool cancelFlag { get; set; } = false;

        /// <summary>
        /// True only between an auto refresh request and the end of the read it starts.
        /// </summary>
        protected bool AutoUpdateFlag { get; set; } = false;

        private IContainer components = null;

        IUnitInfo device = null;
        
        /// <summary>
        /// Cached device information lines, reused by auto refreshes so only the readings are
        /// fetched again.
        /// </summary>
        protected List<string> UnitInfoStrings { get; set; } = new List<string>();

        protected List<string> GeneratorReadingStrings { get; set; } = new List<string>();

        protected AERichTextBox UnitRichTextBox;

        public UnitInfoControl()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
        public UnitInfoControl(IUnitInfo _device)
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            device = _device;

        }

        

        public virtual void BeginUpdate()
        {
            if (updateThread == null || !updateThread.IsAlive)
            {
                cancelFlag = false;
                updateThread = new Thread(UpdateThreadRun);
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }

        protected virtual void UpdateThreadRun()
        {
            Thread.CurrentThread.Name = "UnitInfoUpdateThread";
            List<string> lines = new List<string>();
            if (!this.AutoUpdateFlag)
            {
                // Empty until the first read that runs without the flag.
                this.UnitInfoStrings = device.GetDeviceInfoStrings();
            }
            lines.AddRange(this.UnitInfoStrings);

            // Only devices that also implement IGeneratorReadings get the separator line and the
            // readings block.
            if (this.device is IGeneratorReadings)
            {
                lines.Add("----------- Generator Readings -----------");
                lines.AddRange(((IGeneratorReadings)this.device).GetGeneratorReadingsStrings());
            }

            for (int i = 0; i < lines.Count; i++)
            {
                // Removes every NUL character from each line; for example "ABC\0\0" becomes "ABC".
                if (lines[i].Contains('\0'))
                {
                    lines[i] = lines[i].Replace("\0", "");
                }
            }
            // Cleared even when the result is then discarded, so the next tab switch reads the
            // device information again.
            this.AutoUpdateFlag = false;

            if (this.cancelFlag) { return; }
            if (this.InvokeRequired)
            {
                this.UnitRichTextBox.BeginInvoke((MethodInvoker)(() => this.UnitRichTextBox.Lines = lines.ToArray()));
            }
            else
            {
                this.UnitRichTextBox.Lines = lines.ToArray();
            }
        }

        /// <summary>
        /// Cancels the update thread
        /// </summary>
        public virtual void CancelUpdate()
        {
            if (updateThread != null && updateThread.IsAlive) { cancelFlag = true; }
        }

        private AECheckBox AutoRefreshCheckBox;

        public virtual void UpdateControl()
        {
            if (this.AutoRefreshCheckBox.Checked)
            {
                // Set before BeginUpdate so the thread it starts skips the device information
                // read.
                this.AutoUpdateFlag = true;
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
            this.UnitRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.SuspendLayout();
            // 
            // UnitRichTextBox
            // 
            this.UnitRichTextBox.AutoWordSelection = false;
            this.UnitRichTextBox.BulletIndent = 0;
            this.UnitRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UnitRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnitRichTextBox.HideSelection = true;
            this.UnitRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.UnitRichTextBox.MaxLength = 2147483647;
            this.UnitRichTextBox.Multiline = true;
            this.UnitRichTextBox.Name = "UnitRichTextBox";
            this.UnitRichTextBox.ReadOnly = true;
            this.UnitRichTextBox.ScrollbarsVisible = true;
            this.UnitRichTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.UnitRichTextBox.Size = new System.Drawing.Size(350, 444);
            this.UnitRichTextBox.TabIndex = 0;
            this.UnitRichTextBox.WordWrap = false;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(0, 444);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Padding = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(350, 19);
            this.AutoRefreshCheckBox.TabIndex = 8;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // UnitInfoControl
            // 
            this.Controls.Add(this.UnitRichTextBox);
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Name = "UnitInfoControl";
            this.Size = new System.Drawing.Size(350, 463);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
