/*
 * Gives read-only PIN access through a list of PIN entries and a single PIN number.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Configuration.PIN
{
	public interface IPINReadOnly
	{
		List<PINEntry> PINEntries { get; }

		int GetPINNumber(ref string pin);
	}
}
