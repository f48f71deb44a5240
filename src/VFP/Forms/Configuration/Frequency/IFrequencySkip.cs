/*
 * Sets and reads a sweep skip range as a minimum and maximum in one call, either stateless or, in
 * IFrequencySkipMLP, per state.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencySkip
    {
        int SetSweepSkipFrequencyRange(uint minimum, uint maximum);
        int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum);
    }

    public interface IFrequencySkipMLP
    {
        int SetSweepSkipFrequencyRange(int state, uint minimum, uint maximum);
        int GetSweepSkipFrequencyRange(int state, ref uint minimum, ref uint maximum);
    }
}
