/*
 * Reads and writes the readback DAC byte and the filter time constant as a pair in one call each.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.UserCard
{
    public interface IUserReadbackFilterConfig
    {
        int GetUserReadbackFilterConfig(out byte CurrentUserReadbackDAC, out uint CurrentUserFilterTimeConstant);
        int SetUserReadbackFilterConfig(byte CurrentUserReadbackDAC, uint CurrentUserFilterTimeConstant);
    }
}
