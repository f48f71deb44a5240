/*
 * Reads firmware, revision and serial number by ref, and returns several categories of status and
 * statistics text as string lists. It also exposes LoggingEntries from VFP.Forms.Logging and reads
 * EEPROM blocks by module and offset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.Logging;

namespace VFP.Forms.EasyButton
{
    public interface IEasyButton
    {
        int GetMainAppFirmwareNumber(ref string firmware);
        int GetMainAppRevisionNumber(ref string revision);
        int GetSerialNumber(ref int serial);

        List<String> GetDeviceInfoStrings();
        List<String> GetFaultWarningStrings();
        List<String> GetSystemStatisticsStrings();
        List<String> GetColdplateStatisticsStrings();
        List<String> GetFaultStatisticsStrings();
        List<String> GetWarningStatisticsStrings();
        List<String> GetProcessStatusStrings();
        List<LoggingEntry> LoggingEntries { get; }
        int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data);
    }
}
