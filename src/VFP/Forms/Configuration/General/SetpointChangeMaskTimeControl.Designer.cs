namespace VFP.Forms.Configuration.General
{
    partial class SetpointChangeMaskTimeControl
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
            this.SetpointChangeMaskTimeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointChangeMaskTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointChangeMaskTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointChangeMaskTimeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointChangeMaskTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SetpointChangeMaskTimeGroupBox
            // 
            this.SetpointChangeMaskTimeGroupBox.Controls.Add(this.SetpointChangeMaskTimeNumUpDown);
            this.SetpointChangeMaskTimeGroupBox.Controls.Add(this.SetpointChangeMaskTimeLabel);
            this.SetpointChangeMaskTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetpointChangeMaskTimeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SetpointChangeMaskTimeGroupBox.Name = "SetpointChangeMaskTimeGroupBox";
            this.SetpointChangeMaskTimeGroupBox.Size = new System.Drawing.Size(366, 68);
            this.SetpointChangeMaskTimeGroupBox.TabIndex = 0;
            this.SetpointChangeMaskTimeGroupBox.TabStop = false;
            this.SetpointChangeMaskTimeGroupBox.Text = "Setpoint Change Mask Time";
            // 
            // SetpointChangeMaskTimeNumUpDown
            // 
            this.SetpointChangeMaskTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointChangeMaskTimeNumUpDown.Location = new System.Drawing.Point(240, 25);
            this.SetpointChangeMaskTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SetpointChangeMaskTimeNumUpDown.MonitorModeDependent = false;
            this.SetpointChangeMaskTimeNumUpDown.Name = "SetpointChangeMaskTimeNumUpDown";
            this.SetpointChangeMaskTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SetpointChangeMaskTimeNumUpDown.TabIndex = 1;
            this.SetpointChangeMaskTimeNumUpDown.ValueChanged += new System.EventHandler(this.SetpointChangeMaskTimeNumUpDown_ValueChanged);
            // 
            // SetpointChangeMaskTimeLabel
            // 
            this.SetpointChangeMaskTimeLabel.AutoSize = true;
            this.SetpointChangeMaskTimeLabel.Location = new System.Drawing.Point(12, 27);
            this.SetpointChangeMaskTimeLabel.Name = "SetpointChangeMaskTimeLabel";
            this.SetpointChangeMaskTimeLabel.Size = new System.Drawing.Size(163, 13);
            this.SetpointChangeMaskTimeLabel.TabIndex = 0;
            this.SetpointChangeMaskTimeLabel.Text = "Setpoint Change Mask Time (ms)";
            // 
            // SetpointChangeMaskTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SetpointChangeMaskTimeGroupBox);
            this.Name = "SetpointChangeMaskTimeControl";
            this.Size = new System.Drawing.Size(366, 68);
            this.SetpointChangeMaskTimeGroupBox.ResumeLayout(false);
            this.SetpointChangeMaskTimeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointChangeMaskTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox SetpointChangeMaskTimeGroupBox;
        protected BaseControls.AENumericUpDown SetpointChangeMaskTimeNumUpDown;
        protected BaseControls.AELabel SetpointChangeMaskTimeLabel;
    }
}
