namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Interface representing the Motherboard Onboard ADC
    /// </summary>
    public interface IMotherboardOnboardADC
    {
    }
}
