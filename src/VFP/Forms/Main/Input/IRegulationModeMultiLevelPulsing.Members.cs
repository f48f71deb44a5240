/*
 * Extends IRegulationMode with a setter that also takes a state index.
 */
namespace VFP.Forms.Main.Input
{
    public interface IRegulationModeMultiLevelPulsing : IRegulationMode
    {
        int SetRegulationMode(int state, byte mode);
    }
}
