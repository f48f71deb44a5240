/*
 * Defines frequency mode and fixed frequency settings in stateless and per-state forms, with
 * optional fixed-frequency memory mode, ramp time and a hertz pair.
 * IFrequencyBasicMultiLevelPulsing adds per-state overloads on top of the inherited stateless
 * members, whereas IFrequencyBasicMLP has only per-state members and no base. Each later interface
 * inherits the one it names and adds one pair.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IFrequencyBasic
    {
        /// <summary>
        /// Read-only bounds, in the same uint type as the fixed frequency values.
        /// </summary>
        uint MinFrequency { get; }
        uint MaxFrequency { get; }

        /// <summary>
        /// The mode is written as a byte but read back into a ushort, so only values 0 to 255 can
        /// be set.
        /// </summary>
        int SetFrequencyMode(byte mode);
        int GetFrequencyMode(ref ushort mode);

        int SetFixedFrequency(uint frequency);
        int GetFixedFrequency(ref uint frequency);
    }

    public interface IFrequencyBasicMLP
    {
        uint MinFrequency { get; }
        uint MaxFrequency { get; }

        int SetFrequencyMode(int state, byte mode);
        int GetFrequencyMode(int state, ref ushort mode);

        int SetFixedFrequency(int state, uint frequency);
        int GetFixedFrequency(int state, ref uint frequency);
    }

    public interface IFrequencyBasicMultiLevelPulsing:IFrequencyBasic
    {
        int SetFrequencyMode(int state, byte mode);
        int GetFrequencyMode(int state, ref ushort mode);

        int SetFixedFrequency(int state, uint frequency);
        int GetFixedFrequency(int state, ref uint frequency);
    }


    /// <summary>
    /// Memory mode is a single stateless pair, even in the multi-level pulsing variant below.
    /// </summary>
    public interface IFrequencyBasicAndMemoryMode : IFrequencyBasic
    {
        int SetFixedFrequencyMemoryMode(ushort mode);
        int GetFixedFrequencyMemoryMode(ref ushort mode);
    }

    public interface IFrequencyBasicAndMemoryModeMultiLevelPulsing : IFrequencyBasicMultiLevelPulsing
    {
        int SetFixedFrequencyMemoryMode(ushort mode);
        int GetFixedFrequencyMemoryMode(ref ushort mode);
    }

    public interface IFrequencyBasicAndRampTime : IFrequencyBasic
    {
        int SetFixedFrequencyRampTime(ushort time);
        int GetFixedFrequencyRampTime(ref ushort time);
    }
    public interface IFrequencyBasicMemoryAndRampTime : IFrequencyBasicAndMemoryMode
    {
        int SetFixedFrequencyRampTime(ushort time);
        int GetFixedFrequencyRampTime(ref ushort time);
    }
    /// <summary>
    /// The ramp time here is per state, unlike the stateless ramp time of
    /// IFrequencyBasicAndRampTime and IFrequencyBasicMemoryAndRampTime.
    /// </summary>
    public interface IFrequencyBasicRampingMultiLevelPulsing : IFrequencyBasicMultiLevelPulsing
    {
        int SetFixedFrequencyRampTime(int state, ushort time);
        int GetFixedFrequencyRampTime(int state, ref ushort time); 
    }
    public interface IFrequencyBasicMemoryAndRampingMultiLevelPulsing : IFrequencyBasicAndMemoryModeMultiLevelPulsing
    {
        int SetFixedFrequencyRampTime(int state, ushort time);
        int GetFixedFrequencyRampTime(int state, ref ushort time);
    }
    /// <summary>
    /// Adds a per-state fixed frequency pair in hertz beside the inherited SetFixedFrequency
    /// overloads, which take the same uint type.
    /// </summary>
    public interface IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing : IFrequencyBasicMemoryAndRampingMultiLevelPulsing
    {
        int SetFixedFrequencyHertz(int state, uint frequency);
        int GetFixedFrequencyHertz(int state, ref uint frequency);
    }
}
