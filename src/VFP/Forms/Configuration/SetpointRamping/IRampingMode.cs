namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Has no members. Base of the ramping mode interfaces.
    /// </summary>
    public interface IRampingMode
    {
    }
}
