/*
 * Sends one bus command, built from a byte ID and optional write bytes, to the device and shows
 * its reply. ExecuteCommand parses the two text boxes into an AEBusCmdData, runs it through
 * device.Comm.Execute, then fills the read data (decimal or hex), its text decoding, byte counts
 * and elapsed time, and saves the inputs to Settings so that ParseWorkspaceDynamicSettings can
 * restore them later. CurrentReadData keeps the last reply, so changing the format redraws it
 * without sending the command again. Execute stays enabled only while the command text parses as a
 * byte.
 */
using AECommLibrary;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VFP.Forms.AEBusCmd
{
    public partial class AEBusCmdForm : DeviceBaseForm
    {
        private IAEBusCmd device;

        /// <summary>
        /// Holds the last reply's bytes and is null until the first execute, which lets the format
        /// handler skip drawing.
        /// </summary>
        protected byte[] CurrentReadData { get; set; }

        public AEBusCmdForm(IAEBusCmd _device) : base()
        {
            this.device = _device;
            InitializeComponent();
            // Starts on "Decimal" so index 1 means hex everywhere; the change handler this fires
            // returns at once because CurrentReadData is still null.
            ReadByteFormatComboBox.SelectedIndex = 0;
        }

        protected virtual void CheckCommandValidity()
        {
            byte commandID;

            // Only decimal 0 to 255 counts, so "0x10" or "256" leaves Execute disabled.
            if (Byte.TryParse(CommandTextBox.Text, out commandID))
            {
                ExecuteButton.Enabled = true;
            }
            else
            {
                ExecuteButton.Enabled = false;
            }
        }

        /// <summary>
        /// Appends each byte in the given format plus a space: with "X2", 10 becomes "0A ", and
        /// with "" it becomes "10 ".
        /// </summary>
        protected virtual string GetReadDataString(string format)
        {
            string str = "";

            foreach (Byte b in CurrentReadData)
            {
                str += b.ToString(format) + " ";
            }

            return str;
        }

        protected virtual void ExecuteCommand()
        {
            // Byte.Parse throws on bad text, so callers must first pass the same check that
            // CheckCommandValidity and the Enter handler make.
            AEBusCmdData cmd = new AEBusCmdData(Byte.Parse(CommandTextBox.Text));

            if (!String.IsNullOrWhiteSpace(WriteDataTextBox.Text))
            {
                // Splits on single spaces, so repeated spaces make empty tokens, which are skipped
                // below; "0x1A 26" writes 26 twice.
                var tempBytes = WriteDataTextBox.Text.Split(' ');

                foreach (string str in tempBytes )
                {
                    byte tempByte;

                    if (!String.IsNullOrWhiteSpace(str))
                    {
                        // Every "0x" in the token is removed before the hex parse, so "0xFF" gives
                        // 255.
                        if (str.Contains("0x"))
                        {
                            if (Byte.TryParse(str.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out tempByte))
                            {
                                cmd.WriteByte(tempByte);
                            }
                            else
                            {
                                // The first bad token ends the method before anything is sent, and
                                // the bytes already written to cmd are dropped with it.
                                AEMessageBox.Show("Error: String \"" + str + "\" cannot be parsed into a byte", MessageButtons.OK, MessageBoxIcon.None);
                                return;
                            }
                        }
                        else
                        {
                            if (Byte.TryParse(str, out tempByte))
                            {
                                cmd.WriteByte(tempByte);
                            }
                            else
                            {
                                AEMessageBox.Show("Error: String \"" + str + "\" cannot be parsed into a byte", MessageButtons.OK, MessageBoxIcon.None);
                                return;
                            }
                        }
                    }
                }
            }

            device.Comm.Execute(cmd, true);
            ReadDataTextBox.Clear();

            if (ReadByteFormatComboBox.SelectedIndex == 1)
            {
                // The null check in the loop condition prints nothing for a missing reply; X2 pads
                // single digits, so 5 shows as "05 ".
                for (int j = 0; cmd.ReceivedData != null && j < cmd.ReceivedDataLength; j++)
                {
                    ReadDataTextBox.AppendText(String.Format("{0:X2} ", cmd.ReceivedData[j]));
                }
            }
            else
            {
                for (int j = 0; cmd.ReceivedData != null && j < cmd.ReceivedDataLength; j++)
                {
                    ReadDataTextBox.AppendText(String.Format("{0} ", cmd.ReceivedData[j]));
                }
            }

            // Sized from the length even when no data came back, so a later format change shows an
            // empty reply instead of the older one.
            CurrentReadData = new byte[cmd.ReceivedDataLength];
            
            if (cmd.ReceivedData != null)
            {
                Array.Copy((Array)cmd.ReceivedData, (Array)this.CurrentReadData, cmd.ReceivedDataLength);
                StringValueTextBox.Text = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            }

            ReadBytesTextBox.Text = cmd.ReceivedDataLength.ToString();
            WriteBytesTextBox.Text = cmd.SendDataLength.ToString();
            ExecutionTimeTextBox.Text = cmd.ElapsedMilliseconds.ToString();

            // Saved only after a run, so input that fails to parse is never stored.
            Settings.SetValue("Command", CommandTextBox.Text, -1);
            Settings.SetValue("WriteData", WriteDataTextBox.Text, -1);
        }

        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);

            CommandParametersGroupBox.Enabled = enabled;
            DeviceResponseGroupBox.Enabled = enabled;

            // Resets Execute from the command text once the groups change state.
            CheckCommandValidity();
        }

        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            if (settings.ValueKeys.Contains("Command"))
            {
                CommandTextBox.Text = settings.Values["Command"];
            }

            if (settings.ValueKeys.Contains("WriteData"))
            {
                WriteDataTextBox.Text = settings.Values["WriteData"];
            }
        }

        protected virtual void CommandTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckCommandValidity();
        }

        protected virtual void ExecuteButton_Click(object sender, EventArgs e)
        {
            ExecuteCommand();
        }

        protected virtual void ByteFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentReadData == null)
            {
                return;
            }

            ReadDataTextBox.Clear();

            if (ReadByteFormatComboBox.SelectedIndex == 1)
            {
                ReadDataTextBox.Text = GetReadDataString("X2");
            }
            else
            {
                ReadDataTextBox.Text = GetReadDataString("");
            }
        }

        protected virtual void CommandParametersTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                byte cmdID;

                // Enter runs the command only for a valid ID, and marking the key handled keeps it
                // from reaching the text box.
                if (Byte.TryParse(CommandTextBox.Text, out cmdID))
                {
                    ExecuteCommand();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }
    }
}
