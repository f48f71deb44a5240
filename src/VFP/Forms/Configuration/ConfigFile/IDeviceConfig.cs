using System.Collections.Generic;

namespace VFP.Forms.Configuration.ConfigFile
{
    /// <summary>
    /// Interface representing the ConfigurationSettings reader
    /// </summary>
    public interface IDeviceConfig
    {
        /// <summary>
        /// Gets the config file in byte array format.  Used
        /// for transferring the config file as binary.
        /// </summary>
        /// <param name="includeStartup">Include startup variables</param>
        /// <param name="configFileData">config file as a byte array</param>
        /// <param name="partNumber">part number</param>
        /// <param name="yearManufactured">year manufactured</param>
        /// <param name="weekManufactured">week manufactured</param>
        /// <param name="serialNumber">serial number</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetConfigFile(bool includeStartup, out byte[] configFileData, out string partNumber, out string yearManufactured, out string weekManufactured, out uint serialNumber);
        
        /// <summary>
        /// Gets the config file in byte array format.  Used
        /// for transferring the config file as binary.
        /// </summary>
        /// <param name="includeStartup">Include startup variables</param>
        /// <param name="configFileData">config file as a byte array</param>
        /// <param name="partNumber">part number</param>
        /// <param name="yearManufactured">year manufactured</param>
        /// <param name="weekManufactured">week manufactured</param>
        /// <param name="serialNumber">serial number</param>
        /// <param name="checksum">checksum</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetConfigFile(bool includeStartup, out byte[] configFileData, out string partNumber, out string yearManufactured, out string weekManufactured, out uint serialNumber, out ushort checksum);

        /// <summary>
        /// Gets the config file data that is from the Full read only
        /// </summary>
        /// <param name="deviceType">device type</param>
        /// <param name="configFileStr">config file string</param>
        /// <param name="partNum">part number</param>
        /// <param name="manDateYr">year of manufacture</param>
        /// <param name="manDateWk">week of manufacture</param>
        /// <param name="serialNum">serial number</param>
        /// <param name="setupVarsV41">dictionary of V41 setup variables</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetConfigFileData(out int deviceType, out string configFileStr, out string partNum, out string manDateYr, out string manDateWk, 
                              out uint serialNum, out Dictionary<short, string> setupVarsV41);

        /// <summary>
        /// Gets the config file data that is for a CEX
        /// </summary>
        /// <param name="deviceType">device type</param>
        /// <param name="configFileStr">config file string</param>
        /// <param name="partNum">part number</param>
        /// <param name="manDateYr">year of manufacture</param>
        /// <param name="manDateWk">week of manufacture</param>
        /// <param name="serialNum">serial number</param>
        /// <param name="userData">special User Data</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetConfigFileData(out int deviceType, out string configFileStr, out string partNum, out string manDateYr, out string manDateWk,
                              out uint serialNum, out byte[] userData);
    }
}
