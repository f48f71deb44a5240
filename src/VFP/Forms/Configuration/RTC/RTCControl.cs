/*
 * Shows and edits the clock of an IRealTimeClock device as seven two-digit hex fields, in one of
 * three modes chosen by radio buttons: reading the device, copying the host clock, or manual
 * entry. Device reads go into Time.DeviceValue, whose update action writes the text boxes. Every
 * text box change is parsed back into Time.UserValue, so the device path and the host path both
 * end in the same boxes and the same UserValue. UpdateControl and the radio handlers refresh the
 * boxes. Send writes UserValue to the device and switches back to device mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.RTC
{
    public partial class RTCControl : UserControl, VFP.Forms.Configuration.IConfigurationPageControl, VFP.Forms.Common.ITimedUpdateControl
    {

        protected IRealTimeClock Device { get; set; }
        protected bool TimeTicking { get; set; } = false;

        /// <summary>
        /// Device reads land in DeviceValue and edits land in UserValue; ValidCheck hands each
        /// value to the RTC's own Valid property.
        /// </summary>
        public Variable<RTC> Time = new Variable<RTC>() { ValidCheck = value => value.Valid };

        /// <summary>
        /// True in manual or host mode whatever the values are, so those modes always report
        /// pending changes and device mode never does.
        /// </summary>
        public virtual bool UserValuesDifferent => EnterTimeBelowRadioButton.Checked || RefreshFromHostRadioButton.Checked;
        public virtual bool ReadOnly => false;

        public event EventHandler ValuesUpdated;

        public RTCControl()
        {
            InitializeComponent();
        }
        public RTCControl(IRealTimeClock device)
        {
            InitializeComponent();

            Device = device;

            // Each byte is written as two hex digits, so 0x45 seconds shows as "45". Setting Text
            // fires the TextChanged handlers below, which parse the boxes back into
            // Time.UserValue, so a device read also refreshes UserValue.
            Time.DeviceValueUpdatedAction = value =>
            {
                SecondsTextBox.Text = value.Seconds.ToString("X2");
                MinutesTextBox.Text = value.Minutes.ToString("X2");
                HourTextBox.Text = value.Hours.ToString("X2");
                DayOfWeekTextBox.Text = ToDayOfWeek(value.DayOfWeek);
                DateTextBox.Text = value.Day.ToString("X2");
                MonthTextBox.Text = value.Month.ToString("X2");
                YearTextBox.Text = value.Year.ToString("X2");
            };
            // Edits raise ValuesUpdated only in manual or host mode; in device mode the text
            // changes come from reads and are not reported.
            Time.UserValueChangedAction = value =>
            {
                if (EnterTimeBelowRadioButton.Checked || RefreshFromHostRadioButton.Checked)
                    OnValuesUpdated();
            };

        }

        /// <summary>
        /// Maps 1 to Sunday through 7 to Saturday. Any other byte gives an empty string, which
        /// FromDayOfWeek turns into 0xFF.
        /// </summary>
        protected string ToDayOfWeek(byte dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case (1): return "Sunday";
                case (2): return "Monday";
                case (3): return "Tuesday";
                case (4): return "Wednesday";
                case (5): return "Thursday";
                case (6): return "Friday";
                case (7): return "Saturday";
                default: return "";
            }
        }
        /// <summary>
        /// Inverse of ToDayOfWeek and case-insensitive, so DateTime's "Friday" gives 6;
        /// unrecognised text gives 0xFF.
        /// </summary>
        protected byte FromDayOfWeek(string dayOfWeek)
        {
            switch (dayOfWeek.ToLower())
            {
                case ("sunday"): return 1;
                case ("monday"): return 2;
                case ("tuesday"): return 3;
                case ("wednesday"): return 4;
                case ("thursday"): return 5;
                case ("friday"): return 6;
                case ("saturday"): return 7;
                default: return 0xFF;
            }
        }

        /// <summary>
        /// Manual and device modes both read the device, and only a zero return from GetTime stores
        /// the result. Host mode fills the boxes from the local clock instead.
        /// </summary>
        public virtual void Read()
        {
            if (EnterTimeBelowRadioButton.Checked || RefreshFromRTCRadioButton.Checked)
            {
                RTC time;
                if (Device.GetTime(out time) == 0)
                    Time.DeviceValue = time;
            }
            else
            {
                GetHostCompTime();
            }
        }
        /// <summary>
        /// Sends only when UserValue is valid, and marks it sent only when SetTime returns zero.
        /// Checking the device radio button afterwards fires its handler if it was unchecked, and
        /// that handler reads the clock back.
        /// </summary>
        public virtual void Send()
        {
            if (Time.UserValueValid)
                if (Device.SetTime(Time.UserValue) == 0)
                {
                    Time.UserValueSent();
                    RefreshFromRTCRadioButton.Checked = true;
                }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each box handler copies UserValue, replaces one field and assigns the copy back; empty
        /// or non-hex text stores 0xFF. Because parsing is hex, "23" becomes 0x23, matching the hex
        /// display.
        /// </summary>
        protected virtual void HourTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Hours = (byte.TryParse(HourTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }
        protected virtual void MinutesTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Minutes = (byte.TryParse(MinutesTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }
        protected virtual void SecondsTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Seconds = (byte.TryParse(SecondsTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }
        protected virtual void DayOfWeekTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.DayOfWeek = FromDayOfWeek(DayOfWeekTextBox.Text);
            Time.UserValue = time;
        }
        protected virtual void MonthTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Month = (byte.TryParse(MonthTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }
        protected virtual void DateTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Day = (byte.TryParse(DateTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }
        protected virtual void YearTextBox_TextChanged(object sender, EventArgs e)
        {
            RTC time = Time.UserValue;
            time.Year = (byte.TryParse(YearTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out byte temp) ? temp : (byte)0xFF);
            Time.UserValue = time;
        }

        /// <summary>
        /// Periodic refresh. Manual mode is skipped so that typed values are not overwritten.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (!EnterTimeBelowRadioButton.Checked)
            {
                if (RefreshFromRTCRadioButton.Checked)
                    Read();
                if (RefreshFromHostRadioButton.Checked)
                    GetHostCompTime();
            }
        }

        /// <summary>
        /// Lets through digits and control keys such as backspace; every other key is swallowed.
        /// </summary>
        protected virtual void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && (!char.IsDigit(e.KeyChar))
                )
            {
                e.Handled = true;
            }
        }
        protected virtual void DayOfWeekTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && (!char.IsLetter(e.KeyChar))
                )
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The decimal text written here is later parsed as hex, so 14:07:45 becomes 0x14, 0x07 and
        /// 0x45. The year keeps its last two digits, so 2024 gives "24". DayOfWeek.ToString yields
        /// an English day name that FromDayOfWeek recognises.
        /// </summary>
        protected virtual void GetHostCompTime()
        {
            DateTime time = DateTime.Now;
            TimeTicking = true;
            SecondsTextBox.Text = time.Second.ToString("00");
            HourTextBox.Text = time.Hour.ToString("00");
            MinutesTextBox.Text = time.Minute.ToString("00");
            DayOfWeekTextBox.Text = time.DayOfWeek.ToString();
            MonthTextBox.Text = time.Month.ToString("00");
            DateTextBox.Text = time.Day.ToString("00");
            YearTextBox.Text = time.Year.ToString().Substring(2);
            TimeTicking = false;
        }

        protected virtual void RefreshFromHostRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            GetHostCompTime();
        }
        protected virtual void RefreshFromRTCRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            Read();
        }
        protected virtual void RTCGroupBox_VisbleChanged(object sender, EventArgs e)
        {
            RefreshFromRTCRadioButton.Checked = true;
        }
        /// <summary>
        /// The boxes are editable only while manual mode is checked; the designer starts them
        /// read-only.
        /// </summary>
        protected virtual void EnterTimeBelowRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SecondsTextBox.ReadOnly = MinutesTextBox.ReadOnly = HourTextBox.ReadOnly = DayOfWeekTextBox.ReadOnly = MonthTextBox.ReadOnly = DateTextBox.ReadOnly = YearTextBox.ReadOnly = !EnterTimeBelowRadioButton.Checked;
        }
    }
}
