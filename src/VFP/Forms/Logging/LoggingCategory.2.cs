/*
 * Groups logging entries under a name. GetVarCount adds up its children's counts recursively, so a
 * category holding three variables and one empty subcategory reports 3.
 */
using System.Collections.Generic;

namespace VFP.Forms.Logging
{
    public class LoggingCategory : LoggingEntry
    {
        public string Name { get; set; }
        public List<LoggingEntry> LoggingEntries { get; set; } = new List<LoggingEntry>();
        public LoggingCategory(string VarName)
        {
            Name = VarName;
        }
        public override int GetVarCount()
        {
            int total = 0;
            foreach(LoggingEntry entry in LoggingEntries)
            {
                total = total + entry.GetVarCount();
            }
            return total;
        }
    }
}
