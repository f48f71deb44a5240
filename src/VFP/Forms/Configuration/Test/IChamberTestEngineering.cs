/*
 * Matches IChamberTest member for member except that the data fetch is
 * GetChamberTestEngineeringData. The two interfaces share no base, so neither converts to the
 * other.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Test
{
    public interface IChamberTestEngineering
    {
        VFP.Devices.EnabledFeatures Features { get; }
        int SetChamberTestMode(UInt16 mode);
        int SetChamberTestReadIndex(UInt16 index);
        int GetChamberTestDataPointCount(out UInt16 count);
        int GetChamberTestStatus(out UInt16 status);
        int GetChamberTestEngineeringData(out Byte[] data);
    }
}
