/*
 * Defines an Endian enum with explicit values, so reordering its members keeps Little at 0 and Big
 * at 1. IEEPROM writes and reads blocks addressed by module and block offset, and adds Reset.
 */
using System.Windows.Forms;

namespace VFP.Forms.EEPROM
{
    public enum Endian
    {
        Little = 0x00,
        Big = 0x01
    }

    public interface IEEPROM
    {
        int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data);
        int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data);
        int Reset();
    }
}
