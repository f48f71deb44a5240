/*
 * Declares one parameterless Read method that returns nothing.
 */
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface IDataLoggingControl
    {
        void Read();
    }
}
