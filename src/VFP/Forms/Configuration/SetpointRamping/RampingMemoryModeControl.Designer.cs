using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    partial class RampingMemoryModeControl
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
            this.MemoryModeGroupBox = new AEGroupBox();
            this.MemoryModeLabel = new AELabel();
            this.MemoryModeComboBox = new AEComboBox();
            this.MemoryModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemoryModeGroupBox
            // 
            this.MemoryModeGroupBox.Controls.Add(this.MemoryModeLabel);
            this.MemoryModeGroupBox.Controls.Add(this.MemoryModeComboBox);
            this.MemoryModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemoryModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MemoryModeGroupBox.Name = "MemoryModeGroupBox";
            this.MemoryModeGroupBox.Size = new System.Drawing.Size(346, 72);
            this.MemoryModeGroupBox.TabIndex = 0;
            this.MemoryModeGroupBox.TabStop = false;
            this.MemoryModeGroupBox.Text = "Memory Mode";
            // 
            // MemoryModeLabel
            // 
            this.MemoryModeLabel.AutoSize = true;
            this.MemoryModeLabel.Location = new System.Drawing.Point(6, 27);
            this.MemoryModeLabel.Name = "MemoryModeLabel";
            this.MemoryModeLabel.Size = new System.Drawing.Size(74, 13);
            this.MemoryModeLabel.TabIndex = 1;
            this.MemoryModeLabel.Text = "Memory Mode";
            // 
            // MemoryModeComboBox
            // 
            this.MemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MemoryModeComboBox.FormattingEnabled = true;
            this.MemoryModeComboBox.Items.AddRange(new object[] {
            "RAM",
            "NVRAM"});
            this.MemoryModeComboBox.Location = new System.Drawing.Point(206, 24);
            this.MemoryModeComboBox.Name = "MemoryModeComboBox";
            this.MemoryModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.MemoryModeComboBox.TabIndex = 0;
            this.MemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryModeComboBox_SelectedIndexChanged);
            // 
            // RampingMemoryModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MemoryModeGroupBox);
            this.Name = "RampingMemoryModeControl";
            this.Size = new System.Drawing.Size(346, 72);
            this.MemoryModeGroupBox.ResumeLayout(false);
            this.MemoryModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Groupbox control containing memory mode combobox
        /// </summary>
        protected AEGroupBox MemoryModeGroupBox;
        /// <summary>
        /// Label for combobox
        /// </summary>
        protected AELabel MemoryModeLabel;
        /// <summary>
        /// Combobox for selecting memory mode
        /// </summary>
        protected AEComboBox MemoryModeComboBox;
    }
}
