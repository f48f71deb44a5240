/*
 * Extends the delivered-only readout with both regulation modes, including State0RegulationMode,
 * and MaxCurrentLimit, with change events for the limit and for the mode.
 */
using System;

namespace VFP.Forms.Main.Readout
{
    public interface IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation : IPowerReadoutDualPulsingDeliveredOnly
    {
        byte RegulationMode { get; }
        byte State0RegulationMode { get; }
        uint MaxCurrentLimit { get; }

        event EventHandler MaxCurrentLimitChanged;

        event EventHandler RegulationModeChanged;
    }
}
