namespace VFP.Forms.Configuration
{
    partial class EditRecipeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.NumIterationsUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.NumStepsComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.RecipeNumberComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.NumberOfIterationsLabel = new VFP.Forms.BaseControls.AELabel();
            this.NumberOfStepsLabel = new VFP.Forms.BaseControls.AELabel();
            this.RecipeNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.StepParametersDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.StepColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StepTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetpointColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RampModeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RampRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreqModeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InfoButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.StepParametersDataGridViewPanel = new System.Windows.Forms.Panel();
            this.RecipeParametersLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepParametersDataGridView)).BeginInit();
            this.StepParametersDataGridViewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // NumIterationsUpDown
            // 
            this.NumIterationsUpDown.Enabled = false;
            this.NumIterationsUpDown.Location = new System.Drawing.Point(179, 98);
            this.NumIterationsUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NumIterationsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumIterationsUpDown.MonitorModeDependent = true;
            this.NumIterationsUpDown.Name = "NumIterationsUpDown";
            this.NumIterationsUpDown.Size = new System.Drawing.Size(121, 20);
            this.NumIterationsUpDown.TabIndex = 17;
            this.NumIterationsUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumIterationsUpDown.ValueChanged += new System.EventHandler(this.NumIterationsUpDown_ValueChanged);
            // 
            // NumStepsComboBox
            // 
            this.NumStepsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NumStepsComboBox.Enabled = false;
            this.NumStepsComboBox.FormattingEnabled = true;
            this.NumStepsComboBox.Location = new System.Drawing.Point(179, 71);
            this.NumStepsComboBox.MonitorModeDependent = true;
            this.NumStepsComboBox.Name = "NumStepsComboBox";
            this.NumStepsComboBox.Size = new System.Drawing.Size(121, 21);
            this.NumStepsComboBox.TabIndex = 16;
            this.NumStepsComboBox.SelectedIndexChanged += new System.EventHandler(this.NumStepsComboBox_SelectedIndexChanged);
            // 
            // RecipeNumberComboBox
            // 
            this.RecipeNumberComboBox.DropDownHeight = 200;
            this.RecipeNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecipeNumberComboBox.FormattingEnabled = true;
            this.RecipeNumberComboBox.IntegralHeight = false;
            this.RecipeNumberComboBox.Location = new System.Drawing.Point(179, 44);
            this.RecipeNumberComboBox.Name = "RecipeNumberComboBox";
            this.RecipeNumberComboBox.Size = new System.Drawing.Size(121, 21);
            this.RecipeNumberComboBox.TabIndex = 15;
            this.RecipeNumberComboBox.SelectedIndexChanged += new System.EventHandler(this.RecipeNumberComboBox_SelectedIndexChanged);
            // 
            // NumberOfIterationsLabel
            // 
            this.NumberOfIterationsLabel.AutoSize = true;
            this.NumberOfIterationsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.NumberOfIterationsLabel.Location = new System.Drawing.Point(18, 100);
            this.NumberOfIterationsLabel.Name = "NumberOfIterationsLabel";
            this.NumberOfIterationsLabel.Size = new System.Drawing.Size(133, 13);
            this.NumberOfIterationsLabel.TabIndex = 14;
            this.NumberOfIterationsLabel.Text = "Number of recipe iterations";
            // 
            // NumberOfStepsLabel
            // 
            this.NumberOfStepsLabel.AutoSize = true;
            this.NumberOfStepsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.NumberOfStepsLabel.Location = new System.Drawing.Point(18, 74);
            this.NumberOfStepsLabel.Name = "NumberOfStepsLabel";
            this.NumberOfStepsLabel.Size = new System.Drawing.Size(116, 13);
            this.NumberOfStepsLabel.TabIndex = 13;
            this.NumberOfStepsLabel.Text = "Number of recipe steps";
            // 
            // RecipeNumberLabel
            // 
            this.RecipeNumberLabel.AutoSize = true;
            this.RecipeNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RecipeNumberLabel.Location = new System.Drawing.Point(18, 47);
            this.RecipeNumberLabel.Name = "RecipeNumberLabel";
            this.RecipeNumberLabel.Size = new System.Drawing.Size(79, 13);
            this.RecipeNumberLabel.TabIndex = 12;
            this.RecipeNumberLabel.Text = "Recipe number";
            // 
            // StepParametersDataGridView
            // 
            this.StepParametersDataGridView.AllowUserToAddRows = false;
            this.StepParametersDataGridView.AllowUserToDeleteRows = false;
            this.StepParametersDataGridView.AllowUserToResizeColumns = false;
            this.StepParametersDataGridView.AllowUserToResizeRows = false;
            this.StepParametersDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StepParametersDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StepParametersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StepParametersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StepColumn,
            this.StepTypeColumn,
            this.DurationColumn,
            this.SetpointColumn,
            this.RampModeColumn,
            this.RampRateColumn,
            this.FreqModeColumn,
            this.FrequencyColumn});
            this.StepParametersDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StepParametersDataGridView.Enabled = false;
            this.StepParametersDataGridView.Location = new System.Drawing.Point(0, 0);
            this.StepParametersDataGridView.Name = "StepParametersDataGridView";
            this.StepParametersDataGridView.RowHeadersVisible = false;
            this.StepParametersDataGridView.RowHeadersWidth = 50;
            this.StepParametersDataGridView.Size = new System.Drawing.Size(525, 302);
            this.StepParametersDataGridView.TabIndex = 18;
            this.StepParametersDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.StepParametersDataGridView_CellValueChanged);
            this.StepParametersDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.StepParametersDataGridView_EditingControlShowing);
            // 
            // StepColumn
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.StepColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.StepColumn.FillWeight = 50F;
            this.StepColumn.HeaderText = "Step";
            this.StepColumn.Name = "StepColumn";
            this.StepColumn.ReadOnly = true;
            // 
            // StepTypeColumn
            // 
            this.StepTypeColumn.HeaderText = "Step Type";
            this.StepTypeColumn.Name = "StepTypeColumn";
            this.StepTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DurationColumn
            // 
            this.DurationColumn.HeaderText = "Duration";
            this.DurationColumn.Name = "DurationColumn";
            this.DurationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetpointColumn
            // 
            this.SetpointColumn.HeaderText = "Setpoint";
            this.SetpointColumn.Name = "SetpointColumn";
            this.SetpointColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RampModeColumn
            // 
            this.RampModeColumn.HeaderText = "Ramp Mode";
            this.RampModeColumn.Name = "RampModeColumn";
            this.RampModeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RampRateColumn
            // 
            this.RampRateColumn.HeaderText = "Ramp Rate";
            this.RampRateColumn.Name = "RampRateColumn";
            this.RampRateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FreqModeColumn
            // 
            this.FreqModeColumn.HeaderText = "Freq Mode";
            this.FreqModeColumn.Name = "FreqModeColumn";
            this.FreqModeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrequencyColumn
            // 
            this.FrequencyColumn.HeaderText = "Frequency";
            this.FrequencyColumn.Name = "FrequencyColumn";
            this.FrequencyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InfoButton
            // 
            this.InfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InfoButton.Location = new System.Drawing.Point(6, 453);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(75, 23);
            this.InfoButton.TabIndex = 21;
            this.InfoButton.Text = "Info";
            this.InfoButton.UseVisualStyleBackColor = false;
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(456, 453);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 19;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // StepParametersDataGridViewPanel
            // 
            this.StepParametersDataGridViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StepParametersDataGridViewPanel.Controls.Add(this.StepParametersDataGridView);
            this.StepParametersDataGridViewPanel.Location = new System.Drawing.Point(6, 145);
            this.StepParametersDataGridViewPanel.Name = "StepParametersDataGridViewPanel";
            this.StepParametersDataGridViewPanel.Size = new System.Drawing.Size(525, 302);
            this.StepParametersDataGridViewPanel.TabIndex = 22;
            // 
            // RecipeParametersLabel
            // 
            this.RecipeParametersLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RecipeParametersLabel.AutoSize = true;
            this.RecipeParametersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RecipeParametersLabel.Location = new System.Drawing.Point(18, 129);
            this.RecipeParametersLabel.Name = "RecipeParametersLabel";
            this.RecipeParametersLabel.Size = new System.Drawing.Size(125, 13);
            this.RecipeParametersLabel.TabIndex = 23;
            this.RecipeParametersLabel.Text = "Recipe Step Parameters:";
            // 
            // EditRecipeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(537, 492);
            this.CloseBox = true;
            this.Controls.Add(this.RecipeParametersLabel);
            this.Controls.Add(this.StepParametersDataGridViewPanel);
            this.Controls.Add(this.InfoButton);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.NumIterationsUpDown);
            this.Controls.Add(this.NumStepsComboBox);
            this.Controls.Add(this.RecipeNumberComboBox);
            this.Controls.Add(this.NumberOfIterationsLabel);
            this.Controls.Add(this.NumberOfStepsLabel);
            this.Controls.Add(this.RecipeNumberLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRecipeForm";
            this.Text = "Edit Recipe";
            this.Controls.SetChildIndex(this.RecipeNumberLabel, 0);
            this.Controls.SetChildIndex(this.NumberOfStepsLabel, 0);
            this.Controls.SetChildIndex(this.NumberOfIterationsLabel, 0);
            this.Controls.SetChildIndex(this.RecipeNumberComboBox, 0);
            this.Controls.SetChildIndex(this.NumStepsComboBox, 0);
            this.Controls.SetChildIndex(this.NumIterationsUpDown, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.StepParametersDataGridViewPanel, 0);
            this.Controls.SetChildIndex(this.RecipeParametersLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepParametersDataGridView)).EndInit();
            this.StepParametersDataGridViewPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected VFP.Forms.BaseControls.AENumericUpDown NumIterationsUpDown;
        protected VFP.Forms.BaseControls.AEComboBox NumStepsComboBox;
        protected VFP.Forms.BaseControls.AEComboBox RecipeNumberComboBox;
        protected VFP.Forms.BaseControls.AELabel NumberOfIterationsLabel;
        protected VFP.Forms.BaseControls.AELabel NumberOfStepsLabel;
        protected VFP.Forms.BaseControls.AELabel RecipeNumberLabel;
        protected VFP.Forms.BaseControls.AEButton InfoButton;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AELabel RecipeParametersLabel;
        protected VFP.Forms.BaseControls.AEDataGridView StepParametersDataGridView;
        protected System.Windows.Forms.Panel StepParametersDataGridViewPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn StepColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StepTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DurationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetpointColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RampModeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RampRateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FreqModeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FrequencyColumn;
    }
}
