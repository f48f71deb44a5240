/*
 * Reads an input value and a gain/offset pair from the device, writes the pair back, and shows
 * unsent or unread edits in bold. The four current fields hold the last values read or sent
 * successfully, and CheckFields compares the controls against them whenever a control changes.
 * Device calls return 0 on success. On any other result, the controls and the current fields are
 * not changed here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.UserCard {
    public partial class UserCardSetpointInputUnsignedGainControl : UserControl, ITechnicalPageControl {

        /// <summary>
        /// Stays null with the parameterless constructor, so Read and the button handlers need the
        /// constructor that takes a device.
        /// </summary>
        private IUserCardSetpointInputUnsignedGain device;

        protected ushort currentGain = 0;
        protected short currentOffset = 0;
        protected ushort currentSource = 0;
        protected ushort currentDest = 0;


        public UserCardSetpointInputUnsignedGainControl() {
            InitializeComponent();
            // Setting index 0 raises SelectedIndexChanged and so runs CheckFields. Index 0 matches
            // the initial current fields, so nothing turns bold.
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }
        public UserCardSetpointInputUnsignedGainControl(IUserCardSetpointInputUnsignedGain _device) {
            InitializeComponent();
            device = _device;
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        public virtual void Read() {
            ReadSetpointInput();
            ReadGainOffset();
        }

        protected virtual void ReadSetpointInput() {
            byte[] alltechdata = new byte[0];
            // The buffer starts empty and is filled by the device through ref. Bytes 8 and 9 are
            // then read as one UInt16 in machine byte order, so the buffer must hold at least 10
            // bytes.
            if (device.GetSPIMotherboardOnboardADCData(ref alltechdata) == 0) {
                InputTextBox.Text = BitConverter.ToUInt16(alltechdata, 8).ToString();
            }
        }
        protected virtual void ReadGainOffset() {
            if (SourceComboBox.SelectedIndex < 0) {
                return;
            }
            // The combo index (0 or 1) is the location code sent to the device. The device writes
            // currentGain and currentOffset directly, so they are updated before the controls.
            // When the control values are set, ValueChanged runs CheckFields, which then sees a
            // match and shows regular fonts.
            if (device.GetUserCardSetpointInputGainOffset((UInt16)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0) {
                GainNumUpDown.Value = currentGain;
                OffsetNumUpDown.Value = (decimal)currentOffset;
                currentSource = (UInt16)SourceComboBox.SelectedIndex;
            }
        }
        protected virtual void SendGainOffset() {
            if (DestinationComboBox.SelectedIndex < 0) {
                return;
            }
            // The gain range 0..65535 fits a UInt16, and the offset range -32767..32767 fits a
            // short.
            if (device.SetUserCardSetpointInputGainOffset((UInt16)DestinationComboBox.SelectedIndex, (UInt16)GainNumUpDown.Value, (short)OffsetNumUpDown.Value) == 0) {
                currentGain = (UInt16)GainNumUpDown.Value;
                currentOffset = (short)OffsetNumUpDown.Value;
                currentDest = (UInt16)DestinationComboBox.SelectedIndex;
                // The bold marks are cleared here directly, because no change event fires after a
                // send.
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Example: currentGain is 100 and the user enters 120. The gain box and the Send button
        /// turn bold; setting it back to 100 makes both regular again. A destination change alone
        /// bolds only Send, and a source change bolds only Read.
        /// </summary>
        protected virtual void CheckFields() {
            bool send_flag = false;
            if (currentGain != GainNumUpDown.Value) {
                send_flag = true;
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
            }
            else {
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
            }
            if (currentOffset != OffsetNumUpDown.Value) {
                send_flag = true;
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
            }
            else {
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
            if (currentDest != DestinationComboBox.SelectedIndex) {
                send_flag = true;
            }
            if (send_flag) {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
            }
            else {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
            }

            if (currentSource != SourceComboBox.SelectedIndex) {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
            }
            else {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void SetpointReadButton_Click(object sender, EventArgs e) {
            ReadSetpointInput();
        }
        protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e) {
            SendGainOffset();
        }
        protected virtual void GainNumUpDown_ValueChanged(object sender, EventArgs e) {
            CheckFields();
        }
        protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e) {
            CheckFields();
        }
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            CheckFields();
        }
        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            CheckFields();
        }
        protected virtual void GainOffsetReadButton_Click(object sender, EventArgs e) {
            ReadGainOffset();
        }
    }
}
