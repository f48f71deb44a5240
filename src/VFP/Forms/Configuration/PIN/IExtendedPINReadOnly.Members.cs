/*
 * Gives read-only PIN access through a list of PIN entries and a PIN number looked up by a ushort
 * region.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Configuration.PIN
{
	public interface IExtendedPINReadOnly
	{
		List<PINEntry> ExtendedPINEntries { get; }

		int GetPINNumber(ushort region, ref string pin);
	}
}
