namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Interface representing the DC Section ADC 1 display
    /// </summary>
    public interface IDCSectionADC1
    {
    }
}
