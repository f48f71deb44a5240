/*
 * Declares a settable GetRawData flag with a change event and a read-only RawDataBit. It also
 * defines an AxisSelection enum with Left fixed at 0 and Right at 1.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IRawFastDAQVar
    {
        event EventHandler GetRawDataChanged;
        Boolean GetRawData { get; set; }
        int RawDataBit { get; }
    }

    public enum AxisSelection
    {
        Left = 0x00,
        Right = 0x01
    }
}
