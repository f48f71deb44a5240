/*
 * Snapshot reads plus the current mode, typed with the PhaseAngleMode enum from the Input
 * namespace, and an event for when that mode changes.
 */
using System;
using VFP.Devices;
using VFP.Forms.Main.Input;

namespace VFP.Forms.Main.Readout
{
    public interface IOutputVoltageCurrentDualPulsingTuningPlaneControl
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        PhaseAngleMode PhaseAngleReadingMode { get; }

        event EventHandler PhaseAngleReadingModeChanged;
    }
}
