using System;

namespace VFP.Forms.Monitor
{
    public partial class MonitorVariableControl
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
            this.VariableColorDialog = new System.Windows.Forms.ColorDialog();
            this.MonitorVariableGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.UnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.UnitsPerDivisionNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.UnitsPerDivisionLabel = new VFP.Forms.BaseControls.AELabel();
            this.ValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.VariableNameLabel = new VFP.Forms.BaseControls.AELabel();
            this.ChangeColorContextMenuStrip = new VFP.Forms.BaseControls.AEContextMenuStrip();
            this.changeColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MonitorVariableGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitsPerDivisionNumUpDown)).BeginInit();
            this.ChangeColorContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // VariableColorDialog
            // 
            this.VariableColorDialog.SolidColorOnly = true;
            // 
            // MonitorVariableGroupBox
            // 
            this.MonitorVariableGroupBox.BorderWidth = 1F;
            this.MonitorVariableGroupBox.Controls.Add(this.UnitLabel);
            this.MonitorVariableGroupBox.Controls.Add(this.OffsetNumUpDown);
            this.MonitorVariableGroupBox.Controls.Add(this.UnitsPerDivisionNumUpDown);
            this.MonitorVariableGroupBox.Controls.Add(this.OffsetLabel);
            this.MonitorVariableGroupBox.Controls.Add(this.UnitsPerDivisionLabel);
            this.MonitorVariableGroupBox.Controls.Add(this.ValueLabel);
            this.MonitorVariableGroupBox.Controls.Add(this.VariableNameLabel);
            this.MonitorVariableGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonitorVariableGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MonitorVariableGroupBox.Name = "MonitorVariableGroupBox";
            this.MonitorVariableGroupBox.Size = new System.Drawing.Size(172, 87);
            this.MonitorVariableGroupBox.TabIndex = 0;
            this.MonitorVariableGroupBox.TabStop = false;
            // 
            // UnitLabel
            // 
            this.UnitLabel.AutoSize = true;
            this.UnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UnitLabel.Location = new System.Drawing.Point(101, 21);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Size = new System.Drawing.Size(31, 13);
            this.UnitLabel.TabIndex = 7;
            this.UnitLabel.Text = "Units";
            // 
            // OffsetNumUpDown
            // 
            this.OffsetNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OffsetNumUpDown.Location = new System.Drawing.Point(76, 60);
            this.OffsetNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.OffsetNumUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.OffsetNumUpDown.MonitorModeDependent = false;
            this.OffsetNumUpDown.Name = "OffsetNumUpDown";
            this.OffsetNumUpDown.Size = new System.Drawing.Size(92, 20);
            this.OffsetNumUpDown.TabIndex = 6;
            this.OffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
            // 
            // UnitsPerDivisionNumUpDown
            // 
            this.UnitsPerDivisionNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UnitsPerDivisionNumUpDown.Location = new System.Drawing.Point(76, 37);
            this.UnitsPerDivisionNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.UnitsPerDivisionNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UnitsPerDivisionNumUpDown.MonitorModeDependent = false;
            this.UnitsPerDivisionNumUpDown.Name = "UnitsPerDivisionNumUpDown";
            this.UnitsPerDivisionNumUpDown.Size = new System.Drawing.Size(92, 20);
            this.UnitsPerDivisionNumUpDown.TabIndex = 5;
            this.UnitsPerDivisionNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UnitsPerDivisionNumUpDown.ValueChanged += new System.EventHandler(this.UnitsPerDivisionNumUpDown_ValueChanged);
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.AutoSize = true;
            this.OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OffsetLabel.Location = new System.Drawing.Point(6, 62);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(35, 13);
            this.OffsetLabel.TabIndex = 4;
            this.OffsetLabel.Text = "Offset";
            // 
            // UnitsPerDivisionLabel
            // 
            this.UnitsPerDivisionLabel.AutoSize = true;
            this.UnitsPerDivisionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UnitsPerDivisionLabel.Location = new System.Drawing.Point(6, 39);
            this.UnitsPerDivisionLabel.Name = "UnitsPerDivisionLabel";
            this.UnitsPerDivisionLabel.Size = new System.Drawing.Size(39, 13);
            this.UnitsPerDivisionLabel.TabIndex = 3;
            this.UnitsPerDivisionLabel.Text = "PerDiv";
            // 
            // ValueLabel
            // 
            this.ValueLabel.BackColor = System.Drawing.Color.White;
            this.ValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ValueLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValueLabel.Location = new System.Drawing.Point(9, 20);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(86, 14);
            this.ValueLabel.TabIndex = 2;
            this.ValueLabel.Text = "Value";
            this.ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VariableNameLabel
            // 
            this.VariableNameLabel.AutoSize = true;
            this.VariableNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VariableNameLabel.Location = new System.Drawing.Point(6, 6);
            this.VariableNameLabel.Name = "VariableNameLabel";
            this.VariableNameLabel.Size = new System.Drawing.Size(89, 13);
            this.VariableNameLabel.TabIndex = 1;
            this.VariableNameLabel.Text = "Variable Name";
            this.VariableNameLabel.Click += new System.EventHandler(this.VariableNameLabel_Click);
            this.VariableNameLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VariableNameLabel_MouseDown);
            // 
            // ChangeColorContextMenuStrip
            // 
            this.ChangeColorContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeColorToolStripMenuItem});
            this.ChangeColorContextMenuStrip.Name = "ChangeColorContextMenuStrip";
            this.ChangeColorContextMenuStrip.ShowImageMargin = false;
            this.ChangeColorContextMenuStrip.Size = new System.Drawing.Size(123, 26);
            // 
            // changeColorToolStripMenuItem
            // 
            this.changeColorToolStripMenuItem.Name = "changeColorToolStripMenuItem";
            this.changeColorToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.changeColorToolStripMenuItem.Text = "Change Color";
            this.changeColorToolStripMenuItem.Click += new System.EventHandler(this.changeColorToolStripMenuItem_Click);
            // 
            // MonitorVariableControl
            // 
            this.Controls.Add(this.MonitorVariableGroupBox);
            this.Name = "MonitorVariableControl";
            this.Size = new System.Drawing.Size(172, 87);
            this.MonitorVariableGroupBox.ResumeLayout(false);
            this.MonitorVariableGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitsPerDivisionNumUpDown)).EndInit();
            this.ChangeColorContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
