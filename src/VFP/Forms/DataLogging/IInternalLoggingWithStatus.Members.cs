/*
 * Adds four logging status flags and a UInt32 capture mode pair, with getters by ref, to
 * IInternalLogging.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface IInternalLoggingWithStatus : IInternalLogging
    {
        int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable);
        int SetInternalLoggingCaptureMode(UInt32 mode);
        int GetInternalLoggingCaptureMode(ref UInt32 mode);
    }
}
