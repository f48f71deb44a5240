/*
 * Controls and reads a chamber test: set its mode and read index, query the data point count and
 * status, and fetch data as a byte array through out.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Test
{
    public interface IChamberTest
    {
        VFP.Devices.EnabledFeatures Features { get; }
        int SetChamberTestMode(UInt16 mode);
        int SetChamberTestReadIndex(UInt16 index);
        int GetChamberTestDataPointCount(out UInt16 count);
        int GetChamberTestStatus(out UInt16 status);
        int GetChamberTestData(out Byte[] data);
    }
}
