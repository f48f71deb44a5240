using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Workspace;

using VFP.Properties;

namespace VFP.Forms.ConfigFileEditor
{
    public partial class ConfigFileEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        private AETabPage EditorTabPage;
        private AETabPage DeviceLogTabPage;
        private OpenFileDialog OpenFileDialog;
        private SaveFileDialog SaveFileDialog;
        protected AERichTextBox ConfigRichTextBox;
        protected AETabControl ConfigFileEditorTabControl;
        protected AEButton ResetDeviceButton;
        protected AELabel MessagesLabel;
        protected AEListBox MessagesListBox;
        protected AELabel ErrorsLabel;
        protected AEListBox ErrorsListBox;
        protected AEButton ReadDeviceConfigButton;
        protected AEButton VerifyConfigButton;
        protected AEButton ProgramConfigButton;
        protected AEButton CreateConfigButton;
        protected AEButton SaveConfigButton;
        protected AEButton OpenConfigButton;
        protected AELabel SearchLabel;
        protected AEButton SearchButton;
        protected AETextBox SearchTextBox;
        protected AELabel PathLabel;
        protected AEButton SaveConfigAsButton;
        protected AELabel ErrorLogLabel;
        protected AETextBox ErrorLogTextBox;
        protected AERichTextBox DeviceChecksumRichTextBox;
        protected AEButton CompareToButton;
        protected AELabel DeviceConfigChecksumLabel;
        protected AELabel MatchLabel;
        protected AELabel CompareChecksumPathLabel;
        protected AERichTextBox CompareChecksumRichTextBox;
        private AEContextMenuStrip TextBoxContextMenu;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem redoToolStripMenuItem;
        protected AEButton SaveCustomerViewableParametersButton;

        private void InitializeComponent()
        {
            this.ConfigRichTextBox = new AERichTextBox();
            this.TextBoxContextMenu = new AEContextMenuStrip();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigFileEditorTabControl = new VFP.Forms.BaseControls.AETabControl();
            this.EditorTabPage = new VFP.Forms.BaseControls.AETabPage();
            this.SaveCustomerViewableParametersButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveConfigAsButton = new VFP.Forms.BaseControls.AEButton();
            this.PathLabel = new VFP.Forms.BaseControls.AELabel();
            this.SearchLabel = new VFP.Forms.BaseControls.AELabel();
            this.SearchButton = new VFP.Forms.BaseControls.AEButton();
            this.SearchTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ResetDeviceButton = new VFP.Forms.BaseControls.AEButton();
            this.MessagesLabel = new VFP.Forms.BaseControls.AELabel();
            this.MessagesListBox = new VFP.Forms.BaseControls.AEListBox();
            this.ErrorsLabel = new VFP.Forms.BaseControls.AELabel();
            this.ErrorsListBox = new VFP.Forms.BaseControls.AEListBox();
            this.ReadDeviceConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.VerifyConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.ProgramConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.CreateConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.OpenConfigButton = new VFP.Forms.BaseControls.AEButton();
            this.DeviceLogTabPage = new VFP.Forms.BaseControls.AETabPage();
            this.MatchLabel = new VFP.Forms.BaseControls.AELabel();
            this.CompareChecksumPathLabel = new VFP.Forms.BaseControls.AELabel();
            this.CompareChecksumRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.DeviceChecksumRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.CompareToButton = new VFP.Forms.BaseControls.AEButton();
            this.DeviceConfigChecksumLabel = new VFP.Forms.BaseControls.AELabel();
            this.ErrorLogLabel = new VFP.Forms.BaseControls.AELabel();
            this.ErrorLogTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TextBoxContextMenu.SuspendLayout();
            this.ConfigFileEditorTabControl.SuspendLayout();
            this.EditorTabPage.SuspendLayout();
            this.DeviceLogTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(7, 702);
            this.SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(5);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(814, 30);
            // 
            // ConfigRichTextBox
            // 
            this.ConfigRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigRichTextBox.AutoWordSelection = false;
            this.ConfigRichTextBox.BulletIndent = 0;
            this.ConfigRichTextBox.ContextMenuStrip = this.TextBoxContextMenu;
            this.ConfigRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConfigRichTextBox.HideSelection = false;
            this.ConfigRichTextBox.Location = new System.Drawing.Point(4, 50);
            this.ConfigRichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ConfigRichTextBox.MaxLength = int.MaxValue;
            this.ConfigRichTextBox.Multiline = true;
            this.ConfigRichTextBox.Name = "ConfigRichTextBox";
            this.ConfigRichTextBox.ReadOnly = false;
            this.ConfigRichTextBox.ScrollbarsVisible = true;
            this.ConfigRichTextBox.SelectedRtf = "";
            this.ConfigRichTextBox.Size = new System.Drawing.Size(618, 318);
            this.ConfigRichTextBox.TabIndex = 0;
            this.ConfigRichTextBox.TextChanged += new System.EventHandler(this.ConfigRichTextBox_TextChanged);
            this.ConfigRichTextBox.WordWrap = false;
            // 
            // TextBoxContextMenu
            // 
            this.TextBoxContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TextBoxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripMenuItem2,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectAllToolStripMenuItem});
            this.TextBoxContextMenu.Name = "TextBoxContextMenu";
            this.TextBoxContextMenu.ShowImageMargin = false;
            this.TextBoxContextMenu.Size = new System.Drawing.Size(116, 160);
            this.TextBoxContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TextBoxContextMenu_Opening);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(112, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(115, 24);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // ConfigFileEditorTabControl
            // 
            this.ConfigFileEditorTabControl.Controls.Add(this.EditorTabPage);
            this.ConfigFileEditorTabControl.Controls.Add(this.DeviceLogTabPage);
            this.ConfigFileEditorTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigFileEditorTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.ConfigFileEditorTabControl.HotTrack = true;
            this.ConfigFileEditorTabControl.Location = new System.Drawing.Point(7, 38);
            this.ConfigFileEditorTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.ConfigFileEditorTabControl.Multiline = true;
            this.ConfigFileEditorTabControl.Name = "ConfigFileEditorTabControl";
            this.ConfigFileEditorTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ConfigFileEditorTabControl.SelectedIndex = 0;
            this.ConfigFileEditorTabControl.Size = new System.Drawing.Size(814, 664);
            this.ConfigFileEditorTabControl.TabIndex = 1;
            this.ConfigFileEditorTabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigFileEditorTabControl_MouseDown);
            // 
            // EditorTabPage
            // 
            this.EditorTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.EditorTabPage.Controls.Add(this.SaveCustomerViewableParametersButton);
            this.EditorTabPage.Controls.Add(this.SaveConfigAsButton);
            this.EditorTabPage.Controls.Add(this.PathLabel);
            this.EditorTabPage.Controls.Add(this.SearchLabel);
            this.EditorTabPage.Controls.Add(this.SearchButton);
            this.EditorTabPage.Controls.Add(this.SearchTextBox);
            this.EditorTabPage.Controls.Add(this.ResetDeviceButton);
            this.EditorTabPage.Controls.Add(this.MessagesLabel);
            this.EditorTabPage.Controls.Add(this.MessagesListBox);
            this.EditorTabPage.Controls.Add(this.ErrorsLabel);
            this.EditorTabPage.Controls.Add(this.ErrorsListBox);
            this.EditorTabPage.Controls.Add(this.ReadDeviceConfigButton);
            this.EditorTabPage.Controls.Add(this.VerifyConfigButton);
            this.EditorTabPage.Controls.Add(this.ProgramConfigButton);
            this.EditorTabPage.Controls.Add(this.CreateConfigButton);
            this.EditorTabPage.Controls.Add(this.SaveConfigButton);
            this.EditorTabPage.Controls.Add(this.OpenConfigButton);
            this.EditorTabPage.Controls.Add(this.ConfigRichTextBox);
            this.EditorTabPage.Location = new System.Drawing.Point(4, 26);
            this.EditorTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.EditorTabPage.Name = "EditorTabPage";
            this.EditorTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.EditorTabPage.Size = new System.Drawing.Size(806, 634);
            this.EditorTabPage.TabIndex = 0;
            this.EditorTabPage.Text = "Editor";
            // 
            // SaveCustomerViewableParametersButton
            // 
            this.SaveCustomerViewableParametersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveCustomerViewableParametersButton.Location = new System.Drawing.Point(628, 421);
            this.SaveCustomerViewableParametersButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.SaveCustomerViewableParametersButton.Name = "SaveCustomerViewableParametersButton";
            this.SaveCustomerViewableParametersButton.Size = new System.Drawing.Size(164, 53);
            this.SaveCustomerViewableParametersButton.TabIndex = 17;
            this.SaveCustomerViewableParametersButton.Text = "Save Customer Viewable Parameters";
            this.SaveCustomerViewableParametersButton.UseVisualStyleBackColor = false;
            this.SaveCustomerViewableParametersButton.Click += new System.EventHandler(this.SaveCustomerViewableParametersButton_Click);
            // 
            // SaveConfigAsButton
            // 
            this.SaveConfigAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveConfigAsButton.Location = new System.Drawing.Point(630, 156);
            this.SaveConfigAsButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.SaveConfigAsButton.Name = "SaveConfigAsButton";
            this.SaveConfigAsButton.Size = new System.Drawing.Size(164, 28);
            this.SaveConfigAsButton.TabIndex = 16;
            this.SaveConfigAsButton.Text = "Save Config As...";
            this.SaveConfigAsButton.UseVisualStyleBackColor = false;
            this.SaveConfigAsButton.Click += new System.EventHandler(this.SaveConfigAsButton_Click);
            // 
            // PathLabel
            // 
            this.PathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PathLabel.Location = new System.Drawing.Point(8, 25);
            this.PathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PathLabel.Name = "PathLabel";
            this.PathLabel.Size = new System.Drawing.Size(234, 21);
            this.PathLabel.TabIndex = 15;
            // 
            // SearchLabel
            // 
            this.SearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLabel.AutoSize = true;
            this.SearchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SearchLabel.Location = new System.Drawing.Point(271, 25);
            this.SearchLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SearchLabel.Name = "SearchLabel";
            this.SearchLabel.Size = new System.Drawing.Size(57, 17);
            this.SearchLabel.TabIndex = 14;
            this.SearchLabel.Text = "Search:";
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchButton.Location = new System.Drawing.Point(522, 18);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(4);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(100, 28);
            this.SearchButton.TabIndex = 13;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = false;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextBox.Location = new System.Drawing.Point(339, 21);
            this.SearchTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.SearchTextBox.MonitorModeDependent = false;
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(173, 22);
            this.SearchTextBox.TabIndex = 12;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.SearchTextBox.KeyDown += new KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // ResetDeviceButton
            // 
            this.ResetDeviceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetDeviceButton.Location = new System.Drawing.Point(630, 593);
            this.ResetDeviceButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.ResetDeviceButton.Name = "ResetDeviceButton";
            this.ResetDeviceButton.Size = new System.Drawing.Size(164, 28);
            this.ResetDeviceButton.TabIndex = 11;
            this.ResetDeviceButton.Text = "Reset Device";
            this.ResetDeviceButton.UseVisualStyleBackColor = false;
            this.ResetDeviceButton.Click += new System.EventHandler(this.ResetDeviceButton_Click);
            // 
            // MessagesLabel
            // 
            this.MessagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MessagesLabel.AutoSize = true;
            this.MessagesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MessagesLabel.Location = new System.Drawing.Point(4, 501);
            this.MessagesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MessagesLabel.Name = "MessagesLabel";
            this.MessagesLabel.Size = new System.Drawing.Size(76, 17);
            this.MessagesLabel.TabIndex = 10;
            this.MessagesLabel.Text = "Messages:";
            // 
            // MessagesListBox
            // 
            this.MessagesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MessagesListBox.FormattingEnabled = true;
            this.MessagesListBox.ItemHeight = 16;
            this.MessagesListBox.Location = new System.Drawing.Point(4, 521);
            this.MessagesListBox.Margin = new System.Windows.Forms.Padding(4);
            this.MessagesListBox.Name = "MessagesListBox";
            this.MessagesListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.MessagesListBox.Size = new System.Drawing.Size(615, 100);
            this.MessagesListBox.TabIndex = 9;
            // 
            // ErrorsLabel
            // 
            this.ErrorsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ErrorsLabel.AutoSize = true;
            this.ErrorsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ErrorsLabel.Location = new System.Drawing.Point(4, 377);
            this.ErrorsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ErrorsLabel.Name = "ErrorsLabel";
            this.ErrorsLabel.Size = new System.Drawing.Size(51, 17);
            this.ErrorsLabel.TabIndex = 8;
            this.ErrorsLabel.Text = "Errors:";
            // 
            // ErrorsListBox
            // 
            this.ErrorsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ErrorsListBox.FormattingEnabled = true;
            this.ErrorsListBox.ItemHeight = 16;
            this.ErrorsListBox.Location = new System.Drawing.Point(4, 397);
            this.ErrorsListBox.Margin = new System.Windows.Forms.Padding(4);
            this.ErrorsListBox.Name = "ErrorsListBox";
            this.ErrorsListBox.Size = new System.Drawing.Size(615, 100);
            this.ErrorsListBox.TabIndex = 7;
            this.ErrorsListBox.DoubleClick += new System.EventHandler(this.ErrorsListBox_DoubleClick);
            // 
            // ReadDeviceConfigButton
            // 
            this.ReadDeviceConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadDeviceConfigButton.Location = new System.Drawing.Point(630, 368);
            this.ReadDeviceConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.ReadDeviceConfigButton.Name = "ReadDeviceConfigButton";
            this.ReadDeviceConfigButton.Size = new System.Drawing.Size(164, 28);
            this.ReadDeviceConfigButton.TabIndex = 6;
            this.ReadDeviceConfigButton.Text = "Read Device Config";
            this.ReadDeviceConfigButton.UseVisualStyleBackColor = false;
            this.ReadDeviceConfigButton.Click += new System.EventHandler(this.ReadDeviceConfigButton_Click);
            // 
            // VerifyConfigButton
            // 
            this.VerifyConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VerifyConfigButton.Location = new System.Drawing.Point(630, 315);
            this.VerifyConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.VerifyConfigButton.Name = "VerifyConfigButton";
            this.VerifyConfigButton.Size = new System.Drawing.Size(164, 28);
            this.VerifyConfigButton.TabIndex = 5;
            this.VerifyConfigButton.Text = "Verify Config";
            this.VerifyConfigButton.UseVisualStyleBackColor = false;
            this.VerifyConfigButton.Click += new System.EventHandler(this.VerifyConfigButton_Click);
            // 
            // ProgramConfigButton
            // 
            this.ProgramConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgramConfigButton.Location = new System.Drawing.Point(630, 262);
            this.ProgramConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.ProgramConfigButton.Name = "ProgramConfigButton";
            this.ProgramConfigButton.Size = new System.Drawing.Size(164, 28);
            this.ProgramConfigButton.TabIndex = 4;
            this.ProgramConfigButton.Text = "Program Config";
            this.ProgramConfigButton.UseVisualStyleBackColor = false;
            this.ProgramConfigButton.Click += new System.EventHandler(this.ProgramConfigButton_Click);
            // 
            // CreateConfigButton
            // 
            this.CreateConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateConfigButton.Enabled = false;
            this.CreateConfigButton.Location = new System.Drawing.Point(630, 209);
            this.CreateConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.CreateConfigButton.Name = "CreateConfigButton";
            this.CreateConfigButton.Size = new System.Drawing.Size(164, 28);
            this.CreateConfigButton.TabIndex = 3;
            this.CreateConfigButton.Text = "Create Config";
            this.CreateConfigButton.UseVisualStyleBackColor = false;
            this.CreateConfigButton.Click += new System.EventHandler(this.CreateConfigButton_Click);
            // 
            // SaveConfigButton
            // 
            this.SaveConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveConfigButton.Location = new System.Drawing.Point(630, 103);
            this.SaveConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.SaveConfigButton.Name = "SaveConfigButton";
            this.SaveConfigButton.Size = new System.Drawing.Size(164, 28);
            this.SaveConfigButton.TabIndex = 2;
            this.SaveConfigButton.Text = "Save Config";
            this.SaveConfigButton.UseVisualStyleBackColor = false;
            this.SaveConfigButton.Click += new System.EventHandler(this.SaveConfigButton_Click);
            // 
            // OpenConfigButton
            // 
            this.OpenConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenConfigButton.Location = new System.Drawing.Point(630, 50);
            this.OpenConfigButton.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.OpenConfigButton.Name = "OpenConfigButton";
            this.OpenConfigButton.Size = new System.Drawing.Size(164, 28);
            this.OpenConfigButton.TabIndex = 1;
            this.OpenConfigButton.Text = "Open Config";
            this.OpenConfigButton.UseVisualStyleBackColor = false;
            this.OpenConfigButton.Click += new System.EventHandler(this.OpenConfigButton_Click);
            // 
            // DeviceLogTabPage
            // 
            this.DeviceLogTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.DeviceLogTabPage.Controls.Add(this.MatchLabel);
            this.DeviceLogTabPage.Controls.Add(this.CompareChecksumPathLabel);
            this.DeviceLogTabPage.Controls.Add(this.CompareChecksumRichTextBox);
            this.DeviceLogTabPage.Controls.Add(this.DeviceChecksumRichTextBox);
            this.DeviceLogTabPage.Controls.Add(this.CompareToButton);
            this.DeviceLogTabPage.Controls.Add(this.DeviceConfigChecksumLabel);
            this.DeviceLogTabPage.Controls.Add(this.ErrorLogLabel);
            this.DeviceLogTabPage.Controls.Add(this.ErrorLogTextBox);
            this.DeviceLogTabPage.Location = new System.Drawing.Point(4, 26);
            this.DeviceLogTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.DeviceLogTabPage.Name = "DeviceLogTabPage";
            this.DeviceLogTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.DeviceLogTabPage.Size = new System.Drawing.Size(806, 634);
            this.DeviceLogTabPage.TabIndex = 1;
            this.DeviceLogTabPage.Text = "Device Log";
            // 
            // MatchLabel
            // 
            this.MatchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MatchLabel.AutoSize = true;
            this.MatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MatchLabel.Location = new System.Drawing.Point(165, 451);
            this.MatchLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MatchLabel.Name = "MatchLabel";
            this.MatchLabel.Size = new System.Drawing.Size(0, 17);
            this.MatchLabel.TabIndex = 7;
            // 
            // CompareChecksumPathLabel
            // 
            this.CompareChecksumPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CompareChecksumPathLabel.AutoSize = true;
            this.CompareChecksumPathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CompareChecksumPathLabel.Location = new System.Drawing.Point(165, 401);
            this.CompareChecksumPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CompareChecksumPathLabel.Name = "CompareChecksumPathLabel";
            this.CompareChecksumPathLabel.Size = new System.Drawing.Size(0, 17);
            this.CompareChecksumPathLabel.TabIndex = 6;
            // 
            // CompareChecksumRichTextBox
            // 
            this.CompareChecksumRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CompareChecksumRichTextBox.AutoWordSelection = false;
            this.CompareChecksumRichTextBox.BulletIndent = 0;
            this.CompareChecksumRichTextBox.HideSelection = true;
            this.CompareChecksumRichTextBox.Location = new System.Drawing.Point(169, 421);
            this.CompareChecksumRichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.CompareChecksumRichTextBox.MaxLength = int.MaxValue;
            this.CompareChecksumRichTextBox.Multiline = false;
            this.CompareChecksumRichTextBox.Name = "CompareChecksumRichTextBox";
            this.CompareChecksumRichTextBox.ReadOnly = true;
            this.CompareChecksumRichTextBox.ScrollbarsVisible = true;
            this.CompareChecksumRichTextBox.SelectedRtf = "";
            this.CompareChecksumRichTextBox.Size = new System.Drawing.Size(324, 25);
            this.CompareChecksumRichTextBox.TabIndex = 5;
            this.CompareChecksumRichTextBox.WordWrap = true;
            this.CompareChecksumRichTextBox.Visible = false;
            // 
            // DeviceChecksumRichTextBox
            // 
            this.DeviceChecksumRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceChecksumRichTextBox.AutoWordSelection = false;
            this.DeviceChecksumRichTextBox.BulletIndent = 0;
            this.DeviceChecksumRichTextBox.HideSelection = true;
            this.DeviceChecksumRichTextBox.Location = new System.Drawing.Point(169, 369);
            this.DeviceChecksumRichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.DeviceChecksumRichTextBox.MaxLength = int.MaxValue;
            this.DeviceChecksumRichTextBox.Multiline = false;
            this.DeviceChecksumRichTextBox.Name = "DeviceChecksumRichTextBox";
            this.DeviceChecksumRichTextBox.ReadOnly = true;
            this.DeviceChecksumRichTextBox.ScrollbarsVisible = true;
            this.DeviceChecksumRichTextBox.SelectedRtf = "";
            this.DeviceChecksumRichTextBox.Size = new System.Drawing.Size(324, 25);
            this.DeviceChecksumRichTextBox.TabIndex = 4;
            this.DeviceChecksumRichTextBox.WordWrap = true;
            // 
            // CompareToButton
            // 
            this.CompareToButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CompareToButton.Location = new System.Drawing.Point(502, 367);
            this.CompareToButton.Margin = new System.Windows.Forms.Padding(4);
            this.CompareToButton.Name = "CompareToButton";
            this.CompareToButton.Size = new System.Drawing.Size(100, 28);
            this.CompareToButton.TabIndex = 3;
            this.CompareToButton.Text = "Compare To";
            this.CompareToButton.UseVisualStyleBackColor = false;
            this.CompareToButton.Click += new System.EventHandler(this.CompareToButton_Click);
            // 
            // DeviceConfigChecksumLabel
            // 
            this.DeviceConfigChecksumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeviceConfigChecksumLabel.AutoSize = true;
            this.DeviceConfigChecksumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeviceConfigChecksumLabel.Location = new System.Drawing.Point(165, 350);
            this.DeviceConfigChecksumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DeviceConfigChecksumLabel.Name = "DeviceConfigChecksumLabel";
            this.DeviceConfigChecksumLabel.Size = new System.Drawing.Size(168, 17);
            this.DeviceConfigChecksumLabel.TabIndex = 2;
            this.DeviceConfigChecksumLabel.Text = "Device Config Checksum:";
            // 
            // ErrorLogLabel
            // 
            this.ErrorLogLabel.AutoSize = true;
            this.ErrorLogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ErrorLogLabel.Location = new System.Drawing.Point(165, 10);
            this.ErrorLogLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ErrorLogLabel.Name = "ErrorLogLabel";
            this.ErrorLogLabel.Size = new System.Drawing.Size(72, 17);
            this.ErrorLogLabel.TabIndex = 1;
            this.ErrorLogLabel.Text = "Error Log:";
            // 
            // ErrorLogTextBox
            // 
            this.ErrorLogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ErrorLogTextBox.BackColor = System.Drawing.Color.Linen;
            this.ErrorLogTextBox.Location = new System.Drawing.Point(169, 30);
            this.ErrorLogTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ErrorLogTextBox.MonitorModeDependent = false;
            this.ErrorLogTextBox.Multiline = true;
            this.ErrorLogTextBox.Name = "ErrorLogTextBox";
            this.ErrorLogTextBox.ReadOnly = true;
            this.ErrorLogTextBox.Size = new System.Drawing.Size(431, 285);
            this.ErrorLogTextBox.TabIndex = 0;
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "Config Files|*.yml|Text Files|*.txt";
            this.OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenConfigFileDialog_FileOk);
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.Filter = "Config Files|*.yml|Text Files|*.txt";
            this.SaveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog_FileOk);
            // 
            // ConfigFileEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.CloseBox = true;
            this.ClientSize = new System.Drawing.Size(828, 738);
            this.Controls.Add(this.ConfigFileEditorTabControl);
            this.DisabledIconImage = Resources.ConfigFile_Disabled;
            this.FormName = "ConfigFileEditor";
            this.IconImage = Resources.ConfigFile;
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.MinimumSize = new System.Drawing.Size(800, 738);
            this.Name = "ConfigFileEditorForm";
            this.Padding = new System.Windows.Forms.Padding(7, 38, 7, 6);
            this.Resizable = true;
            this.Text = "ConfigFileEditorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigFileEditorForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.ConfigFileEditorForm_VisibleChanged);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.ConfigFileEditorTabControl, 0);
            this.TextBoxContextMenu.ResumeLayout(false);
            this.ConfigFileEditorTabControl.ResumeLayout(false);
            this.EditorTabPage.ResumeLayout(false);
            this.EditorTabPage.PerformLayout();
            this.DeviceLogTabPage.ResumeLayout(false);
            this.DeviceLogTabPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Auto Generated Code
    }
}
