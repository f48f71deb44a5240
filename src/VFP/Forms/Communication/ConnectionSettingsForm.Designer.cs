using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;

namespace VFP.Forms.Communication
{
    partial class ConnectionSettingsForm
    {
        protected static List<UserControl> commParamControls = new List<UserControl>()
        {
            new SerialConnectionParamUserControl(),
            new EthernetConnectionParamUserControl(),
            new GatewayConnectionParamUserControl(),
            new USBConnectionParamUserControl()
        };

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DeviceNamePanel = new System.Windows.Forms.Panel();
            this.DeviceNameLabel = new AELabel();
            this.DeviceNameTextBox = new AETextBox();
            this.CommModeUserControl = new CommunicationModeUserControl();
            this.CommSettingsUserControl = new CommunicationSettingsUserControl();
            this.UpdateButton = new AEButton();
            this.OKButton = new AEButton();
            this.CancelButton1 = new AEButton();
            this.DeviceGroupDataGridView = new AEDataGridView();
            this.DeviceNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommModeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParametersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.CommParamsFlowLayoutPanel = new AEFlowLayoutPanel();
            this.ConnectionSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.DeviceNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceGroupDataGridView)).BeginInit();
            this.ParametersTableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ConnectionSettingsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeviceNamePanel
            // 
            this.DeviceNamePanel.Controls.Add(this.DeviceNameLabel);
            this.DeviceNamePanel.Controls.Add(this.DeviceNameTextBox);
            this.DeviceNamePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DeviceNamePanel.Location = new System.Drawing.Point(3, 3);
            this.DeviceNamePanel.Name = "DeviceNamePanel";
            this.DeviceNamePanel.Size = new System.Drawing.Size(268, 30);
            this.DeviceNamePanel.TabIndex = 7;
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeviceNameLabel.Location = new System.Drawing.Point(3, 6);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new System.Drawing.Size(35, 13);
            this.DeviceNameLabel.TabIndex = 6;
            this.DeviceNameLabel.Text = "Name";
            // 
            // DeviceNameTextBox
            // 
            this.DeviceNameTextBox.Location = new System.Drawing.Point(82, 3);
            this.DeviceNameTextBox.MonitorModeDependent = false;
            this.DeviceNameTextBox.Name = "DeviceNameTextBox";
            this.DeviceNameTextBox.Size = new System.Drawing.Size(183, 20);
            this.DeviceNameTextBox.TabIndex = 5;
            // 
            // CommModeUserControl
            // 
            this.CommModeUserControl.AutoSize = true;
            this.CommModeUserControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CommModeUserControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommModeUserControl.Location = new System.Drawing.Point(3, 39);
            this.CommModeUserControl.MaximumSize = new System.Drawing.Size(265, 0);
            this.CommModeUserControl.MinimumSize = new System.Drawing.Size(0, 10);
            this.CommModeUserControl.Name = "CommModeUserControl";
            this.CommModeUserControl.Size = new System.Drawing.Size(265, 22);
            this.CommModeUserControl.TabIndex = 0;
            this.CommModeUserControl.CommModeSelected += new CommunicationModeUserControl.CommModeSelectedHandler(this.CommModeUserControl_CommModeSelected);
            // 
            // CommSettingsUserControl
            // 
            this.CommSettingsUserControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommSettingsUserControl.Location = new System.Drawing.Point(3, 67);
            this.CommSettingsUserControl.Name = "CommSettingsUserControl";
            this.CommSettingsUserControl.Size = new System.Drawing.Size(268, 115);
            this.CommSettingsUserControl.TabIndex = 1;

            // 
            // UpdateButton
            // 
            this.UpdateButton.Location = new System.Drawing.Point(191, 3);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(75, 24);
            this.UpdateButton.TabIndex = 1;
            this.UpdateButton.Text = "Update";
            this.UpdateButton.UseVisualStyleBackColor = false;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(110, 3);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 24);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new System.Drawing.Point(29, 3);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 24);
            this.CancelButton1.TabIndex = 0;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = false;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton2_Click);
            // 
            // DeviceGroupDataGridView
            // 
            this.DeviceGroupDataGridView.AllowUserToAddRows = false;
            this.DeviceGroupDataGridView.AllowUserToDeleteRows = false;
            this.DeviceGroupDataGridView.AllowUserToResizeRows = false;
            this.DeviceGroupDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DeviceGroupDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(225,200,170);
            this.DeviceGroupDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DeviceGroupDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceNumColumn,
            this.NameColumn,
            this.CommModeColumn});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DeviceGroupDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.DeviceGroupDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceGroupDataGridView.Location = new System.Drawing.Point(281, 3);
            this.DeviceGroupDataGridView.MultiSelect = false;
            this.DeviceGroupDataGridView.Name = "DeviceGroupDataGridView";
            this.DeviceGroupDataGridView.ReadOnly = true;
            this.DeviceGroupDataGridView.RowHeadersVisible = false;
            this.DeviceGroupDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DeviceGroupDataGridView.Size = new System.Drawing.Size(343, 274);
            this.DeviceGroupDataGridView.TabIndex = 9;
            this.DeviceGroupDataGridView.SelectionChanged += new System.EventHandler(this.DeviceGroupDataGridView_RowSelected);
            // 
            // DeviceNumColumn
            // 
            this.DeviceNumColumn.HeaderText = "Device #";
            this.DeviceNumColumn.Name = "DeviceNumColumn";
            this.DeviceNumColumn.ReadOnly = true;
            this.DeviceNumColumn.Width = 75;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Width = 59;
            // 
            // CommModeColumn
            // 
            this.CommModeColumn.HeaderText = "Comm Mode";
            this.CommModeColumn.Name = "CommModeColumn";
            this.CommModeColumn.ReadOnly = true;
            this.CommModeColumn.Width = 90;
            // 
            // ParametersTableLayoutPanel
            // 
            this.ParametersTableLayoutPanel.AutoSize = true;
            this.ParametersTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ParametersTableLayoutPanel.ColumnCount = 1;
            this.ParametersTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 274F));
            this.ParametersTableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 0, 4);
            this.ParametersTableLayoutPanel.Controls.Add(this.CommModeUserControl, 0, 1);
            this.ParametersTableLayoutPanel.Controls.Add(this.DeviceNamePanel, 0, 0);
            this.ParametersTableLayoutPanel.Controls.Add(this.CommSettingsUserControl, 0, 3);
            this.ParametersTableLayoutPanel.Controls.Add(this.CommParamsFlowLayoutPanel, 0, 2);
            this.ParametersTableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.ParametersTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ParametersTableLayoutPanel.Name = "ParametersTableLayoutPanel";
            this.ParametersTableLayoutPanel.RowCount = 5;
            this.ParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ParametersTableLayoutPanel.Size = new System.Drawing.Size(274, 219);
            this.ParametersTableLayoutPanel.TabIndex = 9;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.UpdateButton);
            this.flowLayoutPanel1.Controls.Add(this.OKButton);
            this.flowLayoutPanel1.Controls.Add(this.CancelButton1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 187);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(269, 30);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // CommParamsFlowLayoutPanel
            // 
            this.CommParamsFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.CommParamsFlowLayoutPanel.AutoSize = true;
            this.CommParamsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CommParamsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommParamsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.CommParamsFlowLayoutPanel.Location = new System.Drawing.Point(0, 64);
            this.CommParamsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CommParamsFlowLayoutPanel.MaximumSize = new System.Drawing.Size(274, 269);
            this.CommParamsFlowLayoutPanel.Name = "CommParamsFlowLayoutPanel";
            this.CommParamsFlowLayoutPanel.Size = new System.Drawing.Size(274, 0);
            this.CommParamsFlowLayoutPanel.TabIndex = 11;
            this.CommParamsFlowLayoutPanel.WrapContents = true;
            // 
            // ConnectionSettingsTableLayoutPanel
            // 
            this.ConnectionSettingsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectionSettingsTableLayoutPanel.AutoSize = true;
            this.ConnectionSettingsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ConnectionSettingsTableLayoutPanel.ColumnCount = 2;
            this.ConnectionSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConnectionSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ConnectionSettingsTableLayoutPanel.Controls.Add(this.ParametersTableLayoutPanel, 0, 0);
            this.ConnectionSettingsTableLayoutPanel.Controls.Add(this.DeviceGroupDataGridView, 1, 0);
            this.ConnectionSettingsTableLayoutPanel.Location = new System.Drawing.Point(8, 23);
            this.ConnectionSettingsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ConnectionSettingsTableLayoutPanel.Name = "ConnectionSettingsTableLayoutPanel";
            this.ConnectionSettingsTableLayoutPanel.RowCount = 1;
            this.ConnectionSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ConnectionSettingsTableLayoutPanel.Size = new System.Drawing.Size(627, 280);
            this.ConnectionSettingsTableLayoutPanel.TabIndex = 0;
            // 
            // ConnectionSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(638, 327);
            this.CloseBox = true;
            this.Controls.Add(this.ConnectionSettingsTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "ConnectionSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(5, 34, 5, 5);
            this.Resizable = false;
            this.Text = "Connection Settings";
            this.Controls.SetChildIndex(this.ConnectionSettingsTableLayoutPanel, 0);
            this.DeviceNamePanel.ResumeLayout(false);
            this.DeviceNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceGroupDataGridView)).EndInit();
            this.ParametersTableLayoutPanel.ResumeLayout(false);
            this.ParametersTableLayoutPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ConnectionSettingsTableLayoutPanel.ResumeLayout(false);
            this.ConnectionSettingsTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected CommunicationModeUserControl CommModeUserControl;
        protected CommunicationSettingsUserControl CommSettingsUserControl;
        protected AETextBox DeviceNameTextBox;
        protected AELabel DeviceNameLabel;
        protected Panel DeviceNamePanel;
        protected AEDataGridView DeviceGroupDataGridView;
        protected AEButton UpdateButton;
        protected AEButton OKButton;
        protected AEButton CancelButton1;
        private DataGridViewTextBoxColumn DeviceNumColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn CommModeColumn;
        private TableLayoutPanel ParametersTableLayoutPanel;
        private FlowLayoutPanel flowLayoutPanel1;
        private AEFlowLayoutPanel CommParamsFlowLayoutPanel;
        private TableLayoutPanel ConnectionSettingsTableLayoutPanel;
    }
}
