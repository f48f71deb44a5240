namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulsingParametersSimultaneousSendControl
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
            this.SimultaneousSendCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.Controls.Add(this.SimultaneousSendCheckBox);
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(325, 156);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.FrequencyNumUpDown, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.MasterDutyCycleLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.MasterDutyCycleNumUpDown, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.ExplicitPulsingEnableComboBox, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.ExplicitPulsingEnableLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.EnableModeComboBox, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.EnableLabel, 0);
            this.PulsingParametersGroupBox.Controls.SetChildIndex(this.SimultaneousSendCheckBox, 0);
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.Location = new System.Drawing.Point(15, 127);
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Location = new System.Drawing.Point(198, 124);
            // 
            // EnableLabel
            // 
            this.EnableLabel.Location = new System.Drawing.Point(15, 100);
            // 
            // EnableModeComboBox
            // 
            this.EnableModeComboBox.Location = new System.Drawing.Point(198, 97);
            // 
            // SimultaneousSendCheckBox
            // 
            this.SimultaneousSendCheckBox.AutoSize = true;
            this.SimultaneousSendCheckBox.Location = new System.Drawing.Point(18, 71);
            this.SimultaneousSendCheckBox.Name = "SimultaneousSendCheckBox";
            this.SimultaneousSendCheckBox.Size = new System.Drawing.Size(249, 17);
            this.SimultaneousSendCheckBox.TabIndex = 10;
            this.SimultaneousSendCheckBox.Text = "Send Frequency and Duty Cycle Simultaneously";
            this.SimultaneousSendCheckBox.UseVisualStyleBackColor = false;
            this.SimultaneousSendCheckBox.CheckedChanged += new System.EventHandler(this.SimultaneousSendCheckBox_CheckedChanged);
            // 
            // PulsingParametersSimultaneousSendControl
            // 
            this.Name = "PulsingParametersSimultaneousSendControl";
            this.Size = new System.Drawing.Size(325, 156);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AECheckBox SimultaneousSendCheckBox;
    }
}
