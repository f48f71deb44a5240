/*
 * Declares control loop gain settings: one ushort gain, or in IControlLoopGainZenteno five
 * separate gains, two of which have EtherCAT counterparts. The two interfaces are unrelated, and
 * getters return through ref.
 */
namespace VFP.Forms.Configuration.ControlLoopGain
{
    public interface IControlLoopGain
    {
        int SetControlLoopGain(ushort gain);
        int GetControlLoopGain(ref ushort gain);
    }

    public interface IControlLoopGainZenteno
    {
        int SetControlLoopGainFwdDelPowerDCRail(ushort gain);
        int GetControlLoopGainFwdDelPowerDCRail(ref ushort gain);

        int SetControlLoopGainDCBiasCDCRail(ushort gain);
        int GetControlLoopGainDCBiasCDCRail(ref ushort gain);

        int SetControlLoopGainDCBiasCBiasDAC(ushort gain);
        int GetControlLoopGainDCBiasCBiasDAC(ref ushort gain);

        int SetControlLoopGainDCBiasCDCRailEtherCAT(ushort gain);
        int GetControlLoopGainDCBiasCDCRailEtherCAT(ref ushort gain);

        int SetControlLoopGainDCBiasCBiasDACEtherCAT(ushort gain);
        int GetControlLoopGainDCBiasCBiasDACEtherCAT(ref ushort gain);
    }
}
