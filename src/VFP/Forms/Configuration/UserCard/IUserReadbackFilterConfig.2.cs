namespace VFP.Forms.Configuration.UserCard
{
    /// <summary>
    /// Interface representing the Readback Filter Configuration
    /// </summary>
    public interface IUserReadbackFilterConfig
    {
    }
}
