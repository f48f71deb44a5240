namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Interface representing the channel 2 setpoint and ramp rate
    /// </summary>
    public interface ISetPointRampingMultiLevelPulsing
    {
    }
}
