namespace VFP.Forms.TuningLog
{
    partial class TuningLogForm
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
            this.LogConfigurationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.LogStopButton = new VFP.Forms.BaseControls.AEButton();
            this.LogStartButton = new VFP.Forms.BaseControls.AEButton();
            this.LogActionComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ReadTuneTimeButton = new VFP.Forms.BaseControls.AEButton();
            this.MillisecondLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuneTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.LogModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TuningLogDataGridViewPanel = new System.Windows.Forms.Panel();
            this.TuningLogDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.SNColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TuningCriteriaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RealImpedanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReactiveImpedanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.LogConfigurationGroupBox.SuspendLayout();
            this.TuningLogDataGridViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TuningLogDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 616);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(461, 24);
            // 
            // LogConfigurationGroupBox
            // 
            this.LogConfigurationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogConfigurationGroupBox.Controls.Add(this.LogStopButton);
            this.LogConfigurationGroupBox.Controls.Add(this.LogStartButton);
            this.LogConfigurationGroupBox.Controls.Add(this.LogActionComboBox);
            this.LogConfigurationGroupBox.Controls.Add(this.ReadTuneTimeButton);
            this.LogConfigurationGroupBox.Controls.Add(this.MillisecondLabel);
            this.LogConfigurationGroupBox.Controls.Add(this.TuneTimeTextBox);
            this.LogConfigurationGroupBox.Controls.Add(this.LogModeComboBox);
            this.LogConfigurationGroupBox.Location = new System.Drawing.Point(6, 26);
            this.LogConfigurationGroupBox.Name = "LogConfigurationGroupBox";
            this.LogConfigurationGroupBox.Size = new System.Drawing.Size(455, 111);
            this.LogConfigurationGroupBox.TabIndex = 2;
            this.LogConfigurationGroupBox.TabStop = false;
            this.LogConfigurationGroupBox.Text = "Log Configuration";
            // 
            // LogStopButton
            // 
            this.LogStopButton.Location = new System.Drawing.Point(328, 61);
            this.LogStopButton.Name = "LogStopButton";
            this.LogStopButton.Size = new System.Drawing.Size(109, 23);
            this.LogStopButton.TabIndex = 6;
            this.LogStopButton.Text = "Log Stop";
            this.LogStopButton.UseVisualStyleBackColor = false;
            this.LogStopButton.Click += new System.EventHandler(this.LogStopButton_Click);
            // 
            // LogStartButton
            // 
            this.LogStartButton.Location = new System.Drawing.Point(213, 61);
            this.LogStartButton.Name = "LogStartButton";
            this.LogStartButton.Size = new System.Drawing.Size(109, 23);
            this.LogStartButton.TabIndex = 5;
            this.LogStartButton.Text = "Log Start";
            this.LogStartButton.UseVisualStyleBackColor = false;
            this.LogStartButton.Click += new System.EventHandler(this.LogStartButton_Click);
            // 
            // LogActionComboBox
            // 
            this.LogActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogActionComboBox.FormattingEnabled = true;
            this.LogActionComboBox.Items.AddRange(new object[] {
            "Clear Log & Reset Index",
            "Append To Log"});
            this.LogActionComboBox.Location = new System.Drawing.Point(18, 63);
            this.LogActionComboBox.Name = "LogActionComboBox";
            this.LogActionComboBox.Size = new System.Drawing.Size(189, 21);
            this.LogActionComboBox.TabIndex = 4;
            this.LogActionComboBox.SelectedIndexChanged += new System.EventHandler(this.LogActionComboBox_SelectedIndexChanged);
            // 
            // ReadTuneTimeButton
            // 
            this.ReadTuneTimeButton.Location = new System.Drawing.Point(328, 26);
            this.ReadTuneTimeButton.Name = "ReadTuneTimeButton";
            this.ReadTuneTimeButton.Size = new System.Drawing.Size(109, 23);
            this.ReadTuneTimeButton.TabIndex = 3;
            this.ReadTuneTimeButton.Text = "Read Tune Time";
            this.ReadTuneTimeButton.UseVisualStyleBackColor = false;
            this.ReadTuneTimeButton.Click += new System.EventHandler(this.ReadTuneTimeButton_Click);
            // 
            // MillisecondLabel
            // 
            this.MillisecondLabel.AutoSize = true;
            this.MillisecondLabel.Location = new System.Drawing.Point(296, 31);
            this.MillisecondLabel.Name = "MillisecondLabel";
            this.MillisecondLabel.Size = new System.Drawing.Size(26, 13);
            this.MillisecondLabel.TabIndex = 2;
            this.MillisecondLabel.Text = "(ms)";
            // 
            // TuneTimeTextBox
            // 
            this.TuneTimeTextBox.BackColor = System.Drawing.Color.Linen;
            this.TuneTimeTextBox.Location = new System.Drawing.Point(213, 28);
            this.TuneTimeTextBox.MonitorModeDependent = false;
            this.TuneTimeTextBox.Name = "TuneTimeTextBox";
            this.TuneTimeTextBox.ReadOnly = true;
            this.TuneTimeTextBox.Size = new System.Drawing.Size(77, 20);
            this.TuneTimeTextBox.TabIndex = 1;
            // 
            // LogModeComboBox
            // 
            this.LogModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogModeComboBox.FormattingEnabled = true;
            this.LogModeComboBox.Items.AddRange(new object[] {
            "Auto Log Mode",
            "Retune Log Mode",
            "Manual Log Mode"});
            this.LogModeComboBox.Location = new System.Drawing.Point(18, 28);
            this.LogModeComboBox.Name = "LogModeComboBox";
            this.LogModeComboBox.Size = new System.Drawing.Size(189, 21);
            this.LogModeComboBox.TabIndex = 0;
            this.LogModeComboBox.SelectedIndexChanged += new System.EventHandler(this.LogModeComboBox_SelectedIndexChanged);
            // 
            // TuningLogDataGridViewPanel
            // 
            this.TuningLogDataGridViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningLogDataGridViewPanel.Controls.Add(this.TuningLogDataGridView);
            this.TuningLogDataGridViewPanel.Location = new System.Drawing.Point(6, 143);
            this.TuningLogDataGridViewPanel.Name = "TuningLogDataGridViewPanel";
            this.TuningLogDataGridViewPanel.Size = new System.Drawing.Size(455, 438);
            this.TuningLogDataGridViewPanel.TabIndex = 7;
            // 
            // TuningLogDataGridView
            // 
            this.TuningLogDataGridView.AllowUserToAddRows = false;
            this.TuningLogDataGridView.AllowUserToDeleteRows = false;
            this.TuningLogDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TuningLogDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.TuningLogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TuningLogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SNColumn,
            this.DDSColumn,
            this.TuningCriteriaColumn,
            this.RealImpedanceColumn,
            this.ReactiveImpedanceColumn});
            this.TuningLogDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningLogDataGridView.Location = new System.Drawing.Point(0, 0);
            this.TuningLogDataGridView.Name = "TuningLogDataGridView";
            this.TuningLogDataGridView.RowHeadersVisible = false;
            this.TuningLogDataGridView.Size = new System.Drawing.Size(455, 438);
            this.TuningLogDataGridView.TabIndex = 0;
            this.TuningLogDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.TuningLogDataGridView_RowsAdded);
            this.TuningLogDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.TuningLogDataGridView_RowsRemoved);
            // 
            // SNColumn
            // 
            this.SNColumn.FillWeight = 35F;
            this.SNColumn.HeaderText = "SN";
            this.SNColumn.Name = "SNColumn";
            this.SNColumn.ReadOnly = true;
            this.SNColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SNColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DDSColumn
            // 
            this.DDSColumn.FillWeight = 80F;
            this.DDSColumn.HeaderText = "DDS";
            this.DDSColumn.Name = "DDSColumn";
            this.DDSColumn.ReadOnly = true;
            this.DDSColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TuningCriteriaColumn
            // 
            this.TuningCriteriaColumn.FillWeight = 80F;
            this.TuningCriteriaColumn.HeaderText = "Tuning Criteria";
            this.TuningCriteriaColumn.Name = "TuningCriteriaColumn";
            this.TuningCriteriaColumn.ReadOnly = true;
            this.TuningCriteriaColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RealImpedanceColumn
            // 
            this.RealImpedanceColumn.FillWeight = 88.83249F;
            this.RealImpedanceColumn.HeaderText = "Real Impedance";
            this.RealImpedanceColumn.Name = "RealImpedanceColumn";
            this.RealImpedanceColumn.ReadOnly = true;
            this.RealImpedanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ReactiveImpedanceColumn
            // 
            this.ReactiveImpedanceColumn.HeaderText = "Reactive Impedance";
            this.ReactiveImpedanceColumn.Name = "ReactiveImpedanceColumn";
            this.ReactiveImpedanceColumn.ReadOnly = true;
            this.ReactiveImpedanceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearButton.Location = new System.Drawing.Point(368, 587);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 23);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(287, 587);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 8;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(206, 587);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 9;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SaveCSVFileDialog
            // 
            this.SaveCSVFileDialog.Filter = "CSV File (.csv)|*.csv";
            // 
            // TuningLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(467, 643);
            this.CloseBox = true;
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.TuningLogDataGridViewPanel);
            this.Controls.Add(this.LogConfigurationGroupBox);
            this.DisabledIconImage = global::VFP.Properties.Resources.TuningLog_Disabled;
            this.FormName = "Tuning Log";
            this.IconImage = global::VFP.Properties.Resources.TuningLog;
            this.MaximizeBox = false;
            this.Name = "TuningLogForm";
            this.Text = "TuningLog";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.LogConfigurationGroupBox, 0);
            this.Controls.SetChildIndex(this.TuningLogDataGridViewPanel, 0);
            this.Controls.SetChildIndex(this.ClearButton, 0);
            this.Controls.SetChildIndex(this.SaveButton, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.LogConfigurationGroupBox.ResumeLayout(false);
            this.LogConfigurationGroupBox.PerformLayout();
            this.TuningLogDataGridViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TuningLogDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox LogConfigurationGroupBox;
        protected VFP.Forms.BaseControls.AEButton LogStopButton;
        protected VFP.Forms.BaseControls.AEButton LogStartButton;
        protected VFP.Forms.BaseControls.AEComboBox LogActionComboBox;
        protected VFP.Forms.BaseControls.AEButton ReadTuneTimeButton;
        protected VFP.Forms.BaseControls.AELabel MillisecondLabel;
        protected VFP.Forms.BaseControls.AETextBox TuneTimeTextBox;
        protected VFP.Forms.BaseControls.AEComboBox LogModeComboBox;
        protected System.Windows.Forms.Panel TuningLogDataGridViewPanel;
        protected VFP.Forms.BaseControls.AEDataGridView TuningLogDataGridView;
        protected VFP.Forms.BaseControls.AEButton ClearButton;
        protected VFP.Forms.BaseControls.AEButton SaveButton;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn SNColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TuningCriteriaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RealImpedanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReactiveImpedanceColumn;
        private System.Windows.Forms.SaveFileDialog SaveCSVFileDialog;
    }
}
