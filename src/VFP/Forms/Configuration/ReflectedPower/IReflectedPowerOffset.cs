/*
 * Provides three ushort set/get pairs for reflected power offset: a mode, an offset and a percent
 * offset. Each getter fills an out parameter.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectedPower
{
    public interface IReflectedPowerOffset
    {
        int SetReflectedPowerOffsetMode(ushort mode);
        int GetReflectedPowerOffsetMode(out ushort mode);
        int SetReflectedPowerOffset(ushort offset);
        int GetReflectedPowerOffset(out ushort offset);
        int SetReflectedPowerOffsetPercent(ushort offset);
        int GetReflectedPowerOffsetPercent(out ushort offset);
    }
}
