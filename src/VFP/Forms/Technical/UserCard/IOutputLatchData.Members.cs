/*
 * Writes and reads the user card output latch byte; OutputLatchEntries maps ints to strings.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.UserCard
{
    public interface IOutputLatchData
    {
        Dictionary<int, string> OutputLatchEntries { get; }

        int SetUserCardOutputLatchData(byte data);
        int GetUserCardOutputLatchData(ref byte data);
    }
}
