/*
 * Exposes the rail loop delay as a UInt16 pair; the getter fills an out parameter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    public interface IRailLoop
    {
        int SetRailLoopDelay(UInt16 delay);
        int GetRailLoopDelay(out UInt16 delay);
    }
}
