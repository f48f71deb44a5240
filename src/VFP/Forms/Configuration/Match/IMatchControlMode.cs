using System;

namespace VFP.Forms.Configuration.Match
{
	/// <summary>
	/// Sets and reads the match control mode, with the choices listed as ushort and string pairs.
	/// </summary>
	public interface IMatchControlMode
	{
		Tuple<ushort, String>[] MatchControlModes { get; }

		int SetMatchControlMode(ushort enabled);
		int GetMatchControlMode(out ushort enabled);
	}
}
