/*
 * Builds internal logging on ILoggingEvent: enable flag, memory and buffer modes, RAM and NVSRAM
 * resets, an event list as bytes, and log contents as DataLogEntry items, with all getters by ref.
 * LoggingEvents pairs a String with a Byte, the reverse of TimeBases' order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface IInternalLogging : ILoggingEvent
    {
        int SetInternalLoggingEnabled(bool enabled);
        int GetInternalLoggingEnabled(ref bool enabled);

        int SetInternalLoggingMemoryMode(UInt32 mode);
        int GetInternalLoggingMemoryMode(ref UInt32 mode);

        int SetInternalLoggingMemoryBufferMode(UInt32 mode);
        int GetInternalLoggingMemoryBufferMode(ref UInt32 mode);
        int ResetInternalLogDataRAM();
        int ResetInternalLogDataNVSRAM();
        int GetInternalLoggingEventList(ref List<byte> eventList);
        int GetInternalDataLogContents(ref List<DataLogEntry> logEntries);
        List<Tuple<String, Byte>> LoggingEvents { get; }
    }
}
