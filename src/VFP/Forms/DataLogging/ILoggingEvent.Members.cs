/*
 * Configures one logging event per call: enable, polarity, list control, time base, pre- and
 * post-trigger counts, RF logging mode, and a command number with its data bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.DataLogging
{
    public interface ILoggingEvent
    {
        int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData);
        /// <summary>
        /// The getter takes a UInt16 event number where the setter takes a byte, and it has no
        /// listControl output. Commands come back as a list of byte-and-byte-array tuples.
        /// </summary>
        int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands);
        int SetInternalLoggingProcessStatusMask(UInt32 mask);
        int GetInternalLoggingProcessStatusMask(ref UInt32 mask);
        List<Tuple<Byte, String>> TimeBases { get; }
    }
}
