namespace VFP.Forms.AutoRun
{
    /// <summary>
    /// Interface representing the Dual Level Pulsing Auto Run window
    /// </summary>
    public interface IAutoRunDualPulsing
    {
    }
}
