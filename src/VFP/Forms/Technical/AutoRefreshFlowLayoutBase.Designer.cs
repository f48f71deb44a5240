namespace VFP.Forms.Technical
{
    partial class AutoRefreshFlowLayoutBase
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
            this.TechnicalControlsFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.SuspendLayout();
            // 
            // TechnicalControlsFlowLayoutPanel
            // 
            this.TechnicalControlsFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.Center;
            this.TechnicalControlsFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TechnicalControlsFlowLayoutPanel.AutoSize = true;
            this.TechnicalControlsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TechnicalControlsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TechnicalControlsFlowLayoutPanel.Location = new System.Drawing.Point(242, 215);
            this.TechnicalControlsFlowLayoutPanel.MaximumSize = new System.Drawing.Size(585, 530);
            this.TechnicalControlsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(100, 100);
            this.TechnicalControlsFlowLayoutPanel.Name = "TechnicalControlsFlowLayoutPanel";
            this.TechnicalControlsFlowLayoutPanel.Size = new System.Drawing.Size(100, 100);
            this.TechnicalControlsFlowLayoutPanel.TabIndex = 0;
            this.TechnicalControlsFlowLayoutPanel.Resize += new System.EventHandler(this.TechnicalControlsFlowLayoutPanel_Resize);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(397, 497);
            this.AutoRefreshCheckBox.MonitorModeDependent = false;
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 1;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(493, 493);
            this.RefreshButton.MonitorModeDependent = false;
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 2;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // AutoRefreshFlowLayoutBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Controls.Add(this.TechnicalControlsFlowLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "AutoRefreshFlowLayoutBase";
            this.Size = new System.Drawing.Size(585, 530);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected VFP.Forms.BaseControls.AEFlowLayoutPanel TechnicalControlsFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
        protected VFP.Forms.BaseControls.AEButton RefreshButton;
    }
}
