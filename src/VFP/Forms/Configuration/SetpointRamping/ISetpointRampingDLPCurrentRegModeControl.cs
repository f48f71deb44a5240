/*
 * Adds regulation mode and state 0 regulation mode bytes to per-state ramping. Only one change
 * event is declared, RegulationModeChanged.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public interface ISetpointRampingDLPCurrentRegModeControl : ISetPointRampingMultiLevelPulsing
    {
        event EventHandler RegulationModeChanged;
        byte RegulationMode { get; }
        byte State0RegulationMode { get; }
    }
}
