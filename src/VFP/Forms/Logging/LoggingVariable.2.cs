using System;

namespace VFP.Forms.Logging
{
    /// <summary>
    /// One loggable value, made of the text shown for its command, a delegate that fetches the raw
    /// reply and a delegate that turns that reply into display text.
    /// </summary>
    public class LoggingVariable : LoggingEntry
    {
        public string Name { get; set; }
        /// <summary>
        /// This is only the label recorded with the value. The bytes actually sent come from
        /// GetVarData, so changing this string does not change the request.
        /// </summary>
        public string CommandStr { get; set; }
        /** C# to Get data for a LoggingVariable.  Often this is just a command sent to the
         * Generator, but we also store data in the    Log, so this is not always true. */
        public Func<byte[]> GetVarData { get; set; }
        /** C# to Parse the data for a LoggingVariable.  Returns the Value, but as a String. */
        public Func<byte[], string> ParseVarData { get; set; }
        /// <summary>
        /// Both delegates are stored as given. Several variables may share one command and differ
        /// only in the offset their parser reads.
        /// </summary>
        public LoggingVariable(string VarName, string cmdString, Func<byte[]> getData, Func<byte[], string> parseData)
        {
            Name = VarName;
            CommandStr = cmdString;
            GetVarData = getData;
            ParseVarData = parseData;
        }
        /// <summary>
        /// A variable is always a single leaf, which keeps LoggingCategory.GetVarCount a plain
        /// count of values.
        /// </summary>
        public override int GetVarCount()
        {
            return 1;
        }
    }
}
