namespace VFP.Forms.Configuration.Test
{
    partial class ChamberTestControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChamberTestGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ModeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StatusLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatusTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DataPointCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataPointCountTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ChamberTestDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.IndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberTestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChamberTestDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ChamberTestGroupBox
            // 
            this.ChamberTestGroupBox.BorderWidth = 1F;
            this.ChamberTestGroupBox.Controls.Add(this.ModeLabel);
            this.ChamberTestGroupBox.Controls.Add(this.ModeNumUpDown);
            this.ChamberTestGroupBox.Controls.Add(this.StatusLabel);
            this.ChamberTestGroupBox.Controls.Add(this.StatusTextBox);
            this.ChamberTestGroupBox.Controls.Add(this.DataPointCountLabel);
            this.ChamberTestGroupBox.Controls.Add(this.DataPointCountTextBox);
            this.ChamberTestGroupBox.Controls.Add(this.ChamberTestDataGridView);
            this.ChamberTestGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChamberTestGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ChamberTestGroupBox.Name = "ChamberTestGroupBox";
            this.ChamberTestGroupBox.Size = new System.Drawing.Size(790, 520);
            this.ChamberTestGroupBox.TabIndex = 0;
            this.ChamberTestGroupBox.TabStop = false;
            this.ChamberTestGroupBox.Text = "Chamber Test";
            // 
            // ModeLabel
            // 
            this.ModeLabel.AutoSize = true;
            this.ModeLabel.Location = new System.Drawing.Point(6, 24);
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Size = new System.Drawing.Size(34, 13);
            this.ModeLabel.TabIndex = 0;
            this.ModeLabel.Text = "Mode";
            // 
            // ModeNumUpDown
            // 
            this.ModeNumUpDown.Location = new System.Drawing.Point(46, 22);
            this.ModeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ModeNumUpDown.MonitorModeDependent = true;
            this.ModeNumUpDown.Name = "ModeNumUpDown";
            this.ModeNumUpDown.Size = new System.Drawing.Size(74, 20);
            this.ModeNumUpDown.TabIndex = 1;
            this.ModeNumUpDown.ValueChanged += new System.EventHandler(this.ModeNumUpDown_ValueChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(150, 24);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(37, 13);
            this.StatusLabel.TabIndex = 2;
            this.StatusLabel.Text = "Status";
            // 
            // StatusTextBox
            // 
            this.StatusTextBox.Location = new System.Drawing.Point(193, 21);
            this.StatusTextBox.Name = "StatusTextBox";
            this.StatusTextBox.ReadOnly = true;
            this.StatusTextBox.Size = new System.Drawing.Size(60, 20);
            this.StatusTextBox.TabIndex = 3;
            // 
            // DataPointCountLabel
            // 
            this.DataPointCountLabel.AutoSize = true;
            this.DataPointCountLabel.Location = new System.Drawing.Point(283, 24);
            this.DataPointCountLabel.Name = "DataPointCountLabel";
            this.DataPointCountLabel.Size = new System.Drawing.Size(62, 13);
            this.DataPointCountLabel.TabIndex = 4;
            this.DataPointCountLabel.Text = "Data Points";
            // 
            // DataPointCountTextBox
            // 
            this.DataPointCountTextBox.Location = new System.Drawing.Point(351, 21);
            this.DataPointCountTextBox.Name = "DataPointCountTextBox";
            this.DataPointCountTextBox.ReadOnly = true;
            this.DataPointCountTextBox.Size = new System.Drawing.Size(60, 20);
            this.DataPointCountTextBox.TabIndex = 5;
            // 
            // ChamberTestDataGridView
            // 
            this.ChamberTestDataGridView.AllowUserToAddRows = false;
            this.ChamberTestDataGridView.AllowUserToDeleteRows = false;
            this.ChamberTestDataGridView.AllowUserToResizeColumns = false;
            this.ChamberTestDataGridView.AllowUserToResizeRows = false;
            this.ChamberTestDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChamberTestDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ChamberTestDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ChamberTestDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChamberTestDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChamberTestDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndexColumn,
            this.DataColumn});
            this.ChamberTestDataGridView.Location = new System.Drawing.Point(6, 48);
            this.ChamberTestDataGridView.Name = "ChamberTestDataGridView";
            this.ChamberTestDataGridView.ReadOnly = true;
            this.ChamberTestDataGridView.RowHeadersVisible = false;
            this.ChamberTestDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ChamberTestDataGridView.Size = new System.Drawing.Size(778, 466);
            this.ChamberTestDataGridView.TabIndex = 6;
            // 
            // IndexColumn
            // 
            this.IndexColumn.FillWeight = 15F;
            this.IndexColumn.HeaderText = "Index";
            this.IndexColumn.Name = "IndexColumn";
            this.IndexColumn.ReadOnly = true;
            // 
            // DataColumn
            // 
            this.DataColumn.HeaderText = "Data";
            this.DataColumn.Name = "DataColumn";
            this.DataColumn.ReadOnly = true;
            // 
            // ChamberTestControl
            // 
            this.Controls.Add(this.ChamberTestGroupBox);
            this.Name = "ChamberTestControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.ChamberTestGroupBox.ResumeLayout(false);
            this.ChamberTestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChamberTestDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox ChamberTestGroupBox;
        protected BaseControls.AELabel ModeLabel;
        protected BaseControls.AENumericUpDown ModeNumUpDown;
        protected BaseControls.AELabel StatusLabel;
        protected BaseControls.AETextBox StatusTextBox;
        protected BaseControls.AELabel DataPointCountLabel;
        protected BaseControls.AETextBox DataPointCountTextBox;
        protected BaseControls.AEDataGridView ChamberTestDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataColumn;
    }
}
