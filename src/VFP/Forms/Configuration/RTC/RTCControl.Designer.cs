namespace VFP.Forms.Configuration.RTC
{
    partial class RTCControl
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
            this.RTCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.YearTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MonthTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DayOfWeekTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DateYearDividerLabel = new VFP.Forms.BaseControls.AELabel();
            this.MonthDateDivderLabel = new VFP.Forms.BaseControls.AELabel();
            this.YearLabel = new VFP.Forms.BaseControls.AELabel();
            this.DateLabel = new VFP.Forms.BaseControls.AELabel();
            this.MonthLabel = new VFP.Forms.BaseControls.AELabel();
            this.DaOfWeekLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinSecDivierLabel = new VFP.Forms.BaseControls.AELabel();
            this.HourMinDividerLabel = new VFP.Forms.BaseControls.AELabel();
            this.SecondsTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MinutesTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.HourTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SecLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinLabel = new VFP.Forms.BaseControls.AELabel();
            this.HourLabel = new VFP.Forms.BaseControls.AELabel();
            this.DividerLabel = new VFP.Forms.BaseControls.AELabel();
            this.RefreshFromRTCRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.RefreshFromHostRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.EnterTimeBelowRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.RTCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RTCGroupBox
            // 
            this.RTCGroupBox.BorderWidth = 1F;
            this.RTCGroupBox.Controls.Add(this.YearTextBox);
            this.RTCGroupBox.Controls.Add(this.DateTextBox);
            this.RTCGroupBox.Controls.Add(this.MonthTextBox);
            this.RTCGroupBox.Controls.Add(this.DayOfWeekTextBox);
            this.RTCGroupBox.Controls.Add(this.DateYearDividerLabel);
            this.RTCGroupBox.Controls.Add(this.MonthDateDivderLabel);
            this.RTCGroupBox.Controls.Add(this.YearLabel);
            this.RTCGroupBox.Controls.Add(this.DateLabel);
            this.RTCGroupBox.Controls.Add(this.MonthLabel);
            this.RTCGroupBox.Controls.Add(this.DaOfWeekLabel);
            this.RTCGroupBox.Controls.Add(this.MinSecDivierLabel);
            this.RTCGroupBox.Controls.Add(this.HourMinDividerLabel);
            this.RTCGroupBox.Controls.Add(this.SecondsTextBox);
            this.RTCGroupBox.Controls.Add(this.MinutesTextBox);
            this.RTCGroupBox.Controls.Add(this.HourTextBox);
            this.RTCGroupBox.Controls.Add(this.SecLabel);
            this.RTCGroupBox.Controls.Add(this.MinLabel);
            this.RTCGroupBox.Controls.Add(this.HourLabel);
            this.RTCGroupBox.Controls.Add(this.DividerLabel);
            this.RTCGroupBox.Controls.Add(this.RefreshFromRTCRadioButton);
            this.RTCGroupBox.Controls.Add(this.RefreshFromHostRadioButton);
            this.RTCGroupBox.Controls.Add(this.EnterTimeBelowRadioButton);
            this.RTCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RTCGroupBox.Name = "RTCGroupBox";
            this.RTCGroupBox.Size = new System.Drawing.Size(295, 264);
            this.RTCGroupBox.TabIndex = 0;
            this.RTCGroupBox.TabStop = false;
            this.RTCGroupBox.Text = "RTC";
            // 
            // YearTextBox
            // 
            this.YearTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.YearTextBox.BackColor = System.Drawing.Color.Linen;
            this.YearTextBox.Location = new System.Drawing.Point(177, 216);
            this.YearTextBox.MaxLength = 2;
            this.YearTextBox.MonitorModeDependent = false;
            this.YearTextBox.Name = "YearTextBox";
            this.YearTextBox.ReadOnly = true;
            this.YearTextBox.Size = new System.Drawing.Size(27, 20);
            this.YearTextBox.TabIndex = 21;
            this.YearTextBox.TextChanged += new System.EventHandler(this.YearTextBox_TextChanged);
            // 
            // DateTextBox
            // 
            this.DateTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DateTextBox.BackColor = System.Drawing.Color.Linen;
            this.DateTextBox.Location = new System.Drawing.Point(126, 216);
            this.DateTextBox.MaxLength = 2;
            this.DateTextBox.MonitorModeDependent = false;
            this.DateTextBox.Name = "DateTextBox";
            this.DateTextBox.ReadOnly = true;
            this.DateTextBox.Size = new System.Drawing.Size(27, 20);
            this.DateTextBox.TabIndex = 20;
            this.DateTextBox.TextChanged += new System.EventHandler(this.DateTextBox_TextChanged);
            // 
            // MonthTextBox
            // 
            this.MonthTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MonthTextBox.BackColor = System.Drawing.Color.Linen;
            this.MonthTextBox.Location = new System.Drawing.Point(75, 215);
            this.MonthTextBox.MaxLength = 2;
            this.MonthTextBox.MonitorModeDependent = false;
            this.MonthTextBox.Name = "MonthTextBox";
            this.MonthTextBox.ReadOnly = true;
            this.MonthTextBox.Size = new System.Drawing.Size(27, 20);
            this.MonthTextBox.TabIndex = 19;
            this.MonthTextBox.TextChanged += new System.EventHandler(this.MonthTextBox_TextChanged);
            // 
            // DayOfWeekTextBox
            // 
            this.DayOfWeekTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DayOfWeekTextBox.AutoCompleteCustomSource.AddRange(new string[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.DayOfWeekTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.DayOfWeekTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.DayOfWeekTextBox.BackColor = System.Drawing.Color.Linen;
            this.DayOfWeekTextBox.Location = new System.Drawing.Point(75, 167);
            this.DayOfWeekTextBox.MaxLength = 10;
            this.DayOfWeekTextBox.MonitorModeDependent = true;
            this.DayOfWeekTextBox.Name = "DayOfWeekTextBox";
            this.DayOfWeekTextBox.ReadOnly = true;
            this.DayOfWeekTextBox.Size = new System.Drawing.Size(125, 20);
            this.DayOfWeekTextBox.TabIndex = 18;
            this.DayOfWeekTextBox.TextChanged += new System.EventHandler(this.DayOfWeekTextBox_TextChanged);
            // 
            // DateYearDividerLabel
            // 
            this.DateYearDividerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DateYearDividerLabel.AutoSize = true;
            this.DateYearDividerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DateYearDividerLabel.Location = new System.Drawing.Point(159, 219);
            this.DateYearDividerLabel.Name = "DateYearDividerLabel";
            this.DateYearDividerLabel.Size = new System.Drawing.Size(12, 13);
            this.DateYearDividerLabel.TabIndex = 17;
            this.DateYearDividerLabel.Text = "/";
            // 
            // MonthDateDivderLabel
            // 
            this.MonthDateDivderLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MonthDateDivderLabel.AutoSize = true;
            this.MonthDateDivderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MonthDateDivderLabel.Location = new System.Drawing.Point(108, 219);
            this.MonthDateDivderLabel.Name = "MonthDateDivderLabel";
            this.MonthDateDivderLabel.Size = new System.Drawing.Size(12, 13);
            this.MonthDateDivderLabel.TabIndex = 16;
            this.MonthDateDivderLabel.Text = "/";
            // 
            // YearLabel
            // 
            this.YearLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.YearLabel.AutoSize = true;
            this.YearLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.YearLabel.Location = new System.Drawing.Point(175, 200);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(29, 13);
            this.YearLabel.TabIndex = 15;
            this.YearLabel.Text = "Year";
            // 
            // DateLabel
            // 
            this.DateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DateLabel.AutoSize = true;
            this.DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DateLabel.Location = new System.Drawing.Point(123, 200);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(30, 13);
            this.DateLabel.TabIndex = 14;
            this.DateLabel.Text = "Date";
            // 
            // MonthLabel
            // 
            this.MonthLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MonthLabel.AutoSize = true;
            this.MonthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MonthLabel.Location = new System.Drawing.Point(72, 199);
            this.MonthLabel.Name = "MonthLabel";
            this.MonthLabel.Size = new System.Drawing.Size(37, 13);
            this.MonthLabel.TabIndex = 13;
            this.MonthLabel.Text = "Month";
            // 
            // DaOfWeekLabel
            // 
            this.DaOfWeekLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DaOfWeekLabel.AutoSize = true;
            this.DaOfWeekLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DaOfWeekLabel.Location = new System.Drawing.Point(72, 150);
            this.DaOfWeekLabel.Name = "DaOfWeekLabel";
            this.DaOfWeekLabel.Size = new System.Drawing.Size(85, 13);
            this.DaOfWeekLabel.TabIndex = 12;
            this.DaOfWeekLabel.Text = "Day of the week";
            // 
            // MinSecDivierLabel
            // 
            this.MinSecDivierLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MinSecDivierLabel.AutoSize = true;
            this.MinSecDivierLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinSecDivierLabel.Location = new System.Drawing.Point(157, 121);
            this.MinSecDivierLabel.Name = "MinSecDivierLabel";
            this.MinSecDivierLabel.Size = new System.Drawing.Size(10, 13);
            this.MinSecDivierLabel.TabIndex = 11;
            this.MinSecDivierLabel.Text = ":";
            // 
            // HourMinDividerLabel
            // 
            this.HourMinDividerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.HourMinDividerLabel.AutoSize = true;
            this.HourMinDividerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HourMinDividerLabel.Location = new System.Drawing.Point(108, 121);
            this.HourMinDividerLabel.Name = "HourMinDividerLabel";
            this.HourMinDividerLabel.Size = new System.Drawing.Size(10, 13);
            this.HourMinDividerLabel.TabIndex = 10;
            this.HourMinDividerLabel.Text = ":";
            // 
            // SecondsTextBox
            // 
            this.SecondsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SecondsTextBox.BackColor = System.Drawing.Color.Linen;
            this.SecondsTextBox.Location = new System.Drawing.Point(173, 118);
            this.SecondsTextBox.MaxLength = 2;
            this.SecondsTextBox.MonitorModeDependent = false;
            this.SecondsTextBox.Name = "SecondsTextBox";
            this.SecondsTextBox.ReadOnly = true;
            this.SecondsTextBox.Size = new System.Drawing.Size(27, 20);
            this.SecondsTextBox.TabIndex = 9;
            this.SecondsTextBox.TextChanged += new System.EventHandler(this.SecondsTextBox_TextChanged);
            // 
            // MinutesTextBox
            // 
            this.MinutesTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MinutesTextBox.BackColor = System.Drawing.Color.Linen;
            this.MinutesTextBox.Location = new System.Drawing.Point(124, 118);
            this.MinutesTextBox.MaxLength = 2;
            this.MinutesTextBox.MonitorModeDependent = false;
            this.MinutesTextBox.Name = "MinutesTextBox";
            this.MinutesTextBox.ReadOnly = true;
            this.MinutesTextBox.Size = new System.Drawing.Size(27, 20);
            this.MinutesTextBox.TabIndex = 8;
            this.MinutesTextBox.TextChanged += new System.EventHandler(this.MinutesTextBox_TextChanged);
            // 
            // HourTextBox
            // 
            this.HourTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.HourTextBox.BackColor = System.Drawing.Color.Linen;
            this.HourTextBox.Location = new System.Drawing.Point(75, 118);
            this.HourTextBox.MaxLength = 2;
            this.HourTextBox.MonitorModeDependent = false;
            this.HourTextBox.Name = "HourTextBox";
            this.HourTextBox.ReadOnly = true;
            this.HourTextBox.Size = new System.Drawing.Size(27, 20);
            this.HourTextBox.TabIndex = 7;
            this.HourTextBox.TextChanged += new System.EventHandler(this.HourTextBox_TextChanged);
            // 
            // SecLabel
            // 
            this.SecLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SecLabel.AutoSize = true;
            this.SecLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SecLabel.Location = new System.Drawing.Point(170, 102);
            this.SecLabel.Name = "SecLabel";
            this.SecLabel.Size = new System.Drawing.Size(26, 13);
            this.SecLabel.TabIndex = 6;
            this.SecLabel.Text = "Sec";
            // 
            // MinLabel
            // 
            this.MinLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MinLabel.AutoSize = true;
            this.MinLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinLabel.Location = new System.Drawing.Point(121, 102);
            this.MinLabel.Name = "MinLabel";
            this.MinLabel.Size = new System.Drawing.Size(24, 13);
            this.MinLabel.TabIndex = 5;
            this.MinLabel.Text = "Min";
            // 
            // HourLabel
            // 
            this.HourLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.HourLabel.AutoSize = true;
            this.HourLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HourLabel.Location = new System.Drawing.Point(72, 102);
            this.HourLabel.Name = "HourLabel";
            this.HourLabel.Size = new System.Drawing.Size(30, 13);
            this.HourLabel.TabIndex = 4;
            this.HourLabel.Text = "Hour";
            // 
            // DividerLabel
            // 
            this.DividerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DividerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DividerLabel.Location = new System.Drawing.Point(47, 92);
            this.DividerLabel.Name = "DividerLabel";
            this.DividerLabel.Size = new System.Drawing.Size(200, 2);
            this.DividerLabel.TabIndex = 3;
            // 
            // RefreshFromRTCRadioButton
            // 
            this.RefreshFromRTCRadioButton.AutoSize = true;
            this.RefreshFromRTCRadioButton.Checked = true;
            this.RefreshFromRTCRadioButton.Location = new System.Drawing.Point(31, 65);
            this.RefreshFromRTCRadioButton.MonitorModeDependent = false;
            this.RefreshFromRTCRadioButton.Name = "RefreshFromRTCRadioButton";
            this.RefreshFromRTCRadioButton.Size = new System.Drawing.Size(177, 17);
            this.RefreshFromRTCRadioButton.TabIndex = 2;
            this.RefreshFromRTCRadioButton.TabStop = true;
            this.RefreshFromRTCRadioButton.Text = "Refresh time from real time clock";
            this.RefreshFromRTCRadioButton.UseVisualStyleBackColor = true;
            this.RefreshFromRTCRadioButton.CheckedChanged += new System.EventHandler(this.RefreshFromRTCRadioButton_CheckedChanged);
            // 
            // RefreshFromHostRadioButton
            // 
            this.RefreshFromHostRadioButton.AutoSize = true;
            this.RefreshFromHostRadioButton.Location = new System.Drawing.Point(31, 42);
            this.RefreshFromHostRadioButton.MonitorModeDependent = false;
            this.RefreshFromHostRadioButton.Name = "RefreshFromHostRadioButton";
            this.RefreshFromHostRadioButton.Size = new System.Drawing.Size(176, 17);
            this.RefreshFromHostRadioButton.TabIndex = 1;
            this.RefreshFromHostRadioButton.Text = "Refresh time from host computer";
            this.RefreshFromHostRadioButton.UseVisualStyleBackColor = true;
            this.RefreshFromHostRadioButton.CheckedChanged += new System.EventHandler(this.RefreshFromHostRadioButton_CheckedChanged);
            // 
            // EnterTimeBelowRadioButton
            // 
            this.EnterTimeBelowRadioButton.AutoSize = true;
            this.EnterTimeBelowRadioButton.Location = new System.Drawing.Point(31, 19);
            this.EnterTimeBelowRadioButton.MonitorModeDependent = false;
            this.EnterTimeBelowRadioButton.Name = "EnterTimeBelowRadioButton";
            this.EnterTimeBelowRadioButton.Size = new System.Drawing.Size(102, 17);
            this.EnterTimeBelowRadioButton.TabIndex = 0;
            this.EnterTimeBelowRadioButton.Text = "Enter time below";
            this.EnterTimeBelowRadioButton.UseVisualStyleBackColor = true;
            this.EnterTimeBelowRadioButton.CheckedChanged += new System.EventHandler(this.EnterTimeBelowRadioButton_CheckedChanged);
            // 
            // RTCControl
            // 
            this.Controls.Add(this.RTCGroupBox);
            this.Name = "RTCControl";
            this.Size = new System.Drawing.Size(295, 264);
            this.RTCGroupBox.ResumeLayout(false);
            this.RTCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox RTCGroupBox;
        protected BaseControls.AERadioButton RefreshFromRTCRadioButton;
        protected BaseControls.AERadioButton RefreshFromHostRadioButton;
        protected BaseControls.AERadioButton EnterTimeBelowRadioButton;
        protected BaseControls.AELabel DividerLabel;
        protected BaseControls.AELabel SecLabel;
        protected BaseControls.AELabel MinLabel;
        protected BaseControls.AELabel HourLabel;
        protected BaseControls.AETextBox YearTextBox;
        protected BaseControls.AETextBox DateTextBox;
        protected BaseControls.AETextBox MonthTextBox;
        protected BaseControls.AETextBox DayOfWeekTextBox;
        protected BaseControls.AELabel DateYearDividerLabel;
        protected BaseControls.AELabel MonthDateDivderLabel;
        protected BaseControls.AELabel YearLabel;
        protected BaseControls.AELabel DateLabel;
        protected BaseControls.AELabel MonthLabel;
        protected BaseControls.AELabel DaOfWeekLabel;
        protected BaseControls.AELabel MinSecDivierLabel;
        protected BaseControls.AELabel HourMinDividerLabel;
        protected BaseControls.AETextBox SecondsTextBox;
        protected BaseControls.AETextBox MinutesTextBox;
        protected BaseControls.AETextBox HourTextBox;
    }
}
