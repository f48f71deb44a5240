/*
 * Adds an abstract byte property, PSyncInMultiplierVal, that every concrete device must implement.
 */
namespace VFP.Driver
{
    public partial class AEDevice
    {
        public abstract byte PSyncInMultiplierVal { get; set; }
    }
}
