/*
 * Exposes the AltZ outer loop multiplier as a UInt16 set/get pair with an out getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    public interface IAltZOuterLoop
    {
        int SetAltZOuterLoopMultiplier(UInt16 multiplier);
        int GetAltZOuterLoopMultiplier(out UInt16 multiplier);
    }
}
