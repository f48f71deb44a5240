namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    /// Interface representing the DMA Register editing window for Dual Level Pulsing
    /// </summary>
    public interface IRegisterEditorDualPulsing
    {
    }
}
