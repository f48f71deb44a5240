/*
 * Writes and reads the device time as an RTC value; the getter uses out.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.RTC
{
    public interface IRealTimeClock
    {
        int SetTime( RTC rtc );
        int GetTime( out RTC rtc );
    }
}
