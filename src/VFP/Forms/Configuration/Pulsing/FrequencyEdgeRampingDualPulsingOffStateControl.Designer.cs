namespace VFP.Forms.Configuration.Pulsing
{
    partial class FrequencyEdgeRampingDualPulsingOffStateControl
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
            this.FrequencyEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.State0RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.OffStateTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.OffStateTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyEdgeRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffStateTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyEdgeRampingGroupBox
            // 
            this.FrequencyEdgeRampingGroupBox.BorderWidth = 1F;
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.OffStateTimeLabel);
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.State0RampTimeNumUpDown);
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.OffStateTimeNumUpDown);
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.State0RampTimeLabel);
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.State1RampTimeNumUpDown);
            this.FrequencyEdgeRampingGroupBox.Controls.Add(this.State1RampTimeLabel);
            this.FrequencyEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrequencyEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FrequencyEdgeRampingGroupBox.Name = "FrequencyEdgeRampingGroupBox";
            this.FrequencyEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FrequencyEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 97);
            this.FrequencyEdgeRampingGroupBox.TabIndex = 0;
            this.FrequencyEdgeRampingGroupBox.TabStop = false;
            this.FrequencyEdgeRampingGroupBox.Text = "Frequency Edge Ramping";
            // 
            // State0RampTimeNumUpDown
            // 
            this.State0RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0RampTimeNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.State0RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.State0RampTimeNumUpDown.MonitorModeDependent = true;
            this.State0RampTimeNumUpDown.Name = "State0RampTimeNumUpDown";
            this.State0RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.State0RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.State0RampTimeNumUpDown.TabIndex = 2;
            this.State0RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.State0RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State0RampTimeNumUpDown_ValueChanged);
            // 
            // State0RampTimeLabel
            // 
            this.State0RampTimeLabel.AutoSize = true;
            this.State0RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State0RampTimeLabel.Location = new System.Drawing.Point(15, 46);
            this.State0RampTimeLabel.Name = "State0RampTimeLabel";
            this.State0RampTimeLabel.Size = new System.Drawing.Size(118, 13);
            this.State0RampTimeLabel.TabIndex = 3;
            this.State0RampTimeLabel.Text = "State 0 Ramp Time (μs)";
            // 
            // State1RampTimeNumUpDown
            // 
            this.State1RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State1RampTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.State1RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.State1RampTimeNumUpDown.MonitorModeDependent = true;
            this.State1RampTimeNumUpDown.Name = "State1RampTimeNumUpDown";
            this.State1RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.State1RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.State1RampTimeNumUpDown.TabIndex = 1;
            this.State1RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.State1RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
            // 
            // State1RampTimeLabel
            // 
            this.State1RampTimeLabel.AutoSize = true;
            this.State1RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.State1RampTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.State1RampTimeLabel.Name = "State1RampTimeLabel";
            this.State1RampTimeLabel.Size = new System.Drawing.Size(118, 13);
            this.State1RampTimeLabel.TabIndex = 1;
            this.State1RampTimeLabel.Text = "State 1 Ramp Time (μs)";
            // 
            // OffStateTimeLabel
            // 
            this.OffStateTimeLabel.AutoSize = true;
            this.OffStateTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OffStateTimeLabel.Location = new System.Drawing.Point(15, 72);
            this.OffStateTimeLabel.Name = "OffStateTimeLabel";
            this.OffStateTimeLabel.Size = new System.Drawing.Size(95, 13);
            this.OffStateTimeLabel.TabIndex = 7;
            this.OffStateTimeLabel.Text = "Off State Time (μs)";
            // 
            // OffStateTimeNumUpDown
            // 
            this.OffStateTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OffStateTimeNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.OffStateTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.OffStateTimeNumUpDown.MonitorModeDependent = false;
            this.OffStateTimeNumUpDown.Name = "OffStateTimeNumUpDown";
            this.OffStateTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OffStateTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.OffStateTimeNumUpDown.TabIndex = 6;
            this.OffStateTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OffStateTimeNumUpDown.ValueChanged += new System.EventHandler(this.OffStateTimeNumUpDown_ValueChanged);
            // 
            // FrequencyEdgeRampingDualPulsingOffStateControlNew
            // 
            this.Controls.Add(this.FrequencyEdgeRampingGroupBox);
            this.Name = "FrequencyEdgeRampingDualPulsingOffStateControlNew";
            this.Size = new System.Drawing.Size(325, 97);
            this.FrequencyEdgeRampingGroupBox.ResumeLayout(false);
            this.FrequencyEdgeRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffStateTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        
        protected BaseControls.AEGroupBox FrequencyEdgeRampingGroupBox;
        protected BaseControls.AELabel State1RampTimeLabel;
        protected BaseControls.AENumericUpDown State1RampTimeNumUpDown;
        protected BaseControls.AENumericUpDown State0RampTimeNumUpDown;
        protected BaseControls.AELabel State0RampTimeLabel;
        private BaseControls.AELabel OffStateTimeLabel;
        private BaseControls.AENumericUpDown OffStateTimeNumUpDown;
    }
}
