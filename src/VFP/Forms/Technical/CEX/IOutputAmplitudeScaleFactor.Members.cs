/*
 * Get/set pair for a CEX output amplitude scale factor, addressed by destination or source.
 */
namespace VFP.Forms.Technical.CEX
{
    public interface IOutputAmplitudeScaleFactor
    {
        int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor);
        int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor);
    }
}
