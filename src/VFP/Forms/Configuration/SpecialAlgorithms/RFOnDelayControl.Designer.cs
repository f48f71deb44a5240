namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    partial class RFOnDelayControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.RFOnDelayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DelayTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFOnDelayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RFOnDelayGroupBox
            // 
            this.RFOnDelayGroupBox.BorderWidth = 1.0F;
            this.RFOnDelayGroupBox.Controls.Add(this.DelayTimeNumUpDown);
            this.RFOnDelayGroupBox.Controls.Add(this.DelayTimeLabel);
            this.RFOnDelayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RFOnDelayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RFOnDelayGroupBox.Name = "RFOnDelayGroupBox";
            this.RFOnDelayGroupBox.Size = new System.Drawing.Size(308, 60);
            this.RFOnDelayGroupBox.TabIndex = 0;
            this.RFOnDelayGroupBox.TabStop = false;
            this.RFOnDelayGroupBox.Text = "RF On Delay";
            // 
            // DelayTimeNumUpDown
            // 
            this.DelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayTimeNumUpDown.Location = new System.Drawing.Point(205, 29);
            this.DelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DelayTimeNumUpDown.MonitorModeDependent = true;
            this.DelayTimeNumUpDown.Name = "DelayTimeNumUpDown";
            this.DelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DelayTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.DelayTimeNumUpDown.TabIndex = 1;
            this.DelayTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.DelayTimeNumUpDown_ValueChanged);
            // 
            // DelayTimeLabel
            // 
            this.DelayTimeLabel.AutoSize = true;
            this.DelayTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DelayTimeLabel.Location = new System.Drawing.Point(6, 31);
            this.DelayTimeLabel.Name = "DelayTimeLabel";
            this.DelayTimeLabel.Size = new System.Drawing.Size(82, 13);
            this.DelayTimeLabel.TabIndex = 0;
            this.DelayTimeLabel.Text = "Delay Time (ms)";
            // 
            // RFOnDelayControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RFOnDelayGroupBox);
            this.Name = "RFOnDelayControl";
            this.Size = new System.Drawing.Size(308, 60);
            this.RFOnDelayGroupBox.ResumeLayout(false);
            this.RFOnDelayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox RFOnDelayGroupBox;
        protected BaseControls.AENumericUpDown DelayTimeNumUpDown;
        protected BaseControls.AELabel DelayTimeLabel;
    }
}
