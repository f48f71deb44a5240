/*
 * Reads the tune time, sets the log mode, starts and stops logging, and fills a ref list of
 * entries.
 */
using System.Collections.Generic;

namespace VFP.Forms.TuningLog
{
    public interface ITuningLog
    {
        int GetTuneTime(ref uint time);
        int SetTuningLogMode(ushort mode);
        int StartTuneLogging(ushort mode);
        int StopTuneLogging();
        int GetTuningLogContents(ref List<TuningLogEntry> entries);
    }
}
