/*
 * Adds a WriteEEPROM overload with a digital signature address byte. Implementers must still
 * provide IEEPROM's original overload.
 */
using System.Windows.Forms;

namespace VFP.Forms.EEPROM
{
    public interface IEEPROMDigitalSignature : IEEPROM
    {
        int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data);
    }
}
