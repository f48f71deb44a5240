/*
 * Get/set pair for a float DC voltage offset, addressed by source or destination.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IDCVoltageOffsetCalibration
    {
        int GetDCVoltageOffset(ushort Source, ref float OffsetValue);

        int SetDCVoltageOffset(ushort Destination, float voltageOffset);
    }
}
