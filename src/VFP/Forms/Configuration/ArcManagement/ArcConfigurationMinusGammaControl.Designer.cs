namespace VFP.Forms.Configuration.ArcManagement
{
    partial class ArcConfigurationMinusGammaControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ConfigurationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ArcOutputSignalControlLabel = new System.Windows.Forms.Label();
            this.ArcOutputSignalControlComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.RFPowerLatchStateLabel = new System.Windows.Forms.Label();
            this.RFPowerLatchStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.EnableExternalArcLabel = new System.Windows.Forms.Label();
            this.EnableExternalArcInputComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ReflectedPowerArcDetectionModeLabel = new System.Windows.Forms.Label();
            this.ReflectedPowerArcDetectionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SetpointDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointDelayTimeLabel = new System.Windows.Forms.Label();
            this.InitialDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.InitialDelayTimeLabel = new System.Windows.Forms.Label();
            this.NumberOfAttemptsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.NumberOfAttemptsLabel = new System.Windows.Forms.Label();
            this.ArcSuppressTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ArcSuppressTimeLabel = new System.Windows.Forms.Label();
            this.ReflectionCoefficientNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReflectionCoefficientLabel = new System.Windows.Forms.Label();
            this.ArcProtectionComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ArcProtectionLabel = new System.Windows.Forms.Label();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.BorderWidth = 1F;
            this.ConfigurationGroupBox.Controls.Add(this.ArcOutputSignalControlLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcOutputSignalControlComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.RFPowerLatchStateLabel);
            this.ConfigurationGroupBox.Controls.Add(this.RFPowerLatchStateComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.EnableExternalArcLabel);
            this.ConfigurationGroupBox.Controls.Add(this.EnableExternalArcInputComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectedPowerArcDetectionModeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectedPowerArcDetectionModeComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.ArcProtectionLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcProtectionComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointDelayTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointDelayTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.InitialDelayTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.InitialDelayTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.NumberOfAttemptsNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.NumberOfAttemptsLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcSuppressTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.ArcSuppressTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectionCoefficientNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectionCoefficientLabel);
            this.ConfigurationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigurationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ConfigurationGroupBox.Name = "ConfigurationGroupBox";
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 298);
            this.ConfigurationGroupBox.TabIndex = 0;
            this.ConfigurationGroupBox.TabStop = false;
            this.ConfigurationGroupBox.Text = "Configuration";
            // 
            // ArcOutputSignalControlLabel
            // 
            this.ArcOutputSignalControlLabel.AutoSize = true;
            this.ArcOutputSignalControlLabel.Location = new System.Drawing.Point(19, 271);
            this.ArcOutputSignalControlLabel.Name = "ArcOutputSignalControlLabel";
            this.ArcOutputSignalControlLabel.Size = new System.Drawing.Size(168, 17);
            this.ArcOutputSignalControlLabel.TabIndex = 20;
            this.ArcOutputSignalControlLabel.Text = "Arc Output Signal Control";
            // 
            // ArcOutputSignalControlComboBox
            // 
            this.ArcOutputSignalControlComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcOutputSignalControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArcOutputSignalControlComboBox.Enabled = false;
            this.ArcOutputSignalControlComboBox.FormattingEnabled = true;
            this.ArcOutputSignalControlComboBox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.ArcOutputSignalControlComboBox.Location = new System.Drawing.Point(242, 268);
            this.ArcOutputSignalControlComboBox.MonitorModeDependent = true;
            this.ArcOutputSignalControlComboBox.Name = "ArcOutputSignalControlComboBox";
            this.ArcOutputSignalControlComboBox.Size = new System.Drawing.Size(79, 23);
            this.ArcOutputSignalControlComboBox.TabIndex = 19;
            this.ArcOutputSignalControlComboBox.SelectedIndexChanged += new System.EventHandler(this.ArcOutputSignalControlComboBox_SelectedIndexChanged);
            // 
            // RFPowerLatchStateLabel
            // 
            this.RFPowerLatchStateLabel.AutoSize = true;
            this.RFPowerLatchStateLabel.Location = new System.Drawing.Point(19, 244);
            this.RFPowerLatchStateLabel.Name = "RFPowerLatchStateLabel";
            this.RFPowerLatchStateLabel.Size = new System.Drawing.Size(145, 17);
            this.RFPowerLatchStateLabel.TabIndex = 18;
            this.RFPowerLatchStateLabel.Text = "RF Power Latch State";
            // 
            // RFPowerLatchStateComboBox
            // 
            this.RFPowerLatchStateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFPowerLatchStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFPowerLatchStateComboBox.Enabled = false;
            this.RFPowerLatchStateComboBox.FormattingEnabled = true;
            this.RFPowerLatchStateComboBox.Items.AddRange(new object[] {
            "RF Off",
            "RF On"});
            this.RFPowerLatchStateComboBox.Location = new System.Drawing.Point(242, 241);
            this.RFPowerLatchStateComboBox.MonitorModeDependent = true;
            this.RFPowerLatchStateComboBox.Name = "RFPowerLatchStateComboBox";
            this.RFPowerLatchStateComboBox.Size = new System.Drawing.Size(79, 23);
            this.RFPowerLatchStateComboBox.TabIndex = 17;
            this.RFPowerLatchStateComboBox.SelectedIndexChanged += new System.EventHandler(this.RFPowerLatchStateComboBox_SelectedIndexChanged);
            // 
            // EnableExternalArcLabel
            // 
            this.EnableExternalArcLabel.AutoSize = true;
            this.EnableExternalArcLabel.Location = new System.Drawing.Point(19, 217);
            this.EnableExternalArcLabel.Name = "EnableExternalArcLabel";
            this.EnableExternalArcLabel.Size = new System.Drawing.Size(167, 17);
            this.EnableExternalArcLabel.TabIndex = 16;
            this.EnableExternalArcLabel.Text = "Enable External Arc Input";
            // 
            // EnableExternalArcInputComboBox
            // 
            this.EnableExternalArcInputComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EnableExternalArcInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnableExternalArcInputComboBox.Enabled = false;
            this.EnableExternalArcInputComboBox.FormattingEnabled = true;
            this.EnableExternalArcInputComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.EnableExternalArcInputComboBox.Location = new System.Drawing.Point(242, 214);
            this.EnableExternalArcInputComboBox.MonitorModeDependent = true;
            this.EnableExternalArcInputComboBox.Name = "EnableExternalArcInputComboBox";
            this.EnableExternalArcInputComboBox.Size = new System.Drawing.Size(79, 23);
            this.EnableExternalArcInputComboBox.TabIndex = 15;
            this.EnableExternalArcInputComboBox.SelectedIndexChanged += new System.EventHandler(this.EnableExternalArcInputComboBox_SelectedIndexChanged);
            // 
            // ReflectedPowerArcDetectionModeLabel
            // 
            this.ReflectedPowerArcDetectionModeLabel.AutoSize = true;
            this.ReflectedPowerArcDetectionModeLabel.Location = new System.Drawing.Point(19, 190);
            this.ReflectedPowerArcDetectionModeLabel.Name = "ReflectedPowerArcDetectionModeLabel";
            this.ReflectedPowerArcDetectionModeLabel.Size = new System.Drawing.Size(239, 17);
            this.ReflectedPowerArcDetectionModeLabel.TabIndex = 14;
            this.ReflectedPowerArcDetectionModeLabel.Text = "Reflected Power Arc Detection Mode";
            // 
            // ReflectedPowerArcDetectionModeComboBox
            // 
            this.ReflectedPowerArcDetectionModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerArcDetectionModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReflectedPowerArcDetectionModeComboBox.Enabled = false;
            this.ReflectedPowerArcDetectionModeComboBox.FormattingEnabled = true;
            this.ReflectedPowerArcDetectionModeComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.ReflectedPowerArcDetectionModeComboBox.Location = new System.Drawing.Point(242, 187);
            this.ReflectedPowerArcDetectionModeComboBox.MonitorModeDependent = true;
            this.ReflectedPowerArcDetectionModeComboBox.Name = "ReflectedPowerArcDetectionModeComboBox";
            this.ReflectedPowerArcDetectionModeComboBox.Size = new System.Drawing.Size(79, 23);
            this.ReflectedPowerArcDetectionModeComboBox.TabIndex = 13;
            this.ReflectedPowerArcDetectionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged);
            // 
            // SetpointDelayTimeNumUpDown
            // 
            this.SetpointDelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointDelayTimeNumUpDown.Enabled = false;
            this.SetpointDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 135);
            this.SetpointDelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SetpointDelayTimeNumUpDown.MonitorModeDependent = true;
            this.SetpointDelayTimeNumUpDown.Name = "SetpointDelayTimeNumUpDown";
            this.SetpointDelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SetpointDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.SetpointDelayTimeNumUpDown.TabIndex = 9;
            this.SetpointDelayTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointDelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.SetpointDelayTimeNumUpDown_ValueChanged);
            // 
            // SetpointDelayTimeLabel
            // 
            this.SetpointDelayTimeLabel.AutoSize = true;
            this.SetpointDelayTimeLabel.Location = new System.Drawing.Point(19, 137);
            this.SetpointDelayTimeLabel.Name = "SetpointDelayTimeLabel";
            this.SetpointDelayTimeLabel.Size = new System.Drawing.Size(167, 17);
            this.SetpointDelayTimeLabel.TabIndex = 8;
            this.SetpointDelayTimeLabel.Text = "Setpoint Delay Time (ms)";
            // 
            // InitialDelayTimeNumUpDown
            // 
            this.InitialDelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InitialDelayTimeNumUpDown.Enabled = false;
            this.InitialDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 109);
            this.InitialDelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.InitialDelayTimeNumUpDown.MonitorModeDependent = true;
            this.InitialDelayTimeNumUpDown.Name = "InitialDelayTimeNumUpDown";
            this.InitialDelayTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.InitialDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.InitialDelayTimeNumUpDown.TabIndex = 7;
            this.InitialDelayTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InitialDelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.InitialDelayTimeNumUpDown_ValueChanged);
            // 
            // InitialDelayTimeLabel
            // 
            this.InitialDelayTimeLabel.AutoSize = true;
            this.InitialDelayTimeLabel.Location = new System.Drawing.Point(19, 111);
            this.InitialDelayTimeLabel.Name = "InitialDelayTimeLabel";
            this.InitialDelayTimeLabel.Size = new System.Drawing.Size(147, 17);
            this.InitialDelayTimeLabel.TabIndex = 6;
            this.InitialDelayTimeLabel.Text = "Initial Delay Time (ms)";
            // 
            // NumberOfAttemptsNumUpDown
            // 
            this.NumberOfAttemptsNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NumberOfAttemptsNumUpDown.Enabled = false;
            this.NumberOfAttemptsNumUpDown.Location = new System.Drawing.Point(242, 83);
            this.NumberOfAttemptsNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumberOfAttemptsNumUpDown.MonitorModeDependent = true;
            this.NumberOfAttemptsNumUpDown.Name = "NumberOfAttemptsNumUpDown";
            this.NumberOfAttemptsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.NumberOfAttemptsNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.NumberOfAttemptsNumUpDown.TabIndex = 5;
            this.NumberOfAttemptsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumberOfAttemptsNumUpDown.ValueChanged += new System.EventHandler(this.NumberOfAttemptsNumUpDown_ValueChanged);
            // 
            // NumberOfAttemptsLabel
            // 
            this.NumberOfAttemptsLabel.AutoSize = true;
            this.NumberOfAttemptsLabel.Location = new System.Drawing.Point(19, 85);
            this.NumberOfAttemptsLabel.Name = "NumberOfAttemptsLabel";
            this.NumberOfAttemptsLabel.Size = new System.Drawing.Size(136, 17);
            this.NumberOfAttemptsLabel.TabIndex = 4;
            this.NumberOfAttemptsLabel.Text = "Number Of Attempts";
            // 
            // ArcSuppressTimeNumUpDown
            // 
            this.ArcSuppressTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcSuppressTimeNumUpDown.Enabled = false;
            this.ArcSuppressTimeNumUpDown.Location = new System.Drawing.Point(242, 57);
            this.ArcSuppressTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ArcSuppressTimeNumUpDown.MonitorModeDependent = true;
            this.ArcSuppressTimeNumUpDown.Name = "ArcSuppressTimeNumUpDown";
            this.ArcSuppressTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ArcSuppressTimeNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.ArcSuppressTimeNumUpDown.TabIndex = 3;
            this.ArcSuppressTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ArcSuppressTimeNumUpDown.ValueChanged += new System.EventHandler(this.ArcSuppressTimeNumUpDown_ValueChanged);
            // 
            // ArcSuppressTimeLabel
            // 
            this.ArcSuppressTimeLabel.AutoSize = true;
            this.ArcSuppressTimeLabel.Location = new System.Drawing.Point(19, 59);
            this.ArcSuppressTimeLabel.Name = "ArcSuppressTimeLabel";
            this.ArcSuppressTimeLabel.Size = new System.Drawing.Size(157, 17);
            this.ArcSuppressTimeLabel.TabIndex = 2;
            this.ArcSuppressTimeLabel.Text = "Arc Suppress Time (μs)";
            // 
            // ReflectionCoefficientNumUpDown
            // 
            this.ReflectionCoefficientNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectionCoefficientNumUpDown.Enabled = false;
            this.ReflectionCoefficientNumUpDown.Location = new System.Drawing.Point(242, 161);
            this.ReflectionCoefficientNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ReflectionCoefficientNumUpDown.MonitorModeDependent = true;
            this.ReflectionCoefficientNumUpDown.Name = "ReflectionCoefficientNumUpDown";
            this.ReflectionCoefficientNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReflectionCoefficientNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.ReflectionCoefficientNumUpDown.TabIndex = 1;
            this.ReflectionCoefficientNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReflectionCoefficientNumUpDown.ValueChanged += new System.EventHandler(this.ReflectionCoefficientNumUpDown_ValueChanged);
            // 
            // ReflectionCoefficientLabel
            // 
            this.ReflectionCoefficientLabel.AutoSize = true;
            this.ReflectionCoefficientLabel.Location = new System.Drawing.Point(19, 163);
            this.ReflectionCoefficientLabel.Name = "ReflectionCoefficientLabel";
            this.ReflectionCoefficientLabel.Size = new System.Drawing.Size(141, 17);
            this.ReflectionCoefficientLabel.TabIndex = 0;
            this.ReflectionCoefficientLabel.Text = "Reflection Coefficient";
            // 
            // ArcProtectionComboBox
            // 
            this.ArcProtectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcProtectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArcProtectionComboBox.FormattingEnabled = true;
            this.ArcProtectionComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.ArcProtectionComboBox.Location = new System.Drawing.Point(242, 30);
            this.ArcProtectionComboBox.MonitorModeDependent = true;
            this.ArcProtectionComboBox.Name = "ArcProtectionComboBox";
            this.ArcProtectionComboBox.Size = new System.Drawing.Size(79, 23);
            this.ArcProtectionComboBox.TabIndex = 11;
            this.ArcProtectionComboBox.SelectedIndexChanged += new System.EventHandler(this.ArcProtectionComboBox_SelectedIndexChanged);
            // 
            // ArcProtectionLabel
            // 
            this.ArcProtectionLabel.AutoSize = true;
            this.ArcProtectionLabel.Location = new System.Drawing.Point(19, 33);
            this.ArcProtectionLabel.Name = "ArcProtectionLabel";
            this.ArcProtectionLabel.Size = new System.Drawing.Size(97, 17);
            this.ArcProtectionLabel.TabIndex = 12;
            this.ArcProtectionLabel.Text = "Arc Protection";
            // 
            // ArcConfigurationMinusGammaControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ConfigurationGroupBox);
            this.Name = "ArcConfigurationMinusGammaControl";
            this.Size = new System.Drawing.Size(345, 298);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox ConfigurationGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown ReflectionCoefficientNumUpDown;
        protected System.Windows.Forms.Label ReflectionCoefficientLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SetpointDelayTimeNumUpDown;
        protected System.Windows.Forms.Label SetpointDelayTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown InitialDelayTimeNumUpDown;
        protected System.Windows.Forms.Label InitialDelayTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown NumberOfAttemptsNumUpDown;
        protected System.Windows.Forms.Label NumberOfAttemptsLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown ArcSuppressTimeNumUpDown;
        protected System.Windows.Forms.Label ArcSuppressTimeLabel;
        protected System.Windows.Forms.Label ArcOutputSignalControlLabel;
        protected VFP.Forms.BaseControls.AEComboBox ArcOutputSignalControlComboBox;
        protected System.Windows.Forms.Label RFPowerLatchStateLabel;
        protected VFP.Forms.BaseControls.AEComboBox RFPowerLatchStateComboBox;
        protected System.Windows.Forms.Label EnableExternalArcLabel;
        protected VFP.Forms.BaseControls.AEComboBox EnableExternalArcInputComboBox;
        protected System.Windows.Forms.Label ReflectedPowerArcDetectionModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox ReflectedPowerArcDetectionModeComboBox;
        protected System.Windows.Forms.Label ArcProtectionLabel;
        protected VFP.Forms.BaseControls.AEComboBox ArcProtectionComboBox;
    }
}
