namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Adds a read of a temporary PIN for a given region.
    /// </summary>
    public partial interface IExtendedTemporaryPINEdit : IExtendedPINEdit
    {
    }
}
