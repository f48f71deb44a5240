using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulsingParametersMinusPulseArcControl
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
            this.PulsingParametersGroupBox = new AEGroupBox();
            this.EnableLabel = new AELabel();
            this.EnableModeComboBox = new AEComboBox();
            this.ExplicitPulsingEnableLabel = new AELabel();
            this.ExplicitPulsingEnableComboBox = new AEComboBox();
            this.MasterDutyCycleNumUpDown = new AENumericUpDown();
            this.MasterDutyCycleLabel = new AELabel();
            this.FrequencyNumUpDown = new AENumericUpDown();
            this.FrequencyLabel = new AELabel();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.Controls.Add(this.EnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.EnableModeComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyLabel);
            this.PulsingParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new System.Drawing.Size(325, 127);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing Parameters";
            // 
            // EnableLabel
            // 
            this.EnableLabel.AutoSize = true;
            this.EnableLabel.Location = new System.Drawing.Point(15, 73);
            this.EnableLabel.Name = "EnableLabel";
            this.EnableLabel.Size = new System.Drawing.Size(70, 13);
            this.EnableLabel.TabIndex = 9;
            this.EnableLabel.Text = "Enable Mode";
            // 
            // EnableModeComboBox
            // 
            this.EnableModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EnableModeComboBox.FormattingEnabled = true;
            this.EnableModeComboBox.Items.AddRange(new object[] {
            "Implicit",
            "Explicit"});
            this.EnableModeComboBox.Location = new System.Drawing.Point(198, 70);
            this.EnableModeComboBox.MonitorModeDependent = true;
            this.EnableModeComboBox.Name = "EnableModeComboBox";
            this.EnableModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.EnableModeComboBox.TabIndex = 8;
            this.EnableModeComboBox.SelectedIndexChanged += new System.EventHandler(this.EnableComboBox_SelectedIndexChanged);
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.AutoSize = true;
            this.ExplicitPulsingEnableLabel.Location = new System.Drawing.Point(15, 100);
            this.ExplicitPulsingEnableLabel.Name = "ExplicitPulsingEnableLabel";
            this.ExplicitPulsingEnableLabel.Size = new System.Drawing.Size(113, 13);
            this.ExplicitPulsingEnableLabel.TabIndex = 6;
            this.ExplicitPulsingEnableLabel.Text = "Explicit Pulsing Enable";
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExplicitPulsingEnableComboBox.FormattingEnabled = true;
            this.ExplicitPulsingEnableComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.ExplicitPulsingEnableComboBox.Location = new System.Drawing.Point(198, 97);
            this.ExplicitPulsingEnableComboBox.MonitorModeDependent = true;
            this.ExplicitPulsingEnableComboBox.Name = "ExplicitPulsingEnableComboBox";
            this.ExplicitPulsingEnableComboBox.Size = new System.Drawing.Size(121, 21);
            this.ExplicitPulsingEnableComboBox.TabIndex = 5;
            this.ExplicitPulsingEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ExplicitPulsingEnableComboBox_SelectedIndexChanged);
            // 
            // MasterDutyCycleNumUpDown
            // 
            this.MasterDutyCycleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MasterDutyCycleNumUpDown.Location = new System.Drawing.Point(199, 44);
            this.MasterDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MasterDutyCycleNumUpDown.MonitorModeDependent = true;
            this.MasterDutyCycleNumUpDown.Name = "MasterDutyCycleNumUpDown";
            this.MasterDutyCycleNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MasterDutyCycleNumUpDown.TabIndex = 4;
            this.MasterDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.MasterDutyCycleNumUpDown_ValueChanged);
            // 
            // MasterDutyCycleLabel
            // 
            this.MasterDutyCycleLabel.AutoSize = true;
            this.MasterDutyCycleLabel.Location = new System.Drawing.Point(15, 46);
            this.MasterDutyCycleLabel.Name = "MasterDutyCycleLabel";
            this.MasterDutyCycleLabel.Size = new System.Drawing.Size(110, 13);
            this.MasterDutyCycleLabel.TabIndex = 3;
            this.MasterDutyCycleLabel.Text = "Master Duty Cycle (%)";
            // 
            // FrequencyNumUpDown
            // 
            this.FrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyNumUpDown.Location = new System.Drawing.Point(199, 18);
            this.FrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.FrequencyNumUpDown.MonitorModeDependent = true;
            this.FrequencyNumUpDown.Name = "FrequencyNumUpDown";
            this.FrequencyNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.FrequencyNumUpDown.TabIndex = 2;
            this.FrequencyNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyNumUpDown_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(79, 13);
            this.FrequencyLabel.TabIndex = 1;
            this.FrequencyLabel.Text = "Frequency (Hz)";
            // 
            // PulsingParametersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersControl";
            this.Size = new System.Drawing.Size(325, 127);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox PulsingParametersGroupBox;
        protected AELabel ExplicitPulsingEnableLabel;
        protected AEComboBox ExplicitPulsingEnableComboBox;
        protected AELabel EnableLabel;
        protected AEComboBox EnableModeComboBox;
        protected AENumericUpDown MasterDutyCycleNumUpDown;
        protected AELabel MasterDutyCycleLabel;
        protected AENumericUpDown FrequencyNumUpDown;
        protected AELabel FrequencyLabel;
    }
}
