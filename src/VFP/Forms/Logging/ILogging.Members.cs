/*
 * Exposes LoggingEntries, the AEBusComm connection and a settable timed-snapshot flag. Supply
 * type, name, firmware, revision and serial number are read by ref, along with an output-on flag
 * and a PIN string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Forms.Logging
{
    public interface ILogging
    {
        List<LoggingEntry> LoggingEntries { get; }
        AEBusComm Comm { get; }
        bool UseTimedSnapshotForLogging { get; set; }

        int GetPowerSupplyType(ref String supplyType);
        int GetSerialNumber(ref int serialNum);
        int GetMainAppFirmwareNumber(ref String firmwareNum);
        int GetMainAppRevisionNumber(ref String revision);
        int GetPowerSupplyName(ref String name);
        int GetOutputIsOn(ref Boolean on);
        string PIN { get; }
    }
}
