/*
 * Adds config file length and paged data reads, passing the data, start byte, page length and next
 * byte by ref.
 */
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Forms.EasyButton
{
    public interface IEasyButtonConfigFile : IEasyButton
    {
        int GetConfigFileLength(ref uint dataLength);
        int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte);
    }
}
