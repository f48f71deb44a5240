/*
 * Declares the frequency bounds and DDSClockFrequency that the device's FastDAQ setup reads, plus
 * a sync-mode getter.
 */
using Newtonsoft.Json;

namespace VFP.Forms.FastDAQ
{
    interface IFastDAQ
    {
        int GetFastDAQSynchMode(out byte mode);
        uint MaxFrequency { get; set; }
        uint MinFrequency { get; set; }

        int DDSClockFrequency { get; }
    }
}
