/*
 * Exposes the slew rate of the AltZ outer loop multiplier as a UInt16 set/get pair with an out
 * getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    public interface IAltZOuterLoopAE
    {
        int SetAltZOuterLoopMultiplierSlewRate(UInt16 rate);
        int GetAltZOuterLoopMultiplierSlewRate(out UInt16 rate);
    }
}
