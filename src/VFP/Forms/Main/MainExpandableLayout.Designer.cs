namespace VFP.Forms.Main
{
    partial class MainExpandableLayout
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
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.ExpandCollapseButton = new VFP.Forms.BaseControls.AEButton();
            this.TitleLabel = new VFP.Forms.BaseControls.AELabel();
            this.FlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.TitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitlePanel
            // 
            this.TitlePanel.AutoSize = true;
            this.TitlePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TitlePanel.Controls.Add(this.ExpandCollapseButton);
            this.TitlePanel.Controls.Add(this.TitleLabel);
            this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitlePanel.Location = new System.Drawing.Point(0, 0);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.Size = new System.Drawing.Size(175, 20);
            this.TitlePanel.TabIndex = 0;
            // 
            // ExpandCollapseButton
            // 
            this.ExpandCollapseButton.BackgroundImage = global::VFP.Properties.Resources.Collapse;
            this.ExpandCollapseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ExpandCollapseButton.Location = new System.Drawing.Point(0, 0);
            this.ExpandCollapseButton.Name = "ExpandCollapseButton";
            this.ExpandCollapseButton.Size = new System.Drawing.Size(17, 17);
            this.ExpandCollapseButton.TabIndex = 1;
            this.ExpandCollapseButton.UseVisualStyleBackColor = true;
            this.ExpandCollapseButton.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // TitleLabel
            // 
            this.TitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.Location = new System.Drawing.Point(23, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(137, 16);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "ExpandableLayout";
            this.TitleLabel.Click += new System.EventHandler(this.TitleLabel_Click);
            // 
            // FlowLayoutPanel
            // 
            this.FlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.FlowLayoutPanel.AutoSize = true;
            this.FlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.FlowLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this.FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.FlowLayoutPanel.Name = "FlowLayoutPanel";
            this.FlowLayoutPanel.Size = new System.Drawing.Size(175, 0);
            this.FlowLayoutPanel.TabIndex = 1;
            this.FlowLayoutPanel.WrapContents = true;
            // 
            // MainExpandableLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.FlowLayoutPanel);
            this.Controls.Add(this.TitlePanel);
            this.MinimumSize = new System.Drawing.Size(175, 20);
            this.Name = "MainExpandableLayout";
            this.Size = new System.Drawing.Size(175, 20);
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel TitlePanel;
        private BaseControls.AELabel TitleLabel;
        protected BaseControls.AEButton ExpandCollapseButton;
        private BaseControls.AEFlowLayoutPanel FlowLayoutPanel;
    }
}
