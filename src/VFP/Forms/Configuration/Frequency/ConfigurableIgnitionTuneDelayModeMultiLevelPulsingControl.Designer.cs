using System;

using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl
    {       
        #region Fields
     
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Methods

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
            this.TuningDelayModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TuningDelayModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ConfigurableIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).BeginInit();
            this.SuspendLayout();
            //
            // ConfigurableIgnitionGroupBox
            //
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.TuningDelayModeLabel);
            this.ConfigurableIgnitionGroupBox.Controls.Add(this.TuningDelayModeComboBox);
            this.ConfigurableIgnitionGroupBox.Size = new System.Drawing.Size(325, 154);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepDirectionLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepDirectionComboBox, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionDetectionThresholdNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionDetectionThresholdLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepSizeNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStepSizeLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStartFrequencyNumUpDown, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.IgnitionStartFrequencyLabel, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.TuningDelayModeComboBox, 0);
            this.ConfigurableIgnitionGroupBox.Controls.SetChildIndex(this.TuningDelayModeLabel, 0);
            // 
            // TuningDelayModeComboBox
            // 
            this.TuningDelayModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningDelayModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TuningDelayModeComboBox.FormattingEnabled = true;
            this.TuningDelayModeComboBox.Items.AddRange(new object[] {
            "Post-Ignition",
            "Pre-Ignition"});
            this.TuningDelayModeComboBox.Location = new System.Drawing.Point(222, 122);
            this.TuningDelayModeComboBox.MonitorModeDependent = true;
            this.TuningDelayModeComboBox.Name = "TuningDelayModeComboBox";
            this.TuningDelayModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.TuningDelayModeComboBox.TabIndex = 1;
            this.TuningDelayModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TuningDelayModeComboBox_SelectedIndexChanged);
            // 
            // TuningDelayModeLabel
            // 
            this.TuningDelayModeLabel.AutoSize = true;
            this.TuningDelayModeLabel.Location = new System.Drawing.Point(15, 125);
            this.TuningDelayModeLabel.Name = "TuningDelayModeLabel";
            this.TuningDelayModeLabel.Size = new System.Drawing.Size(100, 13);
            this.TuningDelayModeLabel.TabIndex = 11;
            this.TuningDelayModeLabel.Text = "Tuning Delay Mode";
            // 
            // ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl";
            this.Size = new System.Drawing.Size(325, 154);
            this.ConfigurableIgnitionGroupBox.ResumeLayout(false);
            this.ConfigurableIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetectionThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStartFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionStepSizeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion Methods

        #region Data Members
        protected AEComboBox TuningDelayModeComboBox;

        protected AELabel TuningDelayModeLabel;
        #endregion Data Members
    }
}
