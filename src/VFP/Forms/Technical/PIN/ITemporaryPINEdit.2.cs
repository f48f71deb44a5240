namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Adds a read of a temporary PIN for a given section.
    /// </summary>
    public interface ITemporaryPINEdit : IPINEdit
    {
        int GetTemporaryPINNumber(ushort section, ref string PIN);
    }
}
