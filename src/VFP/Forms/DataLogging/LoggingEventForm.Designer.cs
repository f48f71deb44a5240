namespace VFP.Forms.DataLogging
{
    partial class LoggingEventForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoggingEventGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.LoggingEventTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ProcessStatusMaskGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadmaskButton = new VFP.Forms.BaseControls.AEButton();
            this.SendMaskButton = new VFP.Forms.BaseControls.AEButton();
            this.ProcessStatusHexFormatLabel = new VFP.Forms.BaseControls.AELabel();
            this.ProcessStatusMaskTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFLoggingModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RFAlwaysLogRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LogWhenRFOnRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LogWhenRFOffRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LogEventPolarityGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PolarityAlwaysLogRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LogWhenPolarityFalseRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.LogWhenPolarityTrueRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.EventsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PostTriggerEventsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PostTriggerEventsLabel = new VFP.Forms.BaseControls.AELabel();
            this.PreTriggerEventsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PreTriggerEventsLabel = new VFP.Forms.BaseControls.AELabel();
            this.EventTimeBaseComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.EventTimeBaseLabel = new VFP.Forms.BaseControls.AELabel();
            this.EventControlGroiupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.EventControlComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CommandListGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.BytesLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataBytesTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CommandListBox = new VFP.Forms.BaseControls.AEListBox();
            this.CommandDataLabel = new VFP.Forms.BaseControls.AELabel();
            this.HexRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.DecimalRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.CommandDataRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.NumCommandsTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.NumCommandsLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommandNumberNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CommandNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.CloseFormButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveButton = new VFP.Forms.BaseControls.AEButton();
            this.LoggingEventGroupBox.SuspendLayout();
            this.ProcessStatusMaskGroupBox.SuspendLayout();
            this.RFLoggingModeGroupBox.SuspendLayout();
            this.LogEventPolarityGroupBox.SuspendLayout();
            this.EventsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PostTriggerEventsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTriggerEventsNumUpDown)).BeginInit();
            this.EventControlGroiupBox.SuspendLayout();
            this.CommandListGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandNumberNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // LoggingEventGroupBox
            // 
            this.LoggingEventGroupBox.BorderWidth = 1F;
            this.LoggingEventGroupBox.Controls.Add(this.LoggingEventTextBox);
            this.LoggingEventGroupBox.Location = new System.Drawing.Point(6, 26);
            this.LoggingEventGroupBox.Name = "LoggingEventGroupBox";
            this.LoggingEventGroupBox.Size = new System.Drawing.Size(237, 54);
            this.LoggingEventGroupBox.TabIndex = 1;
            this.LoggingEventGroupBox.TabStop = false;
            this.LoggingEventGroupBox.Text = "Logging Event";
            // 
            // LoggingEventTextBox
            // 
            this.LoggingEventTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LoggingEventTextBox.BackColor = System.Drawing.Color.Linen;
            this.LoggingEventTextBox.Location = new System.Drawing.Point(6, 19);
            this.LoggingEventTextBox.MonitorModeDependent = false;
            this.LoggingEventTextBox.Name = "LoggingEventTextBox";
            this.LoggingEventTextBox.ReadOnly = true;
            this.LoggingEventTextBox.Size = new System.Drawing.Size(225, 20);
            this.LoggingEventTextBox.TabIndex = 0;
            // 
            // ProcessStatusMaskGroupBox
            // 
            this.ProcessStatusMaskGroupBox.BorderWidth = 1F;
            this.ProcessStatusMaskGroupBox.Controls.Add(this.ReadmaskButton);
            this.ProcessStatusMaskGroupBox.Controls.Add(this.SendMaskButton);
            this.ProcessStatusMaskGroupBox.Controls.Add(this.ProcessStatusHexFormatLabel);
            this.ProcessStatusMaskGroupBox.Controls.Add(this.ProcessStatusMaskTextBox);
            this.ProcessStatusMaskGroupBox.Location = new System.Drawing.Point(6, 180);
            this.ProcessStatusMaskGroupBox.Name = "ProcessStatusMaskGroupBox";
            this.ProcessStatusMaskGroupBox.Size = new System.Drawing.Size(237, 89);
            this.ProcessStatusMaskGroupBox.TabIndex = 2;
            this.ProcessStatusMaskGroupBox.TabStop = false;
            this.ProcessStatusMaskGroupBox.Text = "Process Status Mask";
            this.ProcessStatusMaskGroupBox.Visible = false;
            // 
            // ReadmaskButton
            // 
            this.ReadmaskButton.Location = new System.Drawing.Point(75, 60);
            this.ReadmaskButton.Name = "ReadmaskButton";
            this.ReadmaskButton.Size = new System.Drawing.Size(75, 23);
            this.ReadmaskButton.TabIndex = 2;
            this.ReadmaskButton.Text = "Read";
            this.ReadmaskButton.UseVisualStyleBackColor = false;
            // 
            // SendMaskButton
            // 
            this.SendMaskButton.Location = new System.Drawing.Point(156, 60);
            this.SendMaskButton.Name = "SendMaskButton";
            this.SendMaskButton.Size = new System.Drawing.Size(75, 23);
            this.SendMaskButton.TabIndex = 1;
            this.SendMaskButton.Text = "Send";
            this.SendMaskButton.UseVisualStyleBackColor = false;
            this.SendMaskButton.Click += new System.EventHandler(this.SendMaskButton_Click);
            // 
            // ProcessStatusHexFormatLabel
            // 
            this.ProcessStatusHexFormatLabel.AutoSize = true;
            this.ProcessStatusHexFormatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ProcessStatusHexFormatLabel.Location = new System.Drawing.Point(20, 16);
            this.ProcessStatusHexFormatLabel.Name = "ProcessStatusHexFormatLabel";
            this.ProcessStatusHexFormatLabel.Size = new System.Drawing.Size(89, 13);
            this.ProcessStatusHexFormatLabel.TabIndex = 1;
            this.ProcessStatusHexFormatLabel.Text = "(hex, use 8 digits)";
            // 
            // ProcessStatusMaskTextBox
            // 
            this.ProcessStatusMaskTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProcessStatusMaskTextBox.Location = new System.Drawing.Point(6, 36);
            this.ProcessStatusMaskTextBox.MonitorModeDependent = false;
            this.ProcessStatusMaskTextBox.Name = "ProcessStatusMaskTextBox";
            this.ProcessStatusMaskTextBox.Size = new System.Drawing.Size(225, 20);
            this.ProcessStatusMaskTextBox.TabIndex = 0;
            this.ProcessStatusMaskTextBox.TextChanged += new System.EventHandler(this.ProcessStatusMaskTextBox_TextChanged);
            // 
            // RFLoggingModeGroupBox
            // 
            this.RFLoggingModeGroupBox.BorderWidth = 1F;
            this.RFLoggingModeGroupBox.Controls.Add(this.RFAlwaysLogRadioButton);
            this.RFLoggingModeGroupBox.Controls.Add(this.LogWhenRFOnRadioButton);
            this.RFLoggingModeGroupBox.Controls.Add(this.LogWhenRFOffRadioButton);
            this.RFLoggingModeGroupBox.Location = new System.Drawing.Point(6, 86);
            this.RFLoggingModeGroupBox.Name = "RFLoggingModeGroupBox";
            this.RFLoggingModeGroupBox.Size = new System.Drawing.Size(115, 90);
            this.RFLoggingModeGroupBox.TabIndex = 4;
            this.RFLoggingModeGroupBox.TabStop = false;
            this.RFLoggingModeGroupBox.Text = "RF Logging Mode";
            // 
            // RFAlwaysLogRadioButton
            // 
            this.RFAlwaysLogRadioButton.AutoSize = true;
            this.RFAlwaysLogRadioButton.Location = new System.Drawing.Point(6, 65);
            this.RFAlwaysLogRadioButton.MonitorModeDependent = false;
            this.RFAlwaysLogRadioButton.Name = "RFAlwaysLogRadioButton";
            this.RFAlwaysLogRadioButton.Size = new System.Drawing.Size(78, 17);
            this.RFAlwaysLogRadioButton.TabIndex = 2;
            this.RFAlwaysLogRadioButton.Text = "Always Log";
            this.RFAlwaysLogRadioButton.UseVisualStyleBackColor = false;
            this.RFAlwaysLogRadioButton.CheckedChanged += new System.EventHandler(this.RFAlwaysLogRadioButton_CheckedChanged);
            // 
            // LogWhenRFOnRadioButton
            // 
            this.LogWhenRFOnRadioButton.AutoSize = true;
            this.LogWhenRFOnRadioButton.Location = new System.Drawing.Point(6, 42);
            this.LogWhenRFOnRadioButton.MonitorModeDependent = false;
            this.LogWhenRFOnRadioButton.Name = "LogWhenRFOnRadioButton";
            this.LogWhenRFOnRadioButton.Size = new System.Drawing.Size(93, 17);
            this.LogWhenRFOnRadioButton.TabIndex = 1;
            this.LogWhenRFOnRadioButton.Text = "Log When ON";
            this.LogWhenRFOnRadioButton.UseVisualStyleBackColor = false;
            this.LogWhenRFOnRadioButton.CheckedChanged += new System.EventHandler(this.LogWhenRFOnRadioButton_CheckedChanged);
            // 
            // LogWhenRFOffRadioButton
            // 
            this.LogWhenRFOffRadioButton.AutoSize = true;
            this.LogWhenRFOffRadioButton.Checked = true;
            this.LogWhenRFOffRadioButton.Location = new System.Drawing.Point(6, 19);
            this.LogWhenRFOffRadioButton.MonitorModeDependent = false;
            this.LogWhenRFOffRadioButton.Name = "LogWhenRFOffRadioButton";
            this.LogWhenRFOffRadioButton.Size = new System.Drawing.Size(97, 17);
            this.LogWhenRFOffRadioButton.TabIndex = 0;
            this.LogWhenRFOffRadioButton.TabStop = true;
            this.LogWhenRFOffRadioButton.Text = "Log When OFF";
            this.LogWhenRFOffRadioButton.UseVisualStyleBackColor = false;
            this.LogWhenRFOffRadioButton.CheckedChanged += new System.EventHandler(this.LogWhenRFOffRadioButton_CheckedChanged);
            // 
            // LogEventPolarityGroupBox
            // 
            this.LogEventPolarityGroupBox.BorderWidth = 1F;
            this.LogEventPolarityGroupBox.Controls.Add(this.PolarityAlwaysLogRadioButton);
            this.LogEventPolarityGroupBox.Controls.Add(this.LogWhenPolarityFalseRadioButton);
            this.LogEventPolarityGroupBox.Controls.Add(this.LogWhenPolarityTrueRadioButton);
            this.LogEventPolarityGroupBox.Location = new System.Drawing.Point(127, 86);
            this.LogEventPolarityGroupBox.Name = "LogEventPolarityGroupBox";
            this.LogEventPolarityGroupBox.Size = new System.Drawing.Size(115, 90);
            this.LogEventPolarityGroupBox.TabIndex = 5;
            this.LogEventPolarityGroupBox.TabStop = false;
            this.LogEventPolarityGroupBox.Text = "Log Event Polarity";
            // 
            // PolarityAlwaysLogRadioButton
            // 
            this.PolarityAlwaysLogRadioButton.AutoSize = true;
            this.PolarityAlwaysLogRadioButton.Location = new System.Drawing.Point(6, 65);
            this.PolarityAlwaysLogRadioButton.MonitorModeDependent = false;
            this.PolarityAlwaysLogRadioButton.Name = "PolarityAlwaysLogRadioButton";
            this.PolarityAlwaysLogRadioButton.Size = new System.Drawing.Size(78, 17);
            this.PolarityAlwaysLogRadioButton.TabIndex = 2;
            this.PolarityAlwaysLogRadioButton.Text = "Always Log";
            this.PolarityAlwaysLogRadioButton.UseVisualStyleBackColor = false;
            this.PolarityAlwaysLogRadioButton.CheckedChanged += new System.EventHandler(this.PolarityAlwaysLogRadioButton_CheckedChanged);
            // 
            // LogWhenPolarityFalseRadioButton
            // 
            this.LogWhenPolarityFalseRadioButton.AutoSize = true;
            this.LogWhenPolarityFalseRadioButton.Location = new System.Drawing.Point(6, 42);
            this.LogWhenPolarityFalseRadioButton.MonitorModeDependent = false;
            this.LogWhenPolarityFalseRadioButton.Name = "LogWhenPolarityFalseRadioButton";
            this.LogWhenPolarityFalseRadioButton.Size = new System.Drawing.Size(110, 17);
            this.LogWhenPolarityFalseRadioButton.TabIndex = 1;
            this.LogWhenPolarityFalseRadioButton.Text = "Log When FALSE";
            this.LogWhenPolarityFalseRadioButton.UseVisualStyleBackColor = false;
            this.LogWhenPolarityFalseRadioButton.CheckedChanged += new System.EventHandler(this.LogWhenPolarityFalseRadioButton_CheckedChanged);
            // 
            // LogWhenPolarityTrueRadioButton
            // 
            this.LogWhenPolarityTrueRadioButton.AutoSize = true;
            this.LogWhenPolarityTrueRadioButton.Checked = true;
            this.LogWhenPolarityTrueRadioButton.Location = new System.Drawing.Point(6, 19);
            this.LogWhenPolarityTrueRadioButton.MonitorModeDependent = false;
            this.LogWhenPolarityTrueRadioButton.Name = "LogWhenPolarityTrueRadioButton";
            this.LogWhenPolarityTrueRadioButton.Size = new System.Drawing.Size(107, 17);
            this.LogWhenPolarityTrueRadioButton.TabIndex = 0;
            this.LogWhenPolarityTrueRadioButton.TabStop = true;
            this.LogWhenPolarityTrueRadioButton.Text = "Log When TRUE";
            this.LogWhenPolarityTrueRadioButton.UseVisualStyleBackColor = false;
            this.LogWhenPolarityTrueRadioButton.CheckedChanged += new System.EventHandler(this.LogWhenPolarityTrueRadioButton_CheckedChanged);
            // 
            // EventsGroupBox
            // 
            this.EventsGroupBox.BorderWidth = 1F;
            this.EventsGroupBox.Controls.Add(this.PostTriggerEventsNumUpDown);
            this.EventsGroupBox.Controls.Add(this.PostTriggerEventsLabel);
            this.EventsGroupBox.Controls.Add(this.PreTriggerEventsNumUpDown);
            this.EventsGroupBox.Controls.Add(this.PreTriggerEventsLabel);
            this.EventsGroupBox.Controls.Add(this.EventTimeBaseComboBox);
            this.EventsGroupBox.Controls.Add(this.EventTimeBaseLabel);
            this.EventsGroupBox.Location = new System.Drawing.Point(249, 32);
            this.EventsGroupBox.Name = "EventsGroupBox";
            this.EventsGroupBox.Size = new System.Drawing.Size(200, 143);
            this.EventsGroupBox.TabIndex = 6;
            this.EventsGroupBox.TabStop = false;
            // 
            // PostTriggerEventsNumUpDown
            // 
            this.PostTriggerEventsNumUpDown.Location = new System.Drawing.Point(6, 109);
            this.PostTriggerEventsNumUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PostTriggerEventsNumUpDown.MonitorModeDependent = false;
            this.PostTriggerEventsNumUpDown.Name = "PostTriggerEventsNumUpDown";
            this.PostTriggerEventsNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.PostTriggerEventsNumUpDown.TabIndex = 5;
            this.PostTriggerEventsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PostTriggerEventsNumUpDown.ValueChanged += new System.EventHandler(this.PostTriggerEventsNumUpDown_ValueChanged);
            // 
            // PostTriggerEventsLabel
            // 
            this.PostTriggerEventsLabel.AutoSize = true;
            this.PostTriggerEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PostTriggerEventsLabel.Location = new System.Drawing.Point(6, 93);
            this.PostTriggerEventsLabel.Name = "PostTriggerEventsLabel";
            this.PostTriggerEventsLabel.Size = new System.Drawing.Size(100, 13);
            this.PostTriggerEventsLabel.TabIndex = 4;
            this.PostTriggerEventsLabel.Text = "Post-Trigger Events";
            // 
            // PreTriggerEventsNumUpDown
            // 
            this.PreTriggerEventsNumUpDown.Location = new System.Drawing.Point(6, 70);
            this.PreTriggerEventsNumUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PreTriggerEventsNumUpDown.MonitorModeDependent = false;
            this.PreTriggerEventsNumUpDown.Name = "PreTriggerEventsNumUpDown";
            this.PreTriggerEventsNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.PreTriggerEventsNumUpDown.TabIndex = 3;
            this.PreTriggerEventsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PreTriggerEventsNumUpDown.ValueChanged += new System.EventHandler(this.PreTriggerEventsNumUpDown_ValueChanged);
            // 
            // PreTriggerEventsLabel
            // 
            this.PreTriggerEventsLabel.AutoSize = true;
            this.PreTriggerEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PreTriggerEventsLabel.Location = new System.Drawing.Point(6, 54);
            this.PreTriggerEventsLabel.Name = "PreTriggerEventsLabel";
            this.PreTriggerEventsLabel.Size = new System.Drawing.Size(95, 13);
            this.PreTriggerEventsLabel.TabIndex = 2;
            this.PreTriggerEventsLabel.Text = "Pre-Trigger Events";
            // 
            // EventTimeBaseComboBox
            // 
            this.EventTimeBaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventTimeBaseComboBox.FormattingEnabled = true;
            this.EventTimeBaseComboBox.Location = new System.Drawing.Point(6, 29);
            this.EventTimeBaseComboBox.Name = "EventTimeBaseComboBox";
            this.EventTimeBaseComboBox.Size = new System.Drawing.Size(121, 21);
            this.EventTimeBaseComboBox.TabIndex = 1;
            this.EventTimeBaseComboBox.SelectedIndexChanged += new System.EventHandler(this.EventTimeBaseComboBox_SelectedIndexChanged);
            // 
            // EventTimeBaseLabel
            // 
            this.EventTimeBaseLabel.AutoSize = true;
            this.EventTimeBaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.EventTimeBaseLabel.Location = new System.Drawing.Point(6, 13);
            this.EventTimeBaseLabel.Name = "EventTimeBaseLabel";
            this.EventTimeBaseLabel.Size = new System.Drawing.Size(110, 13);
            this.EventTimeBaseLabel.TabIndex = 0;
            this.EventTimeBaseLabel.Text = "Event Time Base (ms)";
            // 
            // EventControlGroiupBox
            // 
            this.EventControlGroiupBox.BorderWidth = 1F;
            this.EventControlGroiupBox.Controls.Add(this.EventControlComboBox);
            this.EventControlGroiupBox.Location = new System.Drawing.Point(249, 181);
            this.EventControlGroiupBox.Name = "EventControlGroiupBox";
            this.EventControlGroiupBox.Size = new System.Drawing.Size(200, 90);
            this.EventControlGroiupBox.TabIndex = 7;
            this.EventControlGroiupBox.TabStop = false;
            this.EventControlGroiupBox.Text = "Event Control";
            // 
            // EventControlComboBox
            // 
            this.EventControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventControlComboBox.FormattingEnabled = true;
            this.EventControlComboBox.Items.AddRange(new object[] {
            "Replace Cmd list with Cmd",
            "Append Cmd to end of list",
            "Change event config only"});
            this.EventControlComboBox.Location = new System.Drawing.Point(6, 38);
            this.EventControlComboBox.Name = "EventControlComboBox";
            this.EventControlComboBox.Size = new System.Drawing.Size(188, 21);
            this.EventControlComboBox.TabIndex = 0;
            this.EventControlComboBox.SelectedIndexChanged += new System.EventHandler(this.EventControlComboBox_SelectedIndexChanged);
            // 
            // CommandListGroupBox
            // 
            this.CommandListGroupBox.BorderWidth = 1F;
            this.CommandListGroupBox.Controls.Add(this.BytesLabel);
            this.CommandListGroupBox.Controls.Add(this.DataBytesTextBox);
            this.CommandListGroupBox.Controls.Add(this.CommandListBox);
            this.CommandListGroupBox.Controls.Add(this.CommandDataLabel);
            this.CommandListGroupBox.Controls.Add(this.HexRadioButton);
            this.CommandListGroupBox.Controls.Add(this.DecimalRadioButton);
            this.CommandListGroupBox.Controls.Add(this.CommandDataRichTextBox);
            this.CommandListGroupBox.Controls.Add(this.NumCommandsTextBox);
            this.CommandListGroupBox.Controls.Add(this.NumCommandsLabel);
            this.CommandListGroupBox.Controls.Add(this.CommandNumberNumUpDown);
            this.CommandListGroupBox.Controls.Add(this.CommandNumberLabel);
            this.CommandListGroupBox.Location = new System.Drawing.Point(455, 26);
            this.CommandListGroupBox.Name = "CommandListGroupBox";
            this.CommandListGroupBox.Size = new System.Drawing.Size(292, 274);
            this.CommandListGroupBox.TabIndex = 8;
            this.CommandListGroupBox.TabStop = false;
            this.CommandListGroupBox.Text = "Command List For Event";
            // 
            // BytesLabel
            // 
            this.BytesLabel.AutoSize = true;
            this.BytesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BytesLabel.Location = new System.Drawing.Point(207, 251);
            this.BytesLabel.Name = "BytesLabel";
            this.BytesLabel.Size = new System.Drawing.Size(36, 13);
            this.BytesLabel.TabIndex = 16;
            this.BytesLabel.Text = "Bytes:";
            // 
            // DataBytesTextBox
            // 
            this.DataBytesTextBox.BackColor = System.Drawing.Color.Linen;
            this.DataBytesTextBox.Location = new System.Drawing.Point(249, 248);
            this.DataBytesTextBox.MonitorModeDependent = false;
            this.DataBytesTextBox.Name = "DataBytesTextBox";
            this.DataBytesTextBox.ReadOnly = true;
            this.DataBytesTextBox.Size = new System.Drawing.Size(36, 20);
            this.DataBytesTextBox.TabIndex = 15;
            this.DataBytesTextBox.Text = "0";
            // 
            // CommandListBox
            // 
            this.CommandListBox.FormattingEnabled = true;
            this.CommandListBox.Location = new System.Drawing.Point(145, 21);
            this.CommandListBox.Name = "CommandListBox";
            this.CommandListBox.Size = new System.Drawing.Size(140, 121);
            this.CommandListBox.TabIndex = 12;
            this.CommandListBox.SelectedIndexChanged += new System.EventHandler(this.CommandListBox_SelectedIndexChanged);
            // 
            // CommandDataLabel
            // 
            this.CommandDataLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandDataLabel.AutoSize = true;
            this.CommandDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommandDataLabel.Location = new System.Drawing.Point(6, 155);
            this.CommandDataLabel.Name = "CommandDataLabel";
            this.CommandDataLabel.Size = new System.Drawing.Size(236, 13);
            this.CommandDataLabel.TabIndex = 11;
            this.CommandDataLabel.Text = "Command Data (Space Delimited, 16 Bytes Max)";
            // 
            // HexRadioButton
            // 
            this.HexRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.HexRadioButton.AutoSize = true;
            this.HexRadioButton.Location = new System.Drawing.Point(77, 249);
            this.HexRadioButton.MonitorModeDependent = false;
            this.HexRadioButton.Name = "HexRadioButton";
            this.HexRadioButton.Size = new System.Drawing.Size(43, 17);
            this.HexRadioButton.TabIndex = 10;
            this.HexRadioButton.Text = "Hex";
            this.HexRadioButton.UseVisualStyleBackColor = false;
            // 
            // DecimalRadioButton
            // 
            this.DecimalRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DecimalRadioButton.AutoSize = true;
            this.DecimalRadioButton.Checked = true;
            this.DecimalRadioButton.Location = new System.Drawing.Point(9, 249);
            this.DecimalRadioButton.MonitorModeDependent = false;
            this.DecimalRadioButton.Name = "DecimalRadioButton";
            this.DecimalRadioButton.Size = new System.Drawing.Size(62, 17);
            this.DecimalRadioButton.TabIndex = 9;
            this.DecimalRadioButton.TabStop = true;
            this.DecimalRadioButton.Text = "Decimal";
            this.DecimalRadioButton.UseVisualStyleBackColor = false;
            // 
            // CommandDataRichTextBox
            // 
            this.CommandDataRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandDataRichTextBox.AutoWordSelection = false;
            this.CommandDataRichTextBox.BulletIndent = 0;
            this.CommandDataRichTextBox.HideSelection = true;
            this.CommandDataRichTextBox.Location = new System.Drawing.Point(6, 174);
            this.CommandDataRichTextBox.MaxLength = 2147483647;
            this.CommandDataRichTextBox.Multiline = true;
            this.CommandDataRichTextBox.Name = "CommandDataRichTextBox";
            this.CommandDataRichTextBox.ReadOnly = false;
            this.CommandDataRichTextBox.ScrollbarsVisible = true;
            this.CommandDataRichTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.CommandDataRichTextBox.Size = new System.Drawing.Size(279, 69);
            this.CommandDataRichTextBox.TabIndex = 8;
            this.CommandDataRichTextBox.WordWrap = true;
            this.CommandDataRichTextBox.TextChanged += new System.EventHandler(this.CommandDataRichTextBox_TextChanged);
            // 
            // NumCommandsTextBox
            // 
            this.NumCommandsTextBox.BackColor = System.Drawing.Color.Linen;
            this.NumCommandsTextBox.Location = new System.Drawing.Point(6, 36);
            this.NumCommandsTextBox.MonitorModeDependent = false;
            this.NumCommandsTextBox.Name = "NumCommandsTextBox";
            this.NumCommandsTextBox.ReadOnly = true;
            this.NumCommandsTextBox.Size = new System.Drawing.Size(118, 20);
            this.NumCommandsTextBox.TabIndex = 1;
            // 
            // NumCommandsLabel
            // 
            this.NumCommandsLabel.AutoSize = true;
            this.NumCommandsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.NumCommandsLabel.Location = new System.Drawing.Point(6, 19);
            this.NumCommandsLabel.Name = "NumCommandsLabel";
            this.NumCommandsLabel.Size = new System.Drawing.Size(133, 13);
            this.NumCommandsLabel.TabIndex = 0;
            this.NumCommandsLabel.Text = "Num Commands For Event";
            // 
            // CommandNumberNumUpDown
            // 
            this.CommandNumberNumUpDown.Location = new System.Drawing.Point(3, 76);
            this.CommandNumberNumUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CommandNumberNumUpDown.MonitorModeDependent = false;
            this.CommandNumberNumUpDown.Name = "CommandNumberNumUpDown";
            this.CommandNumberNumUpDown.Size = new System.Drawing.Size(121, 20);
            this.CommandNumberNumUpDown.TabIndex = 7;
            this.CommandNumberNumUpDown.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // CommandNumberLabel
            // 
            this.CommandNumberLabel.AutoSize = true;
            this.CommandNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommandNumberLabel.Location = new System.Drawing.Point(3, 60);
            this.CommandNumberLabel.Name = "CommandNumberLabel";
            this.CommandNumberLabel.Size = new System.Drawing.Size(94, 13);
            this.CommandNumberLabel.TabIndex = 6;
            this.CommandNumberLabel.Text = "Command Number";
            // 
            // CloseFormButton
            // 
            this.CloseFormButton.Location = new System.Drawing.Point(374, 277);
            this.CloseFormButton.Name = "CloseFormButton";
            this.CloseFormButton.Size = new System.Drawing.Size(75, 23);
            this.CloseFormButton.TabIndex = 13;
            this.CloseFormButton.Text = "Close";
            this.CloseFormButton.UseVisualStyleBackColor = false;
            this.CloseFormButton.Click += new System.EventHandler(this.CloseFormButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(293, 277);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 14;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // LoggingEventForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(753, 306);
            this.CloseBox = true;
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CloseFormButton);
            this.Controls.Add(this.CommandListGroupBox);
            this.Controls.Add(this.EventControlGroiupBox);
            this.Controls.Add(this.EventsGroupBox);
            this.Controls.Add(this.LogEventPolarityGroupBox);
            this.Controls.Add(this.RFLoggingModeGroupBox);
            this.Controls.Add(this.ProcessStatusMaskGroupBox);
            this.Controls.Add(this.LoggingEventGroupBox);
            this.FormName = "Logging Event";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoggingEventForm";
            this.Text = "Logging Event";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggingEventForm_FormClosing);
            this.Load += new System.EventHandler(this.LoggingEventForm_Load);
            this.Controls.SetChildIndex(this.LoggingEventGroupBox, 0);
            this.Controls.SetChildIndex(this.ProcessStatusMaskGroupBox, 0);
            this.Controls.SetChildIndex(this.RFLoggingModeGroupBox, 0);
            this.Controls.SetChildIndex(this.LogEventPolarityGroupBox, 0);
            this.Controls.SetChildIndex(this.EventsGroupBox, 0);
            this.Controls.SetChildIndex(this.EventControlGroiupBox, 0);
            this.Controls.SetChildIndex(this.CommandListGroupBox, 0);
            this.Controls.SetChildIndex(this.CloseFormButton, 0);
            this.Controls.SetChildIndex(this.SaveButton, 0);
            this.LoggingEventGroupBox.ResumeLayout(false);
            this.LoggingEventGroupBox.PerformLayout();
            this.ProcessStatusMaskGroupBox.ResumeLayout(false);
            this.ProcessStatusMaskGroupBox.PerformLayout();
            this.RFLoggingModeGroupBox.ResumeLayout(false);
            this.RFLoggingModeGroupBox.PerformLayout();
            this.LogEventPolarityGroupBox.ResumeLayout(false);
            this.LogEventPolarityGroupBox.PerformLayout();
            this.EventsGroupBox.ResumeLayout(false);
            this.EventsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PostTriggerEventsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreTriggerEventsNumUpDown)).EndInit();
            this.EventControlGroiupBox.ResumeLayout(false);
            this.CommandListGroupBox.ResumeLayout(false);
            this.CommandListGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommandNumberNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BaseControls.AEGroupBox CommandListGroupBox;
        protected BaseControls.AEGroupBox LoggingEventGroupBox;
        protected BaseControls.AETextBox LoggingEventTextBox;
        protected BaseControls.AEGroupBox ProcessStatusMaskGroupBox;
        protected BaseControls.AELabel ProcessStatusHexFormatLabel;
        protected BaseControls.AETextBox ProcessStatusMaskTextBox;
        protected BaseControls.AEGroupBox RFLoggingModeGroupBox;
        protected BaseControls.AERadioButton RFAlwaysLogRadioButton;
        protected BaseControls.AERadioButton LogWhenRFOnRadioButton;
        protected BaseControls.AERadioButton LogWhenRFOffRadioButton;
        protected BaseControls.AEGroupBox LogEventPolarityGroupBox;
        protected BaseControls.AERadioButton PolarityAlwaysLogRadioButton;
        protected BaseControls.AERadioButton LogWhenPolarityFalseRadioButton;
        protected BaseControls.AERadioButton LogWhenPolarityTrueRadioButton;
        protected BaseControls.AEGroupBox EventsGroupBox;
        protected BaseControls.AELabel EventTimeBaseLabel;
        protected BaseControls.AELabel PreTriggerEventsLabel;
        protected BaseControls.AEComboBox EventTimeBaseComboBox;
        protected BaseControls.AENumericUpDown PostTriggerEventsNumUpDown;
        protected BaseControls.AELabel PostTriggerEventsLabel;
        protected BaseControls.AENumericUpDown PreTriggerEventsNumUpDown;
        protected BaseControls.AEGroupBox EventControlGroiupBox;
        protected BaseControls.AEComboBox EventControlComboBox;
        protected BaseControls.AEListBox CommandListBox;
        protected BaseControls.AELabel CommandDataLabel;
        protected BaseControls.AERadioButton HexRadioButton;
        protected BaseControls.AERadioButton DecimalRadioButton;
        protected BaseControls.AERichTextBox CommandDataRichTextBox;
        protected BaseControls.AETextBox NumCommandsTextBox;
        protected BaseControls.AELabel NumCommandsLabel;
        protected BaseControls.AENumericUpDown CommandNumberNumUpDown;
        protected BaseControls.AELabel CommandNumberLabel;
        protected BaseControls.AEButton CloseFormButton;
        protected BaseControls.AEButton SaveButton;
        protected BaseControls.AEButton ReadmaskButton;
        protected BaseControls.AEButton SendMaskButton;
        protected BaseControls.AELabel BytesLabel;
        protected BaseControls.AETextBox DataBytesTextBox;


    }
}
