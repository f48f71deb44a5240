namespace VFP.Forms.Main
{
    partial class IndicatorBoxBaseControl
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
            this.IndicatorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.IndicatorBoxLabel = new VFP.Forms.BaseControls.AELabel();
            this.IndicatorsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ExpandCollapseButton = new VFP.Forms.BaseControls.AEButton();
            this.IndicatorsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // IndicatorsFlowLayoutPanel
            // 
            this.IndicatorsFlowLayoutPanel.AutoSize = true;
            this.IndicatorsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.IndicatorsFlowLayoutPanel.Location = new System.Drawing.Point(3, 26);
            this.IndicatorsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.IndicatorsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.Name = "IndicatorsFlowLayoutPanel";
            this.IndicatorsFlowLayoutPanel.Size = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.TabIndex = 2;
            this.IndicatorsFlowLayoutPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.IndicatorsFlowLayoutPanel_Layout);
            // 
            // IndicatorBoxLabel
            // 
            this.IndicatorBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IndicatorBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IndicatorBoxLabel.Location = new System.Drawing.Point(21, 5);
            this.IndicatorBoxLabel.Name = "IndicatorBoxLabel";
            this.IndicatorBoxLabel.Size = new System.Drawing.Size(153, 21);
            this.IndicatorBoxLabel.TabIndex = 1;
            this.IndicatorBoxLabel.Text = "Indicator Box";
            // 
            // IndicatorsGroupBox
            // 
            this.IndicatorsGroupBox.AutoSize = true;
            this.IndicatorsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsGroupBox.BorderWidth = 1F;
            this.IndicatorsGroupBox.Controls.Add(this.ExpandCollapseButton);
            this.IndicatorsGroupBox.Controls.Add(this.IndicatorBoxLabel);
            this.IndicatorsGroupBox.Controls.Add(this.IndicatorsFlowLayoutPanel);
            this.IndicatorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndicatorsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IndicatorsGroupBox.MinimumSize = new System.Drawing.Size(125, 0);
            this.IndicatorsGroupBox.Name = "IndicatorsGroupBox";
            this.IndicatorsGroupBox.Size = new System.Drawing.Size(177, 81);
            this.IndicatorsGroupBox.TabIndex = 1;
            this.IndicatorsGroupBox.TabStop = false;
            // 
            // ExpandCollapseButton
            // 
            this.ExpandCollapseButton.BackgroundImage = global::VFP.Properties.Resources.Expand;
            this.ExpandCollapseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ExpandCollapseButton.Location = new System.Drawing.Point(6, 5);
            this.ExpandCollapseButton.Name = "ExpandCollapseButton";
            this.ExpandCollapseButton.Size = new System.Drawing.Size(17, 17);
            this.ExpandCollapseButton.TabIndex = 0;
            this.ExpandCollapseButton.UseVisualStyleBackColor = true;
            this.ExpandCollapseButton.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // IndicatorBoxBaseControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ControlName = "Indicator Box ";
            this.Controls.Add(this.IndicatorsGroupBox);
            this.Name = "IndicatorBoxBaseControl";
            this.Size = new System.Drawing.Size(177, 81);
            this.IndicatorsGroupBox.ResumeLayout(false);
            this.IndicatorsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected BaseControls.AEButton ExpandCollapseButton;
        protected BaseControls.AEGroupBox IndicatorsGroupBox;
        protected BaseControls.AELabel IndicatorBoxLabel;
        protected System.Windows.Forms.FlowLayoutPanel IndicatorsFlowLayoutPanel;
    }
}
