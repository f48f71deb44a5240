namespace VFP.Forms.Common
{
    /// <summary>
    /// A control that the timed update thread refreshes from the device.
    /// </summary>
    public interface ITimedUpdateControl
    {
        /// <summary>
        /// Reads the values the control shows. Called from the timed update thread.
        /// </summary>
        void UpdateControl();
    }
}
