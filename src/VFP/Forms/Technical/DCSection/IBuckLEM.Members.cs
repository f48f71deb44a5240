/*
 * Reads a buck LEM current, selected by the lem index, into a ref ushort.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IBuckLEM
    {
        int GetBuckLEMCurrent(ushort lem, ref ushort current);
    }
}
