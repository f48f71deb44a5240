namespace VFP.Forms.Main
{
    partial class IndicatorBoxDualPulsingControl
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
            this.IndicatorBoxLabel = new VFP.Forms.BaseControls.AELabel();
            this.IndicatorsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ExpandCollapseButton = new VFP.Forms.BaseControls.AEButton();
            this.IndicatorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.StateHeaderPanel = new System.Windows.Forms.Panel();
            this.State0HeaderLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1HeaderLabel = new VFP.Forms.BaseControls.AELabel();
            this.IndicatorsGroupBox.SuspendLayout();
            this.IndicatorsFlowLayoutPanel.SuspendLayout();
            this.StateHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // IndicatorBoxLabel
            // 
            this.IndicatorBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IndicatorBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IndicatorBoxLabel.Location = new System.Drawing.Point(21, 5);
            this.IndicatorBoxLabel.Name = "IndicatorBoxLabel";
            this.IndicatorBoxLabel.Size = new System.Drawing.Size(151, 17);
            this.IndicatorBoxLabel.TabIndex = 1;
            this.IndicatorBoxLabel.Text = "Indicator Box";
            // 
            // IndicatorsGroupBox
            // 
            this.IndicatorsGroupBox.AutoSize = true;
            this.IndicatorsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsGroupBox.BorderWidth = 1F;
            this.IndicatorsGroupBox.Controls.Add(this.ExpandCollapseButton);
            this.IndicatorsGroupBox.Controls.Add(this.IndicatorsFlowLayoutPanel);
            this.IndicatorsGroupBox.Controls.Add(this.IndicatorBoxLabel);
            this.IndicatorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndicatorsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IndicatorsGroupBox.MinimumSize = new System.Drawing.Size(125, 0);
            this.IndicatorsGroupBox.Name = "IndicatorsGroupBox";
            this.IndicatorsGroupBox.Size = new System.Drawing.Size(175, 79);
            this.IndicatorsGroupBox.TabIndex = 1;
            this.IndicatorsGroupBox.TabStop = false;
            // 
            // ExpandCollapseButton
            // 
            this.ExpandCollapseButton.AutoSize = true;
            this.ExpandCollapseButton.BackgroundImage = global::VFP.Properties.Resources.Expand;
            this.ExpandCollapseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ExpandCollapseButton.Location = new System.Drawing.Point(6, 5);
            this.ExpandCollapseButton.Name = "ExpandCollapseButton";
            this.ExpandCollapseButton.Size = new System.Drawing.Size(17, 17);
            this.ExpandCollapseButton.TabIndex = 0;
            this.ExpandCollapseButton.UseVisualStyleBackColor = true;
            this.ExpandCollapseButton.Click += new System.EventHandler(this.ExpandCollapseButton_Click);
            // 
            // IndicatorsFlowLayoutPanel
            // 
            this.IndicatorsFlowLayoutPanel.AutoSize = true;
            this.IndicatorsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsFlowLayoutPanel.Controls.Add(this.StateHeaderPanel);
            this.IndicatorsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.IndicatorsFlowLayoutPanel.Location = new System.Drawing.Point(3, 26);
            this.IndicatorsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.IndicatorsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.Name = "IndicatorsFlowLayoutPanel";
            this.IndicatorsFlowLayoutPanel.Size = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.TabIndex = 2;
            this.IndicatorsFlowLayoutPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.IndicatorFlowLayoutPanel_Layout);
            // 
            // StateHeaderPanel
            // 
            this.StateHeaderPanel.Controls.Add(this.State0HeaderLabel);
            this.StateHeaderPanel.Controls.Add(this.State1HeaderLabel);
            this.StateHeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.StateHeaderPanel.Name = "StateHeaderPanel";
            this.StateHeaderPanel.Size = new System.Drawing.Size(49, 15);
            this.StateHeaderPanel.TabIndex = 12;
            // 
            // State0HeaderLabel
            // 
            this.State0HeaderLabel.AutoSize = true;
            this.State0HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State0HeaderLabel.Location = new System.Drawing.Point(20, 0);
            this.State0HeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.State0HeaderLabel.Name = "State0HeaderLabel";
            this.State0HeaderLabel.Size = new System.Drawing.Size(22, 13);
            this.State0HeaderLabel.TabIndex = 12;
            this.State0HeaderLabel.Text = "S0";
            // 
            // State1HeaderLabel
            // 
            this.State1HeaderLabel.AutoSize = true;
            this.State1HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.State1HeaderLabel.Location = new System.Drawing.Point(-2, 0);
            this.State1HeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.State1HeaderLabel.Name = "State1HeaderLabel";
            this.State1HeaderLabel.Size = new System.Drawing.Size(22, 13);
            this.State1HeaderLabel.TabIndex = 11;
            this.State1HeaderLabel.Text = "S1";
            // 
            // IndicatorBoxDualPulsingControl
            // 
            this.ControlName = "Indicator Box ";
            this.Controls.Add(this.IndicatorsGroupBox);
            this.Name = "IndicatorBoxDualPulsingControl";
            this.Size = new System.Drawing.Size(175, 79);
            this.IndicatorsGroupBox.ResumeLayout(false);
            this.IndicatorsGroupBox.PerformLayout();
            this.IndicatorsFlowLayoutPanel.ResumeLayout(false);
            this.StateHeaderPanel.ResumeLayout(false);
            this.StateHeaderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected BaseControls.AEButton ExpandCollapseButton;
        protected BaseControls.AEGroupBox IndicatorsGroupBox;
        protected BaseControls.AELabel IndicatorBoxLabel;
        protected System.Windows.Forms.FlowLayoutPanel IndicatorsFlowLayoutPanel;
        private BaseControls.AELabel State1HeaderLabel;
        private System.Windows.Forms.Panel StateHeaderPanel;
        private BaseControls.AELabel State0HeaderLabel;
    }
}
