namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Device codes of the pulse arc management mode (PulseArcMode): 1 and 3 are the pulsing
    /// modes, 2 is arc protection.
    /// </summary>
    public enum PulseArcMode
    {
        ArcMax = 1,
        Fast = 2,
        PulseArcLimit = 3
    }
}
