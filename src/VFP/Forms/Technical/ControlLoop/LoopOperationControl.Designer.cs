using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    partial class LoopOperationControl
    {
        private System.ComponentModel.IContainer components = null;

        protected BaseControls.AEGroupBox LoopControlGroupBox;
        protected BaseControls.AERadioButton ClosedLoopRadioButton;
        protected BaseControls.AERadioButton OpenLoopRadioButton;
        protected BaseControls.AEFlowLayoutPanel ControlLoopFlowLayoutPanel;
        protected BaseControls.AEButton ReadButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LoopControlGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.ClosedLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.OpenLoopRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.ControlLoopFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.LoopControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoopControlGroupBox
            // 
            this.LoopControlGroupBox.BorderWidth = 1F;
            this.LoopControlGroupBox.Controls.Add(this.ReadButton);
            this.LoopControlGroupBox.Controls.Add(this.ClosedLoopRadioButton);
            this.LoopControlGroupBox.Controls.Add(this.OpenLoopRadioButton);
            this.LoopControlGroupBox.Location = new System.Drawing.Point(0, 0);
            this.LoopControlGroupBox.Name = "LoopControlGroupBox";
            this.LoopControlGroupBox.Size = new System.Drawing.Size(201, 72);
            this.LoopControlGroupBox.TabIndex = 0;
            this.LoopControlGroupBox.TabStop = false;
            this.LoopControlGroupBox.Text = "Loop Operation";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(120, 40);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 2;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ClosedLoopRadioButton
            // 
            this.ClosedLoopRadioButton.AutoSize = true;
            this.ClosedLoopRadioButton.Location = new System.Drawing.Point(10, 43);
            this.ClosedLoopRadioButton.MonitorModeDependent = true;
            this.ClosedLoopRadioButton.Name = "ClosedLoopRadioButton";
            this.ClosedLoopRadioButton.Size = new System.Drawing.Size(83, 17);
            this.ClosedLoopRadioButton.TabIndex = 1;
            this.ClosedLoopRadioButton.TabStop = true;
            this.ClosedLoopRadioButton.Text = "Closed Loop";
            this.ClosedLoopRadioButton.UseVisualStyleBackColor = true;
            this.ClosedLoopRadioButton.CheckedChanged += new System.EventHandler(this.ClosedLoopRadioButton_CheckChanged);
            // 
            // OpenLoopRadioButton
            // 
            this.OpenLoopRadioButton.AutoSize = true;
            this.OpenLoopRadioButton.Location = new System.Drawing.Point(10, 20);
            this.OpenLoopRadioButton.MonitorModeDependent = true;
            this.OpenLoopRadioButton.Name = "OpenLoopRadioButton";
            this.OpenLoopRadioButton.Size = new System.Drawing.Size(77, 17);
            this.OpenLoopRadioButton.TabIndex = 0;
            this.OpenLoopRadioButton.TabStop = true;
            this.OpenLoopRadioButton.Text = "Open Loop";
            this.OpenLoopRadioButton.UseVisualStyleBackColor = true;
            this.OpenLoopRadioButton.CheckedChanged += new System.EventHandler(this.OpenLoopRadioButton_CheckChanged);
            // 
            // ControlLoopFlowLayoutPanel
            // 
            this.ControlLoopFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.ControlLoopFlowLayoutPanel.AutoSize = true;
            this.ControlLoopFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ControlLoopFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.ControlLoopFlowLayoutPanel.Location = new System.Drawing.Point(0, 78);
            this.ControlLoopFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ControlLoopFlowLayoutPanel.MaximumSize = new System.Drawing.Size(550, 0);
            this.ControlLoopFlowLayoutPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.ControlLoopFlowLayoutPanel.Name = "ControlLoopFlowLayoutPanel";
            this.ControlLoopFlowLayoutPanel.Size = new System.Drawing.Size(50, 50);
            this.ControlLoopFlowLayoutPanel.TabIndex = 1;
            this.ControlLoopFlowLayoutPanel.WrapContents = true;
            // 
            // LoopOperationControl
            // 
            this.AutoSize = true;
            this.Controls.Add(this.ControlLoopFlowLayoutPanel);
            this.Controls.Add(this.LoopControlGroupBox);
            this.MaximumSize = new System.Drawing.Size(550, 0);
            this.Name = "LoopOperationControl";
            this.Size = new System.Drawing.Size(500, 128);
            this.LoopControlGroupBox.ResumeLayout(false);
            this.LoopControlGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
