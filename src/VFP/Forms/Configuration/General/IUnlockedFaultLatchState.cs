namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// Interface representing the Unlocked Fault Latch State
    /// </summary>
    public interface IUnlockedFaultLatchState
    {
    }
}
