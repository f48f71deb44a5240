/*
 * Shows the fault and warning lines read from an IFaultsWarnings device in a read-only text box,
 * doing the read on a background thread. BeginUpdate starts a reader thread only when none is
 * running; that thread fetches the strings, drops them if CancelUpdate set the flag in the
 * meantime, and otherwise queues the assignment of the lines onto the UI thread. Periodic
 * UpdateControl calls re-read only while Auto Refresh is checked. The clear button clears the
 * device and re-reads, and the save button writes the box to a chosen file and remembers its
 * folder under "SaveDirectory".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Workspace;
using System.Threading;



namespace VFP.Forms.Main.Info
{

    /// <summary>
    /// This class is used by the device faults and warnings form.
    /// It must be linked to a read only/write unit to be enabled. The thread reads the faults from the
    /// unit and updates the screen. It also can be used to clear the faults.
    /// </summary>
    public class FaultsWarningsControl : AECustomSettingsBaseUserControl, IInfoTab, Common.ITimedUpdateControl
    {
        /// <summary>
        /// The reader thread; a new one is created only when this is null or has finished.
        /// </summary>
        protected Thread updateThread { get; set; } = null;

        /// <summary>
        /// Checked once, after the device read returns, so cancelling discards that read's result
        /// rather than interrupting the read itself.
        /// </summary>
        protected bool cancelFlag { get; set; } = false;



        private IContainer components = null;

        /// <summary>
        /// Set only by the device constructor; the reader thread and the clear button use it
        /// without a null check.
        /// </summary>
        IFaultsWarnings device = null; 
        protected AERichTextBox FaultsRichTextBox;
        protected AEButton ClearFaultsButton;
        protected AEButton SaveFaultsButton;

        /// <summary>
        /// This constructs the faults warnings control window, but does not start reading the unit into the window.
        /// </summary>
        public FaultsWarningsControl()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        public FaultsWarningsControl(IFaultsWarnings _device)
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            device = _device;
        }

        /// <summary>
        /// If the thread is not alive then create and start a new one
        /// </summary>
        public virtual void BeginUpdate()
        {
            if (updateThread == null || !updateThread.IsAlive)
            {
                // Cleared before each new thread starts, so a cancel from an earlier read does not
                // discard this one.
                cancelFlag = false;
                updateThread = new Thread(UpdateThreadRun);
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }

        public virtual void UpdateThreadRun()
        {
            Thread.CurrentThread.Name = "FaultWarningUpdateThread";
            // The device read blocks only this background thread, not the UI thread.
            List<string> faultWarningStrings = device.GetFaultWarningStrings();
            if (this.cancelFlag) { return; }
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the assignment to the UI thread and returns without waiting
                // for it.
                this.FaultsRichTextBox.BeginInvoke((MethodInvoker)(() => this.FaultsRichTextBox.Lines = faultWarningStrings.ToArray()));
            }
            else
            {
                this.FaultsRichTextBox.Lines = faultWarningStrings.ToArray();
            }
        }

        /// <summary>
        /// Cancels the update thread
        /// </summary>
        public virtual void CancelUpdate()
        {
            // With no live thread, this leaves the flag unchanged.
            if (updateThread != null && updateThread.IsAlive) { cancelFlag = true; }
        }

        protected virtual void ClearFaultsButton_Click(object sender, EventArgs e)
        {
            device.ClearFaults();
            // Re-reads straight away so the box shows the list as it stands after the clear.
            BeginUpdate();
        }

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // Only "SaveDirectory" is copied into this control's own Settings, where the save
            // button reads it.
            if(settings.ValueKeys.Contains("SaveDirectory"))
            {
                Settings.SetValue("SaveDirectory", settings.Values["SaveDirectory"], -1);
            }
        }

        SaveFileDialog SaveFaultsFileDialog;

        protected virtual void SaveFaultsButton_Click(object sender, EventArgs e)
        {
          
            if(Settings.ValueKeys.Contains("SaveDirectory"))
            {
                this.SaveFaultsFileDialog.InitialDirectory = Settings.Values["SaveDirectory"];
            }

            if (this.SaveFaultsFileDialog.ShowDialog() == DialogResult.OK)
            {
                // RichTextBox.SaveFile with only a file name writes the contents in RTF format.
                this.FaultsRichTextBox.SaveFile(SaveFaultsFileDialog.FileName);
                // Keeps the chosen folder so the next save dialog opens there.
                Settings.SetValue("SaveDirectory", Path.GetDirectoryName(this.SaveFaultsFileDialog.FileName), -1);
            }
        }

        private AECheckBox AutoRefreshCheckBox;

        public void UpdateControl()
        {
            // Without Auto Refresh, the box keeps its text until the next tab switch, clear or
            // other BeginUpdate call.
            if (this.AutoRefreshCheckBox.Checked)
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
            this.FaultsRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.ClearFaultsButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveFaultsButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveFaultsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.SuspendLayout();
            // 
            // FaultsRichTextBox
            // 
            this.FaultsRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultsRichTextBox.AutoWordSelection = false;
            this.FaultsRichTextBox.BulletIndent = 0;
            this.FaultsRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FaultsRichTextBox.HideSelection = true;
            this.FaultsRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.FaultsRichTextBox.MaxLength = 2147483647;
            this.FaultsRichTextBox.Multiline = true;
            this.FaultsRichTextBox.Name = "FaultsRichTextBox";
            this.FaultsRichTextBox.ReadOnly = true;
            this.FaultsRichTextBox.ScrollbarsVisible = true;
            this.FaultsRichTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.FaultsRichTextBox.Size = new System.Drawing.Size(350, 431);
            this.FaultsRichTextBox.TabIndex = 0;
            this.FaultsRichTextBox.WordWrap = true;
            // 
            // ClearFaultsButton
            // 
            this.ClearFaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearFaultsButton.Location = new System.Drawing.Point(272, 437);
            this.ClearFaultsButton.Name = "ClearFaultsButton";
            this.ClearFaultsButton.Size = new System.Drawing.Size(75, 23);
            this.ClearFaultsButton.TabIndex = 1;
            this.ClearFaultsButton.Text = "Clear Faults";
            this.ClearFaultsButton.UseVisualStyleBackColor = false;
            this.ClearFaultsButton.Click += new System.EventHandler(this.ClearFaultsButton_Click);
            // 
            // SaveFaultsButton
            // 
            this.SaveFaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveFaultsButton.Location = new System.Drawing.Point(191, 437);
            this.SaveFaultsButton.Name = "SaveFaultsButton";
            this.SaveFaultsButton.Size = new System.Drawing.Size(75, 23);
            this.SaveFaultsButton.TabIndex = 2;
            this.SaveFaultsButton.Text = "Save Faults";
            this.SaveFaultsButton.UseVisualStyleBackColor = false;
            this.SaveFaultsButton.Click += new System.EventHandler(this.SaveFaultsButton_Click);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(7, 443);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 3;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // FaultsWarningsControl
            // 
            this.ControlName = "FaultsWarningsControl";
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Controls.Add(this.SaveFaultsButton);
            this.Controls.Add(this.ClearFaultsButton);
            this.Controls.Add(this.FaultsRichTextBox);
            this.Name = "FaultsWarningsControl";
            this.Size = new System.Drawing.Size(350, 463);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
