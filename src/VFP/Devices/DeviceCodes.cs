namespace VFP.Devices
{
    /// <summary>
    /// Regulation mode codes of the AE Bus; 8 regulates on the external (DC bias) feedback.
    /// </summary>
    public enum RegulationModes : byte
    {
        VBiasExtFixed = 8
    }

    /// <summary>
    /// Regulation mode codes of the AE Bus: 7 delivered power (forward minus reflected), 8 the
    /// remote (external) feedback.
    /// </summary>
    public enum RegulationModeValue : byte
    {
        ForwardPowerCancel = 7,
        Remote = 8
    }

    /// <summary>
    /// Result codes of the device methods.
    /// </summary>
    public static class Device
    {
        public enum ErrorCode
        {
            ERR_NONE = 0
        }
    }

    /// <summary>
    /// Control mode codes of the AE Bus; 4 is the user (analog) port, which sets the output.
    /// </summary>
    public static class Platform
    {
        public enum ControlMode : byte
        {
            ENTIRELY_ON = 4
        }
    }
}
