/*
 * Exposes RF on delay as a UInt16 set/get pair.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public interface IRFOnDelay
    {
        int SetRFOnDelay(UInt16 delay);
        int GetRFOnDelay(out UInt16 delay);
    }
}
