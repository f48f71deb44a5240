namespace VFP.Forms.Workspace
{
    partial class WorkspaceForm2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.PictureBox LogoPictureBox;
        protected System.Windows.Forms.ContextMenuStrip AboutContextMenu;
        protected System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        protected System.Windows.Forms.ToolStripMenuItem supportedPartNumbersToolStripMenuItem1;
        protected System.Windows.Forms.Button NewDeviceButton;
        protected System.Windows.Forms.Button DeleteDeviceButton;
        protected System.Windows.Forms.Button ConnectionSettingsButton;
        protected System.Windows.Forms.Button ConnectDisconnectDeviceButton;
        protected System.Windows.Forms.Button AboutButton;
        private System.Windows.Forms.ToolTip ButtonsToolTip;
        private System.Windows.Forms.SaveFileDialog SaveWorkspaceFileDialog;
        private System.Windows.Forms.OpenFileDialog OpenWorkspaceFileDialog;
        private BaseControls.AEDataGridView WorkspaceDataGridView;
        private System.Windows.Forms.BindingSource WorkspaceBindingSource;
        private System.Windows.Forms.Timer RefreshTimer;
        private BaseControls.AEContextMenuStrip DeviceContextMenu;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ForceMappingColumn;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.AboutButton = new System.Windows.Forms.Button();
            this.DeleteDeviceButton = new System.Windows.Forms.Button();
            this.ConnectionSettingsButton = new System.Windows.Forms.Button();
            this.ConnectDisconnectDeviceButton = new System.Windows.Forms.Button();
            this.NewDeviceButton = new System.Windows.Forms.Button();
            this.AboutContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportedPartNumbersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SaveWorkspaceFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenWorkspaceFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.WorkspaceDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.DeviceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ForceMappingColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WorkspaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.DeviceContextMenu = new VFP.Forms.BaseControls.AEContextMenuStrip();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.AboutContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkspaceDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkspaceBindingSource)).BeginInit();
            this.DeviceContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogoPictureBox.BackgroundImage = global::VFP.Properties.Resources.AELogo_Transparent;
            this.LogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LogoPictureBox.Location = new System.Drawing.Point(583, 29);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(35, 25);
            this.LogoPictureBox.TabIndex = 4;
            this.LogoPictureBox.TabStop = false;
            // 
            // AboutButton
            // 
            this.AboutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AboutButton.BackgroundImage = global::VFP.Properties.Resources.InfoItalic;
            this.AboutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AboutButton.FlatAppearance.BorderSize = 0;
            this.AboutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AboutButton.Location = new System.Drawing.Point(545, 27);
            this.AboutButton.Margin = new System.Windows.Forms.Padding(0);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(30, 30);
            this.AboutButton.TabIndex = 1;
            this.ButtonsToolTip.SetToolTip(this.AboutButton, "About");
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // DeleteDeviceButton
            // 
            this.DeleteDeviceButton.BackgroundImage = global::VFP.Properties.Resources.Delete;
            this.DeleteDeviceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DeleteDeviceButton.FlatAppearance.BorderSize = 0;
            this.DeleteDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteDeviceButton.Location = new System.Drawing.Point(86, 27);
            this.DeleteDeviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.DeleteDeviceButton.Name = "DeleteDeviceButton";
            this.DeleteDeviceButton.Size = new System.Drawing.Size(30, 30);
            this.DeleteDeviceButton.TabIndex = 2;
            this.ButtonsToolTip.SetToolTip(this.DeleteDeviceButton, "Delete Device");
            this.DeleteDeviceButton.UseVisualStyleBackColor = true;
            this.DeleteDeviceButton.EnabledChanged += new System.EventHandler(this.DeleteDeviceButton_EnabledChanged);
            this.DeleteDeviceButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // ConnectionSettingsButton
            // 
            this.ConnectionSettingsButton.BackgroundImage = global::VFP.Properties.Resources.Settings;
            this.ConnectionSettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ConnectionSettingsButton.FlatAppearance.BorderSize = 0;
            this.ConnectionSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConnectionSettingsButton.Location = new System.Drawing.Point(116, 27);
            this.ConnectionSettingsButton.Margin = new System.Windows.Forms.Padding(0);
            this.ConnectionSettingsButton.Name = "ConnectionSettingsButton";
            this.ConnectionSettingsButton.Size = new System.Drawing.Size(30, 30);
            this.ConnectionSettingsButton.TabIndex = 1;
            this.ButtonsToolTip.SetToolTip(this.ConnectionSettingsButton, "Communication Settings");
            this.ConnectionSettingsButton.UseVisualStyleBackColor = true;
            this.ConnectionSettingsButton.EnabledChanged += new System.EventHandler(this.ConnectionSettingsButton_EnabledChanged);
            this.ConnectionSettingsButton.Click += new System.EventHandler(this.ConnectionSettingsButton_Click);
            // 
            // ConnectDisconnectDeviceButton
            // 
            this.ConnectDisconnectDeviceButton.BackgroundImage = global::VFP.Properties.Resources.Connect;
            this.ConnectDisconnectDeviceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ConnectDisconnectDeviceButton.FlatAppearance.BorderSize = 0;
            this.ConnectDisconnectDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConnectDisconnectDeviceButton.Location = new System.Drawing.Point(146, 27);
            this.ConnectDisconnectDeviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.ConnectDisconnectDeviceButton.Name = "ConnectDisconnectDeviceButton";
            this.ConnectDisconnectDeviceButton.Size = new System.Drawing.Size(30, 30);
            this.ConnectDisconnectDeviceButton.TabIndex = 0;
            this.ButtonsToolTip.SetToolTip(this.ConnectDisconnectDeviceButton, "Connect Device");
            this.ConnectDisconnectDeviceButton.UseVisualStyleBackColor = true;
            this.ConnectDisconnectDeviceButton.EnabledChanged += new System.EventHandler(this.ConnectDisconnectDeviceButton_EnabledChanged);
            this.ConnectDisconnectDeviceButton.Click += new System.EventHandler(this.ConnectDisconnectButton_Click);
            // 
            // NewDeviceButton
            // 
            this.NewDeviceButton.BackgroundImage = global::VFP.Properties.Resources.AddDevice;
            this.NewDeviceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewDeviceButton.FlatAppearance.BorderSize = 0;
            this.NewDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewDeviceButton.Location = new System.Drawing.Point(51, 27);
            this.NewDeviceButton.Margin = new System.Windows.Forms.Padding(0);
            this.NewDeviceButton.Name = "NewDeviceButton";
            this.NewDeviceButton.Size = new System.Drawing.Size(35, 30);
            this.NewDeviceButton.TabIndex = 0;
            this.ButtonsToolTip.SetToolTip(this.NewDeviceButton, "New Device");
            this.NewDeviceButton.UseVisualStyleBackColor = true;
            this.NewDeviceButton.EnabledChanged += new System.EventHandler(this.NewDeviceButton_EnabledChanged);
            this.NewDeviceButton.Click += new System.EventHandler(this.NewDeviceButton_Click);
            // 
            // AboutContextMenu
            // 
            this.AboutContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.AboutContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.supportedPartNumbersToolStripMenuItem1});
            this.AboutContextMenu.Name = "contextMenuStrip1";
            this.AboutContextMenu.Size = new System.Drawing.Size(206, 48);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // supportedPartNumbersToolStripMenuItem1
            // 
            this.supportedPartNumbersToolStripMenuItem1.Name = "supportedPartNumbersToolStripMenuItem1";
            this.supportedPartNumbersToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.supportedPartNumbersToolStripMenuItem1.Text = "Supported Part Numbers";
            this.supportedPartNumbersToolStripMenuItem1.Click += new System.EventHandler(this.supportedPartNumbersToolStripMenuItem1_Click);
            // 
            // WorkspaceDataGridView
            // 
            this.WorkspaceDataGridView.AllowUserToAddRows = false;
            this.WorkspaceDataGridView.AllowUserToDeleteRows = false;
            this.WorkspaceDataGridView.AllowUserToResizeRows = false;
            this.WorkspaceDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WorkspaceDataGridView.AutoGenerateColumns = false;
            this.WorkspaceDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.WorkspaceDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.WorkspaceDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.WorkspaceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WorkspaceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceNameColumn,
            this.CommColumn,
            this.StatusColumn,
            this.ForceMappingColumn});
            this.WorkspaceDataGridView.DataSource = this.WorkspaceBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.WorkspaceDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.WorkspaceDataGridView.Location = new System.Drawing.Point(51, 57);
            this.WorkspaceDataGridView.Name = "WorkspaceDataGridView";
            this.WorkspaceDataGridView.RowHeadersVisible = false;
            this.WorkspaceDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WorkspaceDataGridView.Size = new System.Drawing.Size(524, 87);
            this.WorkspaceDataGridView.TabIndex = 8;
            this.WorkspaceDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WorkspaceDataGridView_CellDoubleClick);
            this.WorkspaceDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.WorkspaceDataGridView_CellFormatting);
            this.WorkspaceDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.WorkspaceDataGridView_CellValueChanged);
            this.WorkspaceDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.WorkspaceDataGridView_CurrentCellDirtyStateChanged);
            this.WorkspaceDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.WorkspaceDataGridView_DataError);
            this.WorkspaceDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.WorkspaceDataGridView_RowsAdded);
            this.WorkspaceDataGridView.SelectionChanged += new System.EventHandler(this.WorkspaceDataGridView_SelectionChanged);
            this.WorkspaceDataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkspaceDataGridView_MouseClick);
            // 
            // DeviceNameColumn
            // 
            this.DeviceNameColumn.DataPropertyName = "Name";
            this.DeviceNameColumn.HeaderText = "Name";
            this.DeviceNameColumn.Name = "DeviceNameColumn";
            this.DeviceNameColumn.ReadOnly = true;
            this.DeviceNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CommColumn
            // 
            this.CommColumn.DataPropertyName = "CommDetail";
            this.CommColumn.HeaderText = "Comm";
            this.CommColumn.Name = "CommColumn";
            this.CommColumn.ReadOnly = true;
            this.CommColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StatusColumn
            // 
            this.StatusColumn.DataPropertyName = "ConnectionStatus";
            this.StatusColumn.HeaderText = "Status";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            this.StatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ForceMappingColumn
            // 
            this.ForceMappingColumn.DataPropertyName = "ForcedMapping";
            this.ForceMappingColumn.HeaderText = "Force Mapping";
            this.ForceMappingColumn.Name = "ForceMappingColumn";
            // 
            // WorkspaceBindingSource
            // 
            this.WorkspaceBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.WorkspaceBindingSource_ListChanged);
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Interval = 2000;
            this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // DeviceContextMenu
            // 
            this.DeviceContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.communicationSettingsToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.DeviceContextMenu.Name = "DeviceContextMenu";
            this.DeviceContextMenu.Size = new System.Drawing.Size(207, 70);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // communicationSettingsToolStripMenuItem
            // 
            this.communicationSettingsToolStripMenuItem.Name = "communicationSettingsToolStripMenuItem";
            this.communicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.communicationSettingsToolStripMenuItem.Text = "Communication Settings";
            this.communicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.communicationSettingsToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // WorkspaceForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(626, 150);
            this.CloseBox = true;
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.AboutButton);
            this.Controls.Add(this.DeleteDeviceButton);
            this.Controls.Add(this.NewDeviceButton);
            this.Controls.Add(this.ConnectionSettingsButton);
            this.Controls.Add(this.ConnectDisconnectDeviceButton);
            this.Controls.Add(this.WorkspaceDataGridView);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 150);
            this.Name = "WorkspaceForm2";
            this.Text = "WorkspaceForm";
            this.Controls.SetChildIndex(this.WorkspaceDataGridView, 0);
            this.Controls.SetChildIndex(this.ConnectDisconnectDeviceButton, 0);
            this.Controls.SetChildIndex(this.ConnectionSettingsButton, 0);
            this.Controls.SetChildIndex(this.NewDeviceButton, 0);
            this.Controls.SetChildIndex(this.DeleteDeviceButton, 0);
            this.Controls.SetChildIndex(this.AboutButton, 0);
            this.Controls.SetChildIndex(this.LogoPictureBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.AboutContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WorkspaceDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkspaceBindingSource)).EndInit();
            this.DeviceContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
