/*
 * Requires implementers to expose a list of monitor variables through a get-only property.
 */
using System.Collections.Generic;

namespace VFP.Forms.Monitor
{
    interface IMonitor
    {
        List<MonitorVariable> MonitorVariables { get; }
    }
}
