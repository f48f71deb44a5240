/*
 * Extends ISetpoint with a per-state uint setpoint setter and State0RegulationMode.
 */
namespace VFP.Forms.Main.Input
{
    public interface ISetpointDualLevelPulsing : ISetpoint
    {
        int SetSetpoint(int state, uint value);

        byte State0RegulationMode { get; }
    }
}
