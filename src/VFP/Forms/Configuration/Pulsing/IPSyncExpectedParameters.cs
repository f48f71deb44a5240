namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the 'pSync Expected Parameters' section under the 'Pulsing' grouping node, shown only when the pSync Burst option is enabled
    /// </summary>
    public interface IPSyncExpectedParameters
    {
    }
}
