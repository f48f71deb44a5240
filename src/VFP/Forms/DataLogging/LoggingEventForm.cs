/*
 * Edits one logging event's configuration on a device through ILoggingEvent. The constructor fills
 * the time-base list. Load then calls Read, which pulls the current settings from the device into
 * the fields and controls. The change handlers copy control choices back into polarity, timeBase
 * and rfLoggingMode. SaveEvent parses the command-data box into bytes, sends those fields with the
 * control values to the device, then calls Read again so the form matches the device. UpdatedFlag
 * tracks unsaved edits: most edit handlers set it, Read settles its final value, and FormClosing
 * checks it before letting the form close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP;

using VFP.Forms.BaseControls;

namespace VFP.Forms.DataLogging
{
    public partial class LoggingEventForm : ElvoZo
    {
        private ILoggingEvent device;                  // Instance of device to which this form interfaces
        protected byte eventNumber;                    // Event number
        /// <summary>
        /// Set by most edit handlers and given its final value at the end of a successful Read;
        /// when true, FormClosing asks whether to save.
        /// </summary>
        protected bool UpdatedFlag { get; set; }
        // Defines which polarities the event should be logged on
        protected byte polarity;
        // Events list for this instance
        private List<Tuple<byte, byte[]>> eventCommands = new List<Tuple<byte, byte[]>>();
        /// <summary>
        /// Each entry pairs a command number, shown in CommandListBox, with its data bytes. Read
        /// fills the list box in this list's order, so a list box index also indexes this list.
        /// </summary>
        protected List<Tuple<byte, byte[]>> EventCommands { get { return eventCommands; } }
        // Dictionaries for which index corresponds to which time base option, and vice versa
        private Dictionary<byte, int> timeBaseToIndex = new Dictionary<byte, int>();
        /// <summary>
        /// Both maps are filled together in the constructor. For example, a device code 5 added as
        /// combo item 2 gives timeBaseToIndex[5] = 2 and indexToTimeBase[2] = 5.
        /// </summary>
        private Dictionary<int, byte> indexToTimeBase = new Dictionary<int, byte>();
        protected Dictionary<byte, int> TimeBaseToIndex { get { return timeBaseToIndex; } }
        protected Dictionary<int, byte> IndexToTimeBase { get { return indexToTimeBase; } }
        /// <summary>
        /// Holds the device's time base code, not the combo box index.
        /// </summary>
        protected byte timeBase;
        protected byte rfLoggingMode;          // Defines the RF state which this event will be logged at
        /// <summary>
        /// The mask last read from the device; the mask TextChanged handler compares typed input
        /// against it.
        /// </summary>
        protected uint currentProcessStatusMask;

        public LoggingEventForm(byte _eventNumber, String eventName, ILoggingEvent _device)
        {
            // Must run first, because every following line uses controls it creates and the change
            // handlers it wires up.
            InitializeComponent();
            this.eventNumber = _eventNumber;
            this.device = _device;

            LoggingEventTextBox.Text = eventName;
            // Setting SelectedIndex raises the combo's SelectedIndexChanged handler, which sets
            // UpdatedFlag; the flag stays true unless a successful Read settles it.
            EventControlComboBox.SelectedIndex = 0;  // Replace mode for command update API by default

            if(eventNumber == 34)
            {
                // Process status event, so show relevant box
                ProcessStatusMaskGroupBox.Show();
            }

            // Items.Add returns the new item's index, which is recorded in both maps. A code that
            // appears twice in TimeBases keeps only its later index in timeBaseToIndex.
            foreach(Tuple<byte, String> i in device.TimeBases)
            {
                int index = this.EventTimeBaseComboBox.Items.Add(i.Item2);
                timeBaseToIndex[i.Item1] = index;
                indexToTimeBase[index] = i.Item1;
            }

            // Raises the handler that copies the first listed code into timeBase. If TimeBases is
            // empty, selecting index 0 on an empty combo box throws ArgumentOutOfRangeException.
            EventTimeBaseComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the current configuration data for this event, and populates the form fields
        /// </summary>
        protected virtual void Read()
        {
            bool enableState = false;
            byte preTriggerEvents = 0;
            byte postTriggerEvents = 0;

            // The call writes polarity, timeBase, rfLoggingMode and eventCommands straight into
            // the fields. A nonzero return ends Read with the controls and UpdatedFlag unchanged.
            if(device.GetInternalLoggingEventConfiguration(eventNumber, ref enableState, ref polarity, ref timeBase, ref preTriggerEvents, ref postTriggerEvents, ref rfLoggingMode, ref eventCommands)
                != 0)
            {
                return;
            }

            // Checking a button raises its CheckedChanged handler, which stores the same value
            // again and sets UpdatedFlag; the flag is settled at the end. A value outside 0 to 2
            // leaves the buttons as they were, while the field keeps the device value.
            switch(polarity)
            {
                case 0:
                    LogWhenPolarityFalseRadioButton.Checked = true;
                    break;
                case 1:
                    LogWhenPolarityTrueRadioButton.Checked = true;
                    break;
                case 2:
                    PolarityAlwaysLogRadioButton.Checked = true;
                    break;
            }
            
            // If the reported code is not one of the listed time bases, the combo keeps its
            // previous selection while timeBase holds the reported code.
            if(timeBaseToIndex.Keys.Contains(timeBase))
            {
                EventTimeBaseComboBox.SelectedIndex = this.timeBaseToIndex[timeBase];
            }            
            
            PreTriggerEventsNumUpDown.Value = preTriggerEvents;
            PostTriggerEventsNumUpDown.Value = postTriggerEvents;

            switch(rfLoggingMode)
            {
                case 0:
                    LogWhenRFOffRadioButton.Checked = true;
                    break;
                case 1:
                    LogWhenRFOnRadioButton.Checked = true;
                    break;
                case 2:
                    RFAlwaysLogRadioButton.Checked = true;
                    break;
            }

            // The list box gets only Item1, a boxed byte, which
            // CommandListBox_SelectedIndexChanged casts back to byte.
            NumCommandsTextBox.Text = this.eventCommands.Count.ToString();

            this.CommandListBox.Items.Clear();
            foreach(Tuple<byte, byte[]> j in eventCommands)
            {
                CommandListBox.Items.Add(j.Item1);
            }

            if(eventNumber == 34)
            {
                ReadProcessStatusMask();
            }

            // An enabled event counts as saved. A disabled one stays marked as changed, so closing
            // prompts to save, and SaveEvent always sends enable as true.
            if(enableState)
            {
                UpdatedFlag = false;
            }
            else
            {
                UpdatedFlag = true;
            }
        }

        /// <summary>
        /// For the Process Status event only; reads the current event mask
        /// </summary>
        protected virtual void ReadProcessStatusMask()
        {
            // The mask is shown only when the call succeeds, as 8 uppercase hex digits; for
            // example, 0x1A2B becomes "00001A2B".
            if(device.GetInternalLoggingProcessStatusMask(ref currentProcessStatusMask) == 0)
            {
                ProcessStatusMaskTextBox.Text = currentProcessStatusMask.ToString("X8");
            }
        }

        /// <summary>
        /// Saves the configuration data defined in this form, for this event
        /// </summary>
        protected virtual void SaveEvent()
        {
            byte[] commandData = new byte[0];

            // With no event control mode or time base selected, nothing is saved and no message is
            // shown.
            if(this.EventControlComboBox.SelectedIndex < 0 || EventTimeBaseComboBox.SelectedIndex < 0)
            {
                return;
            }

            // Empty or whitespace-only text sends a zero-length data array.
            if(!String.IsNullOrWhiteSpace(CommandDataRichTextBox.Text))
            {
                string[] tempStr = this.CommandDataRichTextBox.Text.Split(' ');

                // The limit counts space-separated pieces, so "12 34 56" counts as 3 bytes.
                // Seventeen pieces are rejected before any parsing.
                if(tempStr.Length > 16)
                {
                    AEMessageBox.Show("Error: Too many bytes in send data", MessageButtons.OK);
                    return;
                }

                commandData = new byte[tempStr.Length];

                for(int i = 0; i < tempStr.Length; ++i)
                {
                    if(HexRadioButton.Checked)
                    {                        
                        // In hex mode, "0x1F" becomes "1F" and parses to 31. In decimal mode, "1F"
                        // fails. A value above 255 (0xFF) fails to parse and stops the save with a
                        // message.
                        tempStr[i] = tempStr[i].Replace("0x", ""); //Irrespective of whether they added this
                        
                        if(!byte.TryParse(tempStr[i], System.Globalization.NumberStyles.HexNumber, null, out commandData[i]))
                        {
                            AEMessageBox.Show("Error: Could not parse hex string \"" + tempStr[i] + "\" into a byte value", MessageButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        if(!byte.TryParse(tempStr[i], out commandData[i]))
                        {
                            AEMessageBox.Show("Error: Could not parse string \"" + tempStr[i] + "\" into a byte value", MessageButtons.OK);
                            return;
                        }
                    }
                }
            }

            // The event control index is sent as the mode byte, in the combo's item order: 0
            // replace, 1 append, 2 config only. The command number comes from the spinner, not
            // from the list selection.
            if(device.SetInternalLoggingEvent(
                    eventNumber, true, polarity, (byte)EventControlComboBox.SelectedIndex, timeBase,
                    (byte)PreTriggerEventsNumUpDown.Value, (byte)PostTriggerEventsNumUpDown.Value, rfLoggingMode, (byte)CommandNumberNumUpDown.Value, commandData) != 0)
            {
                AEMessageBox.Show("Failed to set event", MessageButtons.OK);
            }
            else
            {
                AEMessageBox.Show("Event set successfully", MessageButtons.OK);
            }

            // Runs after success or failure, reloading device state and resetting UpdatedFlag;
            // FormClosing relies on that reset.
            Read();
        }

        protected virtual void SaveButton_Click(object sender, EventArgs e)
        {
            SaveEvent();
        }

        protected virtual void ProcessStatusMaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text that parses as hex, such as "0x00FF" or "FF", enables Send and shows black.
            // Text that does not parse, including empty text, disables Send and turns red. Bold
            // marks a value that differs from the last mask read.
            string maskText = ProcessStatusMaskTextBox.Text.Replace("0x", "");    // Regardless of whether they add this, remove it.

            int val;

            if(int.TryParse(maskText, System.Globalization.NumberStyles.HexNumber, null, out val))
            {
                SendMaskButton.Enabled = true;
                ProcessStatusMaskTextBox.ForeColor = System.Drawing.Color.Black;

                if(val != currentProcessStatusMask)
                {
                    SendMaskButton.Font = new Font(SendMaskButton.Font, FontStyle.Bold);
                }
                else
                {
                    SendMaskButton.Font = new Font(SendMaskButton.Font, FontStyle.Regular);
                }
            }
            else
            {
                SendMaskButton.Enabled = false;
                ProcessStatusMaskTextBox.ForeColor = System.Drawing.Color.Red;
            }
        }

        protected virtual void LogWhenRFOffRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs when the button is checked and when it is unchecked. Only the
            // checked case stores the mode (0 OFF, 1 ON, 2 always, matching Read's switch), but
            // both cases set UpdatedFlag.
            if(LogWhenRFOffRadioButton.Checked)  { rfLoggingMode = 0; }
            UpdatedFlag = true;
        }

        protected virtual void LogWhenRFOnRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(LogWhenRFOnRadioButton.Checked)   { rfLoggingMode = 1; }
            UpdatedFlag = true;
        }

        protected virtual void RFAlwaysLogRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(RFAlwaysLogRadioButton.Checked)   { rfLoggingMode = 2; }
            UpdatedFlag = true;
        }

        protected virtual void LogWhenPolarityTrueRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Polarity codes match Read's switch: 1 TRUE, 0 FALSE, 2 always.
            if(LogWhenPolarityTrueRadioButton.Checked)  { polarity = 1; }
            UpdatedFlag = true;
        }

        protected virtual void LogWhenPolarityFalseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(LogWhenPolarityFalseRadioButton.Checked) { polarity = 0; }
            UpdatedFlag = true;
        }

        protected virtual void PolarityAlwaysLogRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(PolarityAlwaysLogRadioButton.Checked)    { polarity = 2; }
            UpdatedFlag = true;
        }

        protected virtual void LoggingEventForm_Load(object sender, EventArgs e)
        {
            // Loads the device state so the controls show it when the form first appears.
            Read();
        }

        protected virtual void CommandListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list in Read drops the selection to -1 and raises this handler; this
            // guard stops it there.
            if(this.CommandListBox.SelectedIndex < 0) { return; }

            bool wasUpdated = UpdatedFlag;

            // Copying the command number into the spinner makes a later save target this command.
            // Its data is read from eventCommands by the same index.
            byte eventNum = (byte)this.CommandListBox.SelectedItem;
            CommandNumberNumUpDown.Value = eventNum;

            if(HexRadioButton.Checked)
            {
                byte[] dataBytes = eventCommands[CommandListBox.SelectedIndex].Item2;
                string[] outStrArray = new string[dataBytes.Length];

                for(int i = 0; i < dataBytes.Length; ++i)
                {
                    // For example, 10 becomes "0A". In decimal mode, {10, 255} becomes "10 255".
                    // The format follows the radio buttons at selection time; switching them later
                    // does not reformat the text.
                    outStrArray[i] = dataBytes[i].ToString("X2");
                }

                CommandDataRichTextBox.Text = String.Join(" ", outStrArray);
            }
            else
            {
                CommandDataRichTextBox.Text = String.Join(" ", eventCommands[CommandListBox.SelectedIndex].Item2);
            }

            // Filling the data box raises its TextChanged handler, which sets UpdatedFlag. The
            // flag is restored here afterwards so that just viewing a command does not count as an
            // edit.
            UpdatedFlag = wasUpdated;
        }

        protected virtual void SendMaskButton_Click(object sender, EventArgs e)
        {
            uint mask = UInt32.Parse(ProcessStatusMaskTextBox.Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

            // On a nonzero return, the mask is read back from the device and redisplayed.
            if(device.SetInternalLoggingProcessStatusMask(mask) != 0)
            {
                ReadProcessStatusMask();
            }
        }

        protected virtual void EventControlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatedFlag = true;
        }

        protected virtual void EventTimeBaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatedFlag = true;

            // The guard skips index -1 and any index that was not recorded in the constructor.
            if(indexToTimeBase.Keys.Contains(EventTimeBaseComboBox.SelectedIndex))
            {
                timeBase = this.indexToTimeBase[EventTimeBaseComboBox.SelectedIndex];
            }
        }

        protected virtual void PreTriggerEventsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            UpdatedFlag = true;
        }

        protected virtual void PostTriggerEventsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            UpdatedFlag = true;
        }

        protected virtual void CloseFormButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected virtual void LoggingEventForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(UpdatedFlag == true)
            {
                DialogResult result = AEMessageBox.Show("Settings were not saved. Do you wish to save them?", MessageButtons.YesNoCancel);

                // SaveEvent ends with Read, so the close is cancelled only if UpdatedFlag is still
                // true afterwards, such as when the device reports the event disabled.
                if(result == DialogResult.OK)
                {
                    SaveEvent();
                    e.Cancel = UpdatedFlag;
                    return;
                }

                if(result == DialogResult.Cancel)
                {
                    // Any other result lets the form close without saving.
                    e.Cancel = true;
                }
            }
        }

        protected virtual void CommandDataRichTextBox_TextChanged(object sender, EventArgs e)
        {            
            if(String.IsNullOrWhiteSpace(CommandDataRichTextBox.Text))
            {
                this.DataBytesTextBox.Text = "0";
            }
            else
            {
                // Splits the text the same way SaveEvent does, so the shown count is the number
                // that SaveEvent checks against 16.
                string[] temp = CommandDataRichTextBox.Text.Split(' ');
                DataBytesTextBox.Text = temp.Length.ToString();
            }

            UpdatedFlag = true;
        }
    }
}
