namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// DAC device numbers of the user card outputs, as passed to IDACSlider.GetDACState/SetDACState.
    /// The forward and delivered power DAC pages use device 2 as well.
    /// </summary>
    public static class BiasDACRegister
    {
        /// <summary>
        /// The reflected power DAC.
        /// </summary>
        public const byte ReflectedPower = 2;
    }
}
