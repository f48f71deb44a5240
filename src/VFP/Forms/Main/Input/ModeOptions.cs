namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// Regulation mode codes of the AE Bus: 6 forward power, 7 delivered (load) power, 8 the
    /// external feedback, whose setpoint is in volts.
    /// </summary>
    public static class RegulationModeOptions
    {
        public const byte FAST = 8;
    }

    /// <summary>
    /// Control mode codes of the AE Bus: 2 host (serial), 4 user (external analog) port.
    /// </summary>
    public enum ControlModeOptions
    {
        HOST = 2,
        EXTERNAL = 4
    }
}
