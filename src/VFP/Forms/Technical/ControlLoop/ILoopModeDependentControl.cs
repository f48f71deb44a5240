namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Controls for Control Loop Calibration Form that get manipulated after the Control Loop Mode has changed
    /// </summary>
    interface ILoopModeDependentControl
    {
        /// <summary>
        /// Update the user control given the control loop mode
        /// </summary>
        /// <param name="mode">Mode read from the generator (and reported by the function generating this event)</param>
        void AdjustLoopControlMode(ushort mode);
    }
}
