/*
 * Monitor contract: a list of MonitorVariable entries, plus a Left/Right axis enum.
 */
using System.Collections.Generic;

namespace VFP.Forms.Monitor
{
    public enum MonitorAxis { Left, Right };
    
    public interface IMonitor
    {
        List<MonitorVariable> MonitorVariables { get; }
    }
}
