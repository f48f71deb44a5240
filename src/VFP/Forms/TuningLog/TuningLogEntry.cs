/*
 * Holds one tuning-log row: frequency, tuning criteria, and real and reactive impedance, filled by
 * the constructor and shown in grid columns 1 to 4 by the dual-pulsing form.
 */
namespace VFP.Forms.TuningLog
{
    public class TuningLogEntry
    {
        public uint Frequency { get; set; }
        public uint TuningCriteria { get; set; }
        public float RealImpedance { get; set; }
        public float ReactiveImpedance { get; set; }

        public TuningLogEntry(uint _frequency, uint _tuningCriteria, float _realImpedance, float _reactiveImpedance)
        {
            Frequency = _frequency;
            TuningCriteria = _tuningCriteria;
            RealImpedance = _realImpedance;
            ReactiveImpedance = _reactiveImpedance;
        }
    }
}
