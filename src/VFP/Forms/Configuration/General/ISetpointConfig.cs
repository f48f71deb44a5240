namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// Has no members. Base of the setpoint configuration interfaces.
    /// </summary>
    public interface ISetpointConfig
    {
    }
}
