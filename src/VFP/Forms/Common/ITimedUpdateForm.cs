namespace VFP.Forms
{
    /// <summary>
    /// A device window that DeviceFormsManager's timed update thread refreshes while it is visible.
    /// </summary>
    public interface ITimedUpdateForm
    {
        /// <summary>
        /// Refreshes the window's controls. Called from the timed update thread.
        /// </summary>
        void UpdateForm();
    }
}
