namespace VFP.Forms.Logging
{
	partial class LoggingForm
	{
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RecordButton = new VFP.Forms.BaseControls.AEButton();
			this.PauseButton = new VFP.Forms.BaseControls.AEButton();
			this.StopButton = new VFP.Forms.BaseControls.AEButton();
			this.LogFileProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
			this.LaunchLogFileButton = new VFP.Forms.BaseControls.AEButton();
			this.OpenLogFolderButton = new VFP.Forms.BaseControls.AEButton();
			this.ExpandCollapseButton = new VFP.Forms.BaseControls.AEButton();
			this.LoggingParametersCollapsiblePanel = new System.Windows.Forms.Panel();
			this.FormatGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.LoggingEntriesTreeView = new VFP.Forms.BaseControls.AETreeView();
			this.SelectAllButton = new VFP.Forms.BaseControls.AEButton();
			this.UnselectAllButton = new VFP.Forms.BaseControls.AEButton();
			this.HeaderCommentTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.HeaderCommentLabel = new VFP.Forms.BaseControls.AELabel();
			this.GeneralGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.CustomLogIntervalCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.StartLogAfterConnectionCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.LogWhenOutputOnCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.StopAfterCommErrorsSuffixLabel = new VFP.Forms.BaseControls.AELabel();
			this.StopAfterCommErrorsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.StopAfterCommErrorsCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.LogIntervalLabel = new VFP.Forms.BaseControls.AELabel();
			this.LogIntervalNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.FileSelectGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.MaxFileNumberLabel = new VFP.Forms.BaseControls.AELabel();
			this.MaxFileNumberNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.UseMaxFileNumberCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.MaximumFileSizeLabel = new VFP.Forms.BaseControls.AELabel();
			this.MaximumFileSizeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.FileNumberLabel = new VFP.Forms.BaseControls.AELabel();
			this.FileNumberNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.BaseFileNameTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.BaseFileNameLabel = new VFP.Forms.BaseControls.AELabel();
			this.BrowseButton = new VFP.Forms.BaseControls.AEButton();
			this.PathTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.PathLabel = new VFP.Forms.BaseControls.AELabel();
			this.LogFileNameLabel = new VFP.Forms.BaseControls.AELabel();
			this.LogFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.ByteCountLabel = new VFP.Forms.BaseControls.AELabel();
			this.ProgressUpdateTimer = new System.Windows.Forms.Timer(this.components);
			this.LoggingParametersCollapsiblePanel.SuspendLayout();
			this.FormatGroupBox.SuspendLayout();
			this.GeneralGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StopAfterCommErrorsNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogIntervalNumUpDown)).BeginInit();
			this.FileSelectGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxFileNumberNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFileSizeNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FileNumberNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// SimpleMonitorUserControl
			// 
			this.SimpleMonitorUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SimpleMonitorUserControl.Dock = System.Windows.Forms.DockStyle.None;
			this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 474);
			this.SimpleMonitorUserControl.LoggingIconVisible = true;
			this.SimpleMonitorUserControl.Size = new System.Drawing.Size(619, 24);
			// 
			// RecordButton
			// 
			this.RecordButton.BackgroundImage = global::VFP.Properties.Resources.Record_Disabled;
			this.RecordButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.RecordButton.Enabled = false;
			this.RecordButton.Location = new System.Drawing.Point(20, 43);
			this.RecordButton.Name = "RecordButton";
			this.RecordButton.Size = new System.Drawing.Size(40, 40);
			this.RecordButton.TabIndex = 1;
			this.RecordButton.UseVisualStyleBackColor = false;
			this.RecordButton.EnabledChanged += new System.EventHandler(this.RecordButton_EnabledChanged);
			this.RecordButton.Click += new System.EventHandler(this.RecordButton_Click);
			// 
			// PauseButton
			// 
			this.PauseButton.BackgroundImage = global::VFP.Properties.Resources.Pause_Disabled;
			this.PauseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.PauseButton.Enabled = false;
			this.PauseButton.Location = new System.Drawing.Point(66, 43);
			this.PauseButton.Name = "PauseButton";
			this.PauseButton.Size = new System.Drawing.Size(40, 40);
			this.PauseButton.TabIndex = 2;
			this.PauseButton.UseVisualStyleBackColor = false;
			this.PauseButton.EnabledChanged += new System.EventHandler(this.PauseButton_EnabledChanged);
			this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
			// 
			// StopButton
			// 
			this.StopButton.BackgroundImage = global::VFP.Properties.Resources.Stop_Disabled;
			this.StopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.StopButton.Enabled = false;
			this.StopButton.Location = new System.Drawing.Point(112, 43);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(40, 40);
			this.StopButton.TabIndex = 3;
			this.StopButton.UseVisualStyleBackColor = false;
			this.StopButton.EnabledChanged += new System.EventHandler(this.StopButton_EnabledChanged);
			this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
			// 
			// LogFileProgressBar
			// 
			this.LogFileProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LogFileProgressBar.Location = new System.Drawing.Point(158, 60);
			this.LogFileProgressBar.Name = "LogFileProgressBar";
			this.LogFileProgressBar.Size = new System.Drawing.Size(407, 23);
			this.LogFileProgressBar.TabIndex = 4;
			// 
			// LaunchLogFileButton
			// 
			this.LaunchLogFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LaunchLogFileButton.BackgroundImage = global::VFP.Properties.Resources.CSV_Disabled;
			this.LaunchLogFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.LaunchLogFileButton.Enabled = false;
			this.LaunchLogFileButton.Location = new System.Drawing.Point(479, 34);
			this.LaunchLogFileButton.Name = "LaunchLogFileButton";
			this.LaunchLogFileButton.Size = new System.Drawing.Size(20, 20);
			this.LaunchLogFileButton.TabIndex = 5;
			this.LaunchLogFileButton.UseVisualStyleBackColor = false;
			this.LaunchLogFileButton.EnabledChanged += new System.EventHandler(this.LaunchLogFileButton_EnabledChanged);
			this.LaunchLogFileButton.Click += new System.EventHandler(this.LaunchLogFileButton_Click);
			// 
			// OpenLogFolderButton
			// 
			this.OpenLogFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OpenLogFolderButton.BackgroundImage = global::VFP.Properties.Resources.Open;
			this.OpenLogFolderButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.OpenLogFolderButton.Enabled = false;
			this.OpenLogFolderButton.Location = new System.Drawing.Point(505, 34);
			this.OpenLogFolderButton.Name = "OpenLogFolderButton";
			this.OpenLogFolderButton.Size = new System.Drawing.Size(20, 20);
			this.OpenLogFolderButton.TabIndex = 6;
			this.OpenLogFolderButton.UseVisualStyleBackColor = false;
			this.OpenLogFolderButton.Click += new System.EventHandler(this.OpenLogFolderButton_Click);
			// 
			// ExpandCollapseButton
			// 
			this.ExpandCollapseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ExpandCollapseButton.BackgroundImage = global::VFP.Properties.Resources.Collapse;
			this.ExpandCollapseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ExpandCollapseButton.Location = new System.Drawing.Point(571, 58);
			this.ExpandCollapseButton.Name = "ExpandCollapseButton";
			this.ExpandCollapseButton.Size = new System.Drawing.Size(25, 25);
			this.ExpandCollapseButton.TabIndex = 7;
			this.ExpandCollapseButton.UseVisualStyleBackColor = false;
			this.ExpandCollapseButton.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
			// 
			// LoggingParametersCollapsiblePanel
			// 
			this.LoggingParametersCollapsiblePanel.Controls.Add(this.FormatGroupBox);
			this.LoggingParametersCollapsiblePanel.Controls.Add(this.GeneralGroupBox);
			this.LoggingParametersCollapsiblePanel.Controls.Add(this.FileSelectGroupBox);
			this.LoggingParametersCollapsiblePanel.Location = new System.Drawing.Point(6, 89);
			this.LoggingParametersCollapsiblePanel.Name = "LoggingParametersCollapsiblePanel";
			this.LoggingParametersCollapsiblePanel.Size = new System.Drawing.Size(614, 362);
			this.LoggingParametersCollapsiblePanel.TabIndex = 8;
			this.LoggingParametersCollapsiblePanel.VisibleChanged += new System.EventHandler(this.LoggingParametersCollapsiblePanel_VisibleChanged);
			// 
			// FormatGroupBox
			// 
			this.FormatGroupBox.BorderWidth = 1F;
			this.FormatGroupBox.Controls.Add(this.LoggingEntriesTreeView);
			this.FormatGroupBox.Controls.Add(this.SelectAllButton);
			this.FormatGroupBox.Controls.Add(this.UnselectAllButton);
			this.FormatGroupBox.Controls.Add(this.HeaderCommentTextBox);
			this.FormatGroupBox.Controls.Add(this.HeaderCommentLabel);
			this.FormatGroupBox.Location = new System.Drawing.Point(309, 3);
			this.FormatGroupBox.Name = "FormatGroupBox";
			this.FormatGroupBox.Size = new System.Drawing.Size(300, 356);
			this.FormatGroupBox.TabIndex = 2;
			this.FormatGroupBox.TabStop = false;
			this.FormatGroupBox.Text = "Format";
			// 
			// LoggingEntriesTreeView
			// 
			this.LoggingEntriesTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LoggingEntriesTreeView.CheckBoxes = true;
			this.LoggingEntriesTreeView.Location = new System.Drawing.Point(20, 70);
			this.LoggingEntriesTreeView.Name = "LoggingEntriesTreeView";
			this.LoggingEntriesTreeView.Size = new System.Drawing.Size(261, 222);
			this.LoggingEntriesTreeView.TabIndex = 5;
			this.LoggingEntriesTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.LoggingEntriesTreeView_AfterCheck);
			this.LoggingEntriesTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoggingEntriesCheckedListBox_MouseUp);
			// 
			// SelectAllButton
			// 
			this.SelectAllButton.Location = new System.Drawing.Point(125, 298);
			this.SelectAllButton.Name = "SelectAllButton";
			this.SelectAllButton.Size = new System.Drawing.Size(75, 23);
			this.SelectAllButton.TabIndex = 4;
			this.SelectAllButton.Text = "Select All";
			this.SelectAllButton.UseVisualStyleBackColor = false;
			this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
			// 
			// UnselectAllButton
			// 
			this.UnselectAllButton.Location = new System.Drawing.Point(206, 298);
			this.UnselectAllButton.Name = "UnselectAllButton";
			this.UnselectAllButton.Size = new System.Drawing.Size(75, 23);
			this.UnselectAllButton.TabIndex = 3;
			this.UnselectAllButton.Text = "Unselect All";
			this.UnselectAllButton.UseVisualStyleBackColor = false;
			this.UnselectAllButton.Click += new System.EventHandler(this.UnselectAllButton_Click);
			// 
			// HeaderCommentTextBox
			// 
			this.HeaderCommentTextBox.Location = new System.Drawing.Point(20, 41);
			this.HeaderCommentTextBox.MonitorModeDependent = false;
			this.HeaderCommentTextBox.Name = "HeaderCommentTextBox";
			this.HeaderCommentTextBox.Size = new System.Drawing.Size(261, 20);
			this.HeaderCommentTextBox.TabIndex = 1;
			this.HeaderCommentTextBox.TextChanged += new System.EventHandler(this.HeaderCommentTextBox_TextChanged);
			// 
			// HeaderCommentLabel
			// 
			this.HeaderCommentLabel.AutoSize = true;
			this.HeaderCommentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.HeaderCommentLabel.Location = new System.Drawing.Point(17, 25);
			this.HeaderCommentLabel.Name = "HeaderCommentLabel";
			this.HeaderCommentLabel.Size = new System.Drawing.Size(89, 13);
			this.HeaderCommentLabel.TabIndex = 0;
			this.HeaderCommentLabel.Text = "Header Comment";
			// 
			// GeneralGroupBox
			// 
			this.GeneralGroupBox.BorderWidth = 1F;
			this.GeneralGroupBox.Controls.Add(this.CustomLogIntervalCheckBox);
			this.GeneralGroupBox.Controls.Add(this.StartLogAfterConnectionCheckBox);
			this.GeneralGroupBox.Controls.Add(this.LogWhenOutputOnCheckBox);
			this.GeneralGroupBox.Controls.Add(this.StopAfterCommErrorsSuffixLabel);
			this.GeneralGroupBox.Controls.Add(this.StopAfterCommErrorsNumUpDown);
			this.GeneralGroupBox.Controls.Add(this.StopAfterCommErrorsCheckBox);
			this.GeneralGroupBox.Controls.Add(this.LogIntervalLabel);
			this.GeneralGroupBox.Controls.Add(this.LogIntervalNumUpDown);
			this.GeneralGroupBox.Location = new System.Drawing.Point(3, 209);
			this.GeneralGroupBox.Name = "GeneralGroupBox";
			this.GeneralGroupBox.Size = new System.Drawing.Size(300, 150);
			this.GeneralGroupBox.TabIndex = 1;
			this.GeneralGroupBox.TabStop = false;
			this.GeneralGroupBox.Text = "General";
			// 
			// CustomLogIntervalCheckBox
			// 
			this.CustomLogIntervalCheckBox.AutoSize = true;
			this.CustomLogIntervalCheckBox.Location = new System.Drawing.Point(14, 19);
			this.CustomLogIntervalCheckBox.Name = "CustomLogIntervalCheckBox";
			this.CustomLogIntervalCheckBox.Size = new System.Drawing.Size(117, 17);
			this.CustomLogIntervalCheckBox.TabIndex = 29;
			this.CustomLogIntervalCheckBox.Text = "Custom Log Interval";
			this.CustomLogIntervalCheckBox.UseVisualStyleBackColor = true;
			this.CustomLogIntervalCheckBox.CheckedChanged += new System.EventHandler(this.CustomLogIntervalCheckBox_CheckedChanged);
			// 
			// StartLogAfterConnectionCheckBox
			// 
			this.StartLogAfterConnectionCheckBox.AutoSize = true;
			this.StartLogAfterConnectionCheckBox.Location = new System.Drawing.Point(14, 120);
			this.StartLogAfterConnectionCheckBox.Name = "StartLogAfterConnectionCheckBox";
			this.StartLogAfterConnectionCheckBox.Size = new System.Drawing.Size(148, 17);
			this.StartLogAfterConnectionCheckBox.TabIndex = 28;
			this.StartLogAfterConnectionCheckBox.Text = "Start Log After Connection";
			this.StartLogAfterConnectionCheckBox.UseVisualStyleBackColor = true;
			this.StartLogAfterConnectionCheckBox.CheckedChanged += new System.EventHandler(this.StartLogAfterConnectionCheckBox_CheckedChanged);
			// 
			// LogWhenOutputOnCheckBox
			// 
			this.LogWhenOutputOnCheckBox.AutoSize = true;
			this.LogWhenOutputOnCheckBox.Location = new System.Drawing.Point(14, 96);
			this.LogWhenOutputOnCheckBox.Name = "LogWhenOutputOnCheckBox";
			this.LogWhenOutputOnCheckBox.Size = new System.Drawing.Size(162, 17);
			this.LogWhenOutputOnCheckBox.TabIndex = 2;
			this.LogWhenOutputOnCheckBox.Text = "Log Only When Output Is ON";
			this.LogWhenOutputOnCheckBox.UseVisualStyleBackColor = true;
			this.LogWhenOutputOnCheckBox.CheckedChanged += new System.EventHandler(this.LogWhenOutputOnCheckBox_CheckedChanged);
			// 
			// StopAfterCommErrorsSuffixLabel
			// 
			this.StopAfterCommErrorsSuffixLabel.AutoSize = true;
			this.StopAfterCommErrorsSuffixLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.StopAfterCommErrorsSuffixLabel.Location = new System.Drawing.Point(185, 73);
			this.StopAfterCommErrorsSuffixLabel.Name = "StopAfterCommErrorsSuffixLabel";
			this.StopAfterCommErrorsSuffixLabel.Size = new System.Drawing.Size(109, 13);
			this.StopAfterCommErrorsSuffixLabel.TabIndex = 25;
			this.StopAfterCommErrorsSuffixLabel.Text = "Communication Errors";
			// 
			// StopAfterCommErrorsNumUpDown
			// 
			this.StopAfterCommErrorsNumUpDown.Location = new System.Drawing.Point(125, 69);
			this.StopAfterCommErrorsNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.StopAfterCommErrorsNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.StopAfterCommErrorsNumUpDown.MonitorModeDependent = false;
			this.StopAfterCommErrorsNumUpDown.Name = "StopAfterCommErrorsNumUpDown";
			this.StopAfterCommErrorsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.StopAfterCommErrorsNumUpDown.Size = new System.Drawing.Size(55, 20);
			this.StopAfterCommErrorsNumUpDown.TabIndex = 24;
			this.StopAfterCommErrorsNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.StopAfterCommErrorsNumUpDown.ValueChanged += new System.EventHandler(this.StopAfterCommErrorsNumUpDown_ValueChanged);
			// 
			// StopAfterCommErrorsCheckBox
			// 
			this.StopAfterCommErrorsCheckBox.AutoSize = true;
			this.StopAfterCommErrorsCheckBox.Location = new System.Drawing.Point(14, 72);
			this.StopAfterCommErrorsCheckBox.Name = "StopAfterCommErrorsCheckBox";
			this.StopAfterCommErrorsCheckBox.Size = new System.Drawing.Size(111, 17);
			this.StopAfterCommErrorsCheckBox.TabIndex = 23;
			this.StopAfterCommErrorsCheckBox.Text = "Stop Logging After";
			this.StopAfterCommErrorsCheckBox.UseVisualStyleBackColor = true;
			this.StopAfterCommErrorsCheckBox.CheckedChanged += new System.EventHandler(this.StopAfterCommErrorsCheckBox_CheckedChanged);
			// 
			// LogIntervalLabel
			// 
			this.LogIntervalLabel.AutoSize = true;
			this.LogIntervalLabel.Enabled = false;
			this.LogIntervalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.LogIntervalLabel.Location = new System.Drawing.Point(11, 45);
			this.LogIntervalLabel.Name = "LogIntervalLabel";
			this.LogIntervalLabel.Size = new System.Drawing.Size(85, 13);
			this.LogIntervalLabel.TabIndex = 22;
			this.LogIntervalLabel.Text = "Log Interval (ms)";
			// 
			// LogIntervalNumUpDown
			// 
			this.LogIntervalNumUpDown.Enabled = false;
			this.LogIntervalNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.LogIntervalNumUpDown.Location = new System.Drawing.Point(125, 43);
			this.LogIntervalNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.LogIntervalNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.LogIntervalNumUpDown.MonitorModeDependent = false;
			this.LogIntervalNumUpDown.Name = "LogIntervalNumUpDown";
			this.LogIntervalNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.LogIntervalNumUpDown.Size = new System.Drawing.Size(86, 20);
			this.LogIntervalNumUpDown.TabIndex = 21;
			this.LogIntervalNumUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.LogIntervalNumUpDown.ValueChanged += new System.EventHandler(this.LogIntervalNumUpDown_ValueChanged);
			// 
			// FileSelectGroupBox
			// 
			this.FileSelectGroupBox.BorderWidth = 1F;
			this.FileSelectGroupBox.Controls.Add(this.MaxFileNumberLabel);
			this.FileSelectGroupBox.Controls.Add(this.MaxFileNumberNumUpDown);
			this.FileSelectGroupBox.Controls.Add(this.UseMaxFileNumberCheckBox);
			this.FileSelectGroupBox.Controls.Add(this.MaximumFileSizeLabel);
			this.FileSelectGroupBox.Controls.Add(this.MaximumFileSizeNumUpDown);
			this.FileSelectGroupBox.Controls.Add(this.FileNumberLabel);
			this.FileSelectGroupBox.Controls.Add(this.FileNumberNumUpDown);
			this.FileSelectGroupBox.Controls.Add(this.BaseFileNameTextBox);
			this.FileSelectGroupBox.Controls.Add(this.BaseFileNameLabel);
			this.FileSelectGroupBox.Controls.Add(this.BrowseButton);
			this.FileSelectGroupBox.Controls.Add(this.PathTextBox);
			this.FileSelectGroupBox.Controls.Add(this.PathLabel);
			this.FileSelectGroupBox.Location = new System.Drawing.Point(3, 3);
			this.FileSelectGroupBox.Name = "FileSelectGroupBox";
			this.FileSelectGroupBox.Size = new System.Drawing.Size(300, 200);
			this.FileSelectGroupBox.TabIndex = 0;
			this.FileSelectGroupBox.TabStop = false;
			this.FileSelectGroupBox.Text = "File Select";
			// 
			// MaxFileNumberLabel
			// 
			this.MaxFileNumberLabel.AutoSize = true;
			this.MaxFileNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.MaxFileNumberLabel.Location = new System.Drawing.Point(11, 170);
			this.MaxFileNumberLabel.Name = "MaxFileNumberLabel";
			this.MaxFileNumberLabel.Size = new System.Drawing.Size(110, 13);
			this.MaxFileNumberLabel.TabIndex = 20;
			this.MaxFileNumberLabel.Text = "Maximum File Number";
			// 
			// MaxFileNumberNumUpDown
			// 
			this.MaxFileNumberNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.MaxFileNumberNumUpDown.Location = new System.Drawing.Point(143, 168);
			this.MaxFileNumberNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.MaxFileNumberNumUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.MaxFileNumberNumUpDown.MonitorModeDependent = false;
			this.MaxFileNumberNumUpDown.Name = "MaxFileNumberNumUpDown";
			this.MaxFileNumberNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.MaxFileNumberNumUpDown.Size = new System.Drawing.Size(87, 20);
			this.MaxFileNumberNumUpDown.TabIndex = 19;
			this.MaxFileNumberNumUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.MaxFileNumberNumUpDown.ValueChanged += new System.EventHandler(this.MaxFileNumberNumUpDown_ValueChanged);
			// 
			// UseMaxFileNumberCheckBox
			// 
			this.UseMaxFileNumberCheckBox.AutoSize = true;
			this.UseMaxFileNumberCheckBox.Location = new System.Drawing.Point(14, 145);
			this.UseMaxFileNumberCheckBox.Name = "UseMaxFileNumberCheckBox";
			this.UseMaxFileNumberCheckBox.Size = new System.Drawing.Size(148, 17);
			this.UseMaxFileNumberCheckBox.TabIndex = 18;
			this.UseMaxFileNumberCheckBox.Text = "Use Maximum File Number";
			this.UseMaxFileNumberCheckBox.UseVisualStyleBackColor = true;
			this.UseMaxFileNumberCheckBox.CheckedChanged += new System.EventHandler(this.UseMaxFileNumberCheckBox_CheckedChanged);
			// 
			// MaximumFileSizeLabel
			// 
			this.MaximumFileSizeLabel.AutoSize = true;
			this.MaximumFileSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.MaximumFileSizeLabel.Location = new System.Drawing.Point(11, 121);
			this.MaximumFileSizeLabel.Name = "MaximumFileSizeLabel";
			this.MaximumFileSizeLabel.Size = new System.Drawing.Size(116, 13);
			this.MaximumFileSizeLabel.TabIndex = 17;
			this.MaximumFileSizeLabel.Text = "Maximum File Size (KB)";
			// 
			// MaximumFileSizeNumUpDown
			// 
			this.MaximumFileSizeNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.MaximumFileSizeNumUpDown.Location = new System.Drawing.Point(143, 119);
			this.MaximumFileSizeNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.MaximumFileSizeNumUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.MaximumFileSizeNumUpDown.MonitorModeDependent = false;
			this.MaximumFileSizeNumUpDown.Name = "MaximumFileSizeNumUpDown";
			this.MaximumFileSizeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.MaximumFileSizeNumUpDown.Size = new System.Drawing.Size(87, 20);
			this.MaximumFileSizeNumUpDown.TabIndex = 16;
			this.MaximumFileSizeNumUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.MaximumFileSizeNumUpDown.ValueChanged += new System.EventHandler(this.MaximumFileSizeNumUpDown_ValueChanged);
			// 
			// FileNumberLabel
			// 
			this.FileNumberLabel.AutoSize = true;
			this.FileNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.FileNumberLabel.Location = new System.Drawing.Point(11, 95);
			this.FileNumberLabel.Name = "FileNumberLabel";
			this.FileNumberLabel.Size = new System.Drawing.Size(63, 13);
			this.FileNumberLabel.TabIndex = 15;
			this.FileNumberLabel.Text = "File Number";
			// 
			// FileNumberNumUpDown
			// 
			this.FileNumberNumUpDown.Location = new System.Drawing.Point(143, 93);
			this.FileNumberNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.FileNumberNumUpDown.MonitorModeDependent = false;
			this.FileNumberNumUpDown.Name = "FileNumberNumUpDown";
			this.FileNumberNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.FileNumberNumUpDown.Size = new System.Drawing.Size(87, 20);
			this.FileNumberNumUpDown.TabIndex = 14;
			this.FileNumberNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.FileNumberNumUpDown.ValueChanged += new System.EventHandler(this.FileNumberNumUpDown_ValueChanged);
			// 
			// BaseFileNameTextBox
			// 
			this.BaseFileNameTextBox.Location = new System.Drawing.Point(98, 67);
			this.BaseFileNameTextBox.MonitorModeDependent = false;
			this.BaseFileNameTextBox.Name = "BaseFileNameTextBox";
			this.BaseFileNameTextBox.Size = new System.Drawing.Size(132, 20);
			this.BaseFileNameTextBox.TabIndex = 13;
			this.BaseFileNameTextBox.Text = "Log";
			this.BaseFileNameTextBox.TextChanged += new System.EventHandler(this.BaseFileNameTextBox_TextChanged);
			// 
			// BaseFileNameLabel
			// 
			this.BaseFileNameLabel.AutoSize = true;
			this.BaseFileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.BaseFileNameLabel.Location = new System.Drawing.Point(11, 70);
			this.BaseFileNameLabel.Name = "BaseFileNameLabel";
			this.BaseFileNameLabel.Size = new System.Drawing.Size(81, 13);
			this.BaseFileNameLabel.TabIndex = 12;
			this.BaseFileNameLabel.Text = "Base File Name";
			// 
			// BrowseButton
			// 
			this.BrowseButton.Location = new System.Drawing.Point(236, 39);
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new System.Drawing.Size(58, 23);
			this.BrowseButton.TabIndex = 11;
			this.BrowseButton.Text = "Browse...";
			this.BrowseButton.UseVisualStyleBackColor = false;
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// PathTextBox
			// 
			this.PathTextBox.Location = new System.Drawing.Point(14, 41);
			this.PathTextBox.MonitorModeDependent = false;
			this.PathTextBox.Name = "PathTextBox";
			this.PathTextBox.Size = new System.Drawing.Size(216, 20);
			this.PathTextBox.TabIndex = 10;
			this.PathTextBox.Text = "Logs";
			this.PathTextBox.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
			// 
			// PathLabel
			// 
			this.PathLabel.AutoSize = true;
			this.PathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.PathLabel.Location = new System.Drawing.Point(11, 25);
			this.PathLabel.Name = "PathLabel";
			this.PathLabel.Size = new System.Drawing.Size(29, 13);
			this.PathLabel.TabIndex = 9;
			this.PathLabel.Text = "Path";
			// 
			// LogFileNameLabel
			// 
			this.LogFileNameLabel.AutoEllipsis = true;
			this.LogFileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.LogFileNameLabel.Location = new System.Drawing.Point(160, 44);
			this.LogFileNameLabel.Name = "LogFileNameLabel";
			this.LogFileNameLabel.Size = new System.Drawing.Size(231, 13);
			this.LogFileNameLabel.TabIndex = 9;
			this.LogFileNameLabel.TextChanged += new System.EventHandler(this.LogFileNameLabel_TextChanged);
			// 
			// ByteCountLabel
			// 
			this.ByteCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ByteCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.ByteCountLabel.Location = new System.Drawing.Point(397, 44);
			this.ByteCountLabel.Name = "ByteCountLabel";
			this.ByteCountLabel.Size = new System.Drawing.Size(76, 13);
			this.ByteCountLabel.TabIndex = 10;
			this.ByteCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProgressUpdateTimer
			// 
			this.ProgressUpdateTimer.Interval = 500;
			this.ProgressUpdateTimer.Tick += new System.EventHandler(this.ProgressUpdateTimer_Tick);
			// 
			// LoggingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(625, 500);
			this.CloseBox = true;
			this.Controls.Add(this.ByteCountLabel);
			this.Controls.Add(this.LogFileNameLabel);
			this.Controls.Add(this.LoggingParametersCollapsiblePanel);
			this.Controls.Add(this.ExpandCollapseButton);
			this.Controls.Add(this.OpenLogFolderButton);
			this.Controls.Add(this.LaunchLogFileButton);
			this.Controls.Add(this.LogFileProgressBar);
			this.Controls.Add(this.StopButton);
			this.Controls.Add(this.PauseButton);
			this.Controls.Add(this.RecordButton);
			this.DisabledIconImage = global::VFP.Properties.Resources.Logging_Disabled;
			this.FormName = "Logging";
			this.IconImage = global::VFP.Properties.Resources.Logging_1;
			this.MaximizeBox = false;
			this.Name = "LoggingForm";
			this.Padding = new System.Windows.Forms.Padding(3, 23, 3, 25);
			this.Text = "LoggingForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggingForm_FormClosing);
			this.Load += new System.EventHandler(this.LoggingForm_Load);
			this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
			this.Controls.SetChildIndex(this.RecordButton, 0);
			this.Controls.SetChildIndex(this.PauseButton, 0);
			this.Controls.SetChildIndex(this.StopButton, 0);
			this.Controls.SetChildIndex(this.LogFileProgressBar, 0);
			this.Controls.SetChildIndex(this.LaunchLogFileButton, 0);
			this.Controls.SetChildIndex(this.OpenLogFolderButton, 0);
			this.Controls.SetChildIndex(this.ExpandCollapseButton, 0);
			this.Controls.SetChildIndex(this.LoggingParametersCollapsiblePanel, 0);
			this.Controls.SetChildIndex(this.LogFileNameLabel, 0);
			this.Controls.SetChildIndex(this.ByteCountLabel, 0);
			this.LoggingParametersCollapsiblePanel.ResumeLayout(false);
			this.FormatGroupBox.ResumeLayout(false);
			this.FormatGroupBox.PerformLayout();
			this.GeneralGroupBox.ResumeLayout(false);
			this.GeneralGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.StopAfterCommErrorsNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogIntervalNumUpDown)).EndInit();
			this.FileSelectGroupBox.ResumeLayout(false);
			this.FileSelectGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxFileNumberNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumFileSizeNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FileNumberNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel LoggingParametersCollapsiblePanel;
		private System.Windows.Forms.FolderBrowserDialog LogFolderBrowserDialog;
		protected VFP.Forms.BaseControls.AEButton RecordButton;
		protected VFP.Forms.BaseControls.AEButton PauseButton;
		protected VFP.Forms.BaseControls.AEButton StopButton;
		protected VFP.Forms.BaseControls.AEProgressBar LogFileProgressBar;
		protected VFP.Forms.BaseControls.AEButton LaunchLogFileButton;
		protected VFP.Forms.BaseControls.AEButton OpenLogFolderButton;
		protected VFP.Forms.BaseControls.AEButton ExpandCollapseButton;
		protected VFP.Forms.BaseControls.AEGroupBox GeneralGroupBox;
		protected VFP.Forms.BaseControls.AENumericUpDown StopAfterCommErrorsNumUpDown;
		protected VFP.Forms.BaseControls.AECheckBox StopAfterCommErrorsCheckBox;
		protected VFP.Forms.BaseControls.AELabel LogIntervalLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown LogIntervalNumUpDown;
		protected VFP.Forms.BaseControls.AEGroupBox FileSelectGroupBox;
		protected VFP.Forms.BaseControls.AELabel MaxFileNumberLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown MaxFileNumberNumUpDown;
		protected VFP.Forms.BaseControls.AECheckBox UseMaxFileNumberCheckBox;
		protected VFP.Forms.BaseControls.AELabel MaximumFileSizeLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown MaximumFileSizeNumUpDown;
		protected VFP.Forms.BaseControls.AELabel FileNumberLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown FileNumberNumUpDown;
		protected VFP.Forms.BaseControls.AETextBox BaseFileNameTextBox;
		protected VFP.Forms.BaseControls.AELabel BaseFileNameLabel;
		protected VFP.Forms.BaseControls.AEButton BrowseButton;
		protected VFP.Forms.BaseControls.AETextBox PathTextBox;
		protected VFP.Forms.BaseControls.AELabel PathLabel;
		protected VFP.Forms.BaseControls.AELabel StopAfterCommErrorsSuffixLabel;
		protected VFP.Forms.BaseControls.AEGroupBox FormatGroupBox;
		protected VFP.Forms.BaseControls.AECheckBox StartLogAfterConnectionCheckBox;
		protected VFP.Forms.BaseControls.AECheckBox LogWhenOutputOnCheckBox;
		protected VFP.Forms.BaseControls.AETextBox HeaderCommentTextBox;
		protected VFP.Forms.BaseControls.AELabel HeaderCommentLabel;
		protected VFP.Forms.BaseControls.AELabel LogFileNameLabel;
		private VFP.Forms.BaseControls.AEButton SelectAllButton;
		private VFP.Forms.BaseControls.AEButton UnselectAllButton;
		protected VFP.Forms.BaseControls.AELabel ByteCountLabel;
		private System.Windows.Forms.Timer ProgressUpdateTimer;
		protected VFP.Forms.BaseControls.AECheckBox CustomLogIntervalCheckBox;
		protected VFP.Forms.BaseControls.AETreeView LoggingEntriesTreeView;
	}
}
