/*
 * Lets the user read or write one 32-bit value at a hex address typed into a text box. Each edit
 * to the address or data box runs CheckFields, which parses both boxes into setBaseAddress and
 * setData, enables or disables the buttons, and bolds them when the typed values differ from the
 * last transfer. Read and Send split setBaseAddress into a base and an offset for the device call.
 * On success they update currentAddress and currentDataValue, which CheckFields compares against.
 */
using VFP.Forms.BaseControls;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace VFP.Forms.Technical.DMA
{
    public partial class ZynqPSRegisterSectionControl : UserControl, ITechnicalPageControl
    {
		#region Member variables
		private IZynqRegisterSection device;
		/// <summary>
		/// Address and value of the last successful Read or Send; CheckFields compares against them
		/// to decide which buttons are bold.
		/// </summary>
		protected uint currentAddress;
        protected uint currentDataValue;
		/// <summary>
		/// Filled only by CheckFields from the text boxes; a failed parse sets them to 0, as
		/// TryParse's out value.
		/// </summary>
		protected uint setBaseAddress;
		protected uint setData;
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ZynqPSRegisterSectionControl()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ZynqPSRegisterSectionControl(IZynqRegisterSection _device)
        {
            InitializeComponent();
			device = _device;
        }
        #endregion

		#region Update Fields
		public virtual void Read()
		{
			if (device == null)
			{
				return;
			}

            // The upper 16 bits form the base and the lower 16 bits the offset; for example,
            // 0xE000A040 becomes base 0xE0000000 and offset 0xA040.
            uint baseAddress = setBaseAddress & 0xffff0000;
            ushort offset = (ushort)(setBaseAddress & 0x0000ffff);

            if (device.GetMemoryAddressValue(baseAddress, offset, ref currentDataValue) == 0)
			{
                // These are set before the text box is written, because a change to that text
                // raises TextChanged and reruns CheckFields, which should then see the new values.
                currentAddress = setBaseAddress;
				setData = currentDataValue;
				DataValueTextBox.Text = string.Format("0x{0:X8}", currentDataValue);
			}
		}

		public virtual void Send()
		{
            uint baseAddress = setBaseAddress & 0xffff0000;
            ushort offset = (ushort)(setBaseAddress & 0x0000ffff);

            if (device.SetMemoryAddressValue(baseAddress, offset, setData) == 0)
			{
                currentAddress = setBaseAddress;
				// Fonts are not reset here; they change only when CheckFields runs again.
				currentDataValue = setData;
			}
		}
		#endregion

		#region Error Checking
		protected virtual void CheckFields()
		{
			bool success;

			//
			// Base Address
			//
			if (ZyncPSRegisterTextBox.Text.StartsWith("0x"))
			{
				// NumberStyles.HexNumber does not accept a "0x" prefix, so it is stripped first;
				// an uppercase "0X" is not stripped and fails to parse.
				success = uint.TryParse(ZyncPSRegisterTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setBaseAddress);
			}
			else
			{
				success = uint.TryParse(ZyncPSRegisterTextBox.Text, NumberStyles.HexNumber, null, out setBaseAddress);
			}

			// Accepts only the inclusive range 0xE0000000 to 0xF8FF0000; for example, 0xF8FF0004
			// disables both buttons and turns the text red.
			if (success && (setBaseAddress >= 0xe0000000) && (setBaseAddress <= 0xf8ff0000))
			{
				SendButton.Enabled = true;
				ReadButton.Enabled = true;
				ZyncPSRegisterTextBox.ForeColor = System.Drawing.Color.Black;

				if (setBaseAddress != currentAddress)
				{
					ReadButton.Font = new System.Drawing.Font(ReadButton.Font, System.Drawing.FontStyle.Bold);
					SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
				}
				else
				{
					ReadButton.Font = new System.Drawing.Font(ReadButton.Font, System.Drawing.FontStyle.Regular);
					SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
				}
			}
			else
			{
				SendButton.Enabled = false;
				ReadButton.Enabled = false;
				ZyncPSRegisterTextBox.ForeColor = System.Drawing.Color.Red;
				ReadButton.Font = new System.Drawing.Font(ReadButton.Font, System.Drawing.FontStyle.Regular);
				SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
			}

			//
			// Data
			//
			if (DataValueTextBox.Text.StartsWith("0x"))
			{
				success = uint.TryParse(DataValueTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setData);
			}
			else
			{
				success = uint.TryParse(DataValueTextBox.Text, NumberStyles.HexNumber, null, out setData);
			}

			// This check runs after the address check and can only disable Send, never enable it.
			// A data change still bolds Send even when an invalid address has left it disabled.
			if (success)
			{
				DataValueTextBox.ForeColor = System.Drawing.Color.Black;

				if (setData != currentDataValue)
				{
					SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
				}
			}
			else
			{
				SendButton.Enabled = false;
				DataValueTextBox.ForeColor = System.Drawing.Color.Red;
			}
		}
		#endregion

		#region Event Handlers
		protected virtual void AddressOffsetTextBox_TextChanged(Object sender, EventArgs e) => CheckFields();
        protected virtual void DataValueTextBox_TextChanged(Object sender, EventArgs e) => CheckFields();
        protected virtual void SendButton_Click(object sender, EventArgs e) => Send();
        protected virtual void ReadButton_Click(object sender, EventArgs e) => Read();

		/// <summary>
		/// Address edits go through the same validation as data edits.
		/// </summary>
		protected virtual void ZyncPSRegisterTextBox_TextChanged(Object sender, EventArgs e) => CheckFields();
        #endregion
    }
}
