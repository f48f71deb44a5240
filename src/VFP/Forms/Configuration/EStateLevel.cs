namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Pulse state numbers that the pages pass to the device; a negative state means both states
    /// (CW).
    /// </summary>
    public enum EStateLevel
    {
        StateLevelZero = 0,
        StateLevelOne = 1
    }
}
