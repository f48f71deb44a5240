/*
 * Lets a user read and write one 16-bit DC supply register by hex address. Each edit in either
 * text box runs CheckFields, which parses both boxes into setAddress and setData, enables or
 * disables the buttons, colours unparseable input red, and bolds the buttons when the entered
 * values differ from those last confirmed by the device. Read and Send pass setAddress and setData
 * to the device. When the call returns 0, they store the values as currentAddress and
 * currentDataValue, which later CheckFields calls compare against.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VFP.Forms.Technical.DCControl
{
    public partial class DCRegisterEditorControl : UserControl, ITechnicalPageControl
	{
		private IDCRegisterEditor device;
		
		/// <summary>
		/// Last address and value the device confirmed. CheckFields compares the parsed fields
		/// against these to decide whether the buttons are bold.
		/// </summary>
		protected ushort currentAddress;
		protected ushort currentDataValue;
		
		/// <summary>
		/// Values parsed from the text boxes by CheckFields. Read and Send use these instead of
		/// parsing the text again.
		/// </summary>
		protected ushort setData;
		protected ushort setAddress;

		#region Constructors
		public DCRegisterEditorControl()
        {
            InitializeComponent();
        }

		public DCRegisterEditorControl(IDCRegisterEditor _device)
		{
            InitializeComponent();

            device = _device;
        }
        #endregion
		
        #region Methods
		public virtual void Read()
		{
			if (device == null)
				return;
				
			// A return of 0 counts as success. Any other result leaves the text boxes and the
			// stored values unchanged.
			if (device.GetDCSupplyRegister((ushort)setAddress, out currentDataValue) == 0)
			{
				currentAddress = setAddress;
				// For example, 171 is shown as 0x00AB. Writing the box raises TextChanged, so
				// CheckFields runs again and the bold clears, since address and value now match
				// the stored ones.
				DataValueTextBox.Text = String.Format("0x{0:X4}", currentDataValue);
				setData = currentDataValue;
			}
		}
		
		public virtual void Send()
		{
			if (device.SetDCSupplyRegister((ushort)setAddress, (ushort)setData) == 0)
			{
				currentAddress = setAddress;
				currentDataValue = setData;
			}
		}
		
		protected virtual void CheckFields()
		{
			// Accepts hex with or without a lowercase 0x prefix, so 0x1A2B and 1A2B both give
			// 0x1A2B. Empty text or a value above FFFF fails to parse and disables both buttons.
			if (AddressOffsetTextBox.Text.StartsWith("0x") && ushort.TryParse(AddressOffsetTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setAddress) ||
			!AddressOffsetTextBox.Text.StartsWith("0x") && ushort.TryParse(AddressOffsetTextBox.Text, NumberStyles.HexNumber, null, out setAddress))
			{
				SendButton.Enabled = true;
				ReadButton.Enabled = true;
				
				AddressOffsetTextBox.ForeColor = Color.Black;
				
				if (setAddress != currentAddress)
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
				SendButton.Enabled = false;
				ReadButton.Enabled = false;
				
				AddressOffsetTextBox.ForeColor = Color.Red;
				ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);					
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
			
			// This check runs after the address check, so it can only disable Send or make it bold
			// on top of what that check chose. Read depends on the address alone.
			if (DataValueTextBox.Text.StartsWith("0x") && ushort.TryParse(DataValueTextBox.Text.Substring(2), NumberStyles.HexNumber, null, out setData) ||
			!DataValueTextBox.Text.StartsWith("0x") && ushort.TryParse(DataValueTextBox.Text, NumberStyles.HexNumber, null, out setData))
			{
				DataValueTextBox.ForeColor = Color.Black;

				if (setData != currentDataValue)
					SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				SendButton.Enabled = false;
				DataValueTextBox.ForeColor = Color.Red;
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
		#endregion
	}
}
