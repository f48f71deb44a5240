namespace VFP.Forms.EasyButton
{
    partial class EasyButtonForm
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
            // InitializeComponent never assigns components here, so it stays null and only the
            // base Dispose does any work.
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
            this.UpdateTemplatesButton = new VFP.Forms.BaseControls.AEButton();
            this.RunButton = new VFP.Forms.BaseControls.AEButton();
            this.StatusLabel = new VFP.Forms.BaseControls.AELabel();
            this.TemplateFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenFolderButton = new VFP.Forms.BaseControls.AEButton();
            this.SuspendLayout();
            // 
            // UpdateTemplatesButton
            // 
            this.UpdateTemplatesButton.Location = new System.Drawing.Point(63, 122);
            this.UpdateTemplatesButton.Name = "UpdateTemplatesButton";
            this.UpdateTemplatesButton.Size = new System.Drawing.Size(149, 23);
            this.UpdateTemplatesButton.TabIndex = 1;
            this.UpdateTemplatesButton.Text = "Update Tab Templates";
            this.UpdateTemplatesButton.UseVisualStyleBackColor = false;
            this.UpdateTemplatesButton.Click += new System.EventHandler(this.UpdateTemplatesButton_Click);
            // 
            // RunButton
            // 
            this.RunButton.Location = new System.Drawing.Point(63, 67);
            this.RunButton.Name = "RunButton";
            this.RunButton.Size = new System.Drawing.Size(149, 49);
            this.RunButton.TabIndex = 2;
            this.RunButton.Text = "Run Easy Button";
            this.RunButton.UseVisualStyleBackColor = false;
            this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoEllipsis = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StatusLabel.Location = new System.Drawing.Point(4, 202);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(274, 57);
            this.StatusLabel.TabIndex = 3;
            this.StatusLabel.Text = "Note: NVRAM variable saving is not implemented for this device.";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // OpenFolderButton
            // 
            this.OpenFolderButton.Location = new System.Drawing.Point(63, 151);
            this.OpenFolderButton.Name = "OpenFolderButton";
            this.OpenFolderButton.Size = new System.Drawing.Size(149, 23);
            this.OpenFolderButton.TabIndex = 4;
            this.OpenFolderButton.Text = "Open Easy Button Folder";
            this.OpenFolderButton.UseVisualStyleBackColor = false;
            this.OpenFolderButton.Click += new System.EventHandler(this.OpenFolderButton_Click);
            // 
            // EasyButtonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseBox = true;
            this.Controls.Add(this.OpenFolderButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.RunButton);
            this.Controls.Add(this.UpdateTemplatesButton);
            this.DisabledIconImage = global::VFP.Properties.Resources.EasyButton_Disabled;
            this.FormName = "EasyButton";
            this.IconImage = global::VFP.Properties.Resources.EasyButton;
            this.MaximizeBox = false;
            this.Name = "EasyButtonForm";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "Easy Button";
            this.Controls.SetChildIndex(this.UpdateTemplatesButton, 0);
            this.Controls.SetChildIndex(this.RunButton, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.OpenFolderButton, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region Controls

        /// <summary>
        /// Used by GetTabFiles both when the firmware folder is missing and when a chosen folder
        /// has no .tab files.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog TemplateFolderBrowserDialog;
        protected VFP.Forms.BaseControls.AEButton UpdateTemplatesButton;
        protected VFP.Forms.BaseControls.AEButton RunButton;
        /// <summary>
        /// Long status texts, such as the zip path, are cut with an ellipsis. The designer note
        /// shows until the first status update.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel StatusLabel;
        protected VFP.Forms.BaseControls.AEButton OpenFolderButton;

        #endregion
    }
}
