/*
 * Declares the FastDAQ contract: the variable and trigger tables, get/set pairs for each capture
 * setting, and capture readout and run commands, each returning a CommandResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace VFP.Forms.FastDAQ
{
    internal interface IFastDAQ
    {
        List<FastDAQVariable> FastDAQVariables { get; }

        Dictionary<ushort, string> FastDAQTriggers { get; }


        /// <summary>
        /// Each getter returns its value through the ref argument alongside the CommandResult
        /// status.
        /// </summary>
        CommandResult GetFastDAQEnable(ref byte enable);
        CommandResult SetFastDAQEnable(byte enable);

        CommandResult GetFastDAQTrigger(ref ushort trigger);
        CommandResult SetFastDAQTrigger(ushort trigger);

        CommandResult GetFastDAQStartChannel(ref byte startChannel);
        CommandResult SetFastDAQStartChannel(byte startChannel);

        CommandResult GetFastDAQNumberOfChannels(ref byte numChannels);
        CommandResult SetFastDAQNumberOfChannels(byte numChannels);

        CommandResult GetFastDAQInternalClockFrequency(ref uint freq);
        CommandResult SetFastDAQInternalClockFrequency(uint freq);

        /// <summary>
        /// These clock limits and the external clock frequency have getters only.
        /// </summary>
        CommandResult GetFastDAQMinimumInternalClockFrequency(ref uint freq);
        CommandResult GetFastDAQMaximumInternalClockFrequency(ref uint freq);

        CommandResult GetFastDAQExternalClockFrequency(ref uint freq);

        CommandResult GetFastDAQExternalClockDivider(ref byte clockDivider);
        CommandResult SetFastDAQExternalClockDivider(byte clockDivider);

        CommandResult GetFastDAQCaptureSize(ref ushort size);
        CommandResult SetFastDAQCaptureSize(ushort size);

        /// <summary>
        /// All three overloads return page, isNew, pages and completedPercent through ref. The
        /// longer ones also take a float list for channel data, and the last adds gamma real and
        /// imaginary page dictionaries.
        /// </summary>
        CommandResult GetFastDAQCapture(ref ushort page, ref bool isNew, ref ushort pages, ref byte completedPercent);
        CommandResult GetFastDAQCapture(ref ushort page, List<float> allChannelData, ref bool isNew, ref ushort pages, ref byte completedPercent);
        CommandResult GetFastDAQCapture(ref ushort page, List<float> allChannelData, Dictionary<ushort, List<float>> gammaRealPages, Dictionary<ushort, List<float>> gammaImaginaryPages, ref bool isNew, ref ushort pages, ref byte completedPercent);

        CommandResult GetFastDAQSweepTime(ref ushort sweepTime);
        CommandResult SetFastDAQSweepTime(ushort sweepTime);
        
        CommandResult RunFastDAQ();
    }
}
