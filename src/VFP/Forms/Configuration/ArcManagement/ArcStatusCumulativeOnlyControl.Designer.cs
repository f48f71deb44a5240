namespace VFP.Forms.Configuration.ArcManagement
{
    partial class ArcStatusCumulativeOnlyControl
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
            this.StatusGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.ResetButton = new VFP.Forms.BaseControls.AEButton();
            this.CumulativeArcEventsTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CumulativeArcEventsLabel = new System.Windows.Forms.Label();
            this.StatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.BorderWidth = 1F;
            this.StatusGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatusGroupBox.Controls.Add(this.ResetButton);
            this.StatusGroupBox.Controls.Add(this.CumulativeArcEventsTextBox);
            this.StatusGroupBox.Controls.Add(this.CumulativeArcEventsLabel);
            this.StatusGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new System.Drawing.Size(345, 79);
            this.StatusGroupBox.TabIndex = 0;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Status";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(152, 50);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 29;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // ResetButton
            // 
            this.ResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetButton.Location = new System.Drawing.Point(248, 46);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(75, 23);
            this.ResetButton.TabIndex = 28;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // CumulativeArcEventsTextBox
            // 
            this.CumulativeArcEventsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CumulativeArcEventsTextBox.BackColor = System.Drawing.Color.Linen;
            this.CumulativeArcEventsTextBox.Location = new System.Drawing.Point(223, 20);
            this.CumulativeArcEventsTextBox.MonitorModeDependent = false;
            this.CumulativeArcEventsTextBox.Name = "CumulativeArcEventsTextBox";
            this.CumulativeArcEventsTextBox.ReadOnly = true;
            this.CumulativeArcEventsTextBox.Size = new System.Drawing.Size(100, 20);
            this.CumulativeArcEventsTextBox.TabIndex = 27;
            // 
            // CumulativeArcEventsLabel
            // 
            this.CumulativeArcEventsLabel.AutoSize = true;
            this.CumulativeArcEventsLabel.Location = new System.Drawing.Point(19, 23);
            this.CumulativeArcEventsLabel.Name = "CumulativeArcEventsLabel";
            this.CumulativeArcEventsLabel.Size = new System.Drawing.Size(114, 13);
            this.CumulativeArcEventsLabel.TabIndex = 26;
            this.CumulativeArcEventsLabel.Text = "Cumulative Arc Events";
            // 
            // ArcStatusCumulativeOnlyControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.StatusGroupBox);
            this.Name = "ArcStatusCumulativeOnlyControl";
            this.Size = new System.Drawing.Size(345, 79);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox StatusGroupBox;
        protected VFP.Forms.BaseControls.AEButton ResetButton;
        protected VFP.Forms.BaseControls.AETextBox CumulativeArcEventsTextBox;
        protected System.Windows.Forms.Label CumulativeArcEventsLabel;
        protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
    }
}
