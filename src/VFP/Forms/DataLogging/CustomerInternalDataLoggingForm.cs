/*
 * Shows and edits an internal data log's capture mode and time base through an
 * ICustomerInternalDataLogging device, lights four status LEDs from the device status, and exports
 * data log or fault log entries to CSV files. The constructor fills the time-base combo box from
 * the device's list and builds two lookup dictionaries between combo index and time-base value,
 * which ReadConfiguration and the time-base handler both depend on. ReadConfiguration sets
 * ReadFlag while it moves controls, so the change handlers, which return early on that flag, don't
 * write the values just read back to the device. A failed write re-reads the configuration so the
 * controls match the device again.
 */
namespace VFP.Forms.DataLogging
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;
    using VFP.Tools;


    public partial class CustomerInternalDataLoggingForm : ElvoZo, ITimedUpdateForm
    {
        /// <summary>
        /// Every read and write goes through this object; the code treats a return value of 0 as
        /// success throughout.
        /// </summary>
        private ICustomerInternalDataLogging device;
        /// <summary>
        /// The two dictionaries are filled together in the constructor and are inverses of each
        /// other; the byte values from the device widen to uint keys here.
        /// </summary>
        private Dictionary<uint, int> timeBaseToIndex = new Dictionary<uint, int>();
        private Dictionary<int, uint> indexToTimeBase = new Dictionary<int, uint>();

        /// <summary>
        ///  Gets the dictionary for converting from a time base in milliseconds to an index value
        /// </summary>
        protected Dictionary<uint, int> TimeBaseToIndex { get { return timeBaseToIndex; } }

        /// <summary>
        ///  Gets the dictionary for converting from an index value to a time base in milliseconds.
        /// </summary>
        protected Dictionary<int, uint> IndexToTimeBase { get { return indexToTimeBase; } }

        /// <summary>
        ///  Gets or sets whether the form is populating the UI with data
        /// </summary>
        protected bool ReadFlag { get; set; }

        /// <summary>
        ///  Initializes a new instance of the <see cref="CustomerInternalDataLoggingForm"/> class.
        /// </summary>
        public CustomerInternalDataLoggingForm(ICustomerInternalDataLogging _device)
        {
            // Must run first so TimeBaseComboBox exists before items are added to it.
            this.InitializeComponent();

            this.device = _device;

            foreach (Tuple<byte, string> timeBase in device.CustomerTimeBases)
            {
                // Items.Add returns the new item's position, so three time bases get indexes 0, 1
                // and 2 in the device's list order.
                int index = TimeBaseComboBox.Items.Add(timeBase.Item2);

                // Indexer assignment means a repeated time-base value overwrites its earlier index
                // here, while both indexes stay in indexToTimeBase.
                timeBaseToIndex[timeBase.Item1] = index;
                indexToTimeBase[index] = timeBase.Item1;
            }
        }

        /// <summary>
        ///  Displays all of the device configuration data on the form
        /// </summary>
        protected virtual void ReadConfiguration()
        {
            // Checking a radio button or changing SelectedIndex below raises the change handlers;
            // this flag makes them return without writing to the device.
            this.ReadFlag = true;

            uint captureMode = 0;

            // If the read fails, the radio buttons keep whatever state they had.
            if (this.device.GetInternalDataLoggingCaptureModeCustomer(ref captureMode) == 0)
            {
                // Modes 0, 1 and 2 map to their own buttons; any other value, such as 3 or 7,
                // falls through to Single Event. Checking one button unchecks the others in
                // CaptureModeGroupBox.
                if (captureMode == 0)
                {
                    this.LoggingOffRadioButton.Checked = true;
                }
                else if (captureMode == 1)
                {
                    this.StandardCaptureRadioButton.Checked = true;
                }
                else if (captureMode == 2)
                {
                    this.AutoLoggingCaptureRadioButton.Checked = true;
                }
                else
                {
                    this.SingleEventCaptureRadioButton.Checked = true;
                }
            }

            uint timeBase = 0;

            // An unknown time base or a failed read clears the selection with -1 instead of
            // showing a stale choice.
            if ((this.device.GetInternalDataLoggingTimeBaseCustomer(ref timeBase) == 0) &&
                this.timeBaseToIndex.Keys.Contains(timeBase))
            {
                this.TimeBaseComboBox.SelectedIndex = this.timeBaseToIndex[timeBase];
            }
            else
            {
                this.TimeBaseComboBox.SelectedIndex = -1;
            }

            this.ReadFlag = false;
        }

        /// <summary>
        ///  Updates the indicator lights based on the device status data.
        /// </summary>
        protected virtual void ReadStatus()
        {
            bool loggingEnabled = false;
            bool triggerArmed = false;
            bool logTriggered = false;
            bool readyToDownload = false;

            // The LEDs change only on a successful read; otherwise they keep their last state.
            if (this.device.GetDataLoggingStatus(
                                ref loggingEnabled,
                                ref triggerArmed,
                                ref logTriggered,
                                ref readyToDownload) == 0)
            {
                this.LogEnabledLED.On = loggingEnabled;
                this.LogArmedLED.On = triggerArmed;
                this.LogTriggeredLED.On = logTriggered;
                this.DataAvailableLED.On = readyToDownload;
            }
        }

        /// <summary>
        ///  Overrides the base ElvoZo OnLoad method
        /// </summary>
        /// <param name="e"> Event Arguments</param>
        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs before the device is queried, then configuration and status are
            // read once.
            base.OnLoad(e);

            this.ReadConfiguration();
            this.ReadStatus();
        }

        /// <summary>
        ///  Timed update callback
        /// </summary>
        public virtual void UpdateForm()
        {
            // The timed update refreshes only the LEDs; capture mode and time base are re-read
            // only on load, on Read, or after a failed write.
            this.ReadStatus();
        }

        /// <summary>
        /// Sets the enabled state of the form
        /// </summary>
        /// <param name="enabled">True to enable, false to disable</param>
        public override void SetControlsEnabled(bool enabled)
        {
            // DataLogStatusGroupBox is not toggled, so the LEDs stay active while the other
            // controls are disabled.
            base.SetControlsEnabled(enabled);

            this.CaptureModeGroupBox.Enabled = enabled;
            this.FaultLogGroupBox.Enabled = enabled;
            this.TimeBaseGroupBox.Enabled = enabled;
            this.ReadButton.Enabled = enabled;
            this.LogDataGroupBox.Enabled = enabled;
        }

        /// <summary>
        ///  UI Binding for disabling data logging
        /// </summary>
        protected virtual void LoggingOffRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked;
            // the Checked test lets only the newly checked button write, so one click causes one
            // device write.
            if (this.ReadFlag || !LoggingOffRadioButton.Checked)
            {
                return;
            }

            // On a failed write ReadConfiguration puts the radio buttons back to the mode the
            // device reports.
            if (this.device.SetInternalDataLoggingCaptureModeCustomer((uint)InternalLogModes.Off) != 0)
            {
                // Recovery Path
                this.ReadConfiguration();
            }
        }

        /// <summary>
        ///  UI Binding for enabling standard data logging
        /// </summary>
        protected virtual void StandardCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ReadFlag || !StandardCaptureRadioButton.Checked)
            {
                return;
            }

            if (this.device.SetInternalDataLoggingCaptureModeCustomer((uint)InternalLogModes.Standard) != 0)
            {
                // Recovery Path
                this.ReadConfiguration();
            }
        }

        /// <summary>
        ///  UI Binding for enabling auto data logging
        /// </summary>
        protected virtual void AutoLoggingCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ReadFlag || !AutoLoggingCaptureRadioButton.Checked)
            {
                return;
            }

            if (this.device.SetInternalDataLoggingCaptureModeCustomer((uint)InternalLogModes.AutoLogging) != 0)
            {
                // Recovery Path
                this.ReadConfiguration();
            }
        }  

        /// <summary>
        ///  UI Binding for enabling single event data logging
        /// </summary>
        protected virtual void SingleEventCaptureRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ReadFlag || !SingleEventCaptureRadioButton.Checked)
            {
                return;
            }

            if (this.device.SetInternalDataLoggingCaptureModeCustomer((uint)InternalLogModes.SingleEvent) != 0)
            {
                // Recovery Path
                this.ReadConfiguration();
            }
        }

        /// <summary>
        ///  UI Binding for reading data log configuration
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            // Re-reads both configuration and status on demand.
            this.ReadConfiguration();
            this.ReadStatus();
        }

        /// <summary>
        ///  UI Binding for saving a data log
        /// </summary>
        protected virtual void SaveDataLogButton_Click(object sender, EventArgs e)
        {
            // The same dialog serves both logs, so it keeps the last chosen file name between
            // saves.
            if (this.SaveLogFileDialog.ShowDialog() == DialogResult.OK)
            {
                uint logState = 0;
                bool revertLogState = false;

                // The return value is not checked; if the read fails logState stays 0 and logging
                // is not paused.
                this.device.GetInternalDataLoggingCaptureModeCustomer(ref logState);

                // Logging is switched off (mode 0) while the contents are read, and the previous
                // mode is written back after a successful read.
                if (logState != 0)
                {
                    this.device.SetInternalDataLoggingCaptureModeCustomer(0);
                    revertLogState = true;
                }

                List<DataLogEntry> logEntries = new List<DataLogEntry>();

                if (this.device.GetInternalDataLogContentsCustomer(ref logEntries) != 0)
                {
                    AEMessageBox.Show(
                        "Failed to Read Log",
                        MessageButtons.OK,
                        MessageBoxIcon.None);

                    return;
                }

                if (revertLogState)
                {
                    this.device.SetInternalDataLoggingCaptureModeCustomer((uint)logState);
                }

                // One extra slot for the header row; an empty log yields a file holding only the
                // header.
                string[] fileContent = new string[logEntries.Count + 1];

                fileContent[0] = "Milliseconds, Seconds, Minutes, Hours, Date, Month, Year, EventType, Command Number, Send Data, Receive Data";

                for (int index = 0; index < logEntries.Count; index++)
                {
                    DataLogEntry entry = logEntries[index];
                    DateTime timestamp = entry.Timestamp;

                    // Inside the custom DateTime format the commas and spaces are literal, giving
                    // seven columns (milliseconds as fff, then seconds through four-digit year)
                    // that with the four entry fields match the header's eleven. BitConverter
                    // gives bytes like "0A-FF", turned into "0A|FF" so the bytes don't split into
                    // extra CSV columns; an empty array gives an empty field. ParseData multiplies
                    // its millisecond byte by 10, so the last fff digit is 0.
                    fileContent[index + 1] = String.Format(
                        "{0:fff, ss, mm, HH, dd, MM, yyyy,} {1}, {2}, {3}, {4}",
                        timestamp,
                        entry.SourceParameter,
                        entry.Command,
                        BitConverter.ToString(entry.SendData).Replace("-", "|"),
                        BitConverter.ToString(entry.RecieveData).Replace("-", "|"));
                }

                try
                {
                    // Overwrites any existing file; every exception from the write is caught and
                    // reported with a message box.
                    File.WriteAllLines(this.SaveLogFileDialog.FileName, fileContent);
                }
                catch
                {
                    AEMessageBox.Show(
                        "Failed to write log file.",
                        MessageButtons.OK,
                        MessageBoxIcon.None);
                }
            }
        }

        /// <summary>
        ///  UI Binding for resetting a data log
        /// </summary>
        protected virtual void ResetDataLogButton_Click(object sender, EventArgs e)
        {
            // Runs as soon as the button is clicked, with no confirmation prompt.
            this.device.ResetInternalDataLogCustomer();
        }

        /// <summary>
        ///  UI binding for saving a fault log
        /// </summary>
        protected virtual void SaveFaultLogButton_Click(object sender, EventArgs e)
        {
            if (this.SaveLogFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<FaultLogEntry> logEntries = new List<FaultLogEntry>();

                // Unlike the data log save, logging is not paused before the fault log is read.
                if (this.device.GetFaultLogContents(ref logEntries) != 0)
                {
                    AEMessageBox.Show(
                        "Failed to Read Log",
                        MessageButtons.OK,
                        MessageBoxIcon.None);

                    return;
                }

                string[] fileContent = new string[logEntries.Count + 1];

                fileContent[0] = "Fault Code, Time, Date, AC On Time (s)";

                for (int index = 0; index < logEntries.Count; index++)
                {
                    var entry = logEntries[index];
                    DateTime time = entry.Timestamp;

                    // The literal ", " pieces in the format string split each line into the four
                    // header columns; for fault code 12 at 14:05:09.120 with ACOnTime 3600 the
                    // line reads "12, 14:05:09:120, <MM/dd/yyyy>, 3600". ':' and '/' are
                    // custom-format separators, so the current culture's time and date separators
                    // appear in their place.
                    fileContent[index + 1] = entry.FaultCode.ToString() + 
                        (time.ToString(", HH:mm:ss:fff, MM/dd/yyyy, ")) + 
                        entry.ACOnTime.ToString();
                }

                try
                {
                    File.WriteAllLines(this.SaveLogFileDialog.FileName, fileContent);
                }
                catch
                {
                    AEMessageBox.Show(
                        "Failed to write log file.",
                        MessageButtons.OK,
                        MessageBoxIcon.None);
                }
            }
        }

        /// <summary>
        ///  UI binding for resetting the fault log
        /// </summary>
        protected virtual void ResetFaultLogButton_Click(object sender, EventArgs e)
        {
            this.device.ResetFaultLog();
        }

        /// <summary>
        ///  UI Binding for changing a data log's time base
        /// </summary>
        protected virtual void TimeBaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 comes from ReadConfiguration clearing the selection and must not be written to
            // the device.
            if (this.ReadFlag || (this.TimeBaseComboBox.SelectedIndex < 0))
            {
                return;
            }

            // An index with no mapped time base resyncs the combo box with the device instead of
            // writing.
            if (!this.indexToTimeBase.Keys.Contains(this.TimeBaseComboBox.SelectedIndex))
            {
                this.ReadConfiguration();
                return;
            }

            // The selected index is turned back into the device's time-base value through the
            // constructor's map.
            if (this.device.SetInternalDataLoggingTimeBaseCustomer(this.indexToTimeBase[this.TimeBaseComboBox.SelectedIndex]) != 0)
            {
                // Recovery Path
                this.ReadConfiguration();
            }
        }

        /// <summary>
        ///  Overrides the base AEForm close button click
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Arguments</param>
        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same form instance and its dictionaries remain for
            // the next time it is shown.
            this.Hide();
        }
    }
}
