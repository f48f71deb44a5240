namespace VFP.Forms.Configuration.ArcManagement
{
    partial class ArcStatusCumulativeBeforeFaultControl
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
            this.ResetArcsBeforeFaultingCounterButton = new VFP.Forms.BaseControls.AEButton();
            this.ArcEventsBeforeFaultingTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.aeLabel1 = new VFP.Forms.BaseControls.AELabel();
            this.StatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.aeLabel1);
            this.StatusGroupBox.Controls.Add(this.ArcEventsBeforeFaultingTextBox);
            this.StatusGroupBox.Controls.Add(this.ResetArcsBeforeFaultingCounterButton);
            this.StatusGroupBox.Size = new System.Drawing.Size(345, 92);
            this.StatusGroupBox.Controls.SetChildIndex(this.CumulativeArcEventsLabel, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.CumulativeArcEventsTextBox, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.ResetButton, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.AutoRefreshCheckBox, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.ResetArcsBeforeFaultingCounterButton, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.ArcEventsBeforeFaultingTextBox, 0);
            this.StatusGroupBox.Controls.SetChildIndex(this.aeLabel1, 0);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(201, 72);
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(286, 17);
            this.ResetButton.Size = new System.Drawing.Size(53, 23);
            // 
            // CumulativeArcEventsTextBox
            // 
            this.CumulativeArcEventsTextBox.Location = new System.Drawing.Point(201, 20);
            this.CumulativeArcEventsTextBox.Size = new System.Drawing.Size(79, 20);
            // 
            // ResetArcsBeforeFaultingCounterButton
            // 
            this.ResetArcsBeforeFaultingCounterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetArcsBeforeFaultingCounterButton.Location = new System.Drawing.Point(286, 44);
            this.ResetArcsBeforeFaultingCounterButton.Name = "ResetArcsBeforeFaultingCounterButton";
            this.ResetArcsBeforeFaultingCounterButton.Size = new System.Drawing.Size(53, 23);
            this.ResetArcsBeforeFaultingCounterButton.TabIndex = 1;
            this.ResetArcsBeforeFaultingCounterButton.Text = "Reset";
            this.ResetArcsBeforeFaultingCounterButton.UseVisualStyleBackColor = false;
            this.ResetArcsBeforeFaultingCounterButton.Click += new System.EventHandler(this.ResetArcsBeforeFaultingCounterButton_Click);
            // 
            // ArcEventsBeforeFaultingTextBox
            // 
            this.ArcEventsBeforeFaultingTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcEventsBeforeFaultingTextBox.BackColor = System.Drawing.Color.Linen;
            this.ArcEventsBeforeFaultingTextBox.Location = new System.Drawing.Point(201, 46);
            this.ArcEventsBeforeFaultingTextBox.MonitorModeDependent = false;
            this.ArcEventsBeforeFaultingTextBox.Name = "ArcEventsBeforeFaultingTextBox";
            this.ArcEventsBeforeFaultingTextBox.ReadOnly = true;
            this.ArcEventsBeforeFaultingTextBox.Size = new System.Drawing.Size(79, 20);
            this.ArcEventsBeforeFaultingTextBox.TabIndex = 30;
            // 
            // aeLabel1
            // 
            this.aeLabel1.AutoSize = true;
            this.aeLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel1.Location = new System.Drawing.Point(19, 49);
            this.aeLabel1.Name = "aeLabel1";
            this.aeLabel1.Size = new System.Drawing.Size(133, 13);
            this.aeLabel1.TabIndex = 31;
            this.aeLabel1.Text = "Arc Events Before Faulting";
            // 
            // ArcStatusCumulativeBeforeFaultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArcStatusCumulativeBeforeFaultControl";
            this.Size = new System.Drawing.Size(345, 92);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private VFP.Forms.BaseControls.AETextBox ArcEventsBeforeFaultingTextBox;
        private VFP.Forms.BaseControls.AELabel aeLabel1;
        protected VFP.Forms.BaseControls.AEButton ResetArcsBeforeFaultingCounterButton;
    }
}
