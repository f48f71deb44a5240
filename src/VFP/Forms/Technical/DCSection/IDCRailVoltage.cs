/*
 * Single call that reads the DC voltage into a ref ushort.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IDCRailVoltage
    {
        int GetDCVoltage(ref ushort voltage);
    }
}
