/*
 * Adds state 1 and state 0 RF output delay times as uint values on top of the burst Format2
 * contract.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2 : IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2
	{
		int GetMeasuredPulsingParametersStateRFOutputDelayTimes(out uint state1Delay, out uint state0Delay);
	}
}
