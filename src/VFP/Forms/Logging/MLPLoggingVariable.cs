/*
 * Like LoggingVariable, but its fetch function takes an int argument; it derives from LoggingEntry
 * directly, so it cannot be used where a LoggingVariable is expected.
 */
using System;

namespace VFP.Forms.Logging
{
    public class MLPLoggingVariable : LoggingEntry
    {
        public string CmdID { get; protected set; }
        public Func<int, byte[]> GetDataFunction { get; protected set; }
        public Func<byte[], string> ParseDataFunction { get; protected set; }

        public MLPLoggingVariable(string name, string cmdID, Func<int, byte[]> getDataFunction, Func<byte[], string> parseDataFunction) : base(name)
        {
            CmdID = cmdID;
            GetDataFunction = getDataFunction;
            ParseDataFunction = parseDataFunction;
        }
    }
}
