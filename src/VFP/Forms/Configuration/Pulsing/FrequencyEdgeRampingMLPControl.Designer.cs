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
    public partial class FrequencyEdgeRampingMLPControl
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
        protected AELabel RampTimeLabel;
        protected AENumericUpDown RampTimeNumUpDown;
		protected AELabel ActualRampTimeLabel;
		private AETextBox ActualRampTimeTextBox;

        #endregion

        #region Initialisation

        private void InitializeComponent()
        {
	        this.FrequencyEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
	        this.RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
	        this.RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
	        this.ActualRampTimeLabel = new VFP.Forms.BaseControls.AELabel();
	        this.ActualRampTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
	        this.FrequencyEdgeRampingGroupBox.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // FrequencyEdgeRampingGroupBox
	        // 
	        this.FrequencyEdgeRampingGroupBox.BorderWidth = 1F;
	        this.FrequencyEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeLabel);
	        this.FrequencyEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeTextBox);
	        this.FrequencyEdgeRampingGroupBox.Controls.Add(this.RampTimeNumUpDown);
	        this.FrequencyEdgeRampingGroupBox.Controls.Add(this.RampTimeLabel);
	        this.FrequencyEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.FrequencyEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
	        this.FrequencyEdgeRampingGroupBox.Name = "FrequencyEdgeRampingGroupBox";
	        this.FrequencyEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
	        this.FrequencyEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 70);
	        this.FrequencyEdgeRampingGroupBox.TabIndex = 0;
	        this.FrequencyEdgeRampingGroupBox.TabStop = false;
	        this.FrequencyEdgeRampingGroupBox.Text = "Frequency Edge Ramping";
	        // 
	        // RampTimeNumUpDown
	        // 
	        this.RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.RampTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
	        this.RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
	        this.RampTimeNumUpDown.MonitorModeDependent = true;
	        this.RampTimeNumUpDown.Name = "RampTimeNumUpDown";
	        this.RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
	        this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
	        this.RampTimeNumUpDown.TabIndex = 1;
	        this.RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
	        this.RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
	        // 
	        // RampTimeLabel
	        // 
	        this.RampTimeLabel.AutoSize = true;
	        this.RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
	        this.RampTimeLabel.Location = new System.Drawing.Point(15, 20);
	        this.RampTimeLabel.Name = "RampTimeLabel";
	        this.RampTimeLabel.Size = new System.Drawing.Size(81, 13);
	        this.RampTimeLabel.TabIndex = 1;
	        this.RampTimeLabel.Text = "Ramp Time (μs)";
	        // 
	        // ActualRampTimeLabel
	        // 
	        this.ActualRampTimeLabel.AutoSize = true;
	        this.ActualRampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
	        this.ActualRampTimeLabel.Location = new System.Drawing.Point(15, 47);
	        this.ActualRampTimeLabel.Name = "ActualRampTimeLabel";
	        this.ActualRampTimeLabel.Size = new System.Drawing.Size(114, 13);
	        this.ActualRampTimeLabel.TabIndex = 5;
	        this.ActualRampTimeLabel.Text = "Actual Ramp Time (μs)";
	        // 
	        // ActualRampTimeTextBox
	        // 
	        this.ActualRampTimeTextBox.BackColor = System.Drawing.Color.Linen;
	        this.ActualRampTimeTextBox.Location = new System.Drawing.Point(222, 44);
	        this.ActualRampTimeTextBox.MonitorModeDependent = false;
	        this.ActualRampTimeTextBox.Name = "ActualRampTimeTextBox";
	        this.ActualRampTimeTextBox.ReadOnly = true;
	        this.ActualRampTimeTextBox.Size = new System.Drawing.Size(97, 20);
	        this.ActualRampTimeTextBox.TabIndex = 4;
	        // 
	        // FrequencyEdgeRampingMLPControl
	        // 
	        this.Controls.Add(this.FrequencyEdgeRampingGroupBox);
	        this.Name = "FrequencyEdgeRampingMLPControl";
	        this.Size = new System.Drawing.Size(325, 70);
	        this.FrequencyEdgeRampingGroupBox.ResumeLayout(false);
	        this.FrequencyEdgeRampingGroupBox.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
	        this.ResumeLayout(false);

        }

        #endregion
    }
}
