namespace VFP.Forms.Statistics
{
    partial class StatisticsDisplayPulseSyncImpedanceControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Designer Generated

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

        private void InitializeComponent()
        {
            this.StatisticsDisplayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.XLabel = new VFP.Forms.BaseControls.AELabel();
            this.RLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaImaginaryLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaRealLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataGridViewPanel = new System.Windows.Forms.Panel();
            this.StatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.State1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.BlankCornerLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatisticsDisplayGroupBox.SuspendLayout();
            this.DataGridViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            this.StatisticsDisplayGroupBox.BorderWidth = 1F;
            this.StatisticsDisplayGroupBox.Controls.Add(this.XLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.GammaImaginaryLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.GammaRealLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.DataGridViewPanel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RefreshButton);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankCornerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.SetpointLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.StatisticsDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsDisplayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            this.StatisticsDisplayGroupBox.Size = new System.Drawing.Size(461, 278);
            this.StatisticsDisplayGroupBox.TabIndex = 3;
            this.StatisticsDisplayGroupBox.TabStop = false;
            // 
            // XLabel
            // 
            this.XLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.XLabel.Location = new System.Drawing.Point(6, 222);
            this.XLabel.Name = "XLabel";
            this.XLabel.Size = new System.Drawing.Size(115, 22);
            this.XLabel.TabIndex = 20;
            this.XLabel.Text = "X";
            this.XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RLabel
            // 
            this.RLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.RLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RLabel.Location = new System.Drawing.Point(6, 200);
            this.RLabel.Name = "RLabel";
            this.RLabel.Size = new System.Drawing.Size(115, 22);
            this.RLabel.TabIndex = 19;
            this.RLabel.Text = "R";
            this.RLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GammaImaginaryLabel
            // 
            this.GammaImaginaryLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.GammaImaginaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaImaginaryLabel.Location = new System.Drawing.Point(6, 178);
            this.GammaImaginaryLabel.Name = "GammaImaginaryLabel";
            this.GammaImaginaryLabel.Size = new System.Drawing.Size(115, 22);
            this.GammaImaginaryLabel.TabIndex = 18;
            this.GammaImaginaryLabel.Text = "Gamma Imaginary";
            this.GammaImaginaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GammaRealLabel
            // 
            this.GammaRealLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.GammaRealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaRealLabel.Location = new System.Drawing.Point(6, 156);
            this.GammaRealLabel.Name = "GammaRealLabel";
            this.GammaRealLabel.Size = new System.Drawing.Size(115, 22);
            this.GammaRealLabel.TabIndex = 17;
            this.GammaRealLabel.Text = "Gamma Real";
            this.GammaRealLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataGridViewPanel
            // 
            this.DataGridViewPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataGridViewPanel.Controls.Add(this.StatisticDataGridView);
            this.DataGridViewPanel.Location = new System.Drawing.Point(120, 39);
            this.DataGridViewPanel.Name = "DataGridViewPanel";
            this.DataGridViewPanel.Size = new System.Drawing.Size(335, 205);
            this.DataGridViewPanel.TabIndex = 16;
            // 
            // StatisticDataGridView
            // 
            this.StatisticDataGridView.AllowUserToAddRows = false;
            this.StatisticDataGridView.AllowUserToDeleteRows = false;
            this.StatisticDataGridView.AllowUserToResizeColumns = false;
            this.StatisticDataGridView.AllowUserToResizeRows = false;
            this.StatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StatisticDataGridView.ColumnHeadersHeight = 29;
            this.StatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.State1Column,
            this.State0Column});
            this.StatisticDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticDataGridView.Location = new System.Drawing.Point(0, 0);
            this.StatisticDataGridView.Name = "StatisticDataGridView";
            this.StatisticDataGridView.ReadOnly = true;
            this.StatisticDataGridView.RowHeadersVisible = false;
            this.StatisticDataGridView.RowHeadersWidth = 51;
            this.StatisticDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.StatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatisticDataGridView.Size = new System.Drawing.Size(335, 205);
            this.StatisticDataGridView.TabIndex = 0;
            this.StatisticDataGridView.SelectionChanged += new System.EventHandler(this.StatisticDataGridView_SelectionChanged);
            // 
            // State1Column
            // 
            this.State1Column.HeaderText = "State 1";
            this.State1Column.MinimumWidth = 6;
            this.State1Column.Name = "State1Column";
            this.State1Column.ReadOnly = true;
            // 
            // State0Column
            // 
            this.State0Column.HeaderText = "State 0";
            this.State0Column.MinimumWidth = 6;
            this.State0Column.Name = "State0Column";
            this.State0Column.ReadOnly = true;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(271, 247);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(95, 19);
            this.AutoRefreshCheckBox.TabIndex = 15;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            this.AutoRefreshCheckBox.CheckedChanged += new System.EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(380, 245);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BlankCornerLabel
            // 
            this.BlankCornerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.BlankCornerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankCornerLabel.Location = new System.Drawing.Point(6, 39);
            this.BlankCornerLabel.Name = "BlankCornerLabel";
            this.BlankCornerLabel.Size = new System.Drawing.Size(115, 29);
            this.BlankCornerLabel.TabIndex = 9;
            this.BlankCornerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointLabel.Location = new System.Drawing.Point(6, 134);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(115, 22);
            this.SetpointLabel.TabIndex = 8;
            this.SetpointLabel.Text = "Frequency (kHz)";
            this.SetpointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(6, 112);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.DeliveredPowerLabel.TabIndex = 7;
            this.DeliveredPowerLabel.Text = "Delivered Power (W)";
            this.DeliveredPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(6, 90);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ReflectedPowerLabel.TabIndex = 6;
            this.ReflectedPowerLabel.Text = "Reflected Power (W)";
            this.ReflectedPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerLabel.Location = new System.Drawing.Point(6, 68);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ForwardPowerLabel.TabIndex = 5;
            this.ForwardPowerLabel.Text = "Forward Power (W)";
            this.ForwardPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatisticsDisplayPulseSyncImpedanceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsDisplayGroupBox);
            this.Name = "StatisticsDisplayPulseSyncImpedanceControl";
            this.Size = new System.Drawing.Size(461, 278);
            this.StatisticsDisplayGroupBox.ResumeLayout(false);
            this.StatisticsDisplayGroupBox.PerformLayout();
            this.DataGridViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).EndInit();
            this.ResumeLayout(false);
        }



        #endregion

        protected BaseControls.AEGroupBox StatisticsDisplayGroupBox;
        protected BaseControls.AEDataGridView StatisticDataGridView;
        protected BaseControls.AELabel SetpointLabel;
        protected BaseControls.AELabel DeliveredPowerLabel;
        protected BaseControls.AELabel ReflectedPowerLabel;
        protected BaseControls.AELabel ForwardPowerLabel;
        protected BaseControls.AELabel BlankCornerLabel;
        protected BaseControls.AECheckBox AutoRefreshCheckBox;
        protected BaseControls.AEButton RefreshButton;
        private System.Windows.Forms.Panel DataGridViewPanel;
        protected BaseControls.AELabel GammaImaginaryLabel;
        protected BaseControls.AELabel GammaRealLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn State1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn State0Column;
        protected BaseControls.AELabel XLabel;
        protected BaseControls.AELabel RLabel;
    }
}
