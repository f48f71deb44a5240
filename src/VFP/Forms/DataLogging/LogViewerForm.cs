/*
 * Shows a data log as a numbered list of raw hex rows, with a detail pane for the selected entry,
 * and saves it as text or CSV. A subclass's Read fills logEntries and calls PopulateList, which
 * rebuilds the list box in the same order so that a selected row index picks the matching entry in
 * RawLogListBox_SelectedIndexChanged. The text save writes the list rows, while the CSV save
 * formats logEntries directly. Both saves share one SaveFileDialog and store the chosen folder
 * under the "Directory" setting, which the workspace settings can also supply and which the CSV
 * save reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using VFP.Lib;
using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Log viewer whose subclasses fill logEntries in Read; the list box and both save formats are
    /// built from those entries.
    /// </summary>
    public class LogViewerForm : ElvoZo
    {
        public enum LogType
        {
            InternalData,
            Communication
        }
    
        /// <summary>
        /// Its order must match the list box rows, because a row's selected index is used directly
        /// as an index here.
        /// </summary>
        protected List<DataLogEntry> logEntries = new List<DataLogEntry>();

        /// <summary>
        /// Creates the Data Logging folder if it is missing; Directory.CreateDirectory also makes
        /// any missing parent folders.
        /// </summary>
        public LogViewerForm()
        {
            InitializeComponent();

            // No separator is added, so DOCUMENTS_DIRECTORY must end with one for this to be a
            // subfolder.
            string initialDirectory = AppConstants.DOCUMENTS_DIRECTORY + "Data Logging";
            if(!Directory.Exists(initialDirectory))
            {
                Directory.CreateDirectory(initialDirectory);
            }
            // The text save never resets this, so it opens wherever the dialog was last pointed,
            // while the CSV save may first replace it with the stored folder.
            SaveFileDialog.InitialDirectory = initialDirectory;
        }

        /// <summary>
        /// Overrides are expected to fill logEntries and then call PopulateList, so the list box
        /// rows match the entries again.
        /// </summary>
        protected virtual void Read() { }

        /// <summary>
        /// Resets the detail fields and labels as well as the rows, so details from an old entry do
        /// not stay shown after a reload; an empty logEntries leaves an empty list.
        /// </summary>
        protected virtual void PopulateList()
        {
            RawLogListBox.Items.Clear();
            TimestampTextBox.Text = "";
            CommandTextBox.Text = "";
            EventControlSourceTextBox.Text = "";
            RxDataTextBox.Text = "";
            TxDataTextBox.Text = "";
            TxDataLabel.Text = "Tx Data";
            RxDataLabel.Text = "Rx Data";
            for (int i = 0; i < logEntries.Count; i++)
            {
                // Row i shows logEntries[i], and the selection handler depends on that. Raw bytes
                // show as hex with no separator, e.g. {0x0A, 0xFF} gives "0AFF".
                RawLogListBox.Items.Add(string.Format("{0}. {1}", i, BitConverter.ToString(logEntries[i].RawData).Replace("-", "")));
            }
        }

        protected virtual void RawLogListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list sets the index to -1, so the detail fields are reset here instead
            // of indexing logEntries.
            if (RawLogListBox.SelectedIndex < 0)
            {
                TimestampTextBox.Text = "";
                CommandTextBox.Text = "";
                EventControlSourceTextBox.Text = "";
                RxDataTextBox.Text = "";
                TxDataTextBox.Text = "";
                TxDataLabel.Text = "Tx Data";
                RxDataLabel.Text = "Rx Data";
                return;
            }
            DataLogEntry logEntry = logEntries[RawLogListBox.SelectedIndex];
            // In a .NET custom format the / takes the culture's date separator, and the time ends
            // in milliseconds after a colon, e.g. 14:05:09:042.
            TimestampTextBox.Text = string.Format("Timestamp: {0:MM/dd/yyyy     HH:mm:ss:fff}", logEntry.Timestamp);
            CommandTextBox.Text = logEntry.Command.ToString();
            EventControlSourceTextBox.Text = logEntry.SourceParameter.ToString();
            // Lengths are byte counts, so the two bytes shown as "0A FF" report Length: 2.
            TxDataLabel.Text = string.Format("Tx Data         Length: {0}", logEntry.SendData.Length);
            RxDataLabel.Text = string.Format("Rx Data         Length: {0}", logEntry.RecieveData.Length);
            // Bytes are separated by spaces, e.g. {0x0A, 0xFF} gives "0A FF".
            TxDataTextBox.Text = BitConverter.ToString(logEntry.SendData).Replace("-", " ");
            RxDataTextBox.Text = BitConverter.ToString(logEntry.RecieveData).Replace("-", " ");
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // The base Read is empty, so on this class itself the button changes nothing.
            Read();
        }

        protected virtual void SaveTextButton_Click(object sender, EventArgs e)
        {
            // Clearing FileName stops the dialog from offering the name used by the previous save.
            SaveFileDialog.Filter = "Text File (*.txt)|*.txt";
            SaveFileDialog.FileName = "";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // This writes the list box rows, not logEntries, so it holds only what the last
                // PopulateList showed.
                string[] Lines = RawLogListBox.Items.OfType<string>().ToArray();
                try
                {
                    File.WriteAllLines(SaveFileDialog.FileName, Lines);
                    // The folder is remembered only after a successful write.
                    Settings.SetValue("Directory", Path.GetDirectoryName(SaveFileDialog.FileName));
                }
                catch
                {
                    // Any exception from either call in the try ends here with a generic message,
                    // and nothing is rethrown.
                    AEMessageBox.Show("Failed to write log file.");
                }
            }
        }

        protected virtual void SaveCSVButton_Click(object sender, EventArgs e)
        {

            // Starts the dialog in the last remembered save folder, or in the folder set by the
            // workspace.
            if (Settings.ValueKeys.Contains("Directory"))
                SaveFileDialog.InitialDirectory = Settings.Values["Directory"];
            SaveFileDialog.Filter = "Comma Seperated Values File (*.csv)|*.csv";
            SaveFileDialog.FileName = "";
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // There is one extra slot for the header row, so an empty log still writes a file
                // with only the header.
                string[] Lines = new string[logEntries.Count + 1];
                // The column name comes from the label text, so a subclass that renames the label
                // also renames the CSV column.
                Lines[0] = "Milliseconds, Seconds, Minutes, Hours, Date, Month, Year, " + EventControlSourceLabel.Text + ", Command Number, Send Data, Receive Data";
                // Row i + 1 holds logEntries[i], which leaves row 0 for the header.
                for (int i = 0; i < logEntries.Count; i++)
                {
                    DataLogEntry logEntry = logEntries[i];
                    // For a timestamp at 14:05:09.042 the row starts "042, 09, 05, 14, ", followed
                    // by day, month, four-digit year and a comma, then the source parameter, the
                    // command and the two byte strings, each after ", ".
                    DateTime timestamp = logEntry.Timestamp;
                    // The trailing comma inside the date format ends the Year column. Bytes are
                    // joined with "|" so they do not split into extra CSV columns, e.g. {0x0A,
                    // 0xFF} gives "0A|FF".
                    Lines[i + 1] = string.Format(
                        "{0:fff, ss, mm, HH, dd, MM, yyyy,} {1}, {2}, {3}, {4}",
                        timestamp,
                        logEntry.SourceParameter,
                        logEntry.Command,
                        BitConverter.ToString(logEntry.SendData).Replace("-", "|"),
                        BitConverter.ToString(logEntry.RecieveData).Replace("-", "|")
                        );
                }
                try
                {
                    File.WriteAllLines(SaveFileDialog.FileName, Lines);
                    // As in the text save, the folder is stored only after the write succeeds, and
                    // the next CSV save opens there.
                    Settings.SetValue("Directory", Path.GetDirectoryName(SaveFileDialog.FileName));
                }
                catch
                {
                    AEMessageBox.Show("Failed to write log file.");
                }
            }
        }

        /// <summary>
        /// The base class parses first; a Directory value from the workspace then overwrites any
        /// folder remembered from an earlier save.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);
            // Copies the workspace folder into Settings so the next CSV save starts there.
            if (settings.ValueKeys.Contains("Directory"))
                Settings.SetValue("Directory", settings.Values["Directory"]);
        }

        /// <summary>
        /// No control is disposed here, so the list rows and the current selection are still there
        /// when the form is shown again.
        /// </summary>
        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            // Hiding rather than closing keeps the form and its logEntries for the next time it is
            // shown.
            this.Hide();
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's components container; the child controls are released
            // by the base Form's Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Puts the list box in the top pane of a horizontal split and the entry details in the
        /// bottom pane, with the Read and save buttons above it; the split keeps at least 100
        /// pixels for the list and 200 for the details.
        /// </summary>
        private void InitializeComponent()
        {
            this.RawLogListBox = new VFP.Forms.BaseControls.AEListBox();
            this.LogEntryGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CommandDataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.RxDataPanel = new System.Windows.Forms.Panel();
            this.RxDataTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RxDataLabel = new VFP.Forms.BaseControls.AELabel();
            this.TxDataPanel = new System.Windows.Forms.Panel();
            this.TxDataTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.TxDataLabel = new VFP.Forms.BaseControls.AELabel();
            this.EventControlSourceTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.EventControlSourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommandTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CommandLabel = new VFP.Forms.BaseControls.AELabel();
            this.TimestampTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.TimeStampLabel = new VFP.Forms.BaseControls.AELabel();
            this.LogViewerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.LogTypeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SaveTextButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveCSVButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.LogEntryGroupBox.SuspendLayout();
            this.CommandDataTableLayoutPanel.SuspendLayout();
            this.RxDataPanel.SuspendLayout();
            this.TxDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogViewerSplitContainer)).BeginInit();
            this.LogViewerSplitContainer.Panel1.SuspendLayout();
            this.LogViewerSplitContainer.Panel2.SuspendLayout();
            this.LogViewerSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // RawLogListBox
            // 
            this.RawLogListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RawLogListBox.FormattingEnabled = true;
            this.RawLogListBox.Location = new System.Drawing.Point(0, 0);
            this.RawLogListBox.Name = "RawLogListBox";
            this.RawLogListBox.Size = new System.Drawing.Size(638, 201);
            this.RawLogListBox.TabIndex = 2;
            this.RawLogListBox.SelectedIndexChanged += new System.EventHandler(this.RawLogListBox_SelectedIndexChanged);
            // 
            // LogEntryGroupBox
            // 
            this.LogEntryGroupBox.BorderWidth = 1F;
            this.LogEntryGroupBox.Controls.Add(this.CommandDataTableLayoutPanel);
            this.LogEntryGroupBox.Controls.Add(this.EventControlSourceTextBox);
            this.LogEntryGroupBox.Controls.Add(this.EventControlSourceLabel);
            this.LogEntryGroupBox.Controls.Add(this.CommandTextBox);
            this.LogEntryGroupBox.Controls.Add(this.CommandLabel);
            this.LogEntryGroupBox.Controls.Add(this.TimestampTextBox);
            this.LogEntryGroupBox.Controls.Add(this.TimeStampLabel);
            this.LogEntryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogEntryGroupBox.Location = new System.Drawing.Point(0, 0);
            this.LogEntryGroupBox.Name = "LogEntryGroupBox";
            this.LogEntryGroupBox.Size = new System.Drawing.Size(638, 200);
            this.LogEntryGroupBox.TabIndex = 3;
            this.LogEntryGroupBox.TabStop = false;
            this.LogEntryGroupBox.Text = "Log Entry";
            // 
            // CommandDataTableLayoutPanel
            // 
            this.CommandDataTableLayoutPanel.ColumnCount = 2;
            this.CommandDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CommandDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CommandDataTableLayoutPanel.Controls.Add(this.RxDataPanel, 1, 0);
            this.CommandDataTableLayoutPanel.Controls.Add(this.TxDataPanel, 0, 0);
            this.CommandDataTableLayoutPanel.Location = new System.Drawing.Point(6, 50);
            this.CommandDataTableLayoutPanel.Name = "CommandDataTableLayoutPanel";
            this.CommandDataTableLayoutPanel.RowCount = 1;
            this.CommandDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CommandDataTableLayoutPanel.Size = new System.Drawing.Size(626, 144);
            this.CommandDataTableLayoutPanel.TabIndex = 6;
            // 
            // RxDataPanel
            // 
            this.RxDataPanel.Controls.Add(this.RxDataTextBox);
            this.RxDataPanel.Controls.Add(this.RxDataLabel);
            this.RxDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RxDataPanel.Location = new System.Drawing.Point(316, 3);
            this.RxDataPanel.Name = "RxDataPanel";
            this.RxDataPanel.Size = new System.Drawing.Size(307, 138);
            this.RxDataPanel.TabIndex = 3;
            // 
            // RxDataTextBox
            // 
            this.RxDataTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RxDataTextBox.Location = new System.Drawing.Point(3, 19);
            this.RxDataTextBox.MonitorModeDependent = false;
            this.RxDataTextBox.Multiline = true;
            this.RxDataTextBox.Name = "RxDataTextBox";
            this.RxDataTextBox.Size = new System.Drawing.Size(301, 116);
            this.RxDataTextBox.TabIndex = 1;
            // 
            // RxDataLabel
            // 
            this.RxDataLabel.AutoSize = true;
            this.RxDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RxDataLabel.Location = new System.Drawing.Point(3, 3);
            this.RxDataLabel.Name = "RxDataLabel";
            this.RxDataLabel.Size = new System.Drawing.Size(46, 13);
            this.RxDataLabel.TabIndex = 0;
            this.RxDataLabel.Text = "Rx Data";
            // 
            // TxDataPanel
            // 
            this.TxDataPanel.Controls.Add(this.TxDataTextBox);
            this.TxDataPanel.Controls.Add(this.TxDataLabel);
            this.TxDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxDataPanel.Location = new System.Drawing.Point(3, 3);
            this.TxDataPanel.Name = "TxDataPanel";
            this.TxDataPanel.Size = new System.Drawing.Size(307, 138);
            this.TxDataPanel.TabIndex = 2;
            // 
            // TxDataTextBox
            // 
            this.TxDataTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxDataTextBox.Location = new System.Drawing.Point(3, 19);
            this.TxDataTextBox.MonitorModeDependent = false;
            this.TxDataTextBox.Multiline = true;
            this.TxDataTextBox.Name = "TxDataTextBox";
            this.TxDataTextBox.Size = new System.Drawing.Size(301, 116);
            this.TxDataTextBox.TabIndex = 1;
            // 
            // TxDataLabel
            // 
            this.TxDataLabel.AutoSize = true;
            this.TxDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TxDataLabel.Location = new System.Drawing.Point(3, 3);
            this.TxDataLabel.Name = "TxDataLabel";
            this.TxDataLabel.Size = new System.Drawing.Size(45, 13);
            this.TxDataLabel.TabIndex = 0;
            this.TxDataLabel.Text = "Tx Data";
            // 
            // EventControlSourceTextBox
            // 
            this.EventControlSourceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.EventControlSourceTextBox.BackColor = System.Drawing.Color.Linen;
            this.EventControlSourceTextBox.Location = new System.Drawing.Point(553, 24);
            this.EventControlSourceTextBox.MonitorModeDependent = false;
            this.EventControlSourceTextBox.Name = "EventControlSourceTextBox";
            this.EventControlSourceTextBox.ReadOnly = true;
            this.EventControlSourceTextBox.Size = new System.Drawing.Size(59, 20);
            this.EventControlSourceTextBox.TabIndex = 5;
            // 
            // EventControlSourceLabel
            // 
            this.EventControlSourceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.EventControlSourceLabel.AutoSize = true;
            this.EventControlSourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.EventControlSourceLabel.Location = new System.Drawing.Point(472, 27);
            this.EventControlSourceLabel.Name = "EventControlSourceLabel";
            this.EventControlSourceLabel.Size = new System.Drawing.Size(75, 13);
            this.EventControlSourceLabel.TabIndex = 4;
            this.EventControlSourceLabel.Text = "Event Number";
            // 
            // CommandTextBox
            // 
            this.CommandTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CommandTextBox.BackColor = System.Drawing.Color.Linen;
            this.CommandTextBox.Location = new System.Drawing.Point(380, 24);
            this.CommandTextBox.MonitorModeDependent = false;
            this.CommandTextBox.Name = "CommandTextBox";
            this.CommandTextBox.ReadOnly = true;
            this.CommandTextBox.Size = new System.Drawing.Size(59, 20);
            this.CommandTextBox.TabIndex = 3;
            // 
            // CommandLabel
            // 
            this.CommandLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CommandLabel.AutoSize = true;
            this.CommandLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommandLabel.Location = new System.Drawing.Point(320, 27);
            this.CommandLabel.Name = "CommandLabel";
            this.CommandLabel.Size = new System.Drawing.Size(54, 13);
            this.CommandLabel.TabIndex = 2;
            this.CommandLabel.Text = "Command";
            // 
            // TimestampTextBox
            // 
            this.TimestampTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TimestampTextBox.BackColor = System.Drawing.Color.Linen;
            this.TimestampTextBox.Location = new System.Drawing.Point(70, 24);
            this.TimestampTextBox.MonitorModeDependent = false;
            this.TimestampTextBox.Name = "TimestampTextBox";
            this.TimestampTextBox.ReadOnly = true;
            this.TimestampTextBox.Size = new System.Drawing.Size(224, 20);
            this.TimestampTextBox.TabIndex = 1;
            // 
            // TimeStampLabel
            // 
            this.TimeStampLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TimeStampLabel.AutoSize = true;
            this.TimeStampLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TimeStampLabel.Location = new System.Drawing.Point(6, 27);
            this.TimeStampLabel.Name = "TimeStampLabel";
            this.TimeStampLabel.Size = new System.Drawing.Size(58, 13);
            this.TimeStampLabel.TabIndex = 0;
            this.TimeStampLabel.Text = "Timestamp";
            // 
            // LogViewerSplitContainer
            // 
            this.LogViewerSplitContainer.Location = new System.Drawing.Point(6, 61);
            this.LogViewerSplitContainer.Name = "LogViewerSplitContainer";
            this.LogViewerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LogViewerSplitContainer.Panel1
            // 
            this.LogViewerSplitContainer.Panel1.Controls.Add(this.RawLogListBox);
            this.LogViewerSplitContainer.Panel1MinSize = 100;
            // 
            // LogViewerSplitContainer.Panel2
            // 
            this.LogViewerSplitContainer.Panel2.Controls.Add(this.LogEntryGroupBox);
            this.LogViewerSplitContainer.Panel2MinSize = 200;
            this.LogViewerSplitContainer.Size = new System.Drawing.Size(638, 403);
            this.LogViewerSplitContainer.SplitterDistance = 201;
            this.LogViewerSplitContainer.TabIndex = 6;
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(407, 32);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 3;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // LogTypeLabel
            // 
            this.LogTypeLabel.AutoSize = true;
            this.LogTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogTypeLabel.Location = new System.Drawing.Point(12, 37);
            this.LogTypeLabel.Name = "LogTypeLabel";
            this.LogTypeLabel.Size = new System.Drawing.Size(91, 13);
            this.LogTypeLabel.TabIndex = 7;
            this.LogTypeLabel.Text = "Data Log Type";
            // 
            // SaveTextButton
            // 
            this.SaveTextButton.Location = new System.Drawing.Point(488, 32);
            this.SaveTextButton.Name = "SaveTextButton";
            this.SaveTextButton.Size = new System.Drawing.Size(75, 23);
            this.SaveTextButton.TabIndex = 8;
            this.SaveTextButton.Text = "Save Text";
            this.SaveTextButton.UseVisualStyleBackColor = false;
            this.SaveTextButton.Click += new System.EventHandler(this.SaveTextButton_Click);
            // 
            // SaveCSVButton
            // 
            this.SaveCSVButton.Location = new System.Drawing.Point(569, 32);
            this.SaveCSVButton.Name = "SaveCSVButton";
            this.SaveCSVButton.Size = new System.Drawing.Size(75, 23);
            this.SaveCSVButton.TabIndex = 9;
            this.SaveCSVButton.Text = "Save CSV";
            this.SaveCSVButton.UseVisualStyleBackColor = false;
            this.SaveCSVButton.Click += new System.EventHandler(this.SaveCSVButton_Click);
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileName = "untitled";
            // 
            // LogViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(650, 470);
            this.CloseBox = true;
            this.Controls.Add(this.SaveCSVButton);
            this.Controls.Add(this.SaveTextButton);
            this.Controls.Add(this.LogTypeLabel);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.LogViewerSplitContainer);
            this.FormName = "LogViewer";
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 450);
            this.Name = "LogViewerForm";
            this.ShowInTaskbar = false;
            this.Text = "Log Viewer";
            this.Controls.SetChildIndex(this.LogViewerSplitContainer, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.Controls.SetChildIndex(this.LogTypeLabel, 0);
            this.Controls.SetChildIndex(this.SaveTextButton, 0);
            this.Controls.SetChildIndex(this.SaveCSVButton, 0);
            this.LogEntryGroupBox.ResumeLayout(false);
            this.LogEntryGroupBox.PerformLayout();
            this.CommandDataTableLayoutPanel.ResumeLayout(false);
            this.RxDataPanel.ResumeLayout(false);
            this.RxDataPanel.PerformLayout();
            this.TxDataPanel.ResumeLayout(false);
            this.TxDataPanel.PerformLayout();
            this.LogViewerSplitContainer.Panel1.ResumeLayout(false);
            this.LogViewerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogViewerSplitContainer)).EndInit();
            this.LogViewerSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Private, so subclasses change the rows only through PopulateList, which keeps them in
        /// step with logEntries.
        /// </summary>
        private AEListBox RawLogListBox;
        /// <summary>
        /// Protected so that subclasses can relabel the source field shown in the detail pane.
        /// </summary>
        protected AELabel EventControlSourceLabel;
        protected AELabel LogTypeLabel;
        /// <summary>
        /// One dialog serves both saves, so Filter, FileName and InitialDirectory carry over from
        /// one save to the next unless they are reset.
        /// </summary>
        private SaveFileDialog SaveFileDialog;
        protected AEGroupBox LogEntryGroupBox;
        protected TableLayoutPanel CommandDataTableLayoutPanel;
        protected Panel RxDataPanel;
        protected AETextBox RxDataTextBox;
        protected AELabel RxDataLabel;
        protected Panel TxDataPanel;
        protected AETextBox TxDataTextBox;
        protected AELabel TxDataLabel;
        protected AETextBox EventControlSourceTextBox;
        protected AETextBox CommandTextBox;
        protected AELabel CommandLabel;
        protected AETextBox TimestampTextBox;
        protected AELabel TimeStampLabel;
        protected SplitContainer LogViewerSplitContainer;
        protected AEButton ReadButton;
        protected AEButton SaveTextButton;
        protected AEButton SaveCSVButton;
    }
}
