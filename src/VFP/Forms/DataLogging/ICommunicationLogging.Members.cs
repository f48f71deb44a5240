/*
 * Controls communication logging. It covers the enable flag, the memory and buffer modes (UInt32),
 * and per-interface enables for host, flash and Ethernet ports. It also provides separate resets
 * for RAM and NVSRAM log data and a read that returns entries as DataLogEntry items. Every getter
 * takes ref, so callers must initialise the argument first, including the list passed to
 * GetCommunicationLogContents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface ICommunicationLogging
    {
        int SetCommunicationLoggingEnabled(bool enabled);
        int GetCommunicationLoggingEnabled(ref bool enabled);

        int SetCommunicationLoggingMemoryMode(UInt32 mode);
        int GetCommunicationLoggingMemoryMode(ref UInt32 mode);

        int SetCommunicationLoggingMemoryBufferMode(UInt32 mode);
        int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode);

        int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled);
        int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled);

        int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled);
        int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled);

        int SetCommunicationInterfaceEthernetPortEnabled(bool enabled);
        int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled);

        int ResetCommunicationLogDataRAM();
        int ResetCommunicationLogDataNVSRAM();
        int GetCommunicationLogContents(ref List<DataLogEntry> logEntries);
    }
}
