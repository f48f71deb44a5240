namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Interface representing the DC Section ADC 2 display
    /// </summary>
    public interface IDCSectionADC2
    {
    }
}
