/*
 * Writes or reads a DC section FPGA register chosen by FPGA selection and offset.
 */
namespace VFP.Forms.Technical.DMA
{
    public interface IDCSectionFPGA
    {
        int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value);

        int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value);
    }
}
