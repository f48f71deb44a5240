/*
 * Adds the state 0 regulation mode to IBasicViewStandard. It also adds per-state overloads of
 * SetRegulationMode and SetSetpoint, the latter taking a UInt32 value.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;

namespace VFP.Forms.Main
{
    public interface IBasicViewDualPulsing : IBasicViewStandard
    {
        byte State0RegulationMode { get; }

        int SetRegulationMode(Int32 state, Byte mode);
        int SetSetpoint(Int32 state, UInt32 value);
    }
}
