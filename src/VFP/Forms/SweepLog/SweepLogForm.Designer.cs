namespace VFP.Forms.SweepLog
{
    partial class SweepLogForm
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
            this.FunctionalityModeSelectionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FreqChangeOffButton = new VFP.Forms.BaseControls.AEButton();
            this.FreqChangeOnButton = new VFP.Forms.BaseControls.AEButton();
            this.SingleShotOffButton = new VFP.Forms.BaseControls.AEButton();
            this.SingleShotOnButton = new VFP.Forms.BaseControls.AEButton();
            this.SweepLogUnfreezeButton = new VFP.Forms.BaseControls.AEButton();
            this.SweepLogFreezeButton = new VFP.Forms.BaseControls.AEButton();
            this.SingleShotLED = new VFP.Forms.BaseControls.AELED();
            this.FreqChangeLED = new VFP.Forms.BaseControls.AELED();
            this.SweepLogLED = new VFP.Forms.BaseControls.AELED();
            this.SweepLogDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.SampleNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GammaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstabilityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.ResetLogButton = new VFP.Forms.BaseControls.AEButton();
            this.SweepLogDataGridPanel = new System.Windows.Forms.Panel();
            this.SaveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FunctionalityModeSelectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SweepLogDataGridView)).BeginInit();
            this.SweepLogDataGridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 590);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(455, 24);
            // 
            // FunctionalityModeSelectionGroupBox
            // 
            this.FunctionalityModeSelectionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.FreqChangeOffButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.FreqChangeOnButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SingleShotOffButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SingleShotOnButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SweepLogUnfreezeButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SweepLogFreezeButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SingleShotLED);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.FreqChangeLED);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.SweepLogLED);
            this.FunctionalityModeSelectionGroupBox.Location = new System.Drawing.Point(6, 26);
            this.FunctionalityModeSelectionGroupBox.Name = "FunctionalityModeSelectionGroupBox";
            this.FunctionalityModeSelectionGroupBox.Size = new System.Drawing.Size(449, 109);
            this.FunctionalityModeSelectionGroupBox.TabIndex = 2;
            this.FunctionalityModeSelectionGroupBox.TabStop = false;
            this.FunctionalityModeSelectionGroupBox.Text = "Functionality Mode Selection";
            // 
            // FreqChangeOffButton
            // 
            this.FreqChangeOffButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FreqChangeOffButton.AutoSize = true;
            this.FreqChangeOffButton.Location = new System.Drawing.Point(363, 78);
            this.FreqChangeOffButton.Name = "FreqChangeOffButton";
            this.FreqChangeOffButton.Size = new System.Drawing.Size(75, 25);
            this.FreqChangeOffButton.TabIndex = 9;
            this.FreqChangeOffButton.Text = "OFF";
            this.FreqChangeOffButton.UseVisualStyleBackColor = false;
            this.FreqChangeOffButton.Click += new System.EventHandler(this.FreqChangeOffButton_Click);
            // 
            // FreqChangeOnButton
            // 
            this.FreqChangeOnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FreqChangeOnButton.AutoSize = true;
            this.FreqChangeOnButton.Location = new System.Drawing.Point(282, 78);
            this.FreqChangeOnButton.Name = "FreqChangeOnButton";
            this.FreqChangeOnButton.Size = new System.Drawing.Size(75, 25);
            this.FreqChangeOnButton.TabIndex = 8;
            this.FreqChangeOnButton.Text = "ON";
            this.FreqChangeOnButton.UseVisualStyleBackColor = false;
            this.FreqChangeOnButton.Click += new System.EventHandler(this.FreqChangeOnButton_Click);
            // 
            // SingleShotOffButton
            // 
            this.SingleShotOffButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SingleShotOffButton.AutoSize = true;
            this.SingleShotOffButton.Location = new System.Drawing.Point(363, 49);
            this.SingleShotOffButton.Name = "SingleShotOffButton";
            this.SingleShotOffButton.Size = new System.Drawing.Size(75, 25);
            this.SingleShotOffButton.TabIndex = 7;
            this.SingleShotOffButton.Text = "OFF";
            this.SingleShotOffButton.UseVisualStyleBackColor = false;
            this.SingleShotOffButton.Click += new System.EventHandler(this.SingleShotOffButton_Click);
            // 
            // SingleShotOnButton
            // 
            this.SingleShotOnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SingleShotOnButton.AutoSize = true;
            this.SingleShotOnButton.Location = new System.Drawing.Point(282, 49);
            this.SingleShotOnButton.Name = "SingleShotOnButton";
            this.SingleShotOnButton.Size = new System.Drawing.Size(75, 25);
            this.SingleShotOnButton.TabIndex = 6;
            this.SingleShotOnButton.Text = "ON";
            this.SingleShotOnButton.UseVisualStyleBackColor = false;
            this.SingleShotOnButton.Click += new System.EventHandler(this.SingleShotOnButton_Click);
            // 
            // SweepLogUnfreezeButton
            // 
            this.SweepLogUnfreezeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SweepLogUnfreezeButton.AutoSize = true;
            this.SweepLogUnfreezeButton.Location = new System.Drawing.Point(363, 20);
            this.SweepLogUnfreezeButton.Name = "SweepLogUnfreezeButton";
            this.SweepLogUnfreezeButton.Size = new System.Drawing.Size(75, 25);
            this.SweepLogUnfreezeButton.TabIndex = 5;
            this.SweepLogUnfreezeButton.Text = "Unfreeze";
            this.SweepLogUnfreezeButton.UseVisualStyleBackColor = false;
            this.SweepLogUnfreezeButton.Click += new System.EventHandler(this.SweepLogUnfreezeButton_Click);
            // 
            // SweepLogFreezeButton
            // 
            this.SweepLogFreezeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SweepLogFreezeButton.AutoSize = true;
            this.SweepLogFreezeButton.Location = new System.Drawing.Point(282, 20);
            this.SweepLogFreezeButton.Name = "SweepLogFreezeButton";
            this.SweepLogFreezeButton.Size = new System.Drawing.Size(75, 25);
            this.SweepLogFreezeButton.TabIndex = 4;
            this.SweepLogFreezeButton.Text = "Freeze";
            this.SweepLogFreezeButton.UseVisualStyleBackColor = false;
            this.SweepLogFreezeButton.Click += new System.EventHandler(this.SweepLogFreezeButton_Click);
            // 
            // SingleShotLED
            // 
            this.SingleShotLED.AutoSize = true;
            this.SingleShotLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SingleShotLED.Flashing = false;
            this.SingleShotLED.FlashInterval = 1000D;
            this.SingleShotLED.Location = new System.Drawing.Point(17, 48);
            this.SingleShotLED.Name = "SingleShotLED";
            this.SingleShotLED.Size = new System.Drawing.Size(115, 22);
            this.SingleShotLED.TabIndex = 3;
            this.SingleShotLED.Text = "Single Shot Mode";
            // 
            // FreqChangeLED
            // 
            this.FreqChangeLED.AutoSize = true;
            this.FreqChangeLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FreqChangeLED.Flashing = false;
            this.FreqChangeLED.FlashInterval = 1000D;
            this.FreqChangeLED.Location = new System.Drawing.Point(17, 76);
            this.FreqChangeLED.Name = "FreqChangeLED";
            this.FreqChangeLED.Size = new System.Drawing.Size(187, 22);
            this.FreqChangeLED.TabIndex = 2;
            this.FreqChangeLED.Text = "Frequency Change Trigger Mode";
            // 
            // SweepLogLED
            // 
            this.SweepLogLED.AutoSize = true;
            this.SweepLogLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SweepLogLED.Flashing = false;
            this.SweepLogLED.FlashInterval = 1000D;
            this.SweepLogLED.Location = new System.Drawing.Point(17, 20);
            this.SweepLogLED.Name = "SweepLogLED";
            this.SweepLogLED.Size = new System.Drawing.Size(85, 22);
            this.SweepLogLED.TabIndex = 0;
            this.SweepLogLED.Text = "Sweep Log";
            // 
            // SweepLogDataGridView
            // 
            this.SweepLogDataGridView.AllowUserToAddRows = false;
            this.SweepLogDataGridView.AllowUserToDeleteRows = false;
            this.SweepLogDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SweepLogDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.SweepLogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SweepLogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SampleNumberColumn,
            this.FrequencyColumn,
            this.GammaColumn,
            this.InstabilityColumn});
            this.SweepLogDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SweepLogDataGridView.Location = new System.Drawing.Point(0, 0);
            this.SweepLogDataGridView.Name = "SweepLogDataGridView";
            this.SweepLogDataGridView.ReadOnly = true;
            this.SweepLogDataGridView.RowHeadersVisible = false;
            this.SweepLogDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SweepLogDataGridView.ShowRowErrors = false;
            this.SweepLogDataGridView.Size = new System.Drawing.Size(449, 414);
            this.SweepLogDataGridView.TabIndex = 12;
            this.SweepLogDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.SweepLogDataGridView_RowsAdded);
            this.SweepLogDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.SweepLogDataGridView_RowsRemoved);
            // 
            // SampleNumberColumn
            // 
            this.SampleNumberColumn.FillWeight = 50.76142F;
            this.SampleNumberColumn.HeaderText = "SN";
            this.SampleNumberColumn.Name = "SampleNumberColumn";
            this.SampleNumberColumn.ReadOnly = true;
            // 
            // FrequencyColumn
            // 
            this.FrequencyColumn.FillWeight = 116.4129F;
            this.FrequencyColumn.HeaderText = "Frequency";
            this.FrequencyColumn.Name = "FrequencyColumn";
            this.FrequencyColumn.ReadOnly = true;
            // 
            // GammaColumn
            // 
            this.GammaColumn.FillWeight = 116.4129F;
            this.GammaColumn.HeaderText = "Gamma";
            this.GammaColumn.Name = "GammaColumn";
            this.GammaColumn.ReadOnly = true;
            // 
            // InstabilityColumn
            // 
            this.InstabilityColumn.FillWeight = 116.4129F;
            this.InstabilityColumn.HeaderText = "Instability";
            this.InstabilityColumn.Name = "InstabilityColumn";
            this.InstabilityColumn.ReadOnly = true;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearButton.AutoSize = true;
            this.ClearButton.Location = new System.Drawing.Point(380, 559);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 25);
            this.ClearButton.TabIndex = 13;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.AutoSize = true;
            this.SaveButton.Location = new System.Drawing.Point(299, 559);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 25);
            this.SaveButton.TabIndex = 14;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.AutoSize = true;
            this.ReadButton.Location = new System.Drawing.Point(218, 559);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 25);
            this.ReadButton.TabIndex = 15;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ResetLogButton
            // 
            this.ResetLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetLogButton.AutoSize = true;
            this.ResetLogButton.Location = new System.Drawing.Point(137, 559);
            this.ResetLogButton.Name = "ResetLogButton";
            this.ResetLogButton.Size = new System.Drawing.Size(75, 25);
            this.ResetLogButton.TabIndex = 16;
            this.ResetLogButton.Text = "Reset Log";
            this.ResetLogButton.UseVisualStyleBackColor = false;
            this.ResetLogButton.Click += new System.EventHandler(this.ResetLogButton_Click);
            // 
            // SweepLogDataGridPanel
            // 
            this.SweepLogDataGridPanel.Controls.Add(this.SweepLogDataGridView);
            this.SweepLogDataGridPanel.Location = new System.Drawing.Point(6, 141);
            this.SweepLogDataGridPanel.Name = "SweepLogDataGridPanel";
            this.SweepLogDataGridPanel.Size = new System.Drawing.Size(449, 414);
            this.SweepLogDataGridPanel.TabIndex = 17;
            // 
            // SaveCSVFileDialog
            // 
            this.SaveCSVFileDialog.Filter = "CSV File (.csv)|*.csv";
            // 
            // SweepLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 617);
            this.CloseBox = true;
            this.Controls.Add(this.SweepLogDataGridPanel);
            this.Controls.Add(this.ResetLogButton);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.FunctionalityModeSelectionGroupBox);
            this.DisabledIconImage = VFP.Properties.Resources.SweepLog_Disabled;
            this.FormName = "Sweep Log";
            this.IconImage = VFP.Properties.Resources.SweepLog;
            this.Name = "SweepLogForm";
            this.Text = "SweepLogForm";
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.FunctionalityModeSelectionGroupBox, 0);
            this.Controls.SetChildIndex(this.ClearButton, 0);
            this.Controls.SetChildIndex(this.SaveButton, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.Controls.SetChildIndex(this.ResetLogButton, 0);
            this.Controls.SetChildIndex(this.SweepLogDataGridPanel, 0);
            this.FunctionalityModeSelectionGroupBox.ResumeLayout(false);
            this.FunctionalityModeSelectionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SweepLogDataGridView)).EndInit();
            this.SweepLogDataGridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn SampleNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FrequencyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GammaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstabilityColumn;
        protected VFP.Forms.BaseControls.AEGroupBox FunctionalityModeSelectionGroupBox;
        protected VFP.Forms.BaseControls.AEDataGridView SweepLogDataGridView;
        protected System.Windows.Forms.Panel SweepLogDataGridPanel;
        protected VFP.Forms.BaseControls.AEButton FreqChangeOffButton;
        protected VFP.Forms.BaseControls.AEButton FreqChangeOnButton;
        protected VFP.Forms.BaseControls.AEButton SingleShotOffButton;
        protected VFP.Forms.BaseControls.AEButton SingleShotOnButton;
        protected VFP.Forms.BaseControls.AEButton SweepLogUnfreezeButton;
        protected VFP.Forms.BaseControls.AEButton SweepLogFreezeButton;
        protected VFP.Forms.BaseControls.AELED SingleShotLED;
        protected VFP.Forms.BaseControls.AELED FreqChangeLED;
        protected VFP.Forms.BaseControls.AELED SweepLogLED;
        protected VFP.Forms.BaseControls.AEButton ClearButton;
        protected VFP.Forms.BaseControls.AEButton SaveButton;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton ResetLogButton;
        private System.Windows.Forms.SaveFileDialog SaveCSVFileDialog;
    }
}
