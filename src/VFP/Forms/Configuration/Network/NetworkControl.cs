/*
 * Shows and edits a device's network settings through an INetwork object. Read copies each setting
 * from the device into the current* fields and into the controls. Send parses the controls and
 * writes back only the settings that differ from those fields. ValuesAreDifferent makes the same
 * comparison without writing anything. The current* fields are the shared record of what the
 * device last reported or accepted. The change handlers compare the controls against them to bold
 * edited groups, and they raise ValuesUpdated. Until Read succeeds, those fields hold zeros and an
 * empty domain name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Network
{
	public partial class NetworkControl : AECustomSettingsBaseUserControl, IConfigurationPageControl
	{

		#region Member Properties
		/// <summary>
		/// True only while Read is filling the controls. DHCPComboBox_SelectedIndexChanged checks
		/// it so it does not overwrite the text boxes in the middle of a read.
		/// </summary>
		public bool ReadFlag { get; protected set; }
		#endregion

		#region Events
		/// <summary>
		/// Custom accessors so that a handler already in the invocation list is not added a second
		/// time. Subscribing the same handler twice leaves one entry, and a single removal then
		/// detaches it.
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
				// The null check comes first because GetInvocationList cannot be called while no
				// handler is attached.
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
		#endregion

		/// <summary>
		/// Always false here; being virtual, a derived control can override it.
		/// </summary>
		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Read and Send use this without a null check, so a control built with the parameterless
		/// constructor must get a device before either runs.
		/// </summary>
		private INetwork device;
		/// <summary>
		/// Backing delegate for ValuesUpdated, invoked by OnValuesUpdated.
		/// </summary>
		private EventHandler valuesUpdated;

		/// <summary>
		/// Last DHCP state the device reported or accepted. Combo index 1 means true and index 0
		/// means false.
		/// </summary>
		protected bool currentDHCPEnabled;	
		
		/// <summary>
		/// Each four-byte array holds index 0 in the box named ...0TextBox. The designer places
		/// ...3TextBox leftmost, so element 3 is shown first and element 0 last.
		/// </summary>
		protected byte[] currentIPAddress = new byte[4];		
		protected byte[] currentSubnetMask = new byte[4];
		protected byte[] currentGateway = new byte[4];		
		/// <summary>
		/// Six bytes shown read-only. MacID5TextBox sits leftmost, so element 5 appears first.
		/// </summary>
		protected byte[] currentMacID = new byte[6];

		/// <summary>
		/// Starts empty, so before a successful Read any non-empty domain text counts as a change.
		/// </summary>
		protected string currentDomainName = "";
		
		protected byte[] currentDNSIPAddress = new byte[4];
		/// <summary>
		/// Stored as the DNS combo index. The combo has two items, so only 0 (Disabled) and 1
		/// (Enabled) can be selected.
		/// </summary>
		protected ushort currentDNSConfig;

		#region Constructors
		/// <summary>
		/// Leaves device null; see the note on the device field.
		/// </summary>
		public NetworkControl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Builds the controls first, then keeps the device that Read and Send talk to.
		/// </summary>
		public NetworkControl(INetwork _device)
		{
			InitializeComponent();
			device = _device;
		}
		#endregion

		#region Member Functions
		/// <summary>
		/// Pulls every setting from the device. Each getter returns 0 on success, and only then are
		/// its box or boxes filled. After a failed getter the controls keep whatever text they had.
		/// </summary>
		public virtual void Read()
		{
			// Set before any SelectedIndex assignment below, because that assignment fires
			// DHCPComboBox_SelectedIndexChanged synchronously.
			ReadFlag = true;

			// Unit Name
			String unitName = "";
			// The unit name is read without a status check and shown even if the getter leaves it
			// empty.
			device.GetPowerSupplyName(ref unitName);
			UnitNameTextBox.Text = unitName;
			// Resets the font style to regular so no bold from a previous edit remains.
			UnitNameTextBox.Font = new System.Drawing.Font(UnitNameTextBox.Font, FontStyle.Regular);

			// MAC ID
			if (device.GetMACID(ref currentMacID) == 0)
			{
				// Formats each byte as two uppercase hex digits; for example, 10 becomes "0A".
				MacID0TextBox.Text = currentMacID[0].ToString("X2");
				MacID1TextBox.Text = currentMacID[1].ToString("X2");
				MacID2TextBox.Text = currentMacID[2].ToString("X2");
				MacID3TextBox.Text = currentMacID[3].ToString("X2");
				MacID4TextBox.Text = currentMacID[4].ToString("X2");
				MacID5TextBox.Text = currentMacID[5].ToString("X2");
			}

			// IP Address
			if (device.GetIPAddress(ref currentIPAddress) == 0)
			{
				// Setting Text fires IPAddressTextBoxes_TextChanged, which compares against the
				// freshly read currentIPAddress. The boxes therefore end up regular and black.
				IPAddress0TextBox.Text = currentIPAddress[0].ToString();
				IPAddress1TextBox.Text = currentIPAddress[1].ToString();
				IPAddress2TextBox.Text = currentIPAddress[2].ToString();
				IPAddress3TextBox.Text = currentIPAddress[3].ToString();
			}

			// Subnet 
			if (device.GetSubnetMask(ref currentSubnetMask) == 0)
			{
				SubnetMask0TextBox.Text = currentSubnetMask[0].ToString();
				SubnetMask1TextBox.Text = currentSubnetMask[1].ToString();
				SubnetMask2TextBox.Text = currentSubnetMask[2].ToString();
				SubnetMask3TextBox.Text = currentSubnetMask[3].ToString();
			}

			// Gateway
			if (device.GetDefaultGateway(ref currentGateway) == 0)
			{
				Gateway0TextBox.Text = currentGateway[0].ToString();
				Gateway1TextBox.Text = currentGateway[1].ToString();
				Gateway2TextBox.Text = currentGateway[2].ToString();
				Gateway3TextBox.Text = currentGateway[3].ToString();
			}

			// Domain Name
			if (device.GetDomainName(ref currentDomainName) == 0)
			{
				DomainNameTextBox.Text = currentDomainName;
			}

			// DNS IP Address 
			if (device.GetDNSIPAddress(ref currentDNSIPAddress) == 0)
			{
				DNSIPAddress0TextBox.Text = currentDNSIPAddress[0].ToString();
				DNSIPAddress1TextBox.Text = currentDNSIPAddress[1].ToString();
				DNSIPAddress2TextBox.Text = currentDNSIPAddress[2].ToString();
				DNSIPAddress3TextBox.Text = currentDNSIPAddress[3].ToString();
			}
			
			//  DHCP Enabled
			if(device.GetDHCPEnabled(ref currentDHCPEnabled) == 0)
			{
				// Index 1 is "Enabled" in the designer item list. Selecting it makes the address
				// boxes read-only through the change handler.
				if (currentDHCPEnabled)
				{
					DHCPComboBox.SelectedIndex = 1;
				}
				else
				{
					DHCPComboBox.SelectedIndex = 0;
				}
			}

			// DNS Configuration
			if (device.GetDNSConfiguration(ref currentDNSConfig) == 0)
			{
				// The device value is used directly as the combo index, so it must be 0 or 1 to
				// match the two designer items.
				DNSConfigComboBox.SelectedIndex = currentDNSConfig;
			}

			bool autonegotiationCapability = false;
			bool autonegotiationSupported = false;
			bool flowControlSupported = false;
			bool receivingPauseFrames = false;
			ushort statusDataRate = 0;
			bool statusDuplexMode = false;

			// Only the data rate and the duplex flag reach the display.
			if (device.GetPHYStatus(ref autonegotiationCapability, ref autonegotiationSupported, ref flowControlSupported, ref receivingPauseFrames, ref statusDataRate, ref statusDuplexMode) == 0)
			{
				// With a rate of 100 and full duplex, the label reads "100 Mbit -- Full Duplex".
				// If the call fails, the label keeps its previous text, which is empty after
				// construction.
				PHYLabel.Text = statusDataRate.ToString() + " Mbit -- ";

				if (statusDuplexMode)
				{
					PHYLabel.Text += "Full Duplex";
				}
				else
				{
					PHYLabel.Text += "Half Duplex";
				}
			}

			// Cleared before raising the event so that later combo changes by the user restore
			// values again.
			ReadFlag = false;

			// Tells listeners the controls now match the device.
			OnValuesUpdated();
		}

		/// <summary>
		/// Writes each changed setting in turn: IP, subnet, gateway, DHCP, domain, DNS IP, then DNS
		/// config. Each group is independent. A parse failure or a device error in one group skips
		/// only that group, and the groups after it are still sent.
		/// </summary>
		public virtual void Send()
		{ 
			
			// One buffer reused by all four-octet groups, refilled completely by the four TryParse
			// calls before each use.
			byte[] temp = new byte[4];

			// Becomes true if any of the four boxes is empty, non-numeric or above 255. For
			// example, "256" fails byte.TryParse.
			bool parseWarning = false;

			// IP Address
			if (!byte.TryParse(IPAddress0TextBox.Text, out temp[0]))
				parseWarning = true;

			if (!byte.TryParse(IPAddress1TextBox.Text, out temp[1]))
				parseWarning = true;

			if (!byte.TryParse(IPAddress2TextBox.Text, out temp[2]))
				parseWarning = true;

			if (!byte.TryParse(IPAddress3TextBox.Text, out temp[3]))
				parseWarning = true;

			// On any bad octet, the whole address is reported and left unsent, and the cached
			// value stays unchanged.
			if (parseWarning)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				// Unchanged addresses are not sent, so no device call is made when nothing was
				// edited.
				if (!temp.SequenceEqual(currentIPAddress))
				{
					if (device.SetIPAddress(temp) == 0)
					{
						// The cache is updated only after the device returns 0. A rejected value
						// therefore stays bold and counts as different in ValuesAreDifferent.
						Array.Copy(temp, currentIPAddress, 4);

						// Drops the bold that the TextChanged handler set, now that the box
						// matches the cache again.
						IPAddress0TextBox.Font = new System.Drawing.Font(IPAddress0TextBox.Font, FontStyle.Regular);
						IPAddress1TextBox.Font = new System.Drawing.Font(IPAddress1TextBox.Font, FontStyle.Regular);
						IPAddress2TextBox.Font = new System.Drawing.Font(IPAddress2TextBox.Font, FontStyle.Regular);
						IPAddress3TextBox.Font = new System.Drawing.Font(IPAddress3TextBox.Font, FontStyle.Regular);
					}
				}
			}
			

			// Must be reset, otherwise a failure in the IP group would block the subnet group as
			// well.
			parseWarning = false;

			// Subnet Mask
			if (!byte.TryParse(SubnetMask0TextBox.Text, out temp[0]))
				parseWarning = true;

			if (!byte.TryParse(SubnetMask1TextBox.Text, out temp[1]))
				parseWarning = true;

			if (!byte.TryParse(SubnetMask2TextBox.Text, out temp[2]))
				parseWarning = true;

			if (!byte.TryParse(SubnetMask3TextBox.Text, out temp[3]))
				parseWarning = true;

			if (parseWarning)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				if (!temp.SequenceEqual(currentSubnetMask))
				{
					if (device.SetSubnetMask(temp) == 0)
					{
						Array.Copy(temp, currentSubnetMask, 4);

						SubnetMask0TextBox.Font = new System.Drawing.Font(SubnetMask0TextBox.Font, FontStyle.Regular);
						SubnetMask1TextBox.Font = new System.Drawing.Font(SubnetMask1TextBox.Font, FontStyle.Regular);
						SubnetMask2TextBox.Font = new System.Drawing.Font(SubnetMask2TextBox.Font, FontStyle.Regular);
						SubnetMask3TextBox.Font = new System.Drawing.Font(SubnetMask3TextBox.Font, FontStyle.Regular);
					}
				}
			}
			

			parseWarning = false;

			// Gateway
			if (!byte.TryParse(Gateway0TextBox.Text, out temp[0]))
				parseWarning = true;

			if (!byte.TryParse(Gateway1TextBox.Text, out temp[1]))
				parseWarning = true;

			if (!byte.TryParse(Gateway2TextBox.Text, out temp[2]))
				parseWarning = true;

			if (!byte.TryParse(Gateway3TextBox.Text, out temp[3]))
				parseWarning = true;

			if (parseWarning)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				if (!temp.SequenceEqual(currentGateway))
				{
					if (device.SetDefaultGateway(temp) == 0)
					{
						Array.Copy(temp, currentGateway, 4);

						Gateway0TextBox.Font = new System.Drawing.Font(Gateway0TextBox.Font, FontStyle.Regular);
						Gateway1TextBox.Font = new System.Drawing.Font(Gateway1TextBox.Font, FontStyle.Regular);
						Gateway2TextBox.Font = new System.Drawing.Font(Gateway2TextBox.Font, FontStyle.Regular);
						Gateway3TextBox.Font = new System.Drawing.Font(Gateway3TextBox.Font, FontStyle.Regular);
					}
				}
			}
			
			// DHCP
			if (DHCPComboBox.SelectedIndex >=0)
			{
				// Index 0 converts to false and any other index to true; the guard above excludes
				// -1, the no-selection value.
				bool DHCPEnabled = Convert.ToBoolean(DHCPComboBox.SelectedIndex);

				// DHCP is written after the addresses, so static values entered in the same pass
				// are sent before the mode changes.
				if (DHCPEnabled != currentDHCPEnabled)
				{
					if (device.SetDHCPEnable(DHCPEnabled) == 0)
					{
						currentDHCPEnabled = DHCPEnabled;
						DHCPComboBox.Font = new System.Drawing.Font(DHCPComboBox.Font, FontStyle.Regular);
					}
				}
			}			

			// Domain Name
			if (currentDomainName != DomainNameTextBox.Text)
			{
				// The domain name is sent as typed, with no parsing; an empty box sends an empty
				// string.
				if (device.SetDomainName(DomainNameTextBox.Text) == 0)
				{
					currentDomainName = DomainNameTextBox.Text;
					DomainNameTextBox.Font = new System.Drawing.Font(DomainNameTextBox.Font, FontStyle.Regular);
				}
			}
			
			// DNS IP Address
			parseWarning = false;

			if (!byte.TryParse(DNSIPAddress0TextBox.Text, out temp[0]))
				parseWarning = true;

			if (!byte.TryParse(DNSIPAddress1TextBox.Text, out temp[1]))
				parseWarning = true;

			if (!byte.TryParse(DNSIPAddress2TextBox.Text, out temp[2]))
				parseWarning = true;

			if (!byte.TryParse(DNSIPAddress3TextBox.Text, out temp[3]))
				parseWarning = true;

			// Same rules as the IP group, applied to the DNS server address.
			if (parseWarning)
			{
				AEMessageBox.Show("Failed to parse IP Address", MessageButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				if (!temp.SequenceEqual(currentDNSIPAddress))
				{
					if (device.SetDNSIPAddress(temp) == 0)
					{
						Array.Copy(temp, currentDNSIPAddress, 4);

						DNSIPAddress0TextBox.Font = new System.Drawing.Font(DNSIPAddress0TextBox.Font, FontStyle.Regular);
						DNSIPAddress1TextBox.Font = new System.Drawing.Font(DNSIPAddress1TextBox.Font, FontStyle.Regular);
						DNSIPAddress2TextBox.Font = new System.Drawing.Font(DNSIPAddress2TextBox.Font, FontStyle.Regular);
						DNSIPAddress3TextBox.Font = new System.Drawing.Font(DNSIPAddress3TextBox.Font, FontStyle.Regular);
					}
				}
			}

			// DNS Configuration
			if ((DNSConfigComboBox.SelectedIndex != currentDNSConfig) && (DNSConfigComboBox.SelectedIndex >=0))
			{
				// The combo index is sent as the configuration value, matching how Read maps the
				// device value back to an index.
				if (device.SetDNSConfiguration((ushort)DNSConfigComboBox.SelectedIndex) == 0)
				{
					currentDNSConfig = (ushort)DNSConfigComboBox.SelectedIndex;
				}
			}

		}

		/// <summary>
		/// Returns true as soon as any control differs from the cached device values, or any octet
		/// box fails to parse. Checks run in this order: DHCP, IP, subnet, gateway, DNS IP, domain,
		/// DNS config. Returns false only when every check passes.
		/// </summary>
		public virtual bool ValuesAreDifferent()
		{
			byte temp;

			// A missing selection (-1) is skipped here rather than counted as a change.
			if (DHCPComboBox.SelectedIndex >=0 && Convert.ToBoolean(DHCPComboBox.SelectedIndex) != currentDHCPEnabled)
				return true;
			
			// Parses one octet at a time so it can stop at the first mismatch.
			if (byte.TryParse(IPAddress0TextBox.Text, out temp))
			{
				if (temp != currentIPAddress[0])
					return true;
			}
			else{
				// An unparsable or empty octet counts as a pending change, so callers see the
				// control as modified even though Send would refuse that group.
				return true;
			}
			
			if (byte.TryParse(IPAddress1TextBox.Text, out temp))
			{
				if (temp != currentIPAddress[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(IPAddress2TextBox.Text, out temp))
			{
				if (temp != currentIPAddress[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(IPAddress3TextBox.Text, out temp))
			{
				if (temp != currentIPAddress[3])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask0TextBox.Text, out temp))
			{
				if (temp != currentSubnetMask[0])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask1TextBox.Text, out temp))
			{
				if (temp != currentSubnetMask[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask2TextBox.Text, out temp))
			{
				if (temp != currentSubnetMask[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(SubnetMask3TextBox.Text, out temp))
			{
				if (temp != currentSubnetMask[3])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway0TextBox.Text, out temp))
			{
				if (temp != currentGateway[0])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway1TextBox.Text, out temp))
			{
				if (temp != currentGateway[1])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway2TextBox.Text, out temp))
			{
				if (temp != currentGateway[2])
					return true;
			}
			else
			{
				return true;
			}

			if (byte.TryParse(Gateway3TextBox.Text, out temp))
			{
				if (temp != currentGateway[3])
					return true;
			}
			else
			{
				return true;
			}
			
			if (byte.TryParse(DNSIPAddress0TextBox.Text, out temp))
			{
				if (temp != currentDNSIPAddress[0])
					return true;
			}
			else
			{
				return true;
			}
			
			if (byte.TryParse(DNSIPAddress1TextBox.Text, out temp))
			{
				if (temp != currentDNSIPAddress[1])
					return true;
			}
			else
			{
				return true;
			}
			
			if (byte.TryParse(DNSIPAddress2TextBox.Text, out temp))
			{
				if (temp != currentDNSIPAddress[2])
					return true;
			}
			else
			{
				return true;
			}
			
			if (byte.TryParse(DNSIPAddress3TextBox.Text, out temp))
			{
				if (temp != currentDNSIPAddress[3])
					return true;
			}
			else
			{
				return true;
			}
			
			// Plain string comparison, so a difference in case alone counts as a change.
			if (DomainNameTextBox.Text != currentDomainName)
				return true;

			// Same test Send uses before writing the DNS configuration.
			if ((DNSConfigComboBox.SelectedIndex != currentDNSConfig) && (DNSConfigComboBox.SelectedIndex >= 0))
				return true;

			// Reached only when the DHCP state, all sixteen address octets, the domain name and
			// the DNS config match the cache.
			return false;
		}

		/// <summary>
		/// Copies nothing; it checks the backing delegate for null and invokes it with this control
		/// as sender.
		/// </summary>
		protected virtual void OnValuesUpdated()
		{
			//Check to see if any listener happens to exist before firing the event
			if (valuesUpdated != null)
				valuesUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Runs for user changes and for SelectedIndex assignments in Read. It bolds the combo when
		/// the choice differs from the device, locks or unlocks the static address fields, and
		/// raises ValuesUpdated.
		/// </summary>
		protected virtual void DHCPComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No guard for -1 here; Convert.ToBoolean treats any nonzero index as true.
			if (Convert.ToBoolean(DHCPComboBox.SelectedIndex) != currentDHCPEnabled)
			{
				DHCPComboBox.Font = new System.Drawing.Font(DHCPComboBox.Font, FontStyle.Bold);
			}
			else
			{
				DHCPComboBox.Font = new System.Drawing.Font(DHCPComboBox.Font, FontStyle.Regular);
			}

			// Index 0 (DHCP disabled) makes the static IP, subnet, gateway, domain and DNS IP
			// boxes editable. The DNS config combo is not affected either way.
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

				DomainNameTextBox.ReadOnly = false;

				DNSIPAddress0TextBox.ReadOnly = false;
				DNSIPAddress1TextBox.ReadOnly = false;
				DNSIPAddress2TextBox.ReadOnly = false;
				DNSIPAddress3TextBox.ReadOnly = false;

			}
			else
			{
				// Any other index locks the same boxes, so they cannot be edited while DHCP is
				// selected.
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

				DomainNameTextBox.ReadOnly = true;

				DNSIPAddress0TextBox.ReadOnly = true;
				DNSIPAddress1TextBox.ReadOnly = true;
				DNSIPAddress2TextBox.ReadOnly = true;
				DNSIPAddress3TextBox.ReadOnly = true;
				
				// Outside Read, choosing DHCP discards pending edits. Each locked box is refilled
				// from the cache and set to regular. The TextChanged handlers fire for these
				// assignments and recompute colours.
				if (!ReadFlag)
				{
					IPAddress0TextBox.Text = currentIPAddress[0].ToString();
					IPAddress1TextBox.Text = currentIPAddress[1].ToString();
					IPAddress2TextBox.Text = currentIPAddress[2].ToString();
					IPAddress3TextBox.Text = currentIPAddress[3].ToString();
					IPAddress0TextBox.Font = new System.Drawing.Font(IPAddress0TextBox.Font, FontStyle.Regular);
					IPAddress1TextBox.Font = new System.Drawing.Font(IPAddress1TextBox.Font, FontStyle.Regular);
					IPAddress2TextBox.Font = new System.Drawing.Font(IPAddress2TextBox.Font, FontStyle.Regular);
					IPAddress3TextBox.Font = new System.Drawing.Font(IPAddress3TextBox.Font, FontStyle.Regular);

					SubnetMask0TextBox.Text = currentSubnetMask[0].ToString();
					SubnetMask1TextBox.Text = currentSubnetMask[1].ToString();
					SubnetMask2TextBox.Text = currentSubnetMask[2].ToString();
					SubnetMask3TextBox.Text = currentSubnetMask[3].ToString();
					SubnetMask0TextBox.Font = new System.Drawing.Font(SubnetMask0TextBox.Font, FontStyle.Regular);
					SubnetMask1TextBox.Font = new System.Drawing.Font(SubnetMask1TextBox.Font, FontStyle.Regular);
					SubnetMask2TextBox.Font = new System.Drawing.Font(SubnetMask2TextBox.Font, FontStyle.Regular);
					SubnetMask3TextBox.Font = new System.Drawing.Font(SubnetMask3TextBox.Font, FontStyle.Regular);

					Gateway0TextBox.Text = currentGateway[0].ToString();
					Gateway1TextBox.Text = currentGateway[1].ToString();
					Gateway2TextBox.Text = currentGateway[2].ToString();
					Gateway3TextBox.Text = currentGateway[3].ToString();
					Gateway0TextBox.Font = new System.Drawing.Font(Gateway0TextBox.Font, FontStyle.Regular);
					Gateway1TextBox.Font = new System.Drawing.Font(Gateway1TextBox.Font, FontStyle.Regular);
					Gateway2TextBox.Font = new System.Drawing.Font(Gateway2TextBox.Font, FontStyle.Regular);
					Gateway3TextBox.Font = new System.Drawing.Font(Gateway3TextBox.Font, FontStyle.Regular);

					DomainNameTextBox.Text = currentDomainName;
					DomainNameTextBox.Font = new System.Drawing.Font(DomainNameTextBox.Font, FontStyle.Regular);

					DNSIPAddress0TextBox.Text = currentDNSIPAddress[0].ToString();
					DNSIPAddress1TextBox.Text = currentDNSIPAddress[1].ToString();
					DNSIPAddress2TextBox.Text = currentDNSIPAddress[2].ToString();
					DNSIPAddress3TextBox.Text = currentDNSIPAddress[3].ToString();
					DNSIPAddress0TextBox.Font = new System.Drawing.Font(DNSIPAddress0TextBox.Font, FontStyle.Regular);
					DNSIPAddress1TextBox.Font = new System.Drawing.Font(DNSIPAddress1TextBox.Font, FontStyle.Regular);
					DNSIPAddress2TextBox.Font = new System.Drawing.Font(DNSIPAddress2TextBox.Font, FontStyle.Regular);
					DNSIPAddress3TextBox.Font = new System.Drawing.Font(DNSIPAddress3TextBox.Font, FontStyle.Regular);

				}
			}

			// Raised for both branches so listeners can requery ValuesAreDifferent.
			OnValuesUpdated();
		}

		/// <summary>
		/// Fires for a change in any of the four IP boxes and re-evaluates all four together. Each
		/// box is coloured on its own, but bold is applied to the whole group.
		/// </summary>
		protected virtual void IPAddressTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte parse;
			
			bool fontBold = false;

			// A box that parses turns black, and it marks the group as changed only if its value
			// differs from the cached byte.
			if (byte.TryParse(IPAddress0TextBox.Text, out parse))
			{
				IPAddress0TextBox.ForeColor = Color.Black;

				if (parse != currentIPAddress[0])
				{
					fontBold = true;
				}
			}
			else
			{
				// An empty or out-of-range box turns red and also marks the group bold. Clearing a
				// box while typing therefore shows it as both invalid and changed.
				fontBold = true;
				IPAddress0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress1TextBox.Text, out parse))
			{
				IPAddress1TextBox.ForeColor = Color.Black;

				if (parse != currentIPAddress[1])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				IPAddress1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress2TextBox.Text, out parse))
			{
				IPAddress2TextBox.ForeColor = Color.Black;

				if (parse != currentIPAddress[2])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				IPAddress2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(IPAddress3TextBox.Text, out parse))
			{
				IPAddress3TextBox.ForeColor = Color.Black;

				if (parse != currentIPAddress[3])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				IPAddress3TextBox.ForeColor = Color.Red;
			}

			// The whole group is bolded if any one octet differs. For example, editing only
			// IPAddress0TextBox bolds all four boxes.
			if (fontBold)
			{
				IPAddress0TextBox.Font = new System.Drawing.Font(IPAddress0TextBox.Font, FontStyle.Bold);
				IPAddress1TextBox.Font = new System.Drawing.Font(IPAddress1TextBox.Font, FontStyle.Bold);
				IPAddress2TextBox.Font = new System.Drawing.Font(IPAddress2TextBox.Font, FontStyle.Bold);
				IPAddress3TextBox.Font = new System.Drawing.Font(IPAddress3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				IPAddress0TextBox.Font = new System.Drawing.Font(IPAddress0TextBox.Font, FontStyle.Regular);
				IPAddress1TextBox.Font = new System.Drawing.Font(IPAddress1TextBox.Font, FontStyle.Regular);
				IPAddress2TextBox.Font = new System.Drawing.Font(IPAddress2TextBox.Font, FontStyle.Regular);
				IPAddress3TextBox.Font = new System.Drawing.Font(IPAddress3TextBox.Font, FontStyle.Regular);
			}

			// Raised on every text change, including the assignments made by Read and by the DHCP
			// restore.
			OnValuesUpdated();
		}

		/// <summary>
		/// Same per-octet colouring and group bolding as the IP handler, compared against
		/// currentSubnetMask.
		/// </summary>
		protected virtual void SubnetMaskTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte parse;
			
			bool fontBold = false;

			if (byte.TryParse(SubnetMask0TextBox.Text, out parse))
			{
				SubnetMask0TextBox.ForeColor = Color.Black;

				if (parse != currentSubnetMask[0])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				SubnetMask0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask1TextBox.Text, out parse))
			{
				SubnetMask1TextBox.ForeColor = Color.Black;

				if (parse != currentSubnetMask[1])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				SubnetMask1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask2TextBox.Text, out parse))
			{
				SubnetMask2TextBox.ForeColor = Color.Black;

				if (parse != currentSubnetMask[2])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				SubnetMask2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(SubnetMask3TextBox.Text, out parse))
			{
				SubnetMask3TextBox.ForeColor = Color.Black;

				if (parse != currentSubnetMask[3])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				SubnetMask3TextBox.ForeColor = Color.Red;
			}

			if (fontBold)
			{
				SubnetMask0TextBox.Font = new System.Drawing.Font(SubnetMask0TextBox.Font, FontStyle.Bold);
				SubnetMask1TextBox.Font = new System.Drawing.Font(SubnetMask1TextBox.Font, FontStyle.Bold);
				SubnetMask2TextBox.Font = new System.Drawing.Font(SubnetMask2TextBox.Font, FontStyle.Bold);
				SubnetMask3TextBox.Font = new System.Drawing.Font(SubnetMask3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				SubnetMask0TextBox.Font = new System.Drawing.Font(SubnetMask0TextBox.Font, FontStyle.Regular);
				SubnetMask1TextBox.Font = new System.Drawing.Font(SubnetMask1TextBox.Font, FontStyle.Regular);
				SubnetMask2TextBox.Font = new System.Drawing.Font(SubnetMask2TextBox.Font, FontStyle.Regular);
				SubnetMask3TextBox.Font = new System.Drawing.Font(SubnetMask3TextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Same per-octet colouring and group bolding as the IP handler, compared against
		/// currentGateway.
		/// </summary>
		protected virtual void GatewayTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte parse;
			
			bool fontBold = false;

			if (byte.TryParse(Gateway0TextBox.Text, out parse))
			{
				Gateway0TextBox.ForeColor = Color.Black;

				if (parse != currentGateway[0])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				Gateway0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway1TextBox.Text, out parse))
			{
				Gateway1TextBox.ForeColor = Color.Black;

				if (parse != currentGateway[1])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				Gateway1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway2TextBox.Text, out parse))
			{
				Gateway2TextBox.ForeColor = Color.Black;

				if (parse != currentGateway[2])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				Gateway2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(Gateway3TextBox.Text, out parse))
			{
				Gateway3TextBox.ForeColor = Color.Black;

				if (parse != currentGateway[3])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				Gateway3TextBox.ForeColor = Color.Red;
			}

			if (fontBold)
			{
				Gateway0TextBox.Font = new System.Drawing.Font(Gateway0TextBox.Font, FontStyle.Bold);
				Gateway1TextBox.Font = new System.Drawing.Font(Gateway1TextBox.Font, FontStyle.Bold);
				Gateway2TextBox.Font = new System.Drawing.Font(Gateway2TextBox.Font, FontStyle.Bold);
				Gateway3TextBox.Font = new System.Drawing.Font(Gateway3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				Gateway0TextBox.Font = new System.Drawing.Font(Gateway0TextBox.Font, FontStyle.Regular);
				Gateway1TextBox.Font = new System.Drawing.Font(Gateway1TextBox.Font, FontStyle.Regular);
				Gateway2TextBox.Font = new System.Drawing.Font(Gateway2TextBox.Font, FontStyle.Regular);
				Gateway3TextBox.Font = new System.Drawing.Font(Gateway3TextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Same per-octet colouring and group bolding as the IP handler, compared against
		/// currentDNSIPAddress.
		/// </summary>
		protected virtual void DNSIPAddressTextBoxes_TextChanged(object sender, EventArgs e)
		{
			byte parse;
			
			bool fontBold = false;

			if (byte.TryParse(DNSIPAddress0TextBox.Text, out parse))
			{
				DNSIPAddress0TextBox.ForeColor = Color.Black;

				if (parse != currentDNSIPAddress[0])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				DNSIPAddress0TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(DNSIPAddress1TextBox.Text, out parse))
			{
				DNSIPAddress1TextBox.ForeColor = Color.Black;

				if (parse != currentDNSIPAddress[1])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				DNSIPAddress1TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(DNSIPAddress2TextBox.Text, out parse))
			{
				DNSIPAddress2TextBox.ForeColor = Color.Black;

				if (parse != currentDNSIPAddress[2])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				DNSIPAddress2TextBox.ForeColor = Color.Red;
			}

			if (byte.TryParse(DNSIPAddress3TextBox.Text, out parse))
			{
				DNSIPAddress3TextBox.ForeColor = Color.Black;

				if (parse != currentDNSIPAddress[3])
				{
					fontBold = true;
				}
			}
			else
			{
				fontBold = true;
				DNSIPAddress3TextBox.ForeColor = Color.Red;
			}

			if (fontBold)
			{
				DNSIPAddress0TextBox.Font = new System.Drawing.Font(DNSIPAddress0TextBox.Font, FontStyle.Bold);
				DNSIPAddress1TextBox.Font = new System.Drawing.Font(DNSIPAddress1TextBox.Font, FontStyle.Bold);
				DNSIPAddress2TextBox.Font = new System.Drawing.Font(DNSIPAddress2TextBox.Font, FontStyle.Bold);
				DNSIPAddress3TextBox.Font = new System.Drawing.Font(DNSIPAddress3TextBox.Font, FontStyle.Bold);
			}
			else
			{
				DNSIPAddress0TextBox.Font = new System.Drawing.Font(DNSIPAddress0TextBox.Font, FontStyle.Regular);
				DNSIPAddress1TextBox.Font = new System.Drawing.Font(DNSIPAddress1TextBox.Font, FontStyle.Regular);
				DNSIPAddress2TextBox.Font = new System.Drawing.Font(DNSIPAddress2TextBox.Font, FontStyle.Regular);
				DNSIPAddress3TextBox.Font = new System.Drawing.Font(DNSIPAddress3TextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Bolds the domain box while its text differs from the cached name. There is no validity
		/// colouring, since any text is accepted.
		/// </summary>
		protected virtual void DomainNameTextBox_TextChanged(object sender, EventArgs e)
		{
			if (DomainNameTextBox.Text != currentDomainName)
			{
				DomainNameTextBox.Font = new System.Drawing.Font(DomainNameTextBox.Font, FontStyle.Bold);
			}
			else
			{
				DomainNameTextBox.Font = new System.Drawing.Font(DomainNameTextBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Bolds the DNS config combo while its index differs from the cached value, then notifies
		/// listeners.
		/// </summary>
		protected virtual void DNSConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The int index is compared with the ushort cache, so -1 counts as different here.
			if(DNSConfigComboBox.SelectedIndex != currentDNSConfig)
			{
				DNSConfigComboBox.Font = new System.Drawing.Font(DNSConfigComboBox.Font, FontStyle.Bold);
			}
			else
			{
				DNSConfigComboBox.Font = new System.Drawing.Font(DNSConfigComboBox.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Shared by all sixteen address boxes. It lets a typed '.' move focus one octet to the
		/// right, and it filters out any key that is not a digit or backspace.
		/// </summary>
		private void AddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{			
			// Focus moves from 3 to 2 to 1 to 0, which is left to right on screen. Box 0 is the
			// last octet and has no next box, so a dot there does nothing.
			if (e.KeyChar == '.')
			{
				// Compares object identity with each known box. Any other sender that reaches this
				// handler ignores the dot.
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
				else if (sender == DNSIPAddress3TextBox)
					DNSIPAddress2TextBox.Focus();
				else if (sender == DNSIPAddress2TextBox)
					DNSIPAddress1TextBox.Focus();
				else if (sender == DNSIPAddress1TextBox)
					DNSIPAddress0TextBox.Focus();
				else if (sender == SubnetMask3TextBox)
					SubnetMask2TextBox.Focus();
				else if (sender == SubnetMask2TextBox)
					SubnetMask1TextBox.Focus();
				else if (sender == SubnetMask1TextBox)
					SubnetMask0TextBox.Focus();

			}

			// Runs after the focus move as well, so the '.' itself is swallowed and never
			// inserted. Backspace is character 8 and passes through, so deletion still works.
			if(!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Selecting the whole octet on entry means typed digits replace it. Together with
		/// MaxLength 3, this keeps entry to one short number per box.
		/// </summary>
		private void AddressTextBox_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
		#endregion
	}
}
