/*
 * Binds a SyncTech device's auto-data enable flag, cable termination flag and 16-bit auto-data
 * address to two check boxes and a hex text box. Each setting is a Common variable holding a
 * device value and a user value. Read stores device values, and the callbacks push them into the
 * controls. Control edits set user values, which raise ValuesUpdated and switch the control's font
 * to bold while the value differs. Send writes each differing value to the device and marks it
 * sent only when the device call returns 0. The parameterless constructor leaves Device null and
 * wires no callbacks, so Read and Send need the device constructor.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SyncTech
{
	public partial class SyncTechControl : UserControl, IConfigurationPageControl
	{
		protected ISyncTech Device { get; set; }
		/// <summary>
		/// An address entry that is not a valid user value makes this false, even when only a check
		/// box has changed.
		/// </summary>
		public virtual bool UserValuesDifferent => (AutoDataEnabled.Different || CableTermination.Different || AutoDataAddress.Different) && AutoDataAddress.UserValueValid;
		public event EventHandler ValuesUpdated;

		protected void OnValuesUpdated()
		{
			ValuesUpdated?.Invoke(this, EventArgs.Empty);
		}

		public virtual bool ReadOnly => false;

		public Common.Variable<bool> AutoDataEnabled { get; } = new Common.Variable<bool>();
		public Common.Variable<bool> CableTermination { get; } = new Common.Variable<bool>();
		public Common.VariableComplex<int, ushort> AutoDataAddress { get; } = new Common.VariableComplex<int, ushort>();

		public SyncTechControl()
		{
			InitializeComponent();
		}

		public SyncTechControl(ISyncTech device)
		{
			InitializeComponent();
			Device = device;

			AutoDataEnabled.DeviceValueUpdatedAction = value => AutoDataEnableCheckBox.Checked = value;
			AutoDataEnabled.UserValueChangedAction = (value) =>
			{
				OnValuesUpdated();
			};
			AutoDataEnabled.DifferenceCheckedAction = different => AutoDataEnableCheckBox.Font = different ? new Font(AutoDataEnableCheckBox.Font, FontStyle.Bold) : new Font(AutoDataEnableCheckBox.Font, FontStyle.Regular);

			CableTermination.DeviceValueUpdatedAction = value => CableTerminationCheckBox.Checked = value;
			CableTermination.UserValueChangedAction = (value) =>
			{
				OnValuesUpdated();
			};
			CableTermination.DifferenceCheckedAction = different => CableTerminationCheckBox.Font = different ? new Font(CableTerminationCheckBox.Font, FontStyle.Bold) : new Font(CableTerminationCheckBox.Font, FontStyle.Regular);

			// Shows the address as four uppercase hex digits; for example, 4660 becomes 0x1234.
			AutoDataAddress.DeviceValueUpdatedAction = value => AutoDataAddressTextBox.Text = $"0x{value:X4}";
			AutoDataAddress.UserValueChangedAction = (value) =>
			{
				OnValuesUpdated();
			};
			AutoDataAddress.DifferenceCheckedAction = different => AutoDataAddressTextBox.Font = different ? new Font(AutoDataAddressTextBox.Font, FontStyle.Bold) : new Font(AutoDataAddressTextBox.Font, FontStyle.Regular);
			// Convert.ToUInt16 throws OverflowException for -1, which is why Send checks
			// UserValueValid before it uses UserValueConverted.
			AutoDataAddress.Conversion = value => Convert.ToUInt16(value);
			AutoDataAddress.ReverseConversion = value => value;
		}

		public virtual void Send()
		{
			// Each setting is sent on its own. A nonzero return leaves that setting unmarked, and
			// the remaining settings are still attempted.
			if (AutoDataEnabled.Different && Device.SetSyncTechAutoDataEnabled(AutoDataEnabled.UserValue) == 0)
			{
				AutoDataEnabled.UserValueSent();
			}
			if (CableTermination.Different && Device.SetSyncTechCableTermination(CableTermination.UserValue) == 0)
			{
				CableTermination.UserValueSent();
			}
			if (AutoDataAddress.Different && AutoDataAddress.UserValueValid)
			{
				if (Device.SetSyncTechAutoDataAddress(AutoDataAddress.UserValueConverted) == 0)
				{
					AutoDataAddress.UserValueSent();
				}
			}
		}

		/// <summary>
		/// Each getter reports success with 0. When a getter fails, the assignment is skipped and
		/// the previous device value stays.
		/// </summary>
		public virtual void Read()
		{
			if (Device.GetSyncTechAutoDataEnabled(out bool autoDataEnabled) == 0)
			{
				AutoDataEnabled.DeviceValue = autoDataEnabled;
			}

			if (Device.GetSyncTechCableTermination(out bool cableTermination) == 0)
			{
				CableTermination.DeviceValue = cableTermination;
			}

			if (Device.GetSyncTechAutoDataAddress(out ushort autoDataAddress) == 0)
			{
				AutoDataAddress.DeviceValueConverted = autoDataAddress;
			}
		}

		public virtual bool ValuesAreDifferent() => UserValuesDifferent;

		protected virtual void AutoDataEnableCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			AutoDataEnabled.UserValue = AutoDataEnableCheckBox.Checked;
		}

		protected virtual void CableTerminationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CableTermination.UserValue = CableTerminationCheckBox.Checked;
		}

		protected virtual void AutoDataAddressTextBox_TextChanged(object sender, EventArgs e)
		{
			// Removes every "0x" and parses the rest as hex. Both "0x1A" and "1A" give 26, and
			// text written by DeviceValueUpdatedAction parses back to the same value.
			if (ushort.TryParse(AutoDataAddressTextBox.Text.Replace("0x", ""), NumberStyles.HexNumber, null, out ushort result))
			{
				AutoDataAddressTextBox.ForeColor = Color.Black;
				AutoDataAddress.UserValue = result;
			}
			else
			{
				AutoDataAddressTextBox.ForeColor = Color.Red;
				// Records an unparsable entry, such as empty text or anything above FFFF, as -1,
				// which lies outside the ushort range.
				AutoDataAddress.UserValue = -1;
			}
		}

		protected virtual void AutoDataAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
	}
}
