/*
 * Sets and reads a per-state tuning start mode. TuningStartModes is typed Map<ushort, string>.
 */
using System.Collections.Generic;

namespace VFP.Forms.Configuration.Frequency
{
	public interface ITuningStartModeMLP
	{
		Map< ushort, string> TuningStartModes { get; }

		int SetTuningStartMode(int state, ushort mode);
		int GetTuningStartMode(int state, ref ushort mode);
	}
}
