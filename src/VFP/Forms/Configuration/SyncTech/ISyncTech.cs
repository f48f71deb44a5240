namespace VFP.Forms.Configuration.SyncTech
{
    /// <summary>
    /// Interface representing the Sync Tech configure
    /// </summary>
    public interface ISyncTech
    {
    }
}
