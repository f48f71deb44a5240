using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.DCSection
{
	/// <summary>
	/// Summary description for a DC Voltage Correction Read Form.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class DCVoltageOffsetCalibrationControl : UserControl, ITechnicalPageControl
	{
		#region Class Members

		/// <summary>
		/// The manager.
		/// </summary>
		private IDCVoltageOffsetCalibration device;

		/// <summary>
		/// Last value, destination and source read from or sent to the device. The bold markers and
		/// Send's change check compare against these.
		/// </summary>
		protected float CurrentOffsetValue = 0.0f;
		protected ushort CurrentDestination;
		protected ushort CurrentSource;

		#endregion

		#region System Generated Handlers

		/// <summary>
		/// Initializes a new instance of the <see cref="DCVoltageOffsetCalibrationControl"/> class.
		/// </summary>
		public DCVoltageOffsetCalibrationControl()
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();
			
			// Selecting index 0 fires the change handlers. The baselines default to 0 and match,
			// so the fonts stay regular.
			DestinationComboBox.SelectedIndex = 0;
			SourceComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DCVoltageOffsetCalibrationControl"/> class.
		/// </summary>
		/// <param name="_device">The manager.</param>
		public DCVoltageOffsetCalibrationControl(IDCVoltageOffsetCalibration _device)
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();

			device = _device;

			DestinationComboBox.SelectedIndex = 0;
			SourceComboBox.SelectedIndex = 0;
		}

		#endregion

		#region ITechnicalPageControl implementation

		/// <summary>
		/// Reads this instance.
		/// </summary>
		public virtual void Read()
		{
			if (SourceComboBox.SelectedIndex < 0)
			{
				return;
			}

			// The source index goes to the device as given: 0 is Ram, 1 is EEPROM. The baselines
			// and fonts change only on a zero status.
			if (device.GetDCVoltageOffset((ushort)SourceComboBox.SelectedIndex, ref CurrentOffsetValue) == 0)
			{
				// CurrentOffsetValue is already updated through ref, so the TextChanged fired here
				// sees no difference and stays regular.
				VoltageOffsetTextBox.Text = CurrentOffsetValue.ToString();
				// The destination baseline is taken from the current selection, so a pending
				// destination change counts as clean after a read.
				CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
				CurrentSource = (ushort)SourceComboBox.SelectedIndex;

				VoltageOffsetTextBox.Font = new Font(VoltageOffsetTextBox.Font, FontStyle.Regular);
				DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
				SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Sends this instance.
		/// </summary>
		public virtual void Send()
		{
			if (DestinationComboBox.SelectedIndex < 0)
			{
				return;
			}

			int status = 0;
			float offset;
			if (!float.TryParse(VoltageOffsetTextBox.Text, out offset))
			{
				return;
			}

			// Nothing is written unless the offset, destination or source differs from the
			// baseline. A source-only change still writes to the selected destination.
			if ((CurrentDestination != DestinationComboBox.SelectedIndex)
				|| (CurrentSource != SourceComboBox.SelectedIndex)
				|| (CurrentOffsetValue != offset))
			{
				// The destination index goes to the device as given: 0 is Ram, 1 is Ram & EEPROM.
				status = device.SetDCVoltageOffset((ushort)DestinationComboBox.SelectedIndex, offset);

				if (status == 0)
				{
					CurrentOffsetValue = offset;
					CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
					CurrentSource = (ushort)SourceComboBox.SelectedIndex;

					VoltageOffsetTextBox.Font = new Font(VoltageOffsetTextBox.Font, FontStyle.Regular);
					DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
					SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
					SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
				}
			}
		}

		#endregion

		/// <summary>
		/// Handles the Click event of the ReadButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected virtual void ReadButton_Click(object sender, EventArgs e)
		{
			Read();
		}

		/// <summary>
		/// Handles the Click event of the SendButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected virtual void SendButton_Click(object sender, EventArgs e)
		{
			Send();
		}

		/// <summary>
		/// Handles the TextChanged event of the VoltageOffsetTextBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected virtual void VoltageOffsetTextBox_TextChanged(object sender, EventArgs e)
		{
			float output;

			// Unparsable text turns red and disables Send, returning before the bold check.
			if (float.TryParse(VoltageOffsetTextBox.Text, out output) == false)
			{
				VoltageOffsetTextBox.ForeColor = Color.Red;
				SendButton.Enabled = false;
				return;
			}

			VoltageOffsetTextBox.ForeColor = Color.Black;
			SendButton.Enabled = true;

			// Clamps to -2048..2047. Assigning Text re-enters this handler, which then parses the
			// clamped value, so 3000 becomes "2047.000".
			if (output > 2047)
			{
				VoltageOffsetTextBox.Text = "2047.000";
			}
			else if (output < -2048)
			{
				VoltageOffsetTextBox.Text = "-2048.000";
			}

			// The field is bold while it differs from the last read or sent value.
			if (CurrentOffsetValue != (float)Convert.ToDouble(VoltageOffsetTextBox.Text))
			{
				VoltageOffsetTextBox.Font = new Font(VoltageOffsetTextBox.Font, FontStyle.Bold);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				VoltageOffsetTextBox.Font = new Font(VoltageOffsetTextBox.Font, FontStyle.Regular);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the DestinationComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CurrentDestination != DestinationComboBox.SelectedIndex)
			{
				DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the SourceComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CurrentSource != SourceComboBox.SelectedIndex)
			{
				SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
			}
			else
			{
				SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
		}

		/// <summary>
		/// Handles the KeyPress event of the VoltageOffsetTextBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
		protected virtual void ResistanceCorrectionTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// This filter covers typing only. '-' and '.' are accepted in any position, so
			// TextChanged still has to reject text such as "1-2".
			char ch = e.KeyChar;
			//
			// Only allow control characters, digits, a minus sign and a decimal point.
			//
			if (!Char.IsControl(ch) && !Char.IsDigit(ch) && (ch != '-') && (ch != '.'))
			{
				e.Handled = true;
			}
		}

	}
}
