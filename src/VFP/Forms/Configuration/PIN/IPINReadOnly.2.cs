namespace VFP.Forms.Configuration.PIN
{
    /// <summary>
    /// Interface representing the PIN Protection interface (read only)
    /// </summary>
    public interface IPINReadOnly : IBase
    {
        /// <summary>
        /// Gets the PIN status
        /// </summary>
        /// <param name="status">Unrestricted or Restricted Access Mode Activated</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPinStatus(ref string status);
        /// <summary>
        /// Gets the PIN status bytes
        /// </summary>
        /// <param name="status">The PIN status binary data</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPinStatus(ref byte[] status);
    }
}
