using System;

namespace VFP.Tools
{
    /// <summary>
    /// Oscilloscope style scale steps for chart axes: 1, 2, 5, 10, 20, 50, ...
    /// </summary>
    public static class ScopeTools
    {
        private static readonly double[] Mantissas = { 1, 2, 5 };

        /// <summary>
        /// The value of one division at a scope level: level 0 is 1, 1 is 2, 2 is 5, 3 is 10, and
        /// negative levels go down the same way (-1 is 0.5, -2 is 0.2).
        /// </summary>
        public static double ScopeLevelToValue(int level)
        {
            int decade = (int)Math.Floor(level / 3.0);
            int step = level - decade * 3;

            return Mantissas[step] * Math.Pow(10, decade);
        }
    }
}
