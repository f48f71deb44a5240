/*
 * Holds ILEDPanel's latch members without the calibration-mode pair: the latch entry map and the
 * byte latch set/get.
 */
using System.Collections.Generic;

namespace VFP.Forms.Technical.LEDPanel
{
    public interface ILEDPanelMinusCalibration
    {
        Dictionary<int, string> LEDLatchEntries { get; }

        int SetLEDPanelOutputLatchState(byte latchState);
        int GetLEDPanelOutputLatchState(ref byte latchState);
    }
}
