namespace VFP.Forms.Configuration.Frequency
{
    partial class TuningDelayEventControl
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
            this.TuningDelayEventGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DelayEventTypeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.EventTypeLabel = new VFP.Forms.BaseControls.AELabel();
            this.WorkingStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.WorkingStateLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningDelayEventGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningDelayEventGroupBox
            // 
            this.TuningDelayEventGroupBox.Controls.Add(this.DelayEventTypeComboBox);
            this.TuningDelayEventGroupBox.Controls.Add(this.ThresholdLabel);
            this.TuningDelayEventGroupBox.Controls.Add(this.ThresholdNumUpDown);
            this.TuningDelayEventGroupBox.Controls.Add(this.EventTypeLabel);
            this.TuningDelayEventGroupBox.Controls.Add(this.WorkingStateComboBox);
            this.TuningDelayEventGroupBox.Controls.Add(this.WorkingStateLabel);
            this.TuningDelayEventGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningDelayEventGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningDelayEventGroupBox.Name = "TuningDelayEventGroupBox";
            this.TuningDelayEventGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TuningDelayEventGroupBox.Size = new System.Drawing.Size(325, 99);
            this.TuningDelayEventGroupBox.TabIndex = 0;
            this.TuningDelayEventGroupBox.TabStop = false;
            this.TuningDelayEventGroupBox.Text = "State 1 Tuning Delay Event";
            // 
            // DelayEventTypeComboBox
            // 
            this.DelayEventTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelayEventTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DelayEventTypeComboBox.FormattingEnabled = true;
            this.DelayEventTypeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Forward Power",
            "Delivered Power",
            "Reflected Power",
            "Gamma Squared"});
            this.DelayEventTypeComboBox.Location = new System.Drawing.Point(182, 43);
            this.DelayEventTypeComboBox.MonitorModeDependent = true;
            this.DelayEventTypeComboBox.Name = "DelayEventTypeComboBox";
            this.DelayEventTypeComboBox.Size = new System.Drawing.Size(137, 21);
            this.DelayEventTypeComboBox.TabIndex = 10;
            this.DelayEventTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.DelayEventTypeComboBox_SelectedIndexChanged);
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.AutoSize = true;
            this.ThresholdLabel.Location = new System.Drawing.Point(15, 72);
            this.ThresholdLabel.Name = "ThresholdLabel";
            this.ThresholdLabel.Size = new System.Drawing.Size(54, 13);
            this.ThresholdLabel.TabIndex = 7;
            this.ThresholdLabel.Text = "Threshold";
            // 
            // ThresholdNumUpDown
            // 
            this.ThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ThresholdNumUpDown.Location = new System.Drawing.Point(182, 70);
            this.ThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ThresholdNumUpDown.MonitorModeDependent = true;
            this.ThresholdNumUpDown.Name = "ThresholdNumUpDown";
            this.ThresholdNumUpDown.Size = new System.Drawing.Size(137, 20);
            this.ThresholdNumUpDown.TabIndex = 6;
            this.ThresholdNumUpDown.ValueChanged += new System.EventHandler(this.ThresholdNumUpDown_ValueChanged);
            // 
            // EventTypeLabel
            // 
            this.EventTypeLabel.AutoSize = true;
            this.EventTypeLabel.Location = new System.Drawing.Point(15, 46);
            this.EventTypeLabel.Name = "EventTypeLabel";
            this.EventTypeLabel.Size = new System.Drawing.Size(62, 13);
            this.EventTypeLabel.TabIndex = 5;
            this.EventTypeLabel.Text = "Event Type";
            // 
            // WorkingStateComboBox
            // 
            this.WorkingStateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WorkingStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkingStateComboBox.FormattingEnabled = true;
            this.WorkingStateComboBox.Items.AddRange(new object[] {
            "State 0",
            "State 1"});
            this.WorkingStateComboBox.Location = new System.Drawing.Point(182, 17);
            this.WorkingStateComboBox.MonitorModeDependent = true;
            this.WorkingStateComboBox.Name = "WorkingStateComboBox";
            this.WorkingStateComboBox.Size = new System.Drawing.Size(137, 21);
            this.WorkingStateComboBox.TabIndex = 2;
            this.WorkingStateComboBox.SelectedIndexChanged += new System.EventHandler(this.WorkingStateComboBox_SelectedIndexChanged);
            // 
            // WorkingStateLabel
            // 
            this.WorkingStateLabel.AutoSize = true;
            this.WorkingStateLabel.Location = new System.Drawing.Point(15, 20);
            this.WorkingStateLabel.Name = "WorkingStateLabel";
            this.WorkingStateLabel.Size = new System.Drawing.Size(75, 13);
            this.WorkingStateLabel.TabIndex = 1;
            this.WorkingStateLabel.Text = "Working State";
            // 
            // TuningDelayEventControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.TuningDelayEventGroupBox);
            this.Name = "TuningDelayEventControl";
            this.Size = new System.Drawing.Size(325, 99);
            this.TuningDelayEventGroupBox.ResumeLayout(false);
            this.TuningDelayEventGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox TuningDelayEventGroupBox;
        protected VFP.Forms.BaseControls.AELabel WorkingStateLabel;
        protected VFP.Forms.BaseControls.AELabel EventTypeLabel;
        protected VFP.Forms.BaseControls.AEComboBox WorkingStateComboBox;
        protected VFP.Forms.BaseControls.AELabel ThresholdLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown ThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AEComboBox DelayEventTypeComboBox;
    }
}
