using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.ArcManagement
{
    partial class ArcConfigurationCustomControl
    {
        #region Component Designer generated code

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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ConfigurationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            LowReflectedThresholdDelayLabel = new System.Windows.Forms.Label();
            LowReflectedPowerThresholdLabel = new System.Windows.Forms.Label();
            LowReflectedThresholdDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            LowReflectedPowerThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            HighReflectedThresholdDelayLabel = new AELabel();
            HighReflectedThresholdDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            HighReflectedPowerThresholdLabel = new System.Windows.Forms.Label();
            HighReflectedPowerThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            ArcProtectionLabel = new System.Windows.Forms.Label();
            ArcProtectionComboBox = new VFP.Forms.BaseControls.AEComboBox();
            SetpointDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            SetpointDelayTimeLabel = new System.Windows.Forms.Label();
            InitialDelayTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            InitialDelayTimeLabel = new System.Windows.Forms.Label();
            ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LowReflectedThresholdDelayNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LowReflectedPowerThresholdNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HighReflectedThresholdDelayNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HighReflectedPowerThresholdNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SetpointDelayTimeNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)InitialDelayTimeNumUpDown).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            ConfigurationGroupBox.BorderWidth = 1F;
            ConfigurationGroupBox.Controls.Add(LowReflectedThresholdDelayLabel);
            ConfigurationGroupBox.Controls.Add(LowReflectedPowerThresholdLabel);
            ConfigurationGroupBox.Controls.Add(LowReflectedThresholdDelayNumUpDown);
            ConfigurationGroupBox.Controls.Add(LowReflectedPowerThresholdNumUpDown);
            ConfigurationGroupBox.Controls.Add(HighReflectedThresholdDelayLabel);
            ConfigurationGroupBox.Controls.Add(HighReflectedThresholdDelayNumUpDown);
            ConfigurationGroupBox.Controls.Add(HighReflectedPowerThresholdLabel);
            ConfigurationGroupBox.Controls.Add(HighReflectedPowerThresholdNumUpDown);
            ConfigurationGroupBox.Controls.Add(ArcProtectionLabel);
            ConfigurationGroupBox.Controls.Add(ArcProtectionComboBox);
            ConfigurationGroupBox.Controls.Add(SetpointDelayTimeNumUpDown);
            ConfigurationGroupBox.Controls.Add(SetpointDelayTimeLabel);
            ConfigurationGroupBox.Controls.Add(InitialDelayTimeNumUpDown);
            ConfigurationGroupBox.Controls.Add(InitialDelayTimeLabel);
            ConfigurationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ConfigurationGroupBox.Location = new System.Drawing.Point(0, 0);
            ConfigurationGroupBox.Name = "ConfigurationGroupBox";
            ConfigurationGroupBox.Size = new System.Drawing.Size(345, 217);
            ConfigurationGroupBox.TabIndex = 0;
            ConfigurationGroupBox.TabStop = false;
            ConfigurationGroupBox.Text = "Configuration";
            // 
            // LowReflectedThresholdDelayLabel
            // 
            LowReflectedThresholdDelayLabel.AutoSize = true;
            LowReflectedThresholdDelayLabel.Location = new System.Drawing.Point(19, 189);
            LowReflectedThresholdDelayLabel.Name = "LowReflectedThresholdDelayLabel";
            LowReflectedThresholdDelayLabel.Size = new System.Drawing.Size(178, 13);
            LowReflectedThresholdDelayLabel.TabIndex = 37;
            LowReflectedThresholdDelayLabel.Text = "Low Reflected Threshold Delay (ms)";
            // 
            // LowReflectedPowerThresholdLabel
            // 
            LowReflectedPowerThresholdLabel.AutoSize = true;
            LowReflectedPowerThresholdLabel.Location = new System.Drawing.Point(19, 163);
            LowReflectedPowerThresholdLabel.Name = "LowReflectedPowerThresholdLabel";
            LowReflectedPowerThresholdLabel.Size = new System.Drawing.Size(179, 13);
            LowReflectedPowerThresholdLabel.TabIndex = 36;
            LowReflectedPowerThresholdLabel.Text = "Low Reflected Power Threshold (W)";
            // 
            // LowReflectedThresholdDelayNumUpDown
            // 
            LowReflectedThresholdDelayNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            LowReflectedThresholdDelayNumUpDown.Enabled = false;
            LowReflectedThresholdDelayNumUpDown.Location = new System.Drawing.Point(242, 187);
            LowReflectedThresholdDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            LowReflectedThresholdDelayNumUpDown.MonitorModeDependent = false;
            LowReflectedThresholdDelayNumUpDown.Name = "LowReflectedThresholdDelayNumUpDown";
            LowReflectedThresholdDelayNumUpDown.Size = new System.Drawing.Size(79, 20);
            LowReflectedThresholdDelayNumUpDown.TabIndex = 35;
            LowReflectedThresholdDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            LowReflectedThresholdDelayNumUpDown.ValueChanged += LowReflectedThresholdDelayNumUpDown_ValueChanged;
            // 
            // LowReflectedPowerThresholdNumUpDown
            // 
            LowReflectedPowerThresholdNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            LowReflectedPowerThresholdNumUpDown.Enabled = false;
            LowReflectedPowerThresholdNumUpDown.Location = new System.Drawing.Point(242, 161);
            LowReflectedPowerThresholdNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            LowReflectedPowerThresholdNumUpDown.MonitorModeDependent = false;
            LowReflectedPowerThresholdNumUpDown.Name = "LowReflectedPowerThresholdNumUpDown";
            LowReflectedPowerThresholdNumUpDown.Size = new System.Drawing.Size(79, 20);
            LowReflectedPowerThresholdNumUpDown.TabIndex = 34;
            LowReflectedPowerThresholdNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            LowReflectedPowerThresholdNumUpDown.ValueChanged += LowReflectedPowerThresholdNumUpDown_ValueChanged;
            // 
            // HighReflectedThresholdDelayLabel
            // 
            HighReflectedThresholdDelayLabel.AutoSize = true;
            HighReflectedThresholdDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            HighReflectedThresholdDelayLabel.Location = new System.Drawing.Point(19, 137);
            HighReflectedThresholdDelayLabel.Name = "HighReflectedThresholdDelayLabel";
            HighReflectedThresholdDelayLabel.Size = new System.Drawing.Size(180, 13);
            HighReflectedThresholdDelayLabel.TabIndex = 33;
            HighReflectedThresholdDelayLabel.Text = "High Reflected Threshold Delay (ms)";
            // 
            // HighReflectedThresholdDelayNumUpDown
            // 
            HighReflectedThresholdDelayNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            HighReflectedThresholdDelayNumUpDown.Enabled = false;
            HighReflectedThresholdDelayNumUpDown.Location = new System.Drawing.Point(242, 135);
            HighReflectedThresholdDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            HighReflectedThresholdDelayNumUpDown.MonitorModeDependent = false;
            HighReflectedThresholdDelayNumUpDown.Name = "HighReflectedThresholdDelayNumUpDown";
            HighReflectedThresholdDelayNumUpDown.Size = new System.Drawing.Size(79, 20);
            HighReflectedThresholdDelayNumUpDown.TabIndex = 32;
            HighReflectedThresholdDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            HighReflectedThresholdDelayNumUpDown.ValueChanged += HighReflectedThresholdDelayNumUpDown_ValueChanged;
            // 
            // HighReflectedPowerThresholdLabel
            // 
            HighReflectedPowerThresholdLabel.AutoSize = true;
            HighReflectedPowerThresholdLabel.Location = new System.Drawing.Point(19, 111);
            HighReflectedPowerThresholdLabel.Name = "HighReflectedPowerThresholdLabel";
            HighReflectedPowerThresholdLabel.Size = new System.Drawing.Size(181, 13);
            HighReflectedPowerThresholdLabel.TabIndex = 26;
            HighReflectedPowerThresholdLabel.Text = "High Reflected Power Threshold (W)";
            // 
            // HighReflectedPowerThresholdNumUpDown
            // 
            HighReflectedPowerThresholdNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            HighReflectedPowerThresholdNumUpDown.Enabled = false;
            HighReflectedPowerThresholdNumUpDown.Location = new System.Drawing.Point(242, 109);
            HighReflectedPowerThresholdNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            HighReflectedPowerThresholdNumUpDown.MonitorModeDependent = true;
            HighReflectedPowerThresholdNumUpDown.Name = "HighReflectedPowerThresholdNumUpDown";
            HighReflectedPowerThresholdNumUpDown.Size = new System.Drawing.Size(79, 20);
            HighReflectedPowerThresholdNumUpDown.TabIndex = 25;
            HighReflectedPowerThresholdNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            HighReflectedPowerThresholdNumUpDown.ValueChanged += HighReflectedPowerThresholdNumUpDown_ValueChanged;
            // 
            // ArcProtectionLabel
            // 
            ArcProtectionLabel.AutoSize = true;
            ArcProtectionLabel.Location = new System.Drawing.Point(19, 33);
            ArcProtectionLabel.Name = "ArcProtectionLabel";
            ArcProtectionLabel.Size = new System.Drawing.Size(74, 13);
            ArcProtectionLabel.TabIndex = 12;
            ArcProtectionLabel.Text = "Arc Protection";
            // 
            // ArcProtectionComboBox
            // 
            ArcProtectionComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ArcProtectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ArcProtectionComboBox.FormattingEnabled = true;
            ArcProtectionComboBox.Items.AddRange(new object[] { "Disable", "Enable" });
            ArcProtectionComboBox.Location = new System.Drawing.Point(242, 30);
            ArcProtectionComboBox.MonitorModeDependent = true;
            ArcProtectionComboBox.Name = "ArcProtectionComboBox";
            ArcProtectionComboBox.Size = new System.Drawing.Size(79, 21);
            ArcProtectionComboBox.TabIndex = 11;
            ArcProtectionComboBox.SelectedIndexChanged += ArcProtectionComboBox_SelectedIndexChanged;
            // 
            // SetpointDelayTimeNumUpDown
            // 
            SetpointDelayTimeNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            SetpointDelayTimeNumUpDown.Enabled = false;
            SetpointDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 83);
            SetpointDelayTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            SetpointDelayTimeNumUpDown.MonitorModeDependent = true;
            SetpointDelayTimeNumUpDown.Name = "SetpointDelayTimeNumUpDown";
            SetpointDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            SetpointDelayTimeNumUpDown.TabIndex = 9;
            SetpointDelayTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            SetpointDelayTimeNumUpDown.ValueChanged += SetpointDelayTimeNumUpDown_ValueChanged;
            // 
            // SetpointDelayTimeLabel
            // 
            SetpointDelayTimeLabel.AutoSize = true;
            SetpointDelayTimeLabel.Location = new System.Drawing.Point(19, 85);
            SetpointDelayTimeLabel.Name = "SetpointDelayTimeLabel";
            SetpointDelayTimeLabel.Size = new System.Drawing.Size(124, 13);
            SetpointDelayTimeLabel.TabIndex = 8;
            SetpointDelayTimeLabel.Text = "Setpoint Delay Time (ms)";
            // 
            // InitialDelayTimeNumUpDown
            // 
            InitialDelayTimeNumUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            InitialDelayTimeNumUpDown.Enabled = false;
            InitialDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 57);
            InitialDelayTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            InitialDelayTimeNumUpDown.MonitorModeDependent = true;
            InitialDelayTimeNumUpDown.Name = "InitialDelayTimeNumUpDown";
            InitialDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            InitialDelayTimeNumUpDown.TabIndex = 7;
            InitialDelayTimeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            InitialDelayTimeNumUpDown.ValueChanged += InitialDelayTimeNumUpDown_ValueChanged;
            // 
            // InitialDelayTimeLabel
            // 
            InitialDelayTimeLabel.AutoSize = true;
            InitialDelayTimeLabel.Location = new System.Drawing.Point(19, 59);
            InitialDelayTimeLabel.Name = "InitialDelayTimeLabel";
            InitialDelayTimeLabel.Size = new System.Drawing.Size(109, 13);
            InitialDelayTimeLabel.TabIndex = 6;
            InitialDelayTimeLabel.Text = "Initial Delay Time (ms)";
            // 
            // ArcConfigurationCustomControl
            // 
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(ConfigurationGroupBox);
            Name = "ArcConfigurationCustomControl";
            Size = new System.Drawing.Size(345, 217);
            ConfigurationGroupBox.ResumeLayout(false);
            ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)LowReflectedThresholdDelayNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)LowReflectedPowerThresholdNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)HighReflectedThresholdDelayNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)HighReflectedPowerThresholdNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)SetpointDelayTimeNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)InitialDelayTimeNumUpDown).EndInit();
            ResumeLayout(false);
        }

        #endregion
        protected VFP.Forms.BaseControls.AEGroupBox ConfigurationGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown SetpointDelayTimeNumUpDown;
        protected System.Windows.Forms.Label SetpointDelayTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown InitialDelayTimeNumUpDown;
        protected System.Windows.Forms.Label InitialDelayTimeLabel;
        protected System.Windows.Forms.Label ArcProtectionLabel;
        protected VFP.Forms.BaseControls.AEComboBox ArcProtectionComboBox;
        private System.Windows.Forms.Label HighReflectedPowerThresholdLabel;
        private VFP.Forms.BaseControls.AENumericUpDown HighReflectedPowerThresholdNumUpDown;
        private AELabel HighReflectedThresholdDelayLabel;
        private VFP.Forms.BaseControls.AENumericUpDown HighReflectedThresholdDelayNumUpDown;
        protected System.Windows.Forms.Label LowReflectedThresholdDelayLabel;
        protected System.Windows.Forms.Label LowReflectedPowerThresholdLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown LowReflectedThresholdDelayNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown LowReflectedPowerThresholdNumUpDown;
    }
}
