/*
 * Get/set pair for a float DC current offset, addressed by source or destination.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IDCCurrentOffsetCalibration
    {
        int GetDCCurrentOffset(ushort Source, ref float OffsetValue);

        int SetDCCurrentOffset(ushort Destination, float CurrentOffset);
    }
}
