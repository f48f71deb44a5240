/*
 * Sets and reads an ignition setpoint and timer for current regulation mode for each state,
 * passing uint values and returning them through out.
 */
namespace VFP.Forms.Configuration.CurrentRegulationMode
{
    public interface ICurrentRegModeIgnition
    {
        int SetCurrentRegModeIgnitionSetpoint(int state, uint setpoint);
        int GetCurrentRegModeIgnitionSetpoint(int state, out uint setpoint);

        int SetCurrentRegModeIgnitionTimer(int state, uint timer);
        int GetCurrentRegModeIgnitionTimer(int state, out uint timer);
    }
}
