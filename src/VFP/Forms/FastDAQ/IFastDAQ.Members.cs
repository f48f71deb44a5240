/*
 * FastDAQVariables lists the capture variables, and FastDAQTriggers maps UInt16 trigger codes to
 * names. Setters cover memory type, trigger source and position, and sample rate, each read back
 * by a matching ref getter. The control call, which takes acquire, force-trigger and stop flags,
 * has no getter; GetFastDAQStatus instead returns five flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQ
    {
        List<FastDAQVariable> FastDAQVariables { get; }
        Dictionary<UInt16, String> FastDAQTriggers { get; }

        int SetFastDAQMemoryType( UInt16 type );
        int SetFastDAQTriggerSource( UInt16 source );
        int SetFastDAQTriggerPosition( UInt16 position );
        int SetFastDAQSampleRate( UInt32 rate );
        int SetFastDAQControl( Boolean acquireData, Boolean forceTrigger, Boolean stopAcquisition );


        int GetFastDAQMemoryType( ref UInt16 type );
        int GetFastDAQTriggerSource( ref UInt16 source );
        int GetFastDAQTriggerPosition( ref UInt16 position );
        int GetFastDAQSampleRate( ref UInt32 rate );
        int GetFastDAQStatus( ref Boolean acquireData, ref Boolean armed, ref Boolean triggered, ref Boolean dataAvailable, ref Boolean dataOverflow );
    }
}
