namespace VFP.Forms.Statistics
{
    partial class StatisticsDisplayGammaSquaredDualPulsingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaximumState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaximumState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn AverageState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn AverageState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn StdDevState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn StdDevState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingMinimumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingMaximumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingAverageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingStdDevColumn;

        protected Forms.BaseControls.AEGroupBox StatisticsDisplayGroupBox;
        protected Forms.BaseControls.AELabel StandardDeviationLabel;
        protected Forms.BaseControls.AELabel AverageLabel;
        protected Forms.BaseControls.AELabel MaximumLabel;
        protected Forms.BaseControls.AELabel MinimumLabel;
        protected Forms.BaseControls.AEDataGridView StatisticDataGridView;
        protected Forms.BaseControls.AELabel FrequencyLabel;
        protected Forms.BaseControls.AELabel DeliveredPowerLabel;
        protected Forms.BaseControls.AELabel ReflectedPowerLabel;
        protected Forms.BaseControls.AELabel ForwardPowerLabel;
        protected Forms.BaseControls.AELabel BlankCornerLabel;
        protected Forms.BaseControls.AELabel PulsingDutyCycleLabel;
        protected Forms.BaseControls.AELabel PulsingFrequencyLabel;
        protected Forms.BaseControls.AELabel BlankSeperatorLabel;
        protected Forms.BaseControls.AEDataGridView PulsingStatisticDataGridView;
        protected Forms.BaseControls.AELabel PulsingLabel;
        protected Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
        protected Forms.BaseControls.AEButton RefreshButton;
        protected Forms.BaseControls.AELabel GammaSquaredLabel;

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
            this.StatisticsDisplayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GammaSquaredLabel = new VFP.Forms.BaseControls.AELabel();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.PulsingDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.BlankSeperatorLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingStatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.PulsingMinimumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingMaximumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingAverageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingStdDevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingLabel = new VFP.Forms.BaseControls.AELabel();
            this.BlankCornerLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.StandardDeviationLabel = new VFP.Forms.BaseControls.AELabel();
            this.AverageLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.MinimumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsDisplayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            this.StatisticsDisplayGroupBox.BorderWidth = 1F;
            this.StatisticsDisplayGroupBox.Controls.Add(this.GammaSquaredLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RefreshButton);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingDutyCycleLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingFrequencyLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankSeperatorLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingStatisticDataGridView);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankCornerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.FrequencyLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.StandardDeviationLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AverageLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.MaximumLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.MinimumLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.StatisticDataGridView);
            this.StatisticsDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsDisplayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            this.StatisticsDisplayGroupBox.Size = new System.Drawing.Size(713, 291);
            this.StatisticsDisplayGroupBox.TabIndex = 3;
            this.StatisticsDisplayGroupBox.TabStop = false;
            // 
            // GammaSquaredLabel
            // 
            this.GammaSquaredLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GammaSquaredLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.GammaSquaredLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaSquaredLabel.Location = new System.Drawing.Point(6, 143);
            this.GammaSquaredLabel.Name = "GammaSquaredLabel";
            this.GammaSquaredLabel.Size = new System.Drawing.Size(115, 22);
            this.GammaSquaredLabel.TabIndex = 16;
            this.GammaSquaredLabel.Text = "Gamma Squared";
            this.GammaSquaredLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(533, 266);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 15;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            this.AutoRefreshCheckBox.CheckedChanged += new System.EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(632, 262);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // PulsingDutyCycleLabel
            // 
            this.PulsingDutyCycleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingDutyCycleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingDutyCycleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingDutyCycleLabel.Location = new System.Drawing.Point(6, 228);
            this.PulsingDutyCycleLabel.Name = "PulsingDutyCycleLabel";
            this.PulsingDutyCycleLabel.Size = new System.Drawing.Size(115, 22);
            this.PulsingDutyCycleLabel.TabIndex = 14;
            this.PulsingDutyCycleLabel.Text = "Pulsing Duty Cycle (%)";
            this.PulsingDutyCycleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PulsingFrequencyLabel
            // 
            this.PulsingFrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingFrequencyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingFrequencyLabel.Location = new System.Drawing.Point(6, 206);
            this.PulsingFrequencyLabel.Name = "PulsingFrequencyLabel";
            this.PulsingFrequencyLabel.Size = new System.Drawing.Size(115, 22);
            this.PulsingFrequencyLabel.TabIndex = 13;
            this.PulsingFrequencyLabel.Text = "Pulsing Frequency (Hz)";
            this.PulsingFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BlankSeperatorLabel
            // 
            this.BlankSeperatorLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BlankSeperatorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.BlankSeperatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankSeperatorLabel.Location = new System.Drawing.Point(6, 165);
            this.BlankSeperatorLabel.Name = "BlankSeperatorLabel";
            this.BlankSeperatorLabel.Size = new System.Drawing.Size(115, 41);
            this.BlankSeperatorLabel.TabIndex = 12;
            this.BlankSeperatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulsingStatisticDataGridView
            // 
            this.PulsingStatisticDataGridView.AllowUserToAddRows = false;
            this.PulsingStatisticDataGridView.AllowUserToDeleteRows = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeColumns = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeRows = false;
            this.PulsingStatisticDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingStatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PulsingStatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.PulsingStatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PulsingStatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PulsingStatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PulsingMinimumColumn,
            this.PulsingMaximumColumn,
            this.PulsingAverageColumn,
            this.PulsingStdDevColumn});
            this.PulsingStatisticDataGridView.Location = new System.Drawing.Point(121, 189);
            this.PulsingStatisticDataGridView.Name = "PulsingStatisticDataGridView";
            this.PulsingStatisticDataGridView.RowHeadersVisible = false;
            this.PulsingStatisticDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.PulsingStatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PulsingStatisticDataGridView.Size = new System.Drawing.Size(587, 65);
            this.PulsingStatisticDataGridView.TabIndex = 11;
            this.PulsingStatisticDataGridView.SelectionChanged += new System.EventHandler(this.PulsingStatisticDataGridView_SelectionChanged);
            // 
            // PulsingMinimumColumn
            // 
            this.PulsingMinimumColumn.HeaderText = "Minimum";
            this.PulsingMinimumColumn.Name = "PulsingMinimumColumn";
            // 
            // PulsingMaximumColumn
            // 
            this.PulsingMaximumColumn.HeaderText = "Maximum";
            this.PulsingMaximumColumn.Name = "PulsingMaximumColumn";
            // 
            // PulsingAverageColumn
            // 
            this.PulsingAverageColumn.HeaderText = "Average";
            this.PulsingAverageColumn.Name = "PulsingAverageColumn";
            // 
            // PulsingStdDevColumn
            // 
            this.PulsingStdDevColumn.HeaderText = "StandardDeviation";
            this.PulsingStdDevColumn.Name = "PulsingStdDevColumn";
            // 
            // PulsingLabel
            // 
            this.PulsingLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingLabel.Location = new System.Drawing.Point(121, 166);
            this.PulsingLabel.Name = "PulsingLabel";
            this.PulsingLabel.Size = new System.Drawing.Size(587, 23);
            this.PulsingLabel.TabIndex = 10;
            this.PulsingLabel.Text = "Pulsing";
            this.PulsingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BlankCornerLabel
            // 
            this.BlankCornerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BlankCornerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.BlankCornerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankCornerLabel.Location = new System.Drawing.Point(6, 16);
            this.BlankCornerLabel.Name = "BlankCornerLabel";
            this.BlankCornerLabel.Size = new System.Drawing.Size(115, 39);
            this.BlankCornerLabel.TabIndex = 9;
            this.BlankCornerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FrequencyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(6, 121);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(115, 22);
            this.FrequencyLabel.TabIndex = 8;
            this.FrequencyLabel.Text = "Frequency (kHz)";
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DeliveredPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(6, 99);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.DeliveredPowerLabel.TabIndex = 7;
            this.DeliveredPowerLabel.Text = "Delivered Power (W)";
            this.DeliveredPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ReflectedPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(6, 77);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ReflectedPowerLabel.TabIndex = 6;
            this.ReflectedPowerLabel.Text = "Reflected Power (W)";
            this.ReflectedPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ForwardPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerLabel.Location = new System.Drawing.Point(6, 55);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ForwardPowerLabel.TabIndex = 5;
            this.ForwardPowerLabel.Text = "Forward Power (W)";
            this.ForwardPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StandardDeviationLabel
            // 
            this.StandardDeviationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StandardDeviationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StandardDeviationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StandardDeviationLabel.Location = new System.Drawing.Point(560, 16);
            this.StandardDeviationLabel.Name = "StandardDeviationLabel";
            this.StandardDeviationLabel.Size = new System.Drawing.Size(148, 23);
            this.StandardDeviationLabel.TabIndex = 4;
            this.StandardDeviationLabel.Text = "Standard Deviation";
            this.StandardDeviationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AverageLabel
            // 
            this.AverageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AverageLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.AverageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AverageLabel.Location = new System.Drawing.Point(414, 16);
            this.AverageLabel.Name = "AverageLabel";
            this.AverageLabel.Size = new System.Drawing.Size(148, 23);
            this.AverageLabel.TabIndex = 3;
            this.AverageLabel.Text = "Average";
            this.AverageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaximumLabel
            // 
            this.MaximumLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MaximumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.MaximumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaximumLabel.Location = new System.Drawing.Point(267, 16);
            this.MaximumLabel.Name = "MaximumLabel";
            this.MaximumLabel.Size = new System.Drawing.Size(148, 23);
            this.MaximumLabel.TabIndex = 2;
            this.MaximumLabel.Text = "Maximum";
            this.MaximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MinimumLabel
            // 
            this.MinimumLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MinimumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.MinimumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinimumLabel.Location = new System.Drawing.Point(121, 16);
            this.MinimumLabel.Name = "MinimumLabel";
            this.MinimumLabel.Size = new System.Drawing.Size(148, 23);
            this.MinimumLabel.TabIndex = 1;
            this.MinimumLabel.Text = "Minimum";
            this.MinimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatisticDataGridView
            // 
            this.StatisticDataGridView.AllowUserToAddRows = false;
            this.StatisticDataGridView.AllowUserToDeleteRows = false;
            this.StatisticDataGridView.AllowUserToResizeColumns = false;
            this.StatisticDataGridView.AllowUserToResizeRows = false;
            this.StatisticDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.StatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MinimumState1Column,
            this.MinimumState0Column,
            this.MaximumState1Column,
            this.MaximumState0Column,
            this.AverageState1Column,
            this.AverageState0Column,
            this.StdDevState1Column,
            this.StdDevState0Column});
            this.StatisticDataGridView.Location = new System.Drawing.Point(121, 39);
            this.StatisticDataGridView.Name = "StatisticDataGridView";
            this.StatisticDataGridView.ReadOnly = true;
            this.StatisticDataGridView.RowHeadersVisible = false;
            this.StatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatisticDataGridView.Size = new System.Drawing.Size(587, 142);
            this.StatisticDataGridView.TabIndex = 0;
            this.StatisticDataGridView.SelectionChanged += new System.EventHandler(this.StatisticDataGridView_SelectionChanged);
            // 
            // MinimumState1Column
            // 
            this.MinimumState1Column.HeaderText = "State 1";
            this.MinimumState1Column.Name = "MinimumState1Column";
            this.MinimumState1Column.ReadOnly = true;
            // 
            // MinimumState0Column
            // 
            this.MinimumState0Column.HeaderText = "State 0";
            this.MinimumState0Column.Name = "MinimumState0Column";
            this.MinimumState0Column.ReadOnly = true;
            // 
            // MaximumState1Column
            // 
            this.MaximumState1Column.HeaderText = "State 1";
            this.MaximumState1Column.Name = "MaximumState1Column";
            this.MaximumState1Column.ReadOnly = true;
            // 
            // MaximumState0Column
            // 
            this.MaximumState0Column.HeaderText = "State 0";
            this.MaximumState0Column.Name = "MaximumState0Column";
            this.MaximumState0Column.ReadOnly = true;
            // 
            // AverageState1Column
            // 
            this.AverageState1Column.HeaderText = "State 1";
            this.AverageState1Column.Name = "AverageState1Column";
            this.AverageState1Column.ReadOnly = true;
            // 
            // AverageState0Column
            // 
            this.AverageState0Column.HeaderText = "State 0";
            this.AverageState0Column.Name = "AverageState0Column";
            this.AverageState0Column.ReadOnly = true;
            // 
            // StdDevState1Column
            // 
            this.StdDevState1Column.HeaderText = "State 1";
            this.StdDevState1Column.Name = "StdDevState1Column";
            this.StdDevState1Column.ReadOnly = true;
            // 
            // StdDevState0Column
            // 
            this.StdDevState0Column.HeaderText = "State 0";
            this.StdDevState0Column.Name = "StdDevState0Column";
            this.StdDevState0Column.ReadOnly = true;
            // 
            // StatisticsDisplayGammaSquaredDualPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsDisplayGroupBox);
            this.Name = "StatisticsDisplayGammaSquaredDualPulsingControl";
            this.Size = new System.Drawing.Size(713, 291);
            this.StatisticsDisplayGroupBox.ResumeLayout(false);
            this.StatisticsDisplayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
