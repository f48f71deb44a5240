namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Adds a read of a temporary PIN for a given section.
    /// </summary>
    public partial interface ITemporaryPINEdit : IPINEdit
    {
    }
}
