/*
 * Shows and edits a device's basic network settings: unit name, MAC ID, IP address, subnet mask,
 * gateway and DHCP state. Read pulls each value from the INetworkBasic device into the current*
 * arrays and the text boxes, and those arrays become the baseline for later edits. The TextChanged
 * handlers compare every octet box against that baseline, turn unparsable boxes red and bold a
 * whole group that differs. Send parses each group and writes only groups that changed, updating
 * the baseline when the device call returns 0. ValuesUpdated fires after Read and after each edit
 * so a host can call ValuesAreDifferent.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Network
{
	public partial class NetworkBasicControl : AECustomSettingsBaseUserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Read and Send call through this field, so only the constructor that takes a device
		/// supports them.
		/// </summary>
		private INetworkBasic device;

		/// <summary>
		/// The add accessor checks the current invocation list, so subscribing the same delegate
		/// twice leaves a single subscription and the handler runs once per raise.
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{
					valuesUpdated += value;
				}
			}
			remove
			{
				valuesUpdated -= value;
			}
		}

		/// <summary>
		/// Baseline values last read from or written to the device. Index 0 is shown in the box
		/// numbered 0, which the layout places rightmost, so index 3 is the leftmost octet.
		/// </summary>
		protected byte[] currentIPAddress = new byte[4];
		protected byte[] currentSubnetMask = new byte[4];
		protected byte[] currentGateway = new byte[4];
		protected byte[] currentMacID = new byte[6];
		protected string currentDomainName = "";
		protected byte[] currentDNSIPAddress = new byte[4];
		protected bool currentDHCPEnabled;
		protected UInt16 currentDNSConfig;
		/// <summary>
		/// True only while Read fills the controls, so DHCPComboBox_SelectedIndexChanged can tell a
		/// load from a user choice.
		/// </summary>
		public bool ReadFlag { get; protected set; }
		/// <summary>
		/// Always false here; a derived control can override it.
		/// </summary>
		public virtual bool ReadOnly { get => false; }
		private EventHandler valuesUpdated;

		public NetworkBasicControl()
		{
			InitializeComponent();
		}

		public NetworkBasicControl(INetworkBasic _device)
		{
			InitializeComponent();
			device = _device;
		}

		/// <summary>
		/// Each Get call fills its current* array by ref before the boxes are set, so the
		/// TextChanged handlers fired by those assignments compare against the fresh baseline. A
		/// call that returns non-zero leaves its boxes showing their previous text. While the four
		/// boxes of a group are filled one by one, the group can briefly turn bold, because later
		/// boxes still hold old text; the last assignment settles it.
		/// </summary>
		public virtual void Read()
		{
			ReadFlag = true;

			string tmpString = "";
			device.GetPowerSupplyName(ref tmpString);

			UnitNameTextBox.Text = tmpString;
			// Rebuilding the font clears any bold left on the name box.
			UnitNameTextBox.Font = new Font(UnitNameTextBox.Font, FontStyle.Regular);

			if (device.GetMACID(ref currentMacID) == 0)
			{
				// "X2" gives two uppercase hex digits, so a byte of 10 shows as "0A".
				MacID0TextBox.Text = currentMacID[0].ToString("X2");
				MacID1TextBox.Text = currentMacID[1].ToString("X2");
				MacID2TextBox.Text = currentMacID[2].ToString("X2");
				MacID3TextBox.Text = currentMacID[3].ToString("X2");
				MacID4TextBox.Text = currentMacID[4].ToString("X2");
				MacID5TextBox.Text = currentMacID[5].ToString("X2");
			}
			if (device.GetIPAddress(ref currentIPAddress) == 0)
			{
				IPAddress0TextBox.Text = currentIPAddress[0].ToString();
				IPAddress1TextBox.Text = currentIPAddress[1].ToString();
				IPAddress2TextBox.Text = currentIPAddress[2].ToString();
				IPAddress3TextBox.Text = currentIPAddress[3].ToString();
			}
			if (device.GetSubnetMask(ref currentSubnetMask) == 0)
			{
				SubnetMask0TextBox.Text = currentSubnetMask[0].ToString();
				SubnetMask1TextBox.Text = currentSubnetMask[1].ToString();
				SubnetMask2TextBox.Text = currentSubnetMask[2].ToString();
				SubnetMask3TextBox.Text = currentSubnetMask[3].ToString();
			}
			if (device.GetDefaultGateway(ref currentGateway) == 0)
			{
				Gateway0TextBox.Text = currentGateway[0].ToString();
				Gateway1TextBox.Text = currentGateway[1].ToString();
				Gateway2TextBox.Text = currentGateway[2].ToString();
				Gateway3TextBox.Text = currentGateway[3].ToString();
			}

			// Setting SelectedIndex fires the DHCP handler only when the index actually changes.
			// ReadFlag is still true at that point, so the handler locks or unlocks the boxes but
			// leaves their text alone.
			if (device.GetDHCPEnabled(ref currentDHCPEnabled) == 0)
			{
				if (currentDHCPEnabled)
				{
					DHCPComboBox.SelectedIndex = 1;
				}
				else
				{
					DHCPComboBox.SelectedIndex = 0;
				}
			}

			// ReadFlag is cleared before the event fires so that later user selections restore the
			// address boxes as usual.
			ReadFlag = false;
			OnValuesUpdated();
		}

		/// <summary>
		/// Each of the three address groups is parsed and sent on its own. A parse failure shows a
		/// message and skips only that group, and an unchanged group is not sent. After a failed
		/// device call the baseline and the bold font stay, so ValuesAreDifferent still reports the
		/// group. The same tmpBytes buffer is reused for all three groups, which is why successful
		/// values are copied into the baseline rather than assigned by reference.
		/// </summary>
		public virtual void Send()
		{
			byte[] tmpBytes = new byte[4];
			bool parseError = false;

			// byte.TryParse rejects empty text, non-digits and values above 255; "300", for
			// example, sets parseError.
			if (!byte.TryParse(IPAddress0TextBox.Text, out tmpBytes[0]))
				parseError = true;
			if (!byte.TryParse(IPAddress1TextBox.Text, out tmpBytes[1]))
				parseError = true;
			if (!byte.TryParse(IPAddress2TextBox.Text, out tmpBytes[2]))
				parseError = true;
			if (!byte.TryParse(IPAddress3TextBox.Text, out tmpBytes[3]))
				parseError = true;

			if (parseError)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else if (!tmpBytes.SequenceEqual(currentIPAddress))
			{
				if (device.SetIPAddress(tmpBytes) == 0)
				{
					Array.Copy(tmpBytes, currentIPAddress, 4);
					IPAddress0TextBox.Font = new Font(IPAddress0TextBox.Font, FontStyle.Regular);
					IPAddress1TextBox.Font = new Font(IPAddress1TextBox.Font, FontStyle.Regular);
					IPAddress2TextBox.Font = new Font(IPAddress2TextBox.Font, FontStyle.Regular);
					IPAddress3TextBox.Font = new Font(IPAddress3TextBox.Font, FontStyle.Regular);
				}
			}

			// The flag is reset so a failed IP group does not block the subnet mask.
			parseError = false;

			if (!byte.TryParse(SubnetMask0TextBox.Text, out tmpBytes[0]))
				parseError = true;
			if (!byte.TryParse(SubnetMask1TextBox.Text, out tmpBytes[1]))
				parseError = true;
			if (!byte.TryParse(SubnetMask2TextBox.Text, out tmpBytes[2]))
				parseError = true;
			if (!byte.TryParse(SubnetMask3TextBox.Text, out tmpBytes[3]))
				parseError = true;

			if (parseError)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else if (!tmpBytes.SequenceEqual(currentSubnetMask))
			{
				if (device.SetSubnetMask(tmpBytes) == 0)
				{
					Array.Copy(tmpBytes, currentSubnetMask, 4);
					SubnetMask0TextBox.Font = new Font(SubnetMask0TextBox.Font, FontStyle.Regular);
					SubnetMask1TextBox.Font = new Font(SubnetMask1TextBox.Font, FontStyle.Regular);
					SubnetMask2TextBox.Font = new Font(SubnetMask2TextBox.Font, FontStyle.Regular);
					SubnetMask3TextBox.Font = new Font(SubnetMask3TextBox.Font, FontStyle.Regular);
				}
			}

			parseError = false;

			if (!byte.TryParse(Gateway0TextBox.Text, out tmpBytes[0]))
				parseError = true;
			if (!byte.TryParse(Gateway1TextBox.Text, out tmpBytes[1]))
				parseError = true;
			if (!byte.TryParse(Gateway2TextBox.Text, out tmpBytes[2]))
				parseError = true;
			if (!byte.TryParse(Gateway3TextBox.Text, out tmpBytes[3]))
				parseError = true;

			if (parseError)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else if (!tmpBytes.SequenceEqual(currentGateway))
			{
				if (device.SetDefaultGateway(tmpBytes) == 0)
				{
					Array.Copy(tmpBytes, currentGateway, 4);
					Gateway0TextBox.Font = new Font(Gateway0TextBox.Font, FontStyle.Regular);
					Gateway1TextBox.Font = new Font(Gateway1TextBox.Font, FontStyle.Regular);
					Gateway2TextBox.Font = new Font(Gateway2TextBox.Font, FontStyle.Regular);
					Gateway3TextBox.Font = new Font(Gateway3TextBox.Font, FontStyle.Regular);
				}
			}

			// SelectedIndex is -1 when nothing is selected, and the DHCP setting is then not sent.
			if (DHCPComboBox.SelectedIndex >= 0)
			{
				// Convert.ToBoolean maps index 0 ("Disabled") to false and 1 ("Enabled") to true.
				bool newDHCPSetting = Convert.ToBoolean(DHCPComboBox.SelectedIndex);

				if (newDHCPSetting != currentDHCPEnabled)
				{
					if (device.SetDHCPEnable(newDHCPSetting) == 0)
					{
						currentDHCPEnabled = newDHCPSetting;
						DHCPComboBox.Font = new Font(DHCPComboBox.Font, FontStyle.Regular);
					}
				}
			}
		}

		/// <summary>
		/// Returns true at the first difference, checking DHCP first and then IP, subnet mask and
		/// gateway octets in order. A box that fails to parse counts as different, so an empty box
		/// or "256" makes this true even if nothing valid changed. The MAC ID and unit name are not
		/// compared.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			if (DHCPComboBox.SelectedIndex >= 0)
			{
				if (Convert.ToBoolean(DHCPComboBox.SelectedIndex) != currentDHCPEnabled)
					return true;
			}

			byte IPAddressValue;

			if (byte.TryParse(IPAddress0TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentIPAddress[0])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(IPAddress1TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentIPAddress[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(IPAddress2TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentIPAddress[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(IPAddress3TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentIPAddress[3])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask0TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentSubnetMask[0])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask1TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentSubnetMask[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask2TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentSubnetMask[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask3TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentSubnetMask[3])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway0TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentGateway[0])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway1TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentGateway[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway2TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentGateway[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway3TextBox.Text, out IPAddressValue))
			{
				if (IPAddressValue != currentGateway[3])
					return true;
			}
			else
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The event goes to whatever single invocation list the custom add accessor built.
		/// </summary>
		protected virtual void OnValuesUpdated()
		{
			if (valuesUpdated != null)
				valuesUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Bold marks a selection that differs from the device's DHCP state. "Disabled" (index 0)
		/// makes the twelve address boxes editable, and any other index makes them read-only. When
		/// the user picks "Enabled" outside Read, the boxes are reset to the baseline values,
		/// discarding pending edits. Each Text assignment fires the group's TextChanged handler,
		/// and the fonts are then set to regular explicitly.
		/// </summary>
		protected virtual void DHCPComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Convert.ToBoolean(DHCPComboBox.SelectedIndex) != currentDHCPEnabled)
			{
				DHCPComboBox.Font = new Font(DHCPComboBox.Font, FontStyle.Bold);
			}
			else
			{
				DHCPComboBox.Font = new Font(DHCPComboBox.Font, FontStyle.Regular);
			}

			if (DHCPComboBox.SelectedIndex == 0)
			{
				IPAddress0TextBox.ReadOnly = false;
				IPAddress1TextBox.ReadOnly = false;
				IPAddress2TextBox.ReadOnly = false;
				IPAddress3TextBox.ReadOnly = false;
				SubnetMask0TextBox.ReadOnly = false;
				SubnetMask1TextBox.ReadOnly = false;
				SubnetMask2TextBox.ReadOnly = false;
				SubnetMask3TextBox.ReadOnly = false;
				Gateway0TextBox.ReadOnly = false;
				Gateway1TextBox.ReadOnly = false;
				Gateway2TextBox.ReadOnly = false;
				Gateway3TextBox.ReadOnly = false;
			}
			else
			{
				IPAddress0TextBox.ReadOnly = true;
				IPAddress1TextBox.ReadOnly = true;
				IPAddress2TextBox.ReadOnly = true;
				IPAddress3TextBox.ReadOnly = true;
				SubnetMask0TextBox.ReadOnly = true;
				SubnetMask1TextBox.ReadOnly = true;
				SubnetMask2TextBox.ReadOnly = true;
				SubnetMask3TextBox.ReadOnly = true;
				Gateway0TextBox.ReadOnly = true;
				Gateway1TextBox.ReadOnly = true;
				Gateway2TextBox.ReadOnly = true;
				Gateway3TextBox.ReadOnly = true;

				// During Read the boxes are being filled from the device at the same time, so
				// overwriting them here would only repeat that work with a baseline that may be
				// part-updated.
				if (!ReadFlag)
				{
					IPAddress0TextBox.Text = currentIPAddress[0].ToString();
					IPAddress1TextBox.Text = currentIPAddress[1].ToString();
					IPAddress2TextBox.Text = currentIPAddress[2].ToString();
					IPAddress3TextBox.Text = currentIPAddress[3].ToString();

					IPAddress0TextBox.Font = new Font(IPAddress0TextBox.Font, FontStyle.Regular);
					IPAddress1TextBox.Font = new Font(IPAddress1TextBox.Font, FontStyle.Regular);
					IPAddress2TextBox.Font = new Font(IPAddress2TextBox.Font, FontStyle.Regular);
					IPAddress3TextBox.Font = new Font(IPAddress3TextBox.Font, FontStyle.Regular);

					SubnetMask0TextBox.Text = currentSubnetMask[0].ToString();
					SubnetMask1TextBox.Text = currentSubnetMask[1].ToString();
					SubnetMask2TextBox.Text = currentSubnetMask[2].ToString();
					SubnetMask3TextBox.Text = currentSubnetMask[3].ToString();

					SubnetMask0TextBox.Font = new Font(SubnetMask0TextBox.Font, FontStyle.Regular);
					SubnetMask1TextBox.Font = new Font(SubnetMask1TextBox.Font, FontStyle.Regular);
					SubnetMask2TextBox.Font = new Font(SubnetMask2TextBox.Font, FontStyle.Regular);
					SubnetMask3TextBox.Font = new Font(SubnetMask3TextBox.Font, FontStyle.Regular);

					Gateway0TextBox.Text = currentGateway[0].ToString();
					Gateway1TextBox.Text = currentGateway[1].ToString();
					Gateway2TextBox.Text = currentGateway[2].ToString();
					Gateway3TextBox.Text = currentGateway[3].ToString();

					Gateway0TextBox.Font = new Font(Gateway0TextBox.Font, FontStyle.Regular);
					Gateway1TextBox.Font = new Font(Gateway1TextBox.Font, FontStyle.Regular);
					Gateway2TextBox.Font = new Font(Gateway2TextBox.Font, FontStyle.Regular);
					Gateway3TextBox.Font = new Font(Gateway3TextBox.Font, FontStyle.Regular);
				}
			}

			OnValuesUpdated();
		}

		protected virtual void IPAddressTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte tmpByte;
			bool valueChange = false;

			if (byte.TryParse(IPAddress0TextBox.Text, out tmpByte))
			{
				IPAddress0TextBox.ForeColor = Color.Black;
				if (tmpByte != currentIPAddress[0])
					valueChange = true;
			}
			else
			{
				// An unparsable box counts as a change, so a half-typed or empty octet keeps the
				// group bold as well as red.
				valueChange = true;
				IPAddress0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress1TextBox.Text, out tmpByte))
			{
				IPAddress1TextBox.ForeColor = Color.Black;
				if (tmpByte != currentIPAddress[1])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				IPAddress1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress2TextBox.Text, out tmpByte))
			{
				IPAddress2TextBox.ForeColor = Color.Black;
				if (tmpByte != currentIPAddress[2])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				IPAddress2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress3TextBox.Text, out tmpByte))
			{
				IPAddress3TextBox.ForeColor = Color.Black;
				if (tmpByte != currentIPAddress[3])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				IPAddress3TextBox.ForeColor = Color.Red;
			}

			if (valueChange)
			{
				IPAddress0TextBox.Font = new Font(IPAddress0TextBox.Font, FontStyle.Bold);
				IPAddress1TextBox.Font = new Font(IPAddress1TextBox.Font, FontStyle.Bold);
				IPAddress2TextBox.Font = new Font(IPAddress2TextBox.Font, FontStyle.Bold);
				IPAddress3TextBox.Font = new Font(IPAddress3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				IPAddress0TextBox.Font = new Font(IPAddress0TextBox.Font, FontStyle.Regular);
				IPAddress1TextBox.Font = new Font(IPAddress1TextBox.Font, FontStyle.Regular);
				IPAddress2TextBox.Font = new Font(IPAddress2TextBox.Font, FontStyle.Regular);
				IPAddress3TextBox.Font = new Font(IPAddress3TextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Same logic as the IP handler, applied to the subnet mask boxes and currentSubnetMask.
		/// </summary>
		protected virtual void SubnetMaskTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte tmpByte;
			bool valueChange = false;

			if (byte.TryParse(SubnetMask0TextBox.Text, out tmpByte))
			{
				SubnetMask0TextBox.ForeColor = Color.Black;
				if (tmpByte != currentSubnetMask[0])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				SubnetMask0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask1TextBox.Text, out tmpByte))
			{
				SubnetMask1TextBox.ForeColor = Color.Black;
				if (tmpByte != currentSubnetMask[1])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				SubnetMask1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask2TextBox.Text, out tmpByte))
			{
				SubnetMask2TextBox.ForeColor = Color.Black;
				if (tmpByte != currentSubnetMask[2])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				SubnetMask2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask3TextBox.Text, out tmpByte))
			{
				SubnetMask3TextBox.ForeColor = Color.Black;
				if (tmpByte != currentSubnetMask[3])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				SubnetMask3TextBox.ForeColor = Color.Red;
			}

			if (valueChange)
			{
				SubnetMask0TextBox.Font = new Font(SubnetMask0TextBox.Font, FontStyle.Bold);
				SubnetMask1TextBox.Font = new Font(SubnetMask1TextBox.Font, FontStyle.Bold);
				SubnetMask2TextBox.Font = new Font(SubnetMask2TextBox.Font, FontStyle.Bold);
				SubnetMask3TextBox.Font = new Font(SubnetMask3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				SubnetMask0TextBox.Font = new Font(SubnetMask0TextBox.Font, FontStyle.Regular);
				SubnetMask1TextBox.Font = new Font(SubnetMask1TextBox.Font, FontStyle.Regular);
				SubnetMask2TextBox.Font = new Font(SubnetMask2TextBox.Font, FontStyle.Regular);
				SubnetMask3TextBox.Font = new Font(SubnetMask3TextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Same logic as the IP handler, applied to the gateway boxes and currentGateway.
		/// </summary>
		protected virtual void GatewayTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte tmpByte;
			bool valueChange = false;

			if (byte.TryParse(Gateway0TextBox.Text, out tmpByte))
			{
				Gateway0TextBox.ForeColor = Color.Black;
				if (tmpByte != currentGateway[0])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				Gateway0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway1TextBox.Text, out tmpByte))
			{
				Gateway1TextBox.ForeColor = Color.Black;
				if (tmpByte != currentGateway[1])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				Gateway1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway2TextBox.Text, out tmpByte))
			{
				Gateway2TextBox.ForeColor = Color.Black;
				if (tmpByte != currentGateway[2])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				Gateway2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway3TextBox.Text, out tmpByte))
			{
				Gateway3TextBox.ForeColor = Color.Black;
				if (tmpByte != currentGateway[3])
					valueChange = true;
			}
			else
			{
				valueChange = true;
				Gateway3TextBox.ForeColor = Color.Red;
			}

			if (valueChange)
			{
				Gateway0TextBox.Font = new Font(Gateway0TextBox.Font, FontStyle.Bold);
				Gateway1TextBox.Font = new Font(Gateway1TextBox.Font, FontStyle.Bold);
				Gateway2TextBox.Font = new Font(Gateway2TextBox.Font, FontStyle.Bold);
				Gateway3TextBox.Font = new Font(Gateway3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				Gateway0TextBox.Font = new Font(Gateway0TextBox.Font, FontStyle.Regular);
				Gateway1TextBox.Font = new Font(Gateway1TextBox.Font, FontStyle.Regular);
				Gateway2TextBox.Font = new Font(Gateway2TextBox.Font, FontStyle.Regular);
				Gateway3TextBox.Font = new Font(Gateway3TextBox.Font, FontStyle.Regular);
			}
			OnValuesUpdated();
		}

		/// <summary>
		/// Shared KeyPress handler for all twelve address boxes. Typing '.' moves focus one box to
		/// the right, from 3 toward 0; in a box numbered 0 it has no target.
		/// </summary>
		private void AddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				if (sender == IPAddress3TextBox)
					IPAddress2TextBox.Focus();
				else if (sender == IPAddress2TextBox)
					IPAddress1TextBox.Focus();
				else if (sender == IPAddress1TextBox)
					IPAddress0TextBox.Focus();

				else if (sender == Gateway3TextBox)
					Gateway2TextBox.Focus();
				else if (sender == Gateway2TextBox)
					Gateway1TextBox.Focus();
				else if (sender == Gateway1TextBox)
					Gateway0TextBox.Focus();

				else if (sender == SubnetMask3TextBox)
					SubnetMask2TextBox.Focus();
				else if (sender == SubnetMask2TextBox)
					SubnetMask1TextBox.Focus();
				else if (sender == SubnetMask1TextBox)
					SubnetMask0TextBox.Focus();
			}

			// Every non-digit key except backspace (8) is suppressed, including the '.' that moved
			// focus, so only digits reach the box. MaxLength of 3 then limits each box to three
			// digits.
			if (!Char.IsDigit(e.KeyChar))
			{
				if (e.KeyChar != 8)
					e.Handled = true;
			}
		}

		/// <summary>
		/// Fired when one of the address boxes gains focus. Selecting all the text means the next
		/// digit typed replaces the whole octet instead of adding to it.
		/// </summary>
		private void AddressTextBox_Enter(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			tb.SelectAll();
		}
	}
}
