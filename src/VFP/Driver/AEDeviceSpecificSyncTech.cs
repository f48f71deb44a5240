/*
 * Adds two abstract byte members for concrete devices to supply; PowerLevelCount has no setter.
 */
namespace VFP.Driver
{
    public partial class AEDevice
    {
        public abstract byte SyncTechModeVAr { get; set; }

        public abstract byte PowerLevelCount { get; }
    }
}
