namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Interface representing the Ramping Memory Configuration Mode
    /// </summary>
    public interface IRampingMemoryConfigurationMode
    {
    }
}
