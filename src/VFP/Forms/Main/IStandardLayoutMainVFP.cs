/*
 * Extends IMainVFP with reads of supply type, size, serial, part number, firmware, revision and
 * name, each by ref, so callers must initialise every argument first.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Forms.Main
{
    public interface IStandardLayoutMainVFP : IMainVFP
    {
        int GetPowerSupplyType(ref String type);
        int GetPowerSupplySize(ref String size);
        int GetSerialNumber(ref int serialNum);
        int GetPartNumber(ref String partNum);
        int GetMainAppFirmwareNumber(ref String firmwareNum);
        int GetMainAppRevisionNumber(ref String revNum);
        int GetPowerSupplyName(ref String name);
    }
}
