namespace VFP.Forms.Configuration.Pulsing
{
    partial class SyncDelaySinglePulsingMinimalControl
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
            this.SyncDelayGroupBoxGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SyncInputDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncInputDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncDelayGroupBoxGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SyncDelayGroupBoxGroupBox
            // 
            this.SyncDelayGroupBoxGroupBox.BorderWidth = ((float)(1));
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayLabel);
            this.SyncDelayGroupBoxGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SyncDelayGroupBoxGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SyncDelayGroupBoxGroupBox.Name = "SyncDelayGroupBoxGroupBox";
            this.SyncDelayGroupBoxGroupBox.Size = new System.Drawing.Size(332, 49);
            this.SyncDelayGroupBoxGroupBox.TabIndex = 2;
            this.SyncDelayGroupBoxGroupBox.TabStop = false;
            this.SyncDelayGroupBoxGroupBox.Text = "Sync Delay";
            // 
            // SyncInputDelayNumUpDown
            // 
            this.SyncInputDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncInputDelayNumUpDown.Location = new System.Drawing.Point(206, 19);
            this.SyncInputDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.MonitorModeDependent = true;
            this.SyncInputDelayNumUpDown.Name = "SyncInputDelayNumUpDown";
            this.SyncInputDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SyncInputDelayNumUpDown.TabIndex = 6;
            this.SyncInputDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.ValueChanged += new System.EventHandler(this.SyncInputDelayNumUpDown_ValueChanged);
            // 
            // SyncInputDelayLabel
            // 
            this.SyncInputDelayLabel.AutoSize = true;
            this.SyncInputDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncInputDelayLabel.Location = new System.Drawing.Point(16, 21);
            this.SyncInputDelayLabel.Name = "SyncInputDelayLabel";
            this.SyncInputDelayLabel.Size = new System.Drawing.Size(108, 13);
            this.SyncInputDelayLabel.TabIndex = 5;
            this.SyncInputDelayLabel.Text = "Sync Input Delay (μs)";
            // 
            // SyncDelaySinglePulsingControl
            // 
            this.Controls.Add(this.SyncDelayGroupBoxGroupBox);
            this.Name = "SyncDelaySinglePulsingControl";
            this.Size = new System.Drawing.Size(332, 49);
            this.SyncDelayGroupBoxGroupBox.ResumeLayout(false);
            this.SyncDelayGroupBoxGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox SyncDelayGroupBoxGroupBox;
        protected BaseControls.AENumericUpDown SyncInputDelayNumUpDown;
        protected BaseControls.AELabel SyncInputDelayLabel;
    }
}
