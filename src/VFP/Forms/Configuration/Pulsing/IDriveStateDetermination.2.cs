/*
 * Sets and reads the drive track reference mode, with its choices given as ushort and string
 * pairs.
 */
using System;

namespace VFP.Forms.Configuration.Pulsing
{
	public interface IDriveStateDetermination
	{
		Tuple<ushort, string>[] DriveTrackReferenceModes { get; }

		int SetDriveTrackReferenceMode(ushort enabled);
		int GetDriveTrackReferenceMode(out ushort enabled);
	}
}
