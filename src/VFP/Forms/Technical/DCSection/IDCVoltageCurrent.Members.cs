/*
 * Reads the DC voltage and the DC current, each into a ref ushort.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IDCVoltageCurrent
    {
        int GetDCVoltage(ref ushort voltage);

        int GetDCCurrent(ref ushort current);
    }
}
