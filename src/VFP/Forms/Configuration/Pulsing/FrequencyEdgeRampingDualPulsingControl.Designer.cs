using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable ClassNeverInstantiated.Global


namespace VFP.Forms.Configuration.Pulsing
{
    public partial class FrequencyEdgeRampingDualPulsingControl
    {
        private IContainer components = null;



        #region FormHandling

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Controls

        protected AEGroupBox FrequencyEdgeRampingGroupBox;
        protected AELabel State1RampTimeLabel;
        protected AENumericUpDown State1RampTimeNumUpDown;
        protected AENumericUpDown State0RampTimeNumUpDown;
        protected AELabel State0RampTimeLabel;

        #endregion

        #region Initialisation

        private void InitializeComponent()
        {
	        this.FrequencyEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
	        this.State0RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
	        this.State0RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
	        this.State1RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
	        this.State1RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
	        this.FrequencyEdgeRampingGroupBox.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // FrequencyEdgeRampingGroupBox
	        // 
	        this.FrequencyEdgeRampingGroupBox.BorderWidth = 1F;
	        this.FrequencyEdgeRampingGroupBox.Controls.Add(this.State0RampTimeNumUpDown);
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
	        // FrequencyEdgeRampingDualPulsingControl
	        // 
	        this.Controls.Add(this.FrequencyEdgeRampingGroupBox);
	        this.Name = "FrequencyEdgeRampingDualPulsingControl";
	        this.Size = new System.Drawing.Size(325, 97);
	        this.FrequencyEdgeRampingGroupBox.ResumeLayout(false);
	        this.FrequencyEdgeRampingGroupBox.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).EndInit();
	        this.ResumeLayout(false);

        }

        #endregion
    }
}
