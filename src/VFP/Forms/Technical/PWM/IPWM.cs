/*
 * Sets and reads PWM enable, period and pulse width. Period and width also have actual-value
 * getters, which are read separately from the requested values.
 */
namespace VFP.Forms.Technical.PWM
{
    public interface IPWM
    {
        int SetPWMEnabled(ushort enabled);
        int GetPWMEnabled(out ushort enabled);

        int SetPWMPeriod(ushort time);
        int GetPWMPeriod(out ushort time);
        int GetPWMActualPeriod(out ushort time);

        int SetPWMPulseWidth(ushort width);
        int GetPWMPulseWidth(out ushort width);
        int GetPWMActualPulseWidth(out ushort width);

    }
}
