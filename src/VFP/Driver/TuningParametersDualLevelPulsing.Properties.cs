namespace VFP.Driver
{
    public partial class TuningParametersDualLevelPulsing
    {
        /// <summary>
        /// Frequency step gain.
        /// </summary>
        public ushort FrequencyGain { get; set; }

        /// <summary>
        /// Frequency step.
        /// </summary>
        public uint FrequencyStep { get; set; }

        /// <summary>
        /// Lowest tuning frequency.
        /// </summary>
        public uint FrequencyMinimum { get; set; }

        /// <summary>
        /// Highest tuning frequency.
        /// </summary>
        public uint FrequencyMaximum { get; set; }

        /// <summary>
        /// Reflected threshold that starts a retune.
        /// </summary>
        public uint FrequencyReflectedThreshold { get; set; }

        /// <summary>
        /// Frequency tolerance lock.
        /// </summary>
        public ushort FrequencyTolerenceLock { get; set; }

        /// <summary>
        /// Frequency step iterations.
        /// </summary>
        public ushort FrequencyStepIteration { get; set; }

        /// <summary>
        /// Out-of-tune step threshold.
        /// </summary>
        public ushort OutITuneStepThreshold { get; set; }

        /// <summary>
        /// Fixed frequency.
        /// </summary>
        public uint FixedFrequency { get; set; }

        /// <summary>
        /// Frequency mask time.
        /// </summary>
        public ushort FrequencyMaskTime { get; set; }

        /// <summary>
        /// Gamma threshold.
        /// </summary>
        public ushort GammaThreshold { get; set; }

        /// <summary>
        /// Frequency threshold mask time.
        /// </summary>
        public ushort FrequencyThresholdMaskTime { get; set; }

        /// <summary>
        /// Center frequency.
        /// </summary>
        public uint FrequencyCenter { get; set; }

        /// <summary>
        /// Where the center frequency comes from.
        /// </summary>
        public CenterFrequencyMode CenterFrequencyMode { get; set; }

        /// <summary>
        /// Frequency gain mask.
        /// </summary>
        public ushort FrequencyGainMask { get; set; }

        /// <summary>
        /// Sweep average window.
        /// </summary>
        public ushort SweepAvgWindow { get; set; }

        /// <summary>
        /// Impedance match enable.
        /// </summary>
        public ushort ImpedenceMatchEnable { get; set; }
    }
}
