/*
 * Reads all three AC line phase voltages in one call, plus DC section FPGA register reads.
 */
namespace VFP.Forms.Technical.DCSection
{
    public interface IACLine3Phase
    {
        int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3);

        int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value);
    }
}
