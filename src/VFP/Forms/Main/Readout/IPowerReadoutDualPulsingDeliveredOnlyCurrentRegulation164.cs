/*
 * Same members as the CurrentRegulation variant, though it does not derive from it, plus a
 * per-state call returning the active setpoint and its regulation mode through out parameters.
 */
using System;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164 : IPowerReadoutDualPulsingDeliveredOnly
    {
        byte RegulationMode { get; }
        byte State0RegulationMode { get; }
        uint MaxCurrentLimit { get; }

        event EventHandler MaxCurrentLimitChanged;

        event EventHandler RegulationModeChanged;

        int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode);
    }
}
