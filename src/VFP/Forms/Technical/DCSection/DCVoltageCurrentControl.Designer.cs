namespace VFP.Forms.Technical.DCSection
{
    partial class DCVoltageCurrentControl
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
            this.DCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DCCurrentTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCCurrentLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCGroupBox
            // 
            this.DCGroupBox.Controls.Add(this.DCCurrentTextBox);
            this.DCGroupBox.Controls.Add(this.DCCurrentLabel);
            this.DCGroupBox.Controls.Add(this.DCVoltageTextBox);
            this.DCGroupBox.Controls.Add(this.DCVoltageLabel);
            this.DCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCGroupBox.Name = "DCGroupBox";
            this.DCGroupBox.Size = new System.Drawing.Size(325, 85);
            this.DCGroupBox.TabIndex = 0;
            this.DCGroupBox.TabStop = false;
            this.DCGroupBox.Text = "DC";
            // 
            // DCCurrentTextBox
            // 
            this.DCCurrentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCCurrentTextBox.Location = new System.Drawing.Point(230, 53);
            this.DCCurrentTextBox.MonitorModeDependent = false;
            this.DCCurrentTextBox.Name = "DCCurrentTextBox";
            this.DCCurrentTextBox.ReadOnly = true;
            this.DCCurrentTextBox.Size = new System.Drawing.Size(75, 20);
            this.DCCurrentTextBox.TabIndex = 5;
            // 
            // DCCurrentLabel
            // 
            this.DCCurrentLabel.AutoSize = true;
            this.DCCurrentLabel.Location = new System.Drawing.Point(25, 56);
            this.DCCurrentLabel.Name = "DCCurrentLabel";
            this.DCCurrentLabel.Size = new System.Drawing.Size(59, 13);
            this.DCCurrentLabel.TabIndex = 4;
            this.DCCurrentLabel.Text = "DC Current";
            // 
            // DCVoltageTextBox
            // 
            this.DCVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCVoltageTextBox.Location = new System.Drawing.Point(230, 27);
            this.DCVoltageTextBox.MonitorModeDependent = false;
            this.DCVoltageTextBox.Name = "DCVoltageTextBox";
            this.DCVoltageTextBox.ReadOnly = true;
            this.DCVoltageTextBox.Size = new System.Drawing.Size(75, 20);
            this.DCVoltageTextBox.TabIndex = 3;
            // 
            // DCVoltageLabel
            // 
            this.DCVoltageLabel.AutoSize = true;
            this.DCVoltageLabel.Location = new System.Drawing.Point(25, 30);
            this.DCVoltageLabel.Name = "DCVoltageLabel";
            this.DCVoltageLabel.Size = new System.Drawing.Size(61, 13);
            this.DCVoltageLabel.TabIndex = 0;
            this.DCVoltageLabel.Text = "DC Voltage";
            // 
            // DCVoltageCurrentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.DCGroupBox);
            this.Name = "DCVoltageCurrentControl";
            this.Size = new System.Drawing.Size(325, 85);
            this.DCGroupBox.ResumeLayout(false);
            this.DCGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected BaseControls.AEGroupBox DCGroupBox;
        protected BaseControls.AELabel DCVoltageLabel;
        protected BaseControls.AETextBox DCVoltageTextBox;
        protected BaseControls.AETextBox DCCurrentTextBox;
        protected BaseControls.AELabel DCCurrentLabel;
    }
}
