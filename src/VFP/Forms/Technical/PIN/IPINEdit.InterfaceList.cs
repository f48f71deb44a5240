namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// Interface representing the PIN Access Technical input controls
    /// </summary>
    public partial interface IPINEdit : Configuration.PIN.IPINReadOnly
    {
    }
}
