/*
 * Base for every logging tree item: holds a name, set by the constructor, that ToString returns
 * for display.
 */
namespace VFP.Forms.Logging
{
    public class LoggingEntry
    {
        public string Name { get; protected set; }

        public LoggingEntry(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
