/*
 * DC fault log contract: clear the latched faults, or fetch the log as strings.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.DCFaultLog
{
    public interface IDCFaultLog
    {
        int ClearDCLatchedFaultLog();

        List<string> GetDCFaultLogStrings();  
    }
}
