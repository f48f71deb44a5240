/*
 * Declares the data logging interfaces through which forms read time base and logging event code
 * lists from a device.
 */
using System;
using System.Collections.Generic;

namespace VFP.Forms.DataLogging
{
    public interface IDataLogging { }
    interface IInternalLogging {
        List<Tuple<byte, string>> TimeBases { get; }
    }

    interface ILoggingEvent
    {
        List<Tuple<string, byte>> LoggingEvents { get; }
    }
    
    interface ICommunicationLogging {

    }
}
