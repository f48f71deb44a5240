namespace VFP.Forms.Technical.DCFaultLog
{
    partial class DCFaultLogControl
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
            this.LatchedFaultStatusLogTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ClearLogButton = new VFP.Forms.BaseControls.AEButton();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.FaultLogRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.SuspendLayout();
            // 
            // LatchedFaultStatusLogTextBox
            // 
            this.LatchedFaultStatusLogTextBox.AutoSize = true;
            this.LatchedFaultStatusLogTextBox.Location = new System.Drawing.Point(3, 21);
            this.LatchedFaultStatusLogTextBox.Name = "LatchedFaultStatusLogTextBox";
            this.LatchedFaultStatusLogTextBox.Size = new System.Drawing.Size(134, 13);
            this.LatchedFaultStatusLogTextBox.TabIndex = 1;
            this.LatchedFaultStatusLogTextBox.Text = "Latched Fault / Status Log";
            // 
            // ClearLogButton
            // 
            this.ClearLogButton.Location = new System.Drawing.Point(365, 453);
            this.ClearLogButton.Name = "ClearLogButton";
            this.ClearLogButton.Size = new System.Drawing.Size(75, 23);
            this.ClearLogButton.TabIndex = 3;
            this.ClearLogButton.Text = "Clear Log";
            this.ClearLogButton.UseVisualStyleBackColor = false;
            this.ClearLogButton.Click += new System.EventHandler(this.ClearLogButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(446, 453);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // FaultLogRichTextBox
            // 
            this.FaultLogRichTextBox.AutoWordSelection = false;
            this.FaultLogRichTextBox.BulletIndent = 0;
            this.FaultLogRichTextBox.HideSelection = true;
            this.FaultLogRichTextBox.Lines = new string[0];
            this.FaultLogRichTextBox.Location = new System.Drawing.Point(6, 37);
            this.FaultLogRichTextBox.MaxLength = 2147483647;
            this.FaultLogRichTextBox.Multiline = true;
            this.FaultLogRichTextBox.Name = "FaultLogRichTextBox";
            this.FaultLogRichTextBox.ReadOnly = true;
            this.FaultLogRichTextBox.ScrollbarsVisible = true;
            this.FaultLogRichTextBox.Size = new System.Drawing.Size(353, 439);
            this.FaultLogRichTextBox.TabIndex = 5;
            this.FaultLogRichTextBox.WordWrap = false;
            // 
            // DCFaultLogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.FaultLogRichTextBox);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.ClearLogButton);
            this.Controls.Add(this.LatchedFaultStatusLogTextBox);
            this.Name = "DCFaultLogControl";
            this.Size = new System.Drawing.Size(525, 486);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private BaseControls.AELabel LatchedFaultStatusLogTextBox;
		private BaseControls.AEButton ClearLogButton;
		private BaseControls.AEButton RefreshButton;
		private BaseControls.AERichTextBox FaultLogRichTextBox;
	}
}
