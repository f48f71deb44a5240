/*
 * Holds one sweep sample as three settable values: a 64-bit integer frequency, a float gamma and
 * an unsigned 16-bit instability, all set together by the constructor.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.BaseControls;


namespace VFP.Forms.SweepLog
{
    public class SweepLogEntry
    {
        public Int64 Frequency { get; set; }
        public float Gamma { get; set; }
        public ushort Instability { get; set; }

        public SweepLogEntry(Int64 _frequency, float _gamma, ushort _instability)
        {
            Frequency = _frequency;
            Gamma = _gamma;
            Instability = _instability;
        }
    }
}
