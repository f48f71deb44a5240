/*
 * Sets the tuning mode for each direction, variable-to-fixed and fixed-to-variable, as ushort
 * values; the Solo interface carries only the variable-to-fixed pair and is not a base of the
 * other.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyTuningMode
    {
        int SetVariableToFixedTuningMode(ushort mode);
        int SetFixedToVariableTuningMode(ushort mode);

        int GetVariableToFixedTuningMode(ref ushort mode);
        int GetFixedToVariableTuningMode(ref ushort mode);
    }

    public interface IFrequencyTuningModeVarToFixedSolo
    {
        int SetVariableToFixedTuningMode(ushort mode);
        int GetVariableToFixedTuningMode(ref ushort mode);
    }
}
