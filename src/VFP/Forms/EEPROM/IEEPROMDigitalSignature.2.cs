namespace VFP.Forms.EEPROM
{
    /// <summary>
    /// Interface representing an Edit EEPROM Checksum form
    /// </summary>
    public interface IEEPROMDigitalSignature
    {
    }
}
