/*
 * Returns a Control for a given UInt16 state, alongside PulseStateCount and its change event.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Main
{
    public interface IMLPMainControlGroup
    {
        event EventHandler PulseStateCountChanged;

        UInt16 PulseStateCount { get; }

        Control GetStateMainControlGroup( UInt16 state );
    }
}
