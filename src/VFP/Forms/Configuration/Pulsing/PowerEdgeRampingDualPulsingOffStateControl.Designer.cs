namespace VFP.Forms.Configuration.Pulsing
{
    partial class PowerEdgeRampingDualPulsingOffStateControl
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
            this.PowerEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.OffStateTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OffStateTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerEdgeRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffStateTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerEdgeRampingGroupBox
            // 
            this.PowerEdgeRampingGroupBox.BorderWidth = 1F;
            this.PowerEdgeRampingGroupBox.Controls.Add(this.OffStateTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State0RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.OffStateTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State0RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State1RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State1RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerEdgeRampingGroupBox.Name = "PowerEdgeRampingGroupBox";
            this.PowerEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PowerEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 97);
            this.PowerEdgeRampingGroupBox.TabIndex = 0;
            this.PowerEdgeRampingGroupBox.TabStop = false;
            this.PowerEdgeRampingGroupBox.Text = "Power Edge Ramping";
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
            // PowerEdgeRampingDualPulsingOffStateControl
            // 
            this.Controls.Add(this.PowerEdgeRampingGroupBox);
            this.Name = "PowerEdgeRampingDualPulsingOffStateControl";
            this.Size = new System.Drawing.Size(325, 97);
            this.PowerEdgeRampingGroupBox.ResumeLayout(false);
            this.PowerEdgeRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffStateTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected BaseControls.AEGroupBox PowerEdgeRampingGroupBox;
        protected BaseControls.AELabel State1RampTimeLabel;
        protected BaseControls.AENumericUpDown State1RampTimeNumUpDown;
        protected BaseControls.AENumericUpDown State0RampTimeNumUpDown;
        protected BaseControls.AELabel State0RampTimeLabel;
        private BaseControls.AELabel OffStateTimeLabel;
        private BaseControls.AENumericUpDown OffStateTimeNumUpDown;
    }
}
