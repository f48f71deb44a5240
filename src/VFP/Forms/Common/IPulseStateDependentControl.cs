namespace VFP.Forms.Common
{
    /// <summary>
    /// A page control that shows the values of one pulse state of a multi-level pulsing device.
    /// </summary>
    public interface IPulseStateDependentControl
    {
        /// <summary>
        /// The pulse state shown; -1 where a page means all states.
        /// </summary>
        int State { get; set; }
    }
}
