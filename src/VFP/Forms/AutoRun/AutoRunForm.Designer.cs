namespace VFP.Forms.AutoRun
{
  partial class AutoRunForm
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
    /// This method is required for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.AutoRunScriptDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
      this.StepColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ActionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.StartStepNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
      this.StartStepLabel = new VFP.Forms.BaseControls.AELabel();
      this.StepTimerLabel = new VFP.Forms.BaseControls.AELabel();
      this.StepTimerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
      this.ActionCommandsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
      this.ActionCommandsLabel = new VFP.Forms.BaseControls.AELabel();
      this.AddStepButton = new VFP.Forms.BaseControls.AEButton();
      this.ClearScriptButton = new VFP.Forms.BaseControls.AEButton();
      this.SaveScriptButton = new VFP.Forms.BaseControls.AEButton();
      this.LoadScriptButton = new VFP.Forms.BaseControls.AEButton();
      this.AutoRunScriptPanel = new System.Windows.Forms.Panel();
      this.DeleteStepButton = new VFP.Forms.BaseControls.AEButton();
      this.RunStopButton = new VFP.Forms.BaseControls.AEButton();
      this.MoveDownButton = new VFP.Forms.BaseControls.AEButton();
      this.MoveUpButton = new VFP.Forms.BaseControls.AEButton();
      this.SaveScriptDialog = new System.Windows.Forms.SaveFileDialog();
      this.OpenScriptDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.AutoRunScriptDataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.StartStepNumUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.StepTimerNumUpDown)).BeginInit();
      this.ActionCommandsGroupBox.SuspendLayout();
      this.AutoRunScriptPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // AutoRunScriptDataGridView
      // 
      this.AutoRunScriptDataGridView.AllowUserToAddRows = false;
      this.AutoRunScriptDataGridView.AllowUserToDeleteRows = false;
      this.AutoRunScriptDataGridView.AllowUserToResizeRows = false;
      this.AutoRunScriptDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.AutoRunScriptDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
      this.AutoRunScriptDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.AutoRunScriptDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StepColumn,
            this.ActionColumn,
            this.ValueColumn,
            this.CommentColumn});
      this.AutoRunScriptDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.AutoRunScriptDataGridView.Location = new System.Drawing.Point(3, 18);
      this.AutoRunScriptDataGridView.MultiSelect = false;
      this.AutoRunScriptDataGridView.Name = "AutoRunScriptDataGridView";
      this.AutoRunScriptDataGridView.RowHeadersVisible = false;
      this.AutoRunScriptDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.AutoRunScriptDataGridView.Size = new System.Drawing.Size(456, 328);
      this.AutoRunScriptDataGridView.TabIndex = 2;
      this.AutoRunScriptDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.AutoRunScriptDataGridView_RowsAdded);
      this.AutoRunScriptDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.AutoRunScriptDataGridView_RowsRemoved);
      this.AutoRunScriptDataGridView.SelectionChanged += new System.EventHandler(this.AutoRunScriptDataGridView_SelectionChanged);
      this.AutoRunScriptDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutoRunScriptDataGridView_KeyDown);
      // 
      // StepColumn
      // 
      this.StepColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      this.StepColumn.HeaderText = "Step";
      this.StepColumn.Name = "StepColumn";
      this.StepColumn.ReadOnly = true;
      this.StepColumn.Width = 53;
      // 
      // ActionColumn
      // 
      this.ActionColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
      this.ActionColumn.HeaderText = "Action";
      this.ActionColumn.Name = "ActionColumn";
      // 
      // ValueColumn
      // 
      this.ValueColumn.HeaderText = "Value";
      this.ValueColumn.Name = "ValueColumn";
      // 
      // CommentColumn
      // 
      this.CommentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.CommentColumn.HeaderText = "Comment";
      this.CommentColumn.Name = "CommentColumn";
      // 
      // StartStepNumUpDown
      // 
      this.StartStepNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.StartStepNumUpDown.Location = new System.Drawing.Point(553, 18);
      this.StartStepNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.StartStepNumUpDown.MonitorModeDependent = false;
      this.StartStepNumUpDown.Name = "StartStepNumUpDown";
      this.StartStepNumUpDown.Size = new System.Drawing.Size(77, 20);
      this.StartStepNumUpDown.TabIndex = 3;
      this.StartStepNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // StartStepLabel
      // 
      this.StartStepLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.StartStepLabel.AutoSize = true;
      this.StartStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.StartStepLabel.Location = new System.Drawing.Point(465, 20);
      this.StartStepLabel.Name = "StartStepLabel";
      this.StartStepLabel.Size = new System.Drawing.Size(54, 13);
      this.StartStepLabel.TabIndex = 4;
      this.StartStepLabel.Text = "Start Step";
      // 
      // StepTimerLabel
      // 
      this.StepTimerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.StepTimerLabel.AutoSize = true;
      this.StepTimerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.StepTimerLabel.Location = new System.Drawing.Point(465, 46);
      this.StepTimerLabel.Name = "StepTimerLabel";
      this.StepTimerLabel.Size = new System.Drawing.Size(55, 13);
      this.StepTimerLabel.TabIndex = 6;
      this.StepTimerLabel.Text = "StepTimer";
      // 
      // StepTimerNumUpDown
      // 
      this.StepTimerNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.StepTimerNumUpDown.Location = new System.Drawing.Point(553, 44);
      this.StepTimerNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.StepTimerNumUpDown.MonitorModeDependent = false;
      this.StepTimerNumUpDown.Name = "StepTimerNumUpDown";
      this.StepTimerNumUpDown.Size = new System.Drawing.Size(77, 20);
      this.StepTimerNumUpDown.TabIndex = 5;
      this.StepTimerNumUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      // 
      // ActionCommandsGroupBox
      // 
      this.ActionCommandsGroupBox.AutoSize = true;
      this.ActionCommandsGroupBox.BorderWidth = 1F;
      this.ActionCommandsGroupBox.Controls.Add(this.ActionCommandsLabel);
      this.ActionCommandsGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ActionCommandsGroupBox.Location = new System.Drawing.Point(6, 406);
      this.ActionCommandsGroupBox.Name = "ActionCommandsGroupBox";
      this.ActionCommandsGroupBox.Size = new System.Drawing.Size(640, 56);
      this.ActionCommandsGroupBox.TabIndex = 7;
      this.ActionCommandsGroupBox.TabStop = false;
      this.ActionCommandsGroupBox.Text = "Action Commands";
      // 
      // ActionCommandsLabel
      // 
      this.ActionCommandsLabel.AutoSize = true;
      this.ActionCommandsLabel.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ActionCommandsLabel.Location = new System.Drawing.Point(17, 26);
      this.ActionCommandsLabel.Name = "ActionCommandsLabel";
      this.ActionCommandsLabel.Size = new System.Drawing.Size(7, 14);
      this.ActionCommandsLabel.TabIndex = 0;
      this.ActionCommandsLabel.Text = "\r\n";
      // 
      // AddStepButton
      // 
      this.AddStepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.AddStepButton.Location = new System.Drawing.Point(465, 233);
      this.AddStepButton.Name = "AddStepButton";
      this.AddStepButton.Size = new System.Drawing.Size(75, 23);
      this.AddStepButton.TabIndex = 1;
      this.AddStepButton.Text = "Add Step";
      this.AddStepButton.UseVisualStyleBackColor = false;
      this.AddStepButton.Click += new System.EventHandler(this.AddStepButton_Click);
      // 
      // ClearScriptButton
      // 
      this.ClearScriptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.ClearScriptButton.Location = new System.Drawing.Point(3, 352);
      this.ClearScriptButton.Name = "ClearScriptButton";
      this.ClearScriptButton.Size = new System.Drawing.Size(75, 23);
      this.ClearScriptButton.TabIndex = 8;
      this.ClearScriptButton.Text = "Clear Script";
      this.ClearScriptButton.UseVisualStyleBackColor = false;
      this.ClearScriptButton.Click += new System.EventHandler(this.ClearScriptButton_Click);
      // 
      // SaveScriptButton
      // 
      this.SaveScriptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.SaveScriptButton.Location = new System.Drawing.Point(84, 352);
      this.SaveScriptButton.Name = "SaveScriptButton";
      this.SaveScriptButton.Size = new System.Drawing.Size(75, 23);
      this.SaveScriptButton.TabIndex = 9;
      this.SaveScriptButton.Text = "Save Script";
      this.SaveScriptButton.UseVisualStyleBackColor = false;
      this.SaveScriptButton.Click += new System.EventHandler(this.SaveScriptButton_Click);
      // 
      // LoadScriptButton
      // 
      this.LoadScriptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.LoadScriptButton.Location = new System.Drawing.Point(165, 352);
      this.LoadScriptButton.Name = "LoadScriptButton";
      this.LoadScriptButton.Size = new System.Drawing.Size(75, 23);
      this.LoadScriptButton.TabIndex = 10;
      this.LoadScriptButton.Text = "Load Script";
      this.LoadScriptButton.UseVisualStyleBackColor = false;
      this.LoadScriptButton.Click += new System.EventHandler(this.LoadScriptButton_Click);
      // 
      // AutoRunScriptPanel
      // 
      this.AutoRunScriptPanel.Controls.Add(this.DeleteStepButton);
      this.AutoRunScriptPanel.Controls.Add(this.RunStopButton);
      this.AutoRunScriptPanel.Controls.Add(this.MoveDownButton);
      this.AutoRunScriptPanel.Controls.Add(this.MoveUpButton);
      this.AutoRunScriptPanel.Controls.Add(this.AutoRunScriptDataGridView);
      this.AutoRunScriptPanel.Controls.Add(this.LoadScriptButton);
      this.AutoRunScriptPanel.Controls.Add(this.StartStepNumUpDown);
      this.AutoRunScriptPanel.Controls.Add(this.SaveScriptButton);
      this.AutoRunScriptPanel.Controls.Add(this.StartStepLabel);
      this.AutoRunScriptPanel.Controls.Add(this.ClearScriptButton);
      this.AutoRunScriptPanel.Controls.Add(this.StepTimerNumUpDown);
      this.AutoRunScriptPanel.Controls.Add(this.AddStepButton);
      this.AutoRunScriptPanel.Controls.Add(this.StepTimerLabel);
      this.AutoRunScriptPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AutoRunScriptPanel.Location = new System.Drawing.Point(6, 20);
      this.AutoRunScriptPanel.Name = "AutoRunScriptPanel";
      this.AutoRunScriptPanel.Size = new System.Drawing.Size(640, 386);
      this.AutoRunScriptPanel.TabIndex = 11;
      // 
      // DeleteStepButton
      // 
      this.DeleteStepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.DeleteStepButton.Location = new System.Drawing.Point(465, 262);
      this.DeleteStepButton.Name = "DeleteStepButton";
      this.DeleteStepButton.Size = new System.Drawing.Size(75, 23);
      this.DeleteStepButton.TabIndex = 13;
      this.DeleteStepButton.Text = "Delete Step";
      this.DeleteStepButton.UseVisualStyleBackColor = false;
      this.DeleteStepButton.Click += new System.EventHandler(this.DeleteStepButton_Click);
      // 
      // RunStopButton
      // 
      this.RunStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.RunStopButton.Location = new System.Drawing.Point(553, 70);
      this.RunStopButton.Name = "RunStopButton";
      this.RunStopButton.Size = new System.Drawing.Size(75, 23);
      this.RunStopButton.TabIndex = 12;
      this.RunStopButton.Text = "Run";
      this.RunStopButton.UseVisualStyleBackColor = false;
      this.RunStopButton.Click += new System.EventHandler(this.RunStopButton_Click);
      // 
      // MoveDownButton
      // 
      this.MoveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.MoveDownButton.Location = new System.Drawing.Point(465, 320);
      this.MoveDownButton.Name = "MoveDownButton";
      this.MoveDownButton.Size = new System.Drawing.Size(75, 23);
      this.MoveDownButton.TabIndex = 12;
      this.MoveDownButton.Text = "Move Down";
      this.MoveDownButton.UseVisualStyleBackColor = false;
      this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
      // 
      // MoveUpButton
      // 
      this.MoveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.MoveUpButton.Location = new System.Drawing.Point(465, 291);
      this.MoveUpButton.Name = "MoveUpButton";
      this.MoveUpButton.Size = new System.Drawing.Size(75, 23);
      this.MoveUpButton.TabIndex = 11;
      this.MoveUpButton.Text = "Move Up";
      this.MoveUpButton.UseVisualStyleBackColor = false;
      this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
      // 
      // SaveScriptDialog
      // 
      this.SaveScriptDialog.Filter = "Text File (*.txt)|*.txt";
      // 
      // OpenScriptDialog
      // 
      this.OpenScriptDialog.Filter = "Text Files (*.txt)|*.txt";
      // 
      // AutoRunForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(652, 468);
      this.CloseBox = true;
      this.Controls.Add(this.AutoRunScriptPanel);
      this.Controls.Add(this.ActionCommandsGroupBox);
      this.DisabledIconImage = null;
      this.FormName = "AutoRun";
      this.IconImage = null;
      this.MinimumSize = new System.Drawing.Size(652, 468);
      this.Name = "AutoRunForm";
      this.Padding = new System.Windows.Forms.Padding(6, 20, 6, 6);
      this.ShowInTaskbar = false;
      this.Text = "AutoRunForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoRunForm_FormClosing);
      this.Controls.SetChildIndex(this.ActionCommandsGroupBox, 0);
      this.Controls.SetChildIndex(this.AutoRunScriptPanel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.AutoRunScriptDataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.StartStepNumUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.StepTimerNumUpDown)).EndInit();
      this.ActionCommandsGroupBox.ResumeLayout(false);
      this.ActionCommandsGroupBox.PerformLayout();
      this.AutoRunScriptPanel.ResumeLayout(false);
      this.AutoRunScriptPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    protected System.Windows.Forms.DataGridViewTextBoxColumn StepColumn;
    protected System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn;
    protected System.Windows.Forms.DataGridViewTextBoxColumn CommentColumn;
    protected BaseControls.AELabel ActionCommandsLabel;
    protected System.Windows.Forms.SaveFileDialog SaveScriptDialog;
    protected System.Windows.Forms.OpenFileDialog OpenScriptDialog;
    protected BaseControls.AEDataGridView AutoRunScriptDataGridView;
    protected System.Windows.Forms.DataGridViewComboBoxColumn ActionColumn;
    protected BaseControls.AENumericUpDown StartStepNumUpDown;
    protected BaseControls.AELabel StartStepLabel;
    protected BaseControls.AELabel StepTimerLabel;
    protected BaseControls.AENumericUpDown StepTimerNumUpDown;
    protected BaseControls.AEGroupBox ActionCommandsGroupBox;
    protected BaseControls.AEButton AddStepButton;
    protected BaseControls.AEButton ClearScriptButton;
    protected BaseControls.AEButton SaveScriptButton;
    protected BaseControls.AEButton LoadScriptButton;
    protected System.Windows.Forms.Panel AutoRunScriptPanel;
    protected BaseControls.AEButton MoveDownButton;
    protected BaseControls.AEButton MoveUpButton;
    protected BaseControls.AEButton RunStopButton;
    protected BaseControls.AEButton DeleteStepButton;
  }
}
