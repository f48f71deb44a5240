/*
 * Sweep log contract: freeze, single-shot and frequency-change trigger switches, a reset, and
 * paged reads of SweepLogEntry lists.
 */
using System.Collections.Generic;

namespace VFP.Forms.SweepLog
{
    public interface ISweepLog
    {
        int SetSweepLogFreeze(bool freeze);

        int SetSweepLogSingleShotMode(bool enabled);

        int ResetSweepLog();

        int SetSweepLogFrequencyChangeTriggerMode(bool enabled);

        int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries);
    }
}
