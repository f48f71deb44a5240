namespace VFP.Forms.AutoRun
{
    /// <summary>
    /// Interface representing the Auto Run Window
    /// </summary>
    public interface IAutoRun
    {
    }
}
