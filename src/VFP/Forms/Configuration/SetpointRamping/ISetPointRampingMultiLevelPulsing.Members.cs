/*
 * Uses the same mode, up and down triple as ISetPointRamping, but keeps one triple per Int32
 * state.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public interface ISetPointRampingMultiLevelPulsing
    {
        int SetRampParameters(Int32 state, UInt16 mode, UInt16 up, UInt16 down);
        int GetRampParameters(Int32 state, out UInt16 mode, out UInt16 up, out UInt16 down);
    }
}
