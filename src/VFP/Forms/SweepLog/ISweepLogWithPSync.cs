/*
 * Adds a Psync input trigger mode switch to the sweep log contract.
 */
namespace VFP.Forms.SweepLog
{
    public interface ISweepLogWithPSync : ISweepLog
    {
        int SetSweepLogPsyncInputTriggerMode(bool enabled);
    }
}
