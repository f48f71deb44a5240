/*
 * Provides no-plasma R value threshold, RF on delay and fault delay, each as a UInt16 set/get pair
 * with an out getter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public interface INoPlasmaMonitoringConfiguration
    {
        int SetNoPlasmaRValueThreshold(UInt16 threshold);
        int GetNoPlasmaRValueThreshold(out UInt16 threshold);
        int SetNoPlasmaRFOnDelay(UInt16 setpoint);
        int GetNoPlasmaRFOnDelay(out UInt16 setpoint);
        int SetNoPlasmaFaultDelay(UInt16 duration);
        int GetNoPlasmaFaultDelay(out UInt16 duration);
    }
}
