/*
 * Contract for an LED panel: an int-keyed latch entry map, calibration-mode set/get, and a byte
 * output latch set/get.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.LEDPanel
{
    public interface ILEDPanel
    {
        Dictionary<int, string> LEDLatchEntries { get; }

        int SetCalibrationMode(ushort mode);
        int GetCalibrationMode(ref ushort mode);
        int SetLEDPanelOutputLatchState(byte latchState);
        int GetLEDPanelOutputLatchState(ref byte latchState);
    }
}
