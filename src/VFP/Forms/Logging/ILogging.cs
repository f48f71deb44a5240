/*
 * Requires implementers to expose their list of logging entries through a get-only property.
 */
using System.Collections.Generic;

namespace VFP.Forms.Logging
{
    interface ILogging
    {
        List<LoggingEntry> LoggingEntries { get;}
    }
}   
