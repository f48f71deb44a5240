/*
 * Shows and edits the DC supply on/off state and voltage setpoint, and displays the supply status
 * code as text. Read loads both values from the device into the combo box and numeric box,
 * remembers them as currentOnOff and currentSetpoint, and then reads the status. CheckFields bolds
 * Send when either control differs from those stored values, and Send writes only the values that
 * changed. UpdateControl re-reads just the status, and only while auto refresh is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.DCControl
{
    public partial class DCSupplyParametersControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
		private IDCSupplyParameters device;
		
		protected ushort currentOnOff;
		protected ushort currentSetpoint;

		#region Constructors
		public DCSupplyParametersControl()
        {
            InitializeComponent();
        }

		public DCSupplyParametersControl(IDCSupplyParameters _device)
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
				
			// The combo box index equals the value: 0 is Off and 1 is On. Setting it raises
			// SelectedIndexChanged, which reruns CheckFields.
			if (device.GetDCSupplyOn(out currentOnOff) == 0)
				DCSupplyOnComboBox.SelectedIndex = currentOnOff;
				
			if (device.GetDCSupplyVoltageSetpoint(out currentSetpoint) == 0)
				DCVoltageSetpointNumUpDown.Value = (decimal)currentSetpoint;

			ReadDCStatus();
		}
		
		protected virtual void ReadDCStatus()
		{
			ushort result;
			
			// Codes 0 to 3 map to text and any other code blanks the box. If the call fails, the
			// previous text stays.
			if (device.GetDCSupplyStatus(out result) == 0)
			{
				switch (result)
				{
					case 0:
						DCStatusTextBox.Text = "Power Off";
						break;
					case 1:
						DCStatusTextBox.Text = "Faulted";
						break;
					case 2:
						DCStatusTextBox.Text = "Standby";
						break;
					case 3:
						DCStatusTextBox.Text = "Output On";
						break;
					default:
						DCStatusTextBox.Text = "";
						break;
				}
			}
		}
		
		public virtual void Send()
		{
			// Each value is sent only if it changed, and its stored copy is updated only when the
			// device returns 0. A failed write therefore still counts as a pending change at the
			// next CheckFields. An index of -1 (nothing selected) is never sent.
			if ((DCSupplyOnComboBox.SelectedIndex >= 0) && (DCSupplyOnComboBox.SelectedIndex != currentOnOff))
				if (device.SetDCSupplyOn((ushort)DCSupplyOnComboBox.SelectedIndex) == 0)
					currentOnOff = (ushort)DCSupplyOnComboBox.SelectedIndex;
				
			if (DCVoltageSetpointNumUpDown.Value != currentSetpoint)
				if (device.SetDCSupplyVoltageSetpoint((ushort)DCVoltageSetpointNumUpDown.Value) == 0)
					currentSetpoint = (ushort)DCVoltageSetpointNumUpDown.Value;
		}
		
		protected virtual void CheckFields()
		{
			// Resetting to regular first lets the button drop its bold once both controls match
			// the stored values again.
			SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);

			if (	(DCSupplyOnComboBox.SelectedIndex >= 0) && (DCSupplyOnComboBox.SelectedIndex != currentOnOff) ||
				(DCVoltageSetpointNumUpDown.Value != currentSetpoint))
					SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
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

		private void DCSupplyOnComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		private void DCVoltageSetpointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		/// <summary>
		/// Only the status is refreshed here. The on/off and setpoint controls keep whatever the
		/// user has entered.
		/// </summary>
		public void UpdateControl()
		{
			if (AutoRefreshCheckBox.Checked)
				ReadDCStatus();
		}

		private void ClearDCSupplyFaultsButton_Click(object sender, EventArgs e)
		{
			// The return value is ignored, and the status box is not re-read after the call.
			device.ClearDCSupplyFaults();
		}
	}
}
