namespace VFP.Forms.Configuration.PIN
{
    partial class PINEntryReadOnlyControl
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
            this.EntryLabel = new VFP.Forms.BaseControls.AELabel();
            this.ValueTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SuspendLayout();
            // 
            // EntryLabel
            // 
            this.EntryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EntryLabel.AutoEllipsis = true;
            this.EntryLabel.Location = new System.Drawing.Point(172, 3);
            this.EntryLabel.Name = "EntryLabel";
            this.EntryLabel.Size = new System.Drawing.Size(159, 23);
            this.EntryLabel.TabIndex = 1;
            this.EntryLabel.Text = "Label";
            // 
            // ValueTextBox
            // 
            this.ValueTextBox.Location = new System.Drawing.Point(0, 0);
            this.ValueTextBox.MonitorModeDependent = false;
            this.ValueTextBox.Name = "ValueTextBox";
            this.ValueTextBox.ReadOnly = true;
            this.ValueTextBox.Size = new System.Drawing.Size(166, 20);
            this.ValueTextBox.TabIndex = 2;
            // 
            // PINEntryReadOnlyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.EntryLabel);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "PINEntryReadOnlyControl";
            this.Size = new System.Drawing.Size(331, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected VFP.Forms.BaseControls.AELabel EntryLabel;
        protected VFP.Forms.BaseControls.AETextBox ValueTextBox;
    }
}
