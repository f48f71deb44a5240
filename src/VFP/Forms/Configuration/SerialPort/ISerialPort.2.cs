namespace VFP.Forms.Configuration.SerialPort
{
    /// <summary>
    /// Interface representing a Serial Port
    /// </summary>
    public interface ISerialPort
    {
        /// <summary>
        /// Gets the port options.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPortOptions();
        /// <summary>
        /// Sets the port options.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPortOptions();
    }
}
