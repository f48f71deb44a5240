/*
 * Adds a pulse state count and its change event to IMonitor.
 */
using System;

namespace VFP.Forms.Monitor
{
    public interface IMonitorMLP : IMonitor
    {
        ushort PulseStateCount { get; }

        event EventHandler PulseStateCountChanged;
    }
}
