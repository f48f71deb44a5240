using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Lib;

namespace VFP.Forms.ConfigFileEditor
{
    /// <summary>
    ///  Interface representing the config file editor
    /// </summary>
    public interface IConfigFile
    {
        /// <summary>
        /// Features of the device; they decide which parameters a customer may see.
        /// </summary>
        EnabledFeatures Features { get; }

        int SetConfigMode();
        int SetMuxSelect();
        int ResetConfigAddressPointer();
        int EraseConfig1();
        /// <summary>
        /// Status 2 means the erase is done and 3 that it failed.
        /// </summary>
        int GetConfigEraseStatus(ref ushort status);
        int ProgramHexRecord(string hexString);
        int VerifyHexRecord(string hexString);
        int GetConfigFileLength(ref uint length);
        int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte);
        int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry);
        int GetConfigCheckSum(ref byte[] checkSum);
        int Reset();
    }
}
