/*
 * Declares read-only arc event counters in several combinations: per run and per second,
 * cumulative with a reset, all together, and cumulative with before-faulting tracking. Counts come
 * back as uint through out parameters.
 */
using System;

namespace VFP.Forms.Configuration.ArcManagement
{
    public partial interface IArcStatus
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int GetArcEventsPerRun(out uint events);
        int GetArcEventsPerSecond(out uint events);
        int GetCumulativeArcEvents(out uint events);
        int ResetCumulativeArcEvents();
    }

    public interface IArcStatusMinusCumulative
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int GetArcEventsPerRun(out uint events);
        int GetArcEventsPerSecond(out uint events);
    }

    public interface IArcStatusCumulativeOnly
    {
        ushort PulseArcMode { get; }
        event EventHandler PulseArcModeChanged;

        int GetCumulativeArcEvents(out uint events);
        int ResetCumulativeArcEvents();
    }

    public interface IArcStatusCumulativeBeforeFault : IArcStatusCumulativeOnly
    {
        /// <summary>
        /// A reset separate from the inherited ResetCumulativeArcEvents; both take no arguments.
        /// </summary>
        int ResetMaxAllowedArcsBeforeFaulting();
        int GetArcEventsBeforeFaulting(out uint eventsBeforeFaulting);
    }
}
