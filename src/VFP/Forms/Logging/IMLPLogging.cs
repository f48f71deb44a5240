/*
 * Extends ILogging with MLP logging entries and a UInt16 pulse state count with its change event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.Logging
{
    public interface IMLPLogging : ILogging
    {
        List<MLPLoggingVariable> MLPLoggingEntries { get; }
        UInt16 PulseStateCount { get; }
        event EventHandler PulseStateCountChanged;
    }
}
