/*
 * Declares a single call that restores internal logging to its default configuration.
 */
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface IDataLogging
    {
        int RestoreInternalLoggingDefaultConfiguration();
    }
}
