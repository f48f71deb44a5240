using System;
using AECommLibrary;

namespace VFP.Forms.AEBusLog
{
    /// <summary>
    /// Interface representing the AE Bus Log window: it lists every command that the device's
    /// communication object executes.
    /// </summary>
    public interface IAEBusLog
    {
        AEBusComm Comm { get; }

        /// <summary>
        /// Raised when the device gets a new communication object, so the log subscribes to it.
        /// </summary>
        event EventHandler CommObjectChanged;
    }
}
