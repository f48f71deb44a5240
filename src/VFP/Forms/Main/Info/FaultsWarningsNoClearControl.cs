/*
 * Shows fault and warning lines read from an IFaultsWarningsNoClear device in a read-only box,
 * with no way to clear them from here. Reads run on one background thread at a time, started by
 * BeginUpdate; once the device returns, the thread discards the result if CancelUpdate set the
 * flag, and otherwise hands the lines to the UI thread. UpdateControl triggers a fresh read only
 * while Auto Refresh is checked. The save button writes the box to a file and stores the folder
 * under "SaveDirectory", which ParseWorkspaceDynamicSettings also restores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Workspace;


namespace VFP.Forms.Main.Info
{

    /// <summary>
    /// This class is used by the device faults and warnings form for devices whose faults cannot be cleared.
    /// It must be linked to a read only/write unit to be enabled. The thread reads the faults from the
    /// unit and updates the screen.
    /// </summary>
    public class FaultsWarningsNoClearControl : AECustomSettingsBaseUserControl, IInfoTab, Common.ITimedUpdateControl
    {
        /// <summary>
        /// Stays set after the thread finishes; BeginUpdate tests IsAlive to decide whether to
        /// start another.
        /// </summary>
        protected Thread updateThread { get; set; } = null;

        /// <summary>
        /// Read by the reader thread only after the device call, so a cancel cannot stop a read
        /// already under way.
        /// </summary>
        protected bool cancelFlag { get; set; } = false;



        private IContainer components = null;

        /// <summary>
        /// Only the device constructor sets this; the reader thread uses it unchecked.
        /// </summary>
        IFaultsWarningsNoClear device = null;
        protected AERichTextBox FaultsRichTextBox;
        protected AEButton SaveFaultsButton;

        /// <summary>
        /// This constructs the faults warnings control window, but does not start reading the unit into the window.
        /// </summary>
        public FaultsWarningsNoClearControl()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
        public FaultsWarningsNoClearControl(IFaultsWarningsNoClear _device)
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
            // A call while a read is running is ignored, so repeated refreshes fold into the one
            // already running.
            if (updateThread == null || !updateThread.IsAlive)
            {
                // Reset first so a cancel left from the last read does not discard the new one.
                cancelFlag = false;
                updateThread = new Thread(UpdateThreadRun);
                updateThread.IsBackground = true;
                updateThread.Start();
            }
        }

        public virtual void UpdateThreadRun()
        {
            Thread.CurrentThread.Name = "FaultWarningUpdateThread";
            List<string> faultWarningStrings = device.GetFaultWarningStrings();
            if (this.cancelFlag) { return; }
            // On the reader thread this is true once the control has a handle, so the lines are
            // assigned on the UI thread.
            if (this.InvokeRequired)
            {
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
            // Only sets the flag; the thread runs on to the end of its device call.
            if (updateThread != null && updateThread.IsAlive) { cancelFlag = true; }
        }

        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // The stored folder lands in this control's Settings, where the save button looks for
            // it.
            if (settings.ValueKeys.Contains("SaveDirectory"))
            {
                Settings.SetValue("SaveDirectory", settings.Values["SaveDirectory"], -1);
            }
        }

        SaveFileDialog SaveFaultsFileDialog;

        protected virtual void SaveFaultsButton_Click(object sender, EventArgs e)
        {

            if (Settings.ValueKeys.Contains("SaveDirectory"))
            {
                this.SaveFaultsFileDialog.InitialDirectory = Settings.Values["SaveDirectory"];
            }
            if (this.SaveFaultsFileDialog.ShowDialog() == DialogResult.OK)
            {
                // With only a file name, RichTextBox.SaveFile writes RTF, not plain text.
                this.FaultsRichTextBox.SaveFile(SaveFaultsFileDialog.FileName);
                // The next dialog opens in this folder.
                Settings.SetValue("SaveDirectory", Path.GetDirectoryName(this.SaveFaultsFileDialog.FileName), -1);
            }
        }

        private AECheckBox AutoRefreshCheckBox;
        public virtual void UpdateControl()
        {
            // Auto Refresh unchecked means periodic calls leave the text as it is.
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
            // SaveFaultsButton
            // 
            this.SaveFaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveFaultsButton.Location = new System.Drawing.Point(272, 437);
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
            this.AutoRefreshCheckBox.TabIndex = 4;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // FaultsWarningsNoClearControl
            // 
            this.ControlName = "FaultsWarningsControl";
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Controls.Add(this.SaveFaultsButton);
            this.Controls.Add(this.FaultsRichTextBox);
            this.Name = "FaultsWarningsNoClearControl";
            this.Size = new System.Drawing.Size(350, 463);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
