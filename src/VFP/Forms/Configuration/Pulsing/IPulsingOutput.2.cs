namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the State1 output
    /// </summary>
    public interface IPulsingOutput : IBase
    {
        /// <summary>
        /// Restores the factory default pulsing output, Forced state0.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefault();
        /// <summary>
        /// Sets the pulsing output to the given value.
        /// </summary>
        /// <param name="pulsingOutput">0=Forced state0; 1=Pulsing Mode OR State1</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPulsingOutput(int pulsingOutput);
    }
}
