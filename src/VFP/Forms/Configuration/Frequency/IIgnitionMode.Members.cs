/*
 * Declares the contract for setting and reading the ignition mode and the scan step size. Both
 * getters write through ref. IgnitionModes is typed Map<ushort, string>.
 */
using System.Collections.Generic;

namespace VFP.Forms.Configuration.Frequency
{
	public interface IIgnitionMode
	{
		Map< ushort, string> IgnitionModes { get; }

		int SetIgnitionMode(ushort mode);
		int GetIgnitionMode(ref ushort mode);

		int SetScanStepSize(uint stepSize);
		int GetScanStepSize(ref uint stepSize);
	}
}
