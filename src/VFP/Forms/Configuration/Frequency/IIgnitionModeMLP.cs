/*
 * Per-state form of the ignition mode contract. Each call takes an int state before the ushort
 * mode. IgnitionModes is typed Map<ushort, string>.
 */
using System.Collections.Generic;

namespace VFP.Forms.Configuration.Frequency
{
	public interface IIgnitionModeMLP
	{
		Map< ushort, string> IgnitionModes { get; }

		int SetIgnitionMode(int state, ushort mode);
		int GetIgnitionMode(int state, ref ushort mode);
	}
}
