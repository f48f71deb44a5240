using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.ArcManagement
{
    public partial class ArcConfigurationReflectedPowerThresholdMaxEventsControl
    {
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
            this.MaximumEventsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaximumEventsLabel = new VFP.Forms.BaseControls.AELabel();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumEventsNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.MaximumEventsLabel);
            this.ConfigurationGroupBox.Controls.Add(this.MaximumEventsNumUpDown);
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 385);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectionCoefficientLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectionCoefficientNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcSuppressTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcSuppressTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.NumberOfAttemptsLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.NumberOfAttemptsNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectedPowerArcDetectionModeComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectedPowerArcDetectionModeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.EnableExternalArcInputComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.EnableExternalArcLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RFPowerLatchStateComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RFPowerLatchStateLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcOutputSignalControlComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcOutputSignalControlLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.GammaArcDetectionModeComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.GammaArcDetectionModeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.MaximumEventsNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.MaximumEventsLabel, 0);
            // 
            // MaximumEventsNumUpDown
            // 
            this.MaximumEventsNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumEventsNumUpDown.Location = new System.Drawing.Point(242, 348);
            this.MaximumEventsNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaximumEventsNumUpDown.MonitorModeDependent = false;
            this.MaximumEventsNumUpDown.Name = "MaximumEventsNumUpDown";
            this.MaximumEventsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaximumEventsNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.MaximumEventsNumUpDown.TabIndex = 25;
            this.MaximumEventsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaximumEventsNumUpDown.ValueChanged += new System.EventHandler(this.MaximumEventsNumUpDown_ValueChanged);
            // 
            // MaximumEventsLabel
            // 
            this.MaximumEventsLabel.AutoSize = true;
            this.MaximumEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaximumEventsLabel.Location = new System.Drawing.Point(19, 350);
            this.MaximumEventsLabel.Name = "MaximumEventsLabel";
            this.MaximumEventsLabel.Size = new System.Drawing.Size(87, 13);
            this.MaximumEventsLabel.TabIndex = 26;
            this.MaximumEventsLabel.Text = "Maximum Events";
            // 
            // ArcConfigurationReflectedPowerThresholdMaxEventsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArcConfigurationReflectedPowerThresholdMaxEventsControl";
            this.Size = new System.Drawing.Size(345, 385);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumEventsNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AENumericUpDown MaximumEventsNumUpDown;
        private AELabel MaximumEventsLabel;
    }
}
