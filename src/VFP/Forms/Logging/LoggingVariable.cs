/*
 * A named logging entry that pairs a command ID string with a function that fetches raw bytes and
 * a function that turns those bytes into a string value for the log.
 */
using System;

namespace VFP.Forms.Logging
{
    public class LoggingVariable : LoggingEntry
    {
        public string CmdID { get; protected set; }
        public Func<byte[]> GetDataFunction { get; protected set; }
        public Func<byte[],string> ParseDataFunction { get; protected set; }

        public LoggingVariable(string name, string cmdID, Func<byte[]> getDataFunction, Func<byte[],string> parseDataFunction) : base(name)
        {
            CmdID = cmdID;
            GetDataFunction = getDataFunction;
            ParseDataFunction = parseDataFunction;
        }
    }
}
