namespace VFP.Forms.DataLogging
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;

    public partial class CustomerInternalDataLoggingForm
    {
        private IContainer components;
        private SaveFileDialog SaveLogFileDialog;
        protected AEGroupBox InternalDataLogGroupBox;
        protected AEButton ReadButton;
        protected AEGroupBox LogDataGroupBox;
        protected AEButton ResetDataLogButton;
        protected AEButton SaveDataLogButton;
        protected AEGroupBox TimeBaseGroupBox;
        protected AEComboBox TimeBaseComboBox;
        protected AEGroupBox CaptureModeGroupBox;
        protected AEGroupBox DataLogStatusGroupBox;
        protected AELED DataAvailableLED;
        protected AELED LogTriggeredLED;
        protected AELED LogArmedLED;
        protected AELED LogEnabledLED;
        protected AEGroupBox FaultLogGroupBox;
        protected AEButton ResetFaultLogButton;
        protected AEButton SaveFaultLogButton;
        protected AERadioButton AutoLoggingCaptureRadioButton;
        protected AERadioButton SingleEventCaptureRadioButton;
        protected AERadioButton StandardCaptureRadioButton;
        protected AERadioButton LoggingOffRadioButton;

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
            this.InternalDataLogGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.LogDataGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ResetDataLogButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveDataLogButton = new VFP.Forms.BaseControls.AEButton();
            this.TimeBaseGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TimeBaseComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CaptureModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SingleEventCaptureRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.AutoLoggingCaptureRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.StandardCaptureRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LoggingOffRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.DataLogStatusGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DataAvailableLED = new VFP.Forms.BaseControls.AELED();
            this.LogTriggeredLED = new VFP.Forms.BaseControls.AELED();
            this.LogArmedLED = new VFP.Forms.BaseControls.AELED();
            this.LogEnabledLED = new VFP.Forms.BaseControls.AELED();
            this.FaultLogGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ResetFaultLogButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveFaultLogButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveLogFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.InternalDataLogGroupBox.SuspendLayout();
            this.LogDataGroupBox.SuspendLayout();
            this.TimeBaseGroupBox.SuspendLayout();
            this.CaptureModeGroupBox.SuspendLayout();
            this.DataLogStatusGroupBox.SuspendLayout();
            this.FaultLogGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // InternalDataLogGroupBox
            // 
            this.InternalDataLogGroupBox.BorderWidth = 1F;
            this.InternalDataLogGroupBox.Controls.Add(this.ReadButton);
            this.InternalDataLogGroupBox.Controls.Add(this.LogDataGroupBox);
            this.InternalDataLogGroupBox.Controls.Add(this.TimeBaseGroupBox);
            this.InternalDataLogGroupBox.Controls.Add(this.CaptureModeGroupBox);
            this.InternalDataLogGroupBox.Controls.Add(this.DataLogStatusGroupBox);
            this.InternalDataLogGroupBox.Location = new System.Drawing.Point(6, 26);
            this.InternalDataLogGroupBox.Name = "InternalDataLogGroupBox";
            this.InternalDataLogGroupBox.Size = new System.Drawing.Size(337, 245);
            this.InternalDataLogGroupBox.TabIndex = 1;
            this.InternalDataLogGroupBox.TabStop = false;
            this.InternalDataLogGroupBox.Text = "Internal Data Log";
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(87, 216);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(79, 23);
            this.ReadButton.TabIndex = 2;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // LogDataGroupBox
            // 
            this.LogDataGroupBox.BorderWidth = 1F;
            this.LogDataGroupBox.Controls.Add(this.ResetDataLogButton);
            this.LogDataGroupBox.Controls.Add(this.SaveDataLogButton);
            this.LogDataGroupBox.Location = new System.Drawing.Point(172, 161);
            this.LogDataGroupBox.Name = "LogDataGroupBox";
            this.LogDataGroupBox.Size = new System.Drawing.Size(160, 78);
            this.LogDataGroupBox.TabIndex = 1;
            this.LogDataGroupBox.TabStop = false;
            this.LogDataGroupBox.Text = "Log Data";
            // 
            // ResetDataLogButton
            // 
            this.ResetDataLogButton.Location = new System.Drawing.Point(6, 46);
            this.ResetDataLogButton.Name = "ResetDataLogButton";
            this.ResetDataLogButton.Size = new System.Drawing.Size(148, 23);
            this.ResetDataLogButton.TabIndex = 1;
            this.ResetDataLogButton.Text = "Reset Data Log";
            this.ResetDataLogButton.UseVisualStyleBackColor = false;
            this.ResetDataLogButton.Click += new System.EventHandler(this.ResetDataLogButton_Click);
            // 
            // SaveDataLogButton
            // 
            this.SaveDataLogButton.Location = new System.Drawing.Point(6, 17);
            this.SaveDataLogButton.Name = "SaveDataLogButton";
            this.SaveDataLogButton.Size = new System.Drawing.Size(148, 23);
            this.SaveDataLogButton.TabIndex = 0;
            this.SaveDataLogButton.Text = "Save Data Log";
            this.SaveDataLogButton.UseVisualStyleBackColor = false;
            this.SaveDataLogButton.Click += new System.EventHandler(this.SaveDataLogButton_Click);
            // 
            // TimeBaseGroupBox
            // 
            this.TimeBaseGroupBox.BorderWidth = 1F;
            this.TimeBaseGroupBox.Controls.Add(this.TimeBaseComboBox);
            this.TimeBaseGroupBox.Location = new System.Drawing.Point(6, 161);
            this.TimeBaseGroupBox.Name = "TimeBaseGroupBox";
            this.TimeBaseGroupBox.Size = new System.Drawing.Size(160, 49);
            this.TimeBaseGroupBox.TabIndex = 4;
            this.TimeBaseGroupBox.TabStop = false;
            this.TimeBaseGroupBox.Text = "Time Base";
            // 
            // TimeBaseComboBox
            // 
            this.TimeBaseComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeBaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeBaseComboBox.FormattingEnabled = true;
            this.TimeBaseComboBox.Location = new System.Drawing.Point(6, 17);
            this.TimeBaseComboBox.Name = "TimeBaseComboBox";
            this.TimeBaseComboBox.Size = new System.Drawing.Size(148, 21);
            this.TimeBaseComboBox.TabIndex = 0;
            this.TimeBaseComboBox.SelectedIndexChanged += new System.EventHandler(this.TimeBaseComboBox_SelectedIndexChanged);
            // 
            // CaptureModeGroupBox
            // 
            this.CaptureModeGroupBox.BorderWidth = 1F;
            this.CaptureModeGroupBox.Controls.Add(this.SingleEventCaptureRadioButton);
            this.CaptureModeGroupBox.Controls.Add(this.AutoLoggingCaptureRadioButton);
            this.CaptureModeGroupBox.Controls.Add(this.StandardCaptureRadioButton);
            this.CaptureModeGroupBox.Controls.Add(this.LoggingOffRadioButton);
            this.CaptureModeGroupBox.Location = new System.Drawing.Point(6, 19);
            this.CaptureModeGroupBox.Name = "CaptureModeGroupBox";
            this.CaptureModeGroupBox.Size = new System.Drawing.Size(160, 136);
            this.CaptureModeGroupBox.TabIndex = 21;
            this.CaptureModeGroupBox.TabStop = false;
            this.CaptureModeGroupBox.Text = "Capture Mode";
            // 
            // SingleEventCaptureRadioButton
            // 
            this.SingleEventCaptureRadioButton.AutoSize = true;
            this.SingleEventCaptureRadioButton.Location = new System.Drawing.Point(6, 104);
            this.SingleEventCaptureRadioButton.Name = "SingleEventCaptureRadioButton";
            this.SingleEventCaptureRadioButton.Size = new System.Drawing.Size(84, 17);
            this.SingleEventCaptureRadioButton.TabIndex = 5;
            this.SingleEventCaptureRadioButton.TabStop = true;
            this.SingleEventCaptureRadioButton.Text = "Single Event";
            this.SingleEventCaptureRadioButton.UseVisualStyleBackColor = false;
            this.SingleEventCaptureRadioButton.CheckedChanged += new System.EventHandler(this.SingleEventCaptureRadioButton_CheckedChanged);
            // 
            // AutoLoggingCaptureRadioButton
            // 
            this.AutoLoggingCaptureRadioButton.AutoSize = true;
            this.AutoLoggingCaptureRadioButton.Location = new System.Drawing.Point(6, 76);
            this.AutoLoggingCaptureRadioButton.Name = "AutoLoggingCaptureRadioButton";
            this.AutoLoggingCaptureRadioButton.Size = new System.Drawing.Size(87, 17);
            this.AutoLoggingCaptureRadioButton.TabIndex = 4;
            this.AutoLoggingCaptureRadioButton.TabStop = true;
            this.AutoLoggingCaptureRadioButton.Text = "Auto Logging";
            this.AutoLoggingCaptureRadioButton.UseVisualStyleBackColor = false;
            this.AutoLoggingCaptureRadioButton.CheckedChanged += new System.EventHandler(this.AutoLoggingCaptureRadioButton_CheckedChanged);
            // 
            // StandardCaptureRadioButton
            // 
            this.StandardCaptureRadioButton.AutoSize = true;
            this.StandardCaptureRadioButton.Location = new System.Drawing.Point(6, 48);
            this.StandardCaptureRadioButton.Name = "StandardCaptureRadioButton";
            this.StandardCaptureRadioButton.Size = new System.Drawing.Size(97, 17);
            this.StandardCaptureRadioButton.TabIndex = 4;
            this.StandardCaptureRadioButton.TabStop = true;
            this.StandardCaptureRadioButton.Text = "Standard Mode";
            this.StandardCaptureRadioButton.UseVisualStyleBackColor = false;
            this.StandardCaptureRadioButton.CheckedChanged += new System.EventHandler(this.StandardCaptureRadioButton_CheckedChanged);
            // 
            // LoggingOffRadioButton
            // 
            this.LoggingOffRadioButton.AutoSize = true;
            this.LoggingOffRadioButton.Location = new System.Drawing.Point(6, 20);
            this.LoggingOffRadioButton.Name = "LoggingOffRadioButton";
            this.LoggingOffRadioButton.Size = new System.Drawing.Size(79, 17);
            this.LoggingOffRadioButton.TabIndex = 3;
            this.LoggingOffRadioButton.TabStop = true;
            this.LoggingOffRadioButton.Text = "Logging Off";
            this.LoggingOffRadioButton.UseVisualStyleBackColor = false;
            this.LoggingOffRadioButton.CheckedChanged += new System.EventHandler(this.LoggingOffRadioButton_CheckedChanged);
            // 
            // DataLogStatusGroupBox
            // 
            this.DataLogStatusGroupBox.BorderWidth = 1F;
            this.DataLogStatusGroupBox.Controls.Add(this.DataAvailableLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogTriggeredLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogArmedLED);
            this.DataLogStatusGroupBox.Controls.Add(this.LogEnabledLED);
            this.DataLogStatusGroupBox.Location = new System.Drawing.Point(172, 19);
            this.DataLogStatusGroupBox.Name = "DataLogStatusGroupBox";
            this.DataLogStatusGroupBox.Size = new System.Drawing.Size(160, 136);
            this.DataLogStatusGroupBox.TabIndex = 20;
            this.DataLogStatusGroupBox.TabStop = false;
            this.DataLogStatusGroupBox.Text = "Data Log Status";
            // 
            // DataAvailableLED
            // 
            this.DataAvailableLED.AutoSize = true;
            this.DataAvailableLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DataAvailableLED.Flashing = false;
            this.DataAvailableLED.FlashInterval = 1000D;
            this.DataAvailableLED.Location = new System.Drawing.Point(6, 99);
            this.DataAvailableLED.Name = "DataAvailableLED";
            this.DataAvailableLED.Size = new System.Drawing.Size(97, 18);
            this.DataAvailableLED.TabIndex = 3;
            this.DataAvailableLED.Text = "Data Available";
            // 
            // LogTriggeredLED
            // 
            this.LogTriggeredLED.AutoSize = true;
            this.LogTriggeredLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogTriggeredLED.Flashing = false;
            this.LogTriggeredLED.FlashInterval = 1000D;
            this.LogTriggeredLED.Location = new System.Drawing.Point(6, 71);
            this.LogTriggeredLED.Name = "LogTriggeredLED";
            this.LogTriggeredLED.Size = new System.Drawing.Size(94, 18);
            this.LogTriggeredLED.TabIndex = 2;
            this.LogTriggeredLED.Text = "Log Triggered";
            // 
            // LogArmedLED
            // 
            this.LogArmedLED.AutoSize = true;
            this.LogArmedLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogArmedLED.Flashing = false;
            this.LogArmedLED.FlashInterval = 1000D;
            this.LogArmedLED.Location = new System.Drawing.Point(6, 43);
            this.LogArmedLED.Name = "LogArmedLED";
            this.LogArmedLED.Size = new System.Drawing.Size(79, 18);
            this.LogArmedLED.TabIndex = 1;
            this.LogArmedLED.Text = "Log Armed";
            // 
            // LogEnabledLED
            // 
            this.LogEnabledLED.AutoSize = true;
            this.LogEnabledLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LogEnabledLED.Flashing = false;
            this.LogEnabledLED.FlashInterval = 1000D;
            this.LogEnabledLED.Location = new System.Drawing.Point(6, 15);
            this.LogEnabledLED.Name = "LogEnabledLED";
            this.LogEnabledLED.Size = new System.Drawing.Size(88, 18);
            this.LogEnabledLED.TabIndex = 0;
            this.LogEnabledLED.Text = "Log Enabled";
            // 
            // FaultLogGroupBox
            // 
            this.FaultLogGroupBox.BorderWidth = 1F;
            this.FaultLogGroupBox.Controls.Add(this.ResetFaultLogButton);
            this.FaultLogGroupBox.Controls.Add(this.SaveFaultLogButton);
            this.FaultLogGroupBox.Location = new System.Drawing.Point(6, 277);
            this.FaultLogGroupBox.Name = "FaultLogGroupBox";
            this.FaultLogGroupBox.Size = new System.Drawing.Size(337, 51);
            this.FaultLogGroupBox.TabIndex = 2;
            this.FaultLogGroupBox.TabStop = false;
            this.FaultLogGroupBox.Text = "Fault Log";
            // 
            // ResetFaultLogButton
            // 
            this.ResetFaultLogButton.Location = new System.Drawing.Point(178, 19);
            this.ResetFaultLogButton.Name = "ResetFaultLogButton";
            this.ResetFaultLogButton.Size = new System.Drawing.Size(148, 23);
            this.ResetFaultLogButton.TabIndex = 3;
            this.ResetFaultLogButton.Text = "ResetFaultLogButton";
            this.ResetFaultLogButton.UseVisualStyleBackColor = false;
            this.ResetFaultLogButton.Click += new System.EventHandler(this.ResetFaultLogButton_Click);
            // 
            // SaveFaultLogButton
            // 
            this.SaveFaultLogButton.Location = new System.Drawing.Point(12, 19);
            this.SaveFaultLogButton.Name = "SaveFaultLogButton";
            this.SaveFaultLogButton.Size = new System.Drawing.Size(148, 23);
            this.SaveFaultLogButton.TabIndex = 2;
            this.SaveFaultLogButton.Text = "Save Fault Log";
            this.SaveFaultLogButton.UseVisualStyleBackColor = false;
            this.SaveFaultLogButton.Click += new System.EventHandler(this.SaveFaultLogButton_Click);
            // 
            // SaveLogFileDialog
            // 
            this.SaveLogFileDialog.Filter = "Comma Seperated Values (*.csv)|*.csv";
            // 
            // CustomerInternalDataLoggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(349, 335);
            this.CloseBox = true;
            this.Controls.Add(this.FaultLogGroupBox);
            this.Controls.Add(this.InternalDataLogGroupBox);
            this.DisabledIconImage = null;
            this.FormName = "Internal Data Logging";
            this.IconImage = null;
            this.Name = "CustomerInternalDataLoggingForm";
            this.ShowInTaskbar = false;
            this.Text = "Internal Data Logging";
            this.Controls.SetChildIndex(this.InternalDataLogGroupBox, 0);
            this.Controls.SetChildIndex(this.FaultLogGroupBox, 0);
            this.InternalDataLogGroupBox.ResumeLayout(false);
            this.LogDataGroupBox.ResumeLayout(false);
            this.TimeBaseGroupBox.ResumeLayout(false);
            this.CaptureModeGroupBox.ResumeLayout(false);
            this.CaptureModeGroupBox.PerformLayout();
            this.DataLogStatusGroupBox.ResumeLayout(false);
            this.DataLogStatusGroupBox.PerformLayout();
            this.FaultLogGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
