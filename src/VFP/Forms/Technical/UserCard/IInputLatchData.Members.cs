/*
 * Reads one user card input latch byte; InputLatchEntries maps ints to strings.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.UserCard
{
    public interface IInputLatchData
    {
        Dictionary<int, string> InputLatchEntries { get; }

        int GetUserCardInputLatchData(ref byte data);
    }
}
