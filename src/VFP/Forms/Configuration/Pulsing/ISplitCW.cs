/*
 * Sets and reads whether split CW is enabled, as a 16-bit value.
 */
namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISplitCW
    {
        int SetSplitCWEnabled(ushort mode);
        int GetSplitCWEnabled(out ushort mode);
    }
}
