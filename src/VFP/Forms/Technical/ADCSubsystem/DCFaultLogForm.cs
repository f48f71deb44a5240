/*
 * Declares two interfaces. IADCSubsystem reads raw ushort ADC values and reads and writes
 * threshold pairs and an overcurrent limit. IDCFaultLog reads fault log entries and converts
 * between DCFaultData_t and byte arrays, and between three ushort parts and date or time strings.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.Technical.ADCSubsystem
{
    interface IADCSubsystem
    {

        int ReadInputVoltageADCValue(out ushort value);
        int ReadTemperatureSensorValue(out ushort value);
        int ReadCurrentValueADCValue(out ushort value);
        int ReadDCPrimaryOvervoltageADCValue(out ushort value);
        int ReadDCSecondaryOvervoltageADCValue(out ushort value);
        int WriteDCPrimaryOvervoltageThresholds(ushort lowTh, ushort highTh);
        int ReadDCPrimaryOvervoltageThresholds(out ushort lowTh, out ushort highTh);
        int WriteDCSecondaryOvervoltageThresholds(ushort lowTh, ushort highTh);
        int ReadDCSecondaryOvervoltageThresholds(out ushort lowTh, out ushort highTh);
        int WriteOvercurrentLimit(ushort lowTh);
        int ReadOvercurrentLimit(out ushort lowTh);
    }
}

namespace VFP.Forms.Technical.DCFaultLog
{
    /// <summary>
    /// ReadFaultLogData and ExecuteLogCommand fill logData by ref. RTCFromCurrentTime returns its
    /// byte array through out.
    /// </summary>
    interface IDCFaultLog
    {
        int ReadFaultLogData(ushort address, ref DCFaultData_t logData);
        int ExecuteLogCommand(ushort command, ushort address, ref DCFaultData_t logData);
        void RTCFromCurrentTime(out byte[] rtc);
        String GetDate(ushort lsb, ushort mid, ushort msb);
        String GetTime(ushort lsb, ushort mid, ushort msb);
        byte[] ConvertDataStructureIntoFaultData(DCFaultData_t faults);
        DCFaultData_t ConvertFaultDataIntoDataStructure(byte[] faults);
    }
}
