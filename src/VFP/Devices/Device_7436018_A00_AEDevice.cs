/*
 * Talks to an RF generator over the AE bus and turns its replies into values for logging, the
 * Monitor chart and the FastDAQ chart. Each command method builds an AEBusCmdData, writes its
 * payload fields in order and sends it with Comm.Execute, which returns 0 on success and an error
 * code otherwise. Read paths either reuse the cached Snapshot and StateSnapshots or query the unit
 * directly. When Features.HALO is set, power values are divided by 10 before display. Some setters
 * store the accepted value in properties such as MaxPower, and SetupFastDAQVariables reads those
 * properties when it builds its axes, so it must run again after they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// Device Class for MLP AE
    /// </summary>
    internal partial class Device_7436018_A00 : AEDevice,
        // Main Control Tab
        VFP.Forms.Main.IMLPMainControlGroup, VFP.Forms.Main.Input.IMLPStateCount, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMLP, VFP.Forms.Main.Input.ISetpointMLP, VFP.Forms.Main.Readout.IPowerReadoutMLP,
        VFP.Forms.Main.Readout.IFrequencyReadoutMLP, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        // Configuration Tab
        VFP.Forms.Configuration.IMLPDevice,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP, VFP.Forms.Configuration.Frequency.ITuningParametersMLP,
        VFP.Forms.Configuration.Frequency.ITuningStartModeMLP, VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,
        VFP.Forms.Configuration.Frequency.IModelBasedMLP, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,  VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit,
        // Technical Tab
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,        
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP, VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        
        // EEPROM/Serial Numbers tab
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,

        // Logging Tab
        VFP.Forms.Logging.IMLPLogging, VFP.Forms.Logging.ILogging,

        // Smith Chart Tab
        VFP.Forms.SmithChart.ISmithChartMLP,

        // Statistics Tab
        VFP.Forms.Statistics.IStatisticsDisplay,

        // Monitor Tab
        VFP.Forms.Monitor.IMonitorMLP, VFP.Forms.Monitor.IMonitor,

        // Factory Tab
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,  VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog,

        // FastDAQ Tab
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,

        // Menu
        VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.ConfigFileEditor.IConfigFile
    {
        // Returns the raw runtime-result bytes for logging. It uses the cached full snapshot when
        // timed snapshots are enabled, otherwise it queries the unit. On a failed query it returns
        // the single byte 255, so callers can tell a failure from a real payload by its length.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // Skips the bus round trip entirely; the cached Snapshot is returned as-is, so the
            // data is only as fresh as the last timed capture.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AEBusCmdData cmdData;

            // The command code depends on the application mode, but the three-word payload that
            // follows is the same in both modes.
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                cmdData = new AEBusCmdData((byte)CmdCode.GetRuntimeResult);
            else
                cmdData = new AEBusCmdData((byte)CmdCode.GetAERuntimeResult);

            cmdData.WriteUShort(0); // Signal Type
            cmdData.WriteUShort(0); // Time/Count
            cmdData.WriteUShort(0); // Data Method

            // The second argument is passed as true on every Execute call in this class.
            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 255 };

            // Copies exactly ReceivedDataLength bytes, so the result is the size of the reply
            // rather than the size of the receive buffer.
            byte[] tempData = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, tempData, tempData.Length);

            return tempData;
        }

        // Same as LoggingGetVarData_Snapshot, but for one pulse state. The state index goes in the
        // Time/Count word, and the cached StateSnapshots entry is indexed by the same state.
        protected virtual byte[] LoggingGetVarData_StateSnapshot(int state)
        {
            if (UseTimedSnapshotForLogging)
                return StateSnapshots[state][SnapshotVars.Full];
            
            AEBusCmdData cmdData;

            // AE and Not AE
            cmdData = new AEBusCmdData((byte)CmdCode.GetAERuntimeResult);
            cmdData.WriteUShort(0); // Signal Type
            cmdData.WriteUShort((ushort)state); // Time/Count
            cmdData.WriteUShort(0); // Data Method

            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 255 };

            byte[] tempData = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, tempData, tempData.Length);

            return tempData;
        }

        // Sends any command code followed by the given parameter bytes and returns the reply. An
        // empty params array sends the bare command. It uses the same single-byte 255 failure
        // marker as the snapshot readers.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);

            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 255 };

            byte[] tempData = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, tempData, tempData.Length);

            return tempData;
        }

        // Decodes one little-endian value at startIndex, selected by the CLR type name. Any other
        // type, such as SByte or Int64, throws. If too few bytes remain after startIndex,
        // BitConverter throws.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch(type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    return BitConverter.ToUInt16(data, startIndex).ToString();
                case "UInt32":
                    return BitConverter.ToUInt32(data, startIndex).ToString();
                case "Int16":
                    return BitConverter.ToInt16(data, startIndex).ToString();
                case "Int32":
                    return BitConverter.ToInt32(data, startIndex).ToString();
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Reads a UInt32 power value and formats it as a decimal so that tenths print exactly.
        // Example: a raw value of 12345 gives "1234.5" when HALO is set and "12345" otherwise.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal temp = (decimal)BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
                return (temp / 10).ToString();
            else
                return temp.ToString();
        }

        // Impedance arrives in hundredths of an ohm as a signed Int32. For example, -1250 becomes
        // "-12.5". Decimal division avoids float rounding in the logged text.
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Splits the payload into consecutive UInt16 codes and joins them with spaces. Example:
        // bytes 01 00 02 00 05 give "1 2", because the loop stops before an odd trailing byte. An
        // empty or one-byte payload returns "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();

            for (int i = 0; i < data.Length - 1; i += 2)
                codes.Add(BitConverter.ToUInt16(data, i));

            if (codes.Count > 0)
                return String.Join(" ", codes);
            else
                return "None";
        }

        // Decodes a value stored in tenths and formats it. For example, a UInt16 of 253 gives
        // "25.3". Byte is not accepted here and falls to the throwing default. A NaN or infinite
        // Single throws OverflowException when it is cast to decimal.
        protected virtual string LoggingParseVarData_Tenths(byte[] data, int startIndex, Type type)
        {
            decimal temp = new decimal();

            switch (type.Name)
            {
                case "UInt16":
                    temp = (decimal)BitConverter.ToUInt16(data, startIndex) / 10;
                    break;
                case "UInt32":
                    temp = (decimal)BitConverter.ToUInt32(data, startIndex) / 10;
                    break;
                case "Int16":
                    temp = (decimal)BitConverter.ToInt16(data, startIndex) / 10;
                    break;
                case "Int32":
                    temp = (decimal)BitConverter.ToInt32(data, startIndex) / 10;
                    break;
                case "Single":
                    temp = (decimal)BitConverter.ToSingle(data, startIndex) / 10;
                    break;
                default:
                    throw new Exception("Invalid Type");
            }

            return temp.ToString();
        }
        #region Main Control
        // On success, sets on from bit 5 of the first process-status byte. For example, 0x20 gives
        // true and 0x1F gives false. If the read fails, on keeps its incoming value and only the
        // error code is returned.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] processStatus;
            int err = GetProcessStatus(out processStatus);
            if (err == 0)
                on = ((processStatus[0] >> 5) & 0x01) == 1;

            return err;
        }
        #endregion
        #region Monitor
        // Rebuilds the Monitor chart list: four power traces on the left axis, plus frequency and
        // the two impedance traces on the right. Clear runs first so that repeated setup does not
        // duplicate traces.
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range converted to kHz, to match the "Khz" label. For
            // example, Min 400000 and Max 500000 give 450000 / 1000 = 450. The cast to int happens
            // before the integer division by 1000.
            int maxFreq = (int)((this.MaxFrequency - MinFrequency) / 2 + this.MinFrequency) / 1000;

            MonitorVariables.Clear();

            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Forward Pwr", "Watts", true, 0, 1000, MonitorGetForwardPower, System.Drawing.Color.Red, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Reflected Pwr", "Watts", false, 0, 1000, MonitorGetReflectedPower, System.Drawing.Color.Orange, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Delivered Pwr", "Watts", true, 0, 1000, MonitorGetDeliveredPower, System.Drawing.Color.Green, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, System.Drawing.Color.Blue, 1));

            // The frequency trace passes maxFreq where the power traces pass 0.
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Frequency", "Khz", true, maxFreq, 150, MonitorGetFrequency, System.Drawing.Color.Orchid, 1));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Real Imp", "Ohms", false, 0, 20, MonitorGetRealImpedance, System.Drawing.Color.Pink, .01));
            MonitorVariables.Add(new MonitorMLPVariable(MonitorAxis.Right, "Reactive Imp", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, System.Drawing.Color.SaddleBrown, .01));
        }

        // Called per pulse state through the delegate registered in SetupMonitorVariables.
        public virtual int MonitorGetForwardPower(int state, ref float value)
        {
            byte[] OP = new byte[0];

            // Each monitor getter returns 0 with a value, or -1 when the state's snapshot lacks
            // that variable, leaving value unchanged. The power and frequency readings are taken
            // from the first two bytes of the returned field as a UInt16.
            if (GetStateSnapshotValue(state, SnapshotVars.ForwardPower, out OP))
            {
                value = BitConverter.ToUInt16(OP, 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }

            return -1;
        }

        // Same pattern as MonitorGetForwardPower, reading the ReflectedPower field of the state
        // snapshot.
        public virtual int MonitorGetReflectedPower(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.ReflectedPower, out OP))
            {
                value = BitConverter.ToUInt16(OP, 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }

            return -1;
        }

        // Same pattern as MonitorGetForwardPower, reading the DeliveredPower field.
        public virtual int MonitorGetDeliveredPower(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.DeliveredPower, out OP))
            {
                value = BitConverter.ToUInt16(OP, 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }

            return -1;
        }

        // Same pattern as MonitorGetForwardPower, reading the Setpoint field, including the HALO
        // division by 10.
        public virtual int MonitorGetSetpoint(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.Setpoint, out OP))
            {
                value = BitConverter.ToUInt16(OP, 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }

            return -1;
        }

        // Unlike the power getters, frequency is never divided by 10 in HALO mode.
        public virtual int MonitorGetFrequency(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.Frequency, out OP))
            {
                value = BitConverter.ToUInt16(OP, 0);

                return 0;
            }

            return -1;
        }

        public virtual int MonitorGetRealImpedance(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.RealImpedance, out OP))
            {
                // Impedance is sent in hundredths of an ohm.
                value = BitConverter.ToInt32(OP, 0) / 100f;

                return 0;
            }

            return -1;
        }

        // Mirrors MonitorGetRealImpedance. Both read a signed Int32 from the first four bytes, so
        // negative values are kept.
        public virtual int MonitorGetReactiveImpedance(int state, ref float value)
        {
            byte[] OP = new byte[0];

            if (GetStateSnapshotValue(state, SnapshotVars.ReactiveImpedance, out OP))
            {
                value = BitConverter.ToInt32(OP, 0) / 100f;

                return 0;
            }

            return -1;
        }

        #endregion
        #region FastDAQ
        // Rebuilds the FastDAQ variable list. It picks axis scale levels from MaxPower and the
        // frequency range as they stand at call time. Power and frequency are always added. The
        // gamma entries become debug variables in AE mode and ordinary variables otherwise.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();

            // Setup X Axis scale level to fit max power * 1.2
            int maxPowerLevel = 0;
            // Finds the smallest level, from 0 up, whose scope value times 10 reaches 120% of
            // MaxPower. For example, MaxPower 1000 needs at least 1200. If no level below 20
            // qualifies, the loop leaves maxPowerLevel at 20.
            for (; maxPowerLevel < 20; ++maxPowerLevel)
            {
                if (Tools.ScopeTools.ScopeLevelToValue(maxPowerLevel) * 10 >= MaxPower * 1.2)
                    break;
            }

            // Setup X Axis scale level to fit max frequency - min frequency
            int freqRange = (int)((MaxFrequency - MinFrequency) / 1000);
            // Starts the axis half a range below the minimum frequency. For example, Min 400000
            // and Max 500000 give freqRange 100 and minFreq 350. The level chosen below must then
            // cover 200, which places the 400 to 500 band in the middle.
            int minFreq = (int)(MinFrequency / 1000) - freqRange / 2;
            int maxFreqLevel = 0;
            for (; maxFreqLevel < 20; ++maxFreqLevel)
            {
                if(Tools.ScopeTools.ScopeLevelToValue(maxFreqLevel) * 10 >= freqRange * 2)
                    break;
            }

            
            // In HALO mode, the power getters rewrite each sample as a float, so the variable is
            // registered as float. Otherwise the raw samples stay uint.
            if(Features.HALO == true)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerLevel, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerLevel,  GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerLevel, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerLevel,  GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }

            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", (uint)minFreq, maxFreqLevel,  GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));

            // The four DC entries reuse the gamma getters. They differ from the gamma entries only
            // in the boolean, which is true, and in the third numeric argument.
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "", true, 1, 1, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "", true, 2, 1, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Fetches a page of FastDAQ channel 1. In HALO mode, each 4-byte UInt32 sample is replaced
        // in place by a float one tenth its size; for example, 1234 becomes 123.4f. The data
        // length must be a multiple of 4, or BitConverter throws on the partial word at the end.
        // maxPage is returned as reported by GetFastDAQData.
        public virtual int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int err = GetFastDAQData(1, page, ref data, ref maxPage);
            if (err == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
            }
            return err;
        }

        // Same as GetForwardPowerFastDAQ, but for channel 2.
        public virtual int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int err = GetFastDAQData(2, page, ref data, ref maxPage);
            if (err == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
            }
            return err;
        }

        // Channels 3 to 5 are returned as raw bytes, with no scaling.
        public virtual int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        public virtual int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        public virtual int GetGammaImaginaryFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion
        #region AEDevice

        // Fixed for this device rather than read from the unit.
        public virtual int DDSClockFrequency 
        {
            get { return (int)396E06; } // 396 MHz
        }

        // Off and On send their command with no payload and return the bus error code unchanged.
        public virtual int Off()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.DisableRFOutput);
            return Comm.Execute(cmdData, true);
        }
        public virtual int On()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.EnableRFOutput);
            return Comm.Execute(cmdData, true);
        }
        // The payload is the state word, a zero word, then the mode widened to a word. SetSetpoint
        // and SetRampParameters use the same leading state and zero words.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPowerControlMode);
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort((ushort)mode);

            return Comm.Execute(cmdData, true);
        }
        // Caches the limit in MaxPower only when the unit accepts it. SetupFastDAQVariables uses
        // MaxPower for its power axis when it is next called.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetUserPowerLimit);
            cmdData.WriteUShort(limit);
            int err = Comm.Execute(cmdData, true);
            if (err == 0)
                this.MaxPower = limit;

            return err;
        }
        // Caches the accepted limit in ReflectedPowerLimit, and only on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetUserReflectedPowerLimit);
            cmdData.WriteUShort(limit);
            int err = Comm.Execute(cmdData, true);
            if (err == 0)
                this.ReflectedPowerLimit = limit;

            return err;
        }
        // Unlike the other limit setters, it keeps no local copy of the value it sends.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetUserExternalS12Limit);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData, true);
        }
        // Asks whether network settings should also be reset. Yes sends 0x01 and No sends 0x00.
        // Cancel returns 0 without sending anything, so callers see a cancel as success.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.RestoreFactoryDefault);

            // Confirm to reset network settings
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel);
            if (result == DialogResult.Yes)
                cmdData.WriteByte(0x01);
            else if (result == DialogResult.No)
                cmdData.WriteByte(0x00);
            else
                return 0; 

            // Clear remaining unused bytes
            cmdData.WriteByte(0x00);

            // OnResetting runs and the success box is shown only when the command succeeds. On
            // failure, the error code is returned with no message.
            int err = Comm.Execute(cmdData, true);
            if (err == 0)
            {
                OnResetting();
                
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS);
            }

            return err;
        }
        // The setpoint is written as a full 4-byte UInt, after the state and zero words.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPowerSetpoint);
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(setpoint);
            return Comm.Execute(cmdData, true);
        }
        // A zero byte follows the value. MaxExternalLimit is updated only on success.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetMaxExternalS12Value);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0x00);

            int err = Comm.Execute(cmdData, true);
            if (err == 0)
                this.MaxExternalLimit = value;

            return err;
        }
        // The mode is sent as a single byte, with no state index.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SelectControlMode);
            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData, true);
        }
        // Every pulse-sync setter shares the SetPulseSync command: a 2-byte subcommand followed by
        // four bytes of arguments. This one caches PulseMasterSlaveMode only after the unit
        // accepts it.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPulseSync);
            cmdData.WriteShort((short)PulseSyncCommands.SetMasterSlaveMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            int err = Comm.Execute(cmdData, true);

            if (err == 0)
                PulseMasterSlaveMode = mode;

            return err;
        }

        // Subcommand ConfigureOutput with the on/off word and a zero pad word. Nothing is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPulseSync);
            cmdData.WriteShort((short)PulseSyncCommands.ConfigureOutput);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0);

            int err = Comm.Execute(cmdData, true);

            return err;
        }
        // The 4-byte delay fills the argument space by itself, so no pad word is written.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPulseSync);
            cmdData.WriteShort((short)PulseSyncCommands.SetInputDelay);
            cmdData.WriteUInt(delay);
            
            int err = Comm.Execute(cmdData, true);

            return err;
        }

        // Writes the subcommand as a UShort rather than a Short. Both are two bytes, so the layout
        // matches the other pulse-sync setters.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetPulseSync);
            cmdData.WriteUShort((ushort)PulseSyncCommands.ConfigureOutputMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x0000);

            int err = Comm.Execute(cmdData, true);

            return err;
        }

        // The payload is five words: state, zero, mode, ramp up, ramp down.
        public virtual int SetRampParameters( int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetRampParameters);
            cmdData.WriteUShort((ushort)state);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);

            int err = Comm.Execute(cmdData, true);

            return err;
        }

        // A leading zero byte comes before the 2-byte offset.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetCexPhaseOffset);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(PhaseOffset);
            int err = Comm.Execute(cmdData, true);

            return err;
        }

        // The three arc timer setters share SetArcManagementBehaviorTimers. The first byte selects
        // which timer: 0 here, 1 for the initial delay and 2 for the setpoint delay. The 2-byte
        // time follows it.
        public virtual int SetArcSuppressionTime( ushort time )
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetArcManagementBehaviorTimers);

            cmdData.WriteByte( (byte)0 );
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Selector byte 1 chooses the initial delay timer.
        public virtual int SetArcInitialDelayTime( ushort time )
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetArcManagementBehaviorTimers);

            cmdData.WriteByte( (byte)1 );
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Selector byte 2 chooses the setpoint delay timer.
        public virtual int SetArcSetpointDelayTime( ushort time )
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)CmdCode.SetArcManagementBehaviorTimers);

            cmdData.WriteByte( (byte)2 );
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }
        #endregion


    }

}
