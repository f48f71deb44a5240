namespace VFP.Forms.SweepLog
{
    partial class SweepLogWithPSyncInputTrigger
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PsyncInputOffButton = new VFP.Forms.BaseControls.AEButton();
            this.PsyncInputOnButton = new VFP.Forms.BaseControls.AEButton();
            this.PsyncInputLED = new VFP.Forms.BaseControls.AELED();
            this.FunctionalityModeSelectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionalityModeSelectionGroupBox
            // 
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.PsyncInputOffButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.PsyncInputOnButton);
            this.FunctionalityModeSelectionGroupBox.Controls.Add(this.PsyncInputLED);
            this.FunctionalityModeSelectionGroupBox.Size = new System.Drawing.Size(449, 137);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SweepLogLED, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.FreqChangeLED, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SingleShotLED, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SweepLogFreezeButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SweepLogUnfreezeButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SingleShotOnButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.SingleShotOffButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.FreqChangeOnButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.FreqChangeOffButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.PsyncInputLED, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.PsyncInputOnButton, 0);
            this.FunctionalityModeSelectionGroupBox.Controls.SetChildIndex(this.PsyncInputOffButton, 0);
            // 
            // SweepLogDataGridPanel
            // 
            this.SweepLogDataGridPanel.Location = new System.Drawing.Point(6, 169);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 618);
            // 
            // PsyncInputOffButton
            // 
            this.PsyncInputOffButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PsyncInputOffButton.AutoSize = true;
            this.PsyncInputOffButton.Location = new System.Drawing.Point(363, 107);
            this.PsyncInputOffButton.Name = "PsyncInputOffButton";
            this.PsyncInputOffButton.Size = new System.Drawing.Size(75, 25);
            this.PsyncInputOffButton.TabIndex = 14;
            this.PsyncInputOffButton.Text = "OFF";
            this.PsyncInputOffButton.UseVisualStyleBackColor = false;
            this.PsyncInputOffButton.Click += new System.EventHandler(this.PsyncInputOffButton_Click);
            // 
            // PsyncInputOnButton
            // 
            this.PsyncInputOnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PsyncInputOnButton.AutoSize = true;
            this.PsyncInputOnButton.Location = new System.Drawing.Point(282, 107);
            this.PsyncInputOnButton.Name = "PsyncInputOnButton";
            this.PsyncInputOnButton.Size = new System.Drawing.Size(75, 25);
            this.PsyncInputOnButton.TabIndex = 13;
            this.PsyncInputOnButton.Text = "ON";
            this.PsyncInputOnButton.UseVisualStyleBackColor = false;
            this.PsyncInputOnButton.Click += new System.EventHandler(this.PsyncInputOnButton_Click);
            // 
            // PsyncInputLED
            // 
            this.PsyncInputLED.AutoSize = true;
            this.PsyncInputLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PsyncInputLED.Flashing = false;
            this.PsyncInputLED.FlashInterval = 1000D;
            this.PsyncInputLED.Location = new System.Drawing.Point(17, 104);
            this.PsyncInputLED.Name = "PsyncInputLED";
            this.PsyncInputLED.Size = new System.Drawing.Size(153, 22);
            this.PsyncInputLED.TabIndex = 12;
            this.PsyncInputLED.Text = "Psync Input Trigger Mode";
            // 
            // SweepLogWithPSyncInputTrigger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 645);
            this.CloseBox = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SweepLogWithPSyncInputTrigger";
            this.Text = "SweepLogWithPSyncInputTrigger";
            this.FunctionalityModeSelectionGroupBox.ResumeLayout(false);
            this.FunctionalityModeSelectionGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected VFP.Forms.BaseControls.AEButton PsyncInputOffButton;
        protected VFP.Forms.BaseControls.AEButton PsyncInputOnButton;
        protected VFP.Forms.BaseControls.AELED PsyncInputLED;
    }
}
