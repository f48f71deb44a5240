namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Adds a read of a temporary PIN for a given region.
    /// </summary>
    public interface IExtendedTemporaryPINEdit : IExtendedPINEdit
    {
        int GetTemporaryPINNumber(ushort region, ref string PIN);
    }
}
