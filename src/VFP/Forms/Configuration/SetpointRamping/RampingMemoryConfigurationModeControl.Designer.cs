using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    partial class RampingMemoryConfigurationModeControl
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
            this.ConfigurationModeComboBox = new AEComboBox();
            this.ConfigurationModeLabel = new AELabel();
            this.MemoryModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemoryModeGroupBox
            // 
            this.MemoryModeGroupBox.Controls.Add(this.ConfigurationModeLabel);
            this.MemoryModeGroupBox.Controls.Add(this.ConfigurationModeComboBox);
            this.MemoryModeGroupBox.Size = new System.Drawing.Size(346, 84);
            this.MemoryModeGroupBox.Text = "Ramping Configuration";
            this.MemoryModeGroupBox.Controls.SetChildIndex(this.MemoryModeComboBox, 0);
            this.MemoryModeGroupBox.Controls.SetChildIndex(this.ConfigurationModeComboBox, 0);
            this.MemoryModeGroupBox.Controls.SetChildIndex(this.MemoryModeLabel, 0);
            this.MemoryModeGroupBox.Controls.SetChildIndex(this.ConfigurationModeLabel, 0);
            // 
            // ConfigurationModeComboBox
            // 
            this.ConfigurationModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigurationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConfigurationModeComboBox.FormattingEnabled = true;
            this.ConfigurationModeComboBox.Items.AddRange(new object[] {
            "Legacy",
            "Dynamic"});
            this.ConfigurationModeComboBox.Location = new System.Drawing.Point(206, 51);
            this.ConfigurationModeComboBox.Name = "ConfigurationModeComboBox";
            this.ConfigurationModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.ConfigurationModeComboBox.TabIndex = 1;
            this.ConfigurationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ConfigurationModeComboBox_SelectedIndexChanged);
            // 
            // ConfigurationModeLabel
            // 
            this.ConfigurationModeLabel.AutoSize = true;
            this.ConfigurationModeLabel.Location = new System.Drawing.Point(6, 54);
            this.ConfigurationModeLabel.Name = "ConfigurationModeLabel";
            this.ConfigurationModeLabel.Size = new System.Drawing.Size(99, 13);
            this.ConfigurationModeLabel.TabIndex = 2;
            this.ConfigurationModeLabel.Text = "Configuration Mode";
            // 
            // RampingMemoryConfigurationModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RampingMemoryConfigurationModeControl";
            this.Size = new System.Drawing.Size(346, 84);
            this.MemoryModeGroupBox.ResumeLayout(false);
            this.MemoryModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Combobox for selecting ramping configuration
        /// </summary>
        protected AEComboBox ConfigurationModeComboBox;
        /// <summary>
        /// Label for combobox
        /// </summary>
        protected AELabel ConfigurationModeLabel;
    }
}
