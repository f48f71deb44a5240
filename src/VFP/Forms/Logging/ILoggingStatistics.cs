/*
 * Extends ILogging with enabled features, a list of statistics variable names and a call returning
 * statistics values as strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Devices;

namespace VFP.Forms.Logging
{
    public interface ILoggingStatistics : ILogging
    {
        EnabledFeatures Features { get; }

        List<String> LoggingStatisticsVariables { get; }
        List<String> GetLoggingStatisticsValues();
    }
}
