namespace VFP.Forms.EasyButton
{
    partial class TemplateFirmwareSelectForm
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
            // InitializeComponent never assigns components here, so only the base Dispose does any
            // work.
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
            this.SelectAllButton = new VFP.Forms.BaseControls.AEButton();
            this.DeselectAllButton = new VFP.Forms.BaseControls.AEButton();
            this.OKButton = new VFP.Forms.BaseControls.AEButton();
            this.CancelButton = new VFP.Forms.BaseControls.AEButton();
            this.SelectFirmwareLabel = new VFP.Forms.BaseControls.AELabel();
            this.TemplateTreeView = new VFP.Forms.BaseControls.AETreeView();
            this.SuspendLayout();
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllButton.Location = new System.Drawing.Point(6, 269);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(75, 23);
            this.SelectAllButton.TabIndex = 3;
            this.SelectAllButton.Text = "Select All";
            this.SelectAllButton.UseVisualStyleBackColor = false;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // DeselectAllButton
            // 
            this.DeselectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeselectAllButton.Location = new System.Drawing.Point(87, 269);
            this.DeselectAllButton.Name = "DeselectAllButton";
            this.DeselectAllButton.Size = new System.Drawing.Size(75, 23);
            this.DeselectAllButton.TabIndex = 4;
            this.DeselectAllButton.Text = "Deselect All";
            this.DeselectAllButton.UseVisualStyleBackColor = false;
            this.DeselectAllButton.Click += new System.EventHandler(this.DeselectAllButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(279, 269);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Location = new System.Drawing.Point(198, 269);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SelectFirmwareLabel
            // 
            this.SelectFirmwareLabel.AutoSize = true;
            this.SelectFirmwareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SelectFirmwareLabel.Location = new System.Drawing.Point(6, 33);
            this.SelectFirmwareLabel.Name = "SelectFirmwareLabel";
            this.SelectFirmwareLabel.Size = new System.Drawing.Size(191, 13);
            this.SelectFirmwareLabel.TabIndex = 7;
            this.SelectFirmwareLabel.Text = "Select firmware templates to download:";
            // 
            // TemplateTreeView
            // 
            this.TemplateTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TemplateTreeView.CheckBoxes = true;
            this.TemplateTreeView.Location = new System.Drawing.Point(6, 49);
            this.TemplateTreeView.Name = "TemplateTreeView";
            this.TemplateTreeView.Size = new System.Drawing.Size(348, 214);
            this.TemplateTreeView.TabIndex = 8;
            this.TemplateTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TemplateTreeView_NodeMouseClick);
            // 
            // TemplateFirmwareSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.CloseBox = true;
            this.Controls.Add(this.TemplateTreeView);
            this.Controls.Add(this.SelectFirmwareLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DeselectAllButton);
            this.Controls.Add(this.SelectAllButton);
            this.MinimumSize = new System.Drawing.Size(360, 300);
            this.Name = "TemplateFirmwareSelectForm";
            this.Text = "TemplateFirmwareSelectForm";
            this.Controls.SetChildIndex(this.SelectAllButton, 0);
            this.Controls.SetChildIndex(this.DeselectAllButton, 0);
            this.Controls.SetChildIndex(this.OKButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.SelectFirmwareLabel, 0);
            this.Controls.SetChildIndex(this.TemplateTreeView, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls
        private VFP.Forms.BaseControls.AEButton SelectAllButton;
        private VFP.Forms.BaseControls.AEButton DeselectAllButton;
        /// <summary>
        /// PopulateTree disables this when the template share cannot be found.
        /// </summary>
        private VFP.Forms.BaseControls.AEButton OKButton;
        private VFP.Forms.BaseControls.AEButton CancelButton;
        private VFP.Forms.BaseControls.AELabel SelectFirmwareLabel;
        /// <summary>
        /// Check boxes are on. The NodeMouseClick handler keeps device and firmware checks
        /// consistent, and OK reads the firmware checks into the selection list.
        /// </summary>
        private VFP.Forms.BaseControls.AETreeView TemplateTreeView;
        #endregion
    }
}
