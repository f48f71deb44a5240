/*
 * Contract for ADC log capture: a capture-active setter, status and data-available queries, and
 * paged data reads that report the last page.
 */
using System;
using VFP.Devices;

namespace VFP.Forms.Technical.ADCLog
{
    public interface IADCLog
    {
        EnabledFeatures Features { get; }

        int SetADCLogCaptureActive(UInt16 mode);
        int GetADCLogCaptureStatus(out UInt16 status);
        int GetADCLogDataAvailable(out UInt16 status);
        int GetADCLogData(UInt16 page, out UInt16 lastPage, out byte[] data);
    }
}
