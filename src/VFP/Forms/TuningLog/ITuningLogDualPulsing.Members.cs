/*
 * Adds state-taking overloads of tune time (int state) and log contents (ushort state).
 */
using System.Collections.Generic;

namespace VFP.Forms.TuningLog
{
    public interface ITuningLogDualPulsing : ITuningLog
    {
        int GetTuneTime(int state, ref uint time);
        int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries);
    }
}
