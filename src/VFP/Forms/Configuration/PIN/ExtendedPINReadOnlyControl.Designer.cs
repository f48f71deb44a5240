namespace VFP.Forms.Configuration.PIN
{
    partial class ExtendedPINReadOnlyControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.PINEntriesFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.PINTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PINLabel = new VFP.Forms.BaseControls.AELabel();
            this.SuspendLayout();
            // 
            // PINEntriesFlowLayoutPanel
            // 
            this.PINEntriesFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PINEntriesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PINEntriesFlowLayoutPanel.Location = new System.Drawing.Point(0, 50);
            this.PINEntriesFlowLayoutPanel.Name = "PINEntriesFlowLayoutPanel";
            this.PINEntriesFlowLayoutPanel.Size = new System.Drawing.Size(597, 380);
            this.PINEntriesFlowLayoutPanel.TabIndex = 0;
            // 
            // PINTextBox
            // 
            this.PINTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PINTextBox.BackColor = System.Drawing.Color.Linen;
            this.PINTextBox.Location = new System.Drawing.Point(197, 22);
            this.PINTextBox.MonitorModeDependent = false;
            this.PINTextBox.Name = "PINTextBox";
            this.PINTextBox.ReadOnly = true;
            this.PINTextBox.Size = new System.Drawing.Size(250, 22);
            this.PINTextBox.TabIndex = 0;
            // 
            // PINLabel
            // 
            this.PINLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PINLabel.AutoSize = true;
            this.PINLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PINLabel.Location = new System.Drawing.Point(156, 25);
            this.PINLabel.Name = "PINLabel";
            this.PINLabel.Size = new System.Drawing.Size(30, 17);
            this.PINLabel.TabIndex = 1;
            this.PINLabel.Text = "PIN";
            // 
            // ExtendedPINReadOnlyControl
            // 
            this.Controls.Add(this.PINLabel);
            this.Controls.Add(this.PINTextBox);
            this.Controls.Add(this.PINEntriesFlowLayoutPanel);
            this.Name = "PINReadOnlyControl";
            this.Padding = new System.Windows.Forms.Padding(0, 50, 0, 0);
            this.Size = new System.Drawing.Size(597, 430);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected VFP.Forms.BaseControls.AEFlowLayoutPanel PINEntriesFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AETextBox PINTextBox;
        protected VFP.Forms.BaseControls.AELabel PINLabel;
    }
}
