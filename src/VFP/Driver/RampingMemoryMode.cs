namespace VFP.Driver
{
    /// <summary>
    /// Ramping memory modes.
    /// </summary>
    public enum RampingMemoryMode
    {
        /// <summary>
        /// No ramping implemented.
        /// </summary>
        None = 0,

        /// <summary>
        /// Rising edge ramping.
        /// </summary>
        RisingEdge = 1,

        /// <summary>
        /// Falling edge ramping.
        /// </summary>
        FallingEdge = 2,
    }
}
