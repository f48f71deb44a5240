/*
 * A named logging entry that groups child entries, held in a list left null until assigned.
 */
using System.Collections.Generic;

namespace VFP.Forms.Logging
{
    public class LoggingCategory : LoggingEntry
    {
        public LoggingCategory(string name) : base(name)
        {
        }

        public List<LoggingEntry> LoggingEntries { get; set; }
    }
}
