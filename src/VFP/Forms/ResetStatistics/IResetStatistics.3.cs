namespace VFP.Forms.ResetStatistics
{
    /// <summary>
    /// Interface representing the Reset Statistics Form
    /// </summary>
    public interface IResetStatistics
    {
    }
}
