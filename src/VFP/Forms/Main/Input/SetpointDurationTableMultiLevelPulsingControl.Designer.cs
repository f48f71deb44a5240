using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
    partial class SetpointDurationTableMultiLevelPulsingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEDataGridView SetpointDataGridView;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected System.Windows.Forms.TableLayoutPanel SetpointTableLayoutPanel;
        protected System.Windows.Forms.Panel SendReadButtonsPanel;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn StateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetpointColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DurationColumn;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetpointDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SetpointTableLayoutPanel = new TableLayoutPanel();
            this.SendReadButtonsPanel = new Panel();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();

            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SetpointTableLayoutPanel = new TableLayoutPanel();
            this.SendReadButtonsPanel = new System.Windows.Forms.Panel();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.StateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetpointColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDataGridView)).BeginInit();
            this.SetpointTableLayoutPanel.SuspendLayout();
            this.SendReadButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetpointDataGridView
            // 
            this.SetpointDataGridView.AllowUserToAddRows = false;
            this.SetpointDataGridView.AllowUserToDeleteRows = false;
            this.SetpointDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SetpointDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.SetpointDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SetpointDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SetpointDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StateColumn,
            this.SetpointColumn,
            this.DurationColumn});
            this.SetpointDataGridView.Location = new System.Drawing.Point(3, 3);
            this.SetpointDataGridView.Name = "SetpointDataGridView";
            this.SetpointDataGridView.RowHeadersVisible = false;
            this.SetpointDataGridView.Size = new System.Drawing.Size(282, 79);
            this.SetpointDataGridView.TabIndex = 0;
            this.SetpointDataGridView.ColumnHeadersHeightChanged += new System.EventHandler(this.SetpointDataGridView_ColumnHeadersHeightChanged);
            this.SetpointDataGridView.CellValueChanged += SetpointDataGridView_CellValueChanged;
            this.SetpointDataGridView.RowsAdded += SetpointDataGridView_RowsAdded;
            this.SetpointDataGridView.RowsRemoved += SetpointDataGridView_RowsRemoved;

            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(89, 0);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 24);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SetpointTableLayoutPanel
            // 
            this.SetpointTableLayoutPanel.AutoSize = true;
            this.SetpointTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SetpointTableLayoutPanel.ColumnCount = 1;
            this.SetpointTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SetpointTableLayoutPanel.Controls.Add(this.SetpointDataGridView, 0, 0);
            this.SetpointTableLayoutPanel.Controls.Add(this.SendReadButtonsPanel, 0, 1);
            this.SetpointTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SetpointTableLayoutPanel.Location = new System.Drawing.Point(6, 6);
            this.SetpointTableLayoutPanel.Name = "SetpointTableLayoutPanel";
            this.SetpointTableLayoutPanel.RowCount = 2;
            this.SetpointTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SetpointTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.SetpointTableLayoutPanel.Size = new System.Drawing.Size(288, 115);
            this.SetpointTableLayoutPanel.TabIndex = 2;
            // 
            // SendReadButtonsPanel
            // 
            this.SendReadButtonsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendReadButtonsPanel.Controls.Add(this.ReadButton);
            this.SendReadButtonsPanel.Controls.Add(this.SendButton);
            this.SendReadButtonsPanel.Location = new System.Drawing.Point(118, 88);
            this.SendReadButtonsPanel.Name = "SendReadButtonsPanel";
            this.SendReadButtonsPanel.Size = new System.Drawing.Size(167, 24);
            this.SendReadButtonsPanel.TabIndex = 3;
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(8, 0);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 24);
            this.SendButton.TabIndex = 2;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // StateColumn
            // 
            this.StateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.StateColumn.HeaderText = "State";
            this.StateColumn.Name = "StateColumn";
            this.StateColumn.ReadOnly = true;
            this.StateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StateColumn.Width = 37;
            // 
            // SetpointColumn
            // 
            this.SetpointColumn.HeaderText = "Setpoint";
            this.SetpointColumn.Name = "SetpointColumn";
            this.SetpointColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DurationColumn
            // 
            this.DurationColumn.HeaderText = "Duration (μs)";
            this.DurationColumn.Name = "DurationColumn";
            this.DurationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetpointDurationTableMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.SetpointTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "SetpointDurationTableMultiLevelPulsingControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(300, 127);
            this.EnabledChanged += new System.EventHandler(this.SetpointDurationTableMultiLevelPulsingControl_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDataGridView)).EndInit();
            this.SetpointTableLayoutPanel.ResumeLayout(false);
            this.SendReadButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
    }
}
