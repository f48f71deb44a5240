/*
 * Contract for reading external feedback into a ref ushort, with the regulation mode and its
 * change event.
 */
using System;

namespace VFP.Forms.Main.Readout
{
    public interface IExternalReadbackBias
    {
        int GetExternalFeedback(ref ushort value);

        byte RegulationMode { get; }

        event EventHandler RegulationModeChanged;
    }
}
