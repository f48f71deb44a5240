namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Pulse states passed to IPhaseAngleFET.GetPhaseAngleAtFETs; the ON state is shown as State 1.
    /// </summary>
    public static class FETState
    {
        /// <summary>
        /// The FETs' ON state.
        /// </summary>
        public const int ON = 1;
    }
}
