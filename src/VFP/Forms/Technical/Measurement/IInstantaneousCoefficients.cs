/*
 * Reads the coefficient table picked by a ushort as raw bytes through out.
 */
namespace VFP.Forms.Technical.Measurement
{
    public interface IInstantaneousCoefficients
    {
        int GetInstantaneousCoefficients(ushort table, out byte[] data);
    }
}
