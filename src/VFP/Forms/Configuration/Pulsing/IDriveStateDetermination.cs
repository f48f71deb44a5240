/*
 * Lists drive track reference modes as value and label pairs and sets or reads the current one.
 */
using System;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IDriveStateDetermination
    {
        Tuple<ushort, string>[] DriveTrackReferenceModes { get; }

        int SetDriveTrackReferenceMode(ushort mode);
        int GetDriveTrackReferenceMode(out ushort mode);
    }
}
