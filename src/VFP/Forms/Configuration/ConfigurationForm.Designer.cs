using VFP.Forms.BaseControls;
using VFP.Properties;
using System.Windows.Forms;

namespace VFP.Forms.Configuration
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected AETabControl ConfigurationTabControl;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected Panel ButtonPanel;

        #region Designer Code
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
            this.ConfigurationTabControl = new VFP.Forms.BaseControls.AETabControl();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(7, 874);
            this.SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(919, 30);
            // 
            // ConfigurationTabControl
            // 
            this.ConfigurationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigurationTabControl.HotTrack = true;
            this.ConfigurationTabControl.ItemSize = new System.Drawing.Size(0, 18);
            this.ConfigurationTabControl.Location = new System.Drawing.Point(7, 38);
            this.ConfigurationTabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ConfigurationTabControl.Multiline = true;
            this.ConfigurationTabControl.Name = "ConfigurationTabControl";
            this.ConfigurationTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ConfigurationTabControl.SelectedIndex = 0;
            this.ConfigurationTabControl.Size = new System.Drawing.Size(919, 793);
            this.ConfigurationTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.ConfigurationTabControl.TabIndex = 1;
            this.ConfigurationTabControl.SelectedIndexChanged += new System.EventHandler(this.ConfigurationTabControl_SelectedIndexChanged);
            this.ConfigurationTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.ConfigurationTabControl_Selecting);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(707, 11);
            this.ReadButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(100, 28);
            this.ReadButton.TabIndex = 0;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(815, 11);
            this.SendButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(100, 28);
            this.SendButton.TabIndex = 2;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.SendButton);
            this.ButtonPanel.Controls.Add(this.ReadButton);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(7, 831);
            this.ButtonPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(919, 43);
            this.ButtonPanel.TabIndex = 3;
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(933, 910);
            this.CloseBox = true;
            this.Controls.Add(this.ConfigurationTabControl);
            this.Controls.Add(this.ButtonPanel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DisabledIconImage = global::VFP.Properties.Resources.Configuration_Disabled;
            this.FormName = "Configuration";
            this.IconImage = global::VFP.Properties.Resources.Configuration;
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.MaximizeBox = false;
            this.Name = "ConfigurationForm";
            this.Padding = new System.Windows.Forms.Padding(7, 38, 7, 6);
            this.Resizable = true;
            this.Text = "";
            this.VisibleChanged += new System.EventHandler(this.ConfigurationForm_VisibleChanged);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ConfigurationTabControl, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
