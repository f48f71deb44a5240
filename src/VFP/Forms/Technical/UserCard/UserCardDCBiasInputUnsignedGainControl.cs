/*
 * Reads a DC bias value and reads or writes a gain and offset pair on the device, showing unsent
 * edits in bold. Read runs ReadDCBias and then ReadGainOffset. SendGainOffset writes the spinner
 * values to the chosen destination. The current* fields hold the last values the device returned
 * or accepted. CheckFields runs on every edit and compares the controls against those fields,
 * bolding each differing spinner and the Send or Read button that would act on the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VFP;

namespace VFP.Forms.Technical.UserCard
{
    public partial class UserCardDCBiasInputUnsignedGainControl : UserControl, VFP.Forms.Technical.ITechnicalPageControl
    {
        /// <summary>
        ///  The Device which is currently displayed on the form.
        /// </summary>
        private IUserCardDCBiasInputUnsignedGain device;

        /// <summary>
        /// Last gain and offset read from or accepted by the device; CheckFields compares the
        /// spinners against these.
        /// </summary>
        protected UInt16 currentGain;
        protected Int16 currentOffset;
        /// <summary>
        /// Combo indexes of the last successful read source and send destination. Both start at 0,
        /// matching the indexes the constructors select.
        /// </summary>
        protected UInt16 currentSource;
        protected UInt16 currentDest;

        public UserCardDCBiasInputUnsignedGainControl() : base()
        {
            // Required to initialize variables
            InitializeComponent();

            // Setting SelectedIndex raises SelectedIndexChanged and so runs CheckFields. Every
            // value starts at 0, so nothing ends up bold.
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }


        public UserCardDCBiasInputUnsignedGainControl(IUserCardDCBiasInputUnsignedGain _device) : base()
        {
            // Required to initialize variables
            InitializeComponent();

            device = _device;
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        public virtual void Read()
        {
            ReadDCBias();
            ReadGainOffset();
        }

        protected virtual void ReadDCBias()
        {
            // The device call hands back the buffer by ref. On a 0 result, bytes 10 and 11 are
            // read as one UInt16 in machine byte order.
            Byte[] data = new Byte[0];

            if (device.GetSPIMotherboardOnboardADCData(ref data) == 0)
                SetpointTextBox.Text = BitConverter.ToUInt16(data, 10).ToString();
        }

        protected virtual void ReadGainOffset()
        {
            // An index of -1 means no source is selected, so nothing is read.
            if (SourceComboBox.SelectedIndex < 0)
                return;

            // Index 0 is RAM and 1 is EEPROM, following the combo's item order.
            if (device.GetUserCardDCBiasInputGainOffset((UInt16)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0)
            {
                // Each Value assignment raises ValueChanged. CheckFields then compares against the
                // currentGain and currentOffset already filled, so both spinners return to
                // regular.
                GainNumUpDown.Value = currentGain;
                OffsetNumUpDown.Value = currentOffset;
                currentSource = (UInt16)SourceComboBox.SelectedIndex;
            }
        }

        protected virtual void SendGainOffset()
        {
            if (DestinationComboBox.SelectedIndex < 0)
                return;

            // The casts drop any fraction. The spinner ranges (gain 0..65535, offset
            // -32767..32767) keep the values within UInt16 and Int16.
            if (device.SetUserCardDCBiasInputGainOffset((UInt16)DestinationComboBox.SelectedIndex, (UInt16)GainNumUpDown.Value, (Int16)OffsetNumUpDown.Value) == 0)
            {
                currentGain = (UInt16)GainNumUpDown.Value;
                currentOffset = (Int16)OffsetNumUpDown.Value;
                currentDest = (UInt16)DestinationComboBox.SelectedIndex;
                // Updating the current fields raises no event, so the bold is cleared here by
                // hand.
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void CheckFields()
        {
            bool flag = false;

            // Example: currentGain 100 and spinner 120 makes the gain spinner and Send bold;
            // setting it back to 100 clears both.
            if (currentGain != GainNumUpDown.Value)
            {
                flag = true;
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
            }
            else
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);

            if (currentOffset != OffsetNumUpDown.Value)
            {
                flag = true;
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
            }
            else
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);

            // A destination change bolds only Send, because neither spinner differs.
            if (currentDest != DestinationComboBox.SelectedIndex)
                flag = true;

            if (flag == true)
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
            else
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);

            // Read is bolded when the chosen source differs from the one last read successfully.
            if (currentSource != SourceComboBox.SelectedIndex)
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
            else
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
        }

        protected virtual void DCBiasReadButton_Click(object sender, EventArgs e)
        {
            ReadDCBias();
        }

        protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e)
        {
            SendGainOffset();
        }

        protected virtual void GainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void GainOffsetReadButton_Click(object sender, EventArgs e)
        {
            ReadGainOffset();
        }
    }
}
