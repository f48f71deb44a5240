using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.DMA
{
    public partial class RegisterEditor32BitControl : UserControl, ITechnicalPageControl
    {
        #region Class Variables

        /// <summary>
        /// Null only when the parameterless constructor is used; then no base addresses are listed
        /// and Read returns at once.
        /// </summary>
        private IRegisterEditor32Bit device;

        /// <summary>
        /// Base addresses whose register holds 32 bits. Every other address is shown with four hex
        /// digits and accepts no value above 0xFFFF.
        /// </summary>
        protected List<UInt32> AddressesWith32BitValue { get; set; } = new List<UInt32>();

        /// <summary>
        /// The currentX fields hold what the device last confirmed (a call returning 0). The setX
        /// fields hold what was last parsed from the text boxes.
        /// </summary>
        protected UInt32 currentAddress;
        protected UInt16 currentOffset;
        protected UInt32 currentDataValue;

        protected UInt32 setData;
        protected UInt16 setOffset;

        #endregion Class Variables

        #region Constructors

        public RegisterEditor32BitControl()
        {
            InitializeComponent();
        }

        public RegisterEditor32BitControl(IRegisterEditor32Bit _device)
        {
            InitializeComponent();

            // Set the device
            this.device = _device;

            // Set the radio buttons
            this.SetBaseAddressOptions();
        }

        #endregion Constructors

        #region Normal Functions

        /// <summary>
        /// The first entry is checked before its CheckedChanged handler is attached, so building
        /// the list never triggers a Read. currentAddress is set directly instead.
        /// </summary>
        protected virtual void SetBaseAddressOptions()
        {
            // Add the radio buttons
            foreach(var addr in device.LogicRegisters)
            {
                AERadioButton radioButton = new AERadioButton();

                // Configure the base address radio button
                radioButton.Text = addr.Item1;
                // BaseAddressRadioButton_CheckChanged unboxes this Tag as UInt32, so Item2 must
                // stay a UInt32.
                radioButton.Tag = addr.Item2;

                // Add the radio button to the flow layout panel
                BaseAddressFlowLayoutPanel.AddControl(radioButton, WidthAdjust.None);

                // Check the first radio button by default
                if(BaseAddressFlowLayoutPanel.PanelControls.Count == 1)
                {
                    radioButton.Checked = true;
                    currentAddress = addr.Item2;
                }

                // make sure the box is scaled to fit the text
                radioButton.AutoSize = true;

                // Add the event handler
                radioButton.CheckedChanged += new EventHandler(BaseAddressRadioButton_CheckChanged);

                // Add to the 32-Bit value list
                if(addr.Item3 == true)
                    this.AddressesWith32BitValue.Add(addr.Item2);
            }
        }

        /// <summary>
        /// A return of 0 means success. On any other result the text box and the current values
        /// stay as they were.
        /// </summary>
        public virtual void Read()
        {
            // Check that we have a valid device
            if(device == null)
            {
                return;
            }

            if(device.GetMemoryAddressValue(currentAddress, setOffset, ref currentDataValue) == 0)
            {
                currentOffset = setOffset;

                // Show the read value in the text box
                if(AddressesWith32BitValue.Contains(currentAddress))
                {
                    // Setting Text raises TextChanged and so runs CheckFields. For example, 0x1A
                    // shows as "0x0000001A" here and as "0x001A" below.
                    DataValueTextBox.Text = "0x" + currentDataValue.ToString("X8");
                }
                else
                {
                    DataValueTextBox.Text = "0x" + currentDataValue.ToString("X4");
                }

                // Update the set data value as well
                setData = currentDataValue;
            }
        }

        /// <summary>
        /// The current values change only when the device returns 0, so a failed send keeps the
        /// Send button bold.
        /// </summary>
        public virtual void Send()
        {
            if(device.SetMemoryAddressValue(currentAddress, setOffset, setData) == 0)
            {
                currentOffset = setOffset;
                currentDataValue = setData;
            }
        }

        /// <summary>
        /// The optional "0x" prefix is stripped before parsing. Empty text, or text that is not
        /// hex, fails and turns the box red.
        /// </summary>
        protected virtual void CheckFields()
        {
            bool tryParse;

            // Check the address and offset
            if(AddressOffsetTextBox.Text.StartsWith("0x"))
            {
                // The offset must fit in UInt16, so "0x10000" is rejected.
                tryParse = UInt16.TryParse(AddressOffsetTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setOffset);
            }
            else
            {
                tryParse = UInt16.TryParse(AddressOffsetTextBox.Text, NumberStyles.HexNumber, null, out setOffset);
            }

            // The offset check runs first because it re-enables both buttons. The data check after
            // it may then only disable Send.
            if(tryParse)
            {
                // Enable the Send and Read button
                SendButton.Enabled = true;
                ReadButton.Enabled = true;

                // Set Text box color to black
                AddressOffsetTextBox.ForeColor = Color.Black;

                // Check if we should change the color of the buttons
                if(setOffset != currentOffset)
                {
                    ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
                else
                {
                    ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
            else
            {
                // Disable the Send and Read button
                SendButton.Enabled = false;
                ReadButton.Enabled = false;

                // Set Text box color to red
                AddressOffsetTextBox.ForeColor = Color.Red;

                // Make sure the buttons are not bold
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

            // Check the data value
            if(DataValueTextBox.Text.StartsWith("0x"))
            {
                tryParse = UInt32.TryParse(DataValueTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setData);
            }
            else
            {
                tryParse = UInt32.TryParse(DataValueTextBox.Text, NumberStyles.HexNumber, null, out setData);
            }

            if(!AddressesWith32BitValue.Contains(currentAddress))
            {
                // For a 16-bit address, "0x10000" parses as UInt32 but is still rejected.
                tryParse = tryParse && (setData <= 0xFFFF);
            }

            if(tryParse)
            {
                // Set Text box color to black
                DataValueTextBox.ForeColor = Color.Black;

                // Check if we should bold the "Send" button
                if(setData != currentDataValue)
                {
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
            }
            else
            {
                // Disable the Send button
                SendButton.Enabled = false;

                // Set Text box color to red
                DataValueTextBox.ForeColor = Color.Red;
            }
        }

        #endregion Normal Functions

        #region Event Functions

        protected virtual void BaseAddressRadioButton_CheckChanged(object sender, EventArgs e)
        {
            AERadioButton rb = (AERadioButton)sender;

            // The handler fires on the button being unchecked as well; only the newly checked one
            // acts.
            if(rb.Checked)
            {
                UInt32 check = (UInt32)rb.Tag;

                // Reads only when the address really changes, so re-checking the same address does
                // not query the device.
                if(check != currentAddress)
                {
                    currentAddress = check;
                    Read();
                }

                if(AddressesWith32BitValue.Contains(check))
                {
                    DataValueLabel.Text = "32-Bit Data Value(Hex)";
                }
                else
                {
                    DataValueLabel.Text = "16-Bit Data Value(Hex)";
                }
            }
        }

        protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckFields();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void BaseAddressFlowLayoutPanel_Resize(object sender, EventArgs e)
        {
            // The panel grows with the number of addresses. The 30 pixels leave room for the group
            // box around it.
            this.Height = BaseAddressFlowLayoutPanel.Height + 30;
        }

        #endregion Event Functions
    }
}
