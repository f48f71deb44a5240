namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Interface representing the Arc Configuration interface
    /// </summary>
    public partial interface IArcStatus : IArcManagement
    {
    }
}
