/*
 * Reads the configuration file part number, revision and checksum through ref, letting the
 * implementation replace the caller's string or array.
 */
namespace VFP.Forms.Configuration.ConfigFile
{
    public interface IDeviceConfig
    {
        int GetConfigFile1PartNumber(ref string partNum);
        int GetConfigFile1RevisionNumber(ref string revisionNum);
        int GetConfigCheckSum(ref byte[] checkSum);
    }
}
