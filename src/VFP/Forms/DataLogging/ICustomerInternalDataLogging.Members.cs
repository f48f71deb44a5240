/*
 * CustomerTimeBases pairs each byte code with a string. Set/get pairs cover capture mode and time
 * base as UInt32. Status returns four flags by ref, and internal log contents and fault log
 * contents each fill a ref list with its own reset call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface ICustomerInternalDataLogging
    {
        List<Tuple<byte, string>> CustomerTimeBases { get; }
        
        int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable);
        int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries);
        int SetInternalDataLoggingCaptureModeCustomer(UInt32 mode);
        int GetInternalDataLoggingCaptureModeCustomer(ref UInt32 mode);
        int SetInternalDataLoggingTimeBaseCustomer(UInt32 timeBase);
        int GetInternalDataLoggingTimeBaseCustomer(ref UInt32 timeBase);
        int ResetInternalDataLogCustomer();
        int ResetFaultLog();
        int GetFaultLogContents(ref List<FaultLogEntry> logEntries);
        
    }
}
