/*
 * Reads, scales and formats this generator's measured values for the data-logging, Smith chart,
 * monitor and fast data acquisition screens. Most readers decode raw bytes from the shared
 * Snapshot dictionary, keyed by SnapshotVars, using BitConverter. The logging and fast acquisition
 * paths can instead query the device through Comm. Each Setup method fills a list
 * (SmithChartPlots, MonitorVariables or FastDAQVariables) with entries holding delegates to the
 * getters here, so the display code calls back into this class for samples. Features.HALO divides
 * power figures by ten, and Features.DualPulsing adds a second set of State 0 series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Tools;
using VFP.Lib;
using VFP.Forms.Logging;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.Technical;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using System.Runtime.CompilerServices;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434699_A00 : AEDevice,
        //Main Screen
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        //Configuration
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISmithChart,
        ICustomerInternalDataLogging,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        #region Data Logging
        // Returns the raw bytes a logging row is parsed from. When UseTimedSnapshotForLogging is
        // set, it reuses the stored full snapshot without a bus transaction. Otherwise it issues
        // one of two commands, chosen by AppStatus.VFP_MODE, and returns a fresh copy of the
        // reply.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // Returns the array stored in the dictionary itself, not a copy.
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AEBusCmdData cmd;
                // The command number depends on the mode, and only the non-AE command carries a
                // parameter byte, written before the command is executed.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    cmd = new AEBusCmdData(222);
                }
                else
                {
                    cmd = new AEBusCmdData(219);
                    cmd.WriteByte(7);
                }
                // Only a zero return from Comm.Execute counts as success; any other value leads to
                // the one-byte fallback.
                if (Comm.Execute(cmd, true) == 0)
                {
                    // The returned array holds only the ReceivedDataLength bytes of the reply, not
                    // the whole ReceivedData array.
                    byte[] ret = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, ret, ret.Length);
                    return ret;
                }
                else
                {
                    // On failure the caller gets a one-element array holding 255, rather than null
                    // or an exception.
                    return new byte[] { 255 };
                }
            }
        }
        // Sends command cmd with the param bytes appended in order and returns a copy trimmed to
        // the reply length. When Comm.Execute returns nonzero it returns { 255 }. This is the same
        // contract as the non-timed branch of LoggingGetVarData_Snapshot.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData busCmd = new AEBusCmdData(cmd);
            // When the method is called with no extra arguments, param is an empty array, not
            // null.
            busCmd.WriteByteArray(param);
            if (Comm.Execute(busCmd, true) == 0)
            {
                byte[] ret = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, ret, ret.Length);
                return ret;
            }
            else
            {
                return new byte[] { 255 };
            }
        }
        // Formats one field of a reply as text by switching on the CLR type name and reading that
        // type's width in bytes at startIndex with BitConverter, which uses host byte order. On a
        // little-endian host, {0x10, 0x27} read as UInt16 gives "10000", and {0xFF, 0xFF} read as
        // Int16 gives "-1". Any other type, such as Double or SByte, throws. A startIndex too
        // close to the end makes BitConverter throw.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte":
                    // A single byte needs no conversion and is read directly.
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
                    // Single uses the default ToString, so the decimal separator follows the
                    // current culture.
                    return BitConverter.ToSingle(data, startIndex).ToString();
            }
            // Reached only when no case matched, since every matched case returns.
            throw new Exception("Invalid Type");
        }
        // Reads an unsigned 16-bit power value. Decimal arithmetic keeps the HALO division exact:
        // raw 1234 becomes "123.4" and raw 5 becomes "0.5". Without HALO, raw 1234 stays "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal retVal = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (retVal / 10).ToString();
            }
            else
            {
                return retVal.ToString();
            }
        }
        // Impedance is a signed 32-bit count of hundredths, divided as decimal so the text carries
        // no float rounding. Raw 1234 becomes "12.34" and raw -250 becomes "-2.5".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        // Splits the whole reply into consecutive 16-bit codes and joins them with spaces; on a
        // little-endian host, {0x01, 0x00, 0x2C, 0x01} gives "1 300". The loop bound stops before
        // a lone trailing byte, so an odd-length array drops its last byte. An empty or one-byte
        // array yields "None", and that includes the { 255 } array the fetch methods return on
        // failure.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> matchingCodes = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                matchingCodes.Add(BitConverter.ToUInt16(data, i));
            }
            if (matchingCodes.Count > 0) //Some Matching Fault Codes Detected
            {
                return String.Join(" ", matchingCodes);
            }
            else
            {
                return "None";
            }
        }
        // Signed 16-bit value in tenths: raw 253 prints "25.3" and raw -5 prints "-0.5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal retVal = (decimal)BitConverter.ToInt16(data, startIndex);
            return String.Format("{0}", retVal / 10);
        }
        // Same scaling as LoggingParseVarData_PowerSnapshot, but the value is read as unsigned
        // 32-bit so it can exceed 65535. With HALO, raw 1000005 prints "100000.5".
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal retVal = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (retVal / 10).ToString();
            }
            else
            {
                return retVal.ToString();
            }
        }
        #endregion
        #region Main Screen
        //Controls
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            // The output state is bit 5 of the first process-status byte: 0x20 or 0x3F gives true,
            // and 0x1F gives false. When GetProcessStatus returns nonzero, on keeps the caller's
            // value and the error code is passed back unchanged.
            int ret = GetProcessStatus(out data);
            if (ret == 0)
            {
                on = ((data[0] >> 5) & 1) == 1;
            }
            return ret;
        }
        #endregion
        #region TUNING
        // Registers one Smith chart trace per pulse state. With DualPulsing it adds State 1 (red)
        // and then State 0 (blue). Otherwise it adds a single unlabelled trace that still reads
        // the State 1 impedances. It appends without clearing SmithChartPlots, so each call adds
        // more plots.
        public virtual void SetupSmithChartPlots()
        {
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        // Impedance bytes are signed hundredths of an ohm: raw 5000 gives 50.0 and raw -1250 gives
        // -12.5.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            // A missing snapshot key or a too-short array throws, and the catch reports it as -1.
            // In that case real may already be updated when the imaginary read fails.
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        // Same decoding as GetSmithChartValuesState1, but from the State0 snapshot keys used by
        // the second dual-pulsing trace.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        #endregion
        #region MONITOR
        // Rebuilds the monitor channel list: 14 channels with DualPulsing, 7 otherwise. Power and
        // setpoint channels go on the left axis; frequency and impedance channels go on the right.
        protected virtual void SetupMonitorVariables()
        {
            // Integer midpoint of the frequency range, divided by 1000, passed to every frequency
            // channel. With MinFrequency 1,800,000 and MaxFrequency 2,200,000, it is (200,000 +
            // 1,800,000) / 1000 = 2000.
            int midFreq = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;
            // Clearing first keeps repeated calls from duplicating channels.
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {
                // Only the State 1 forward, delivered, setpoint and frequency channels pass true
                // as the fourth argument; every State 0 channel passes false.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, midFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, midFreq, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, midFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }
        // Every monitor getter follows one pattern. When the snapshot has no entry for its key, it
        // returns -1 and leaves value untouched; otherwise it decodes the bytes and returns 0.
        // Power values are unsigned 16-bit and are divided by ten under HALO, so raw 15000 reads
        // as 1500.0.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    // value is a float, so the division keeps the tenth instead of truncating it.
                    value = (value / 10);
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // Frequency is unsigned 32-bit and is passed through without scaling.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // Signed hundredths, as in the Smith chart getters: raw 2550 gives 25.5.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // State 0 counterpart of MonitorGetForwardPower, reading SnapshotVars.State0ForwardPower
        // with the same HALO scaling. The State0 getters that follow mirror their State 1 versions
        // in the same way.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = (value / 10);
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value /= 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // Unscaled unsigned 32-bit frequency for State 0.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // Same hundredths scaling as the State 1 impedance getters, so raw -400 gives -4.0.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion
        #region Technical
        #region FastDAQ
        // Returns the constant 396000000 on every read; because it is virtual, a derived device
        // can replace it.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
        // Rebuilds the fast acquisition list with five channels. Power and frequency each get the
        // first scope level that covers twice their span. In the HALO branch, power is registered
        // as float because its getters convert the raw samples in place.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();
            int powerBias = 0;
            // Picks the first level from 0 to 19 for which ScopeLevelToValue(level) * 10 reaches
            // twice MaxPower. If no level qualifies, the loop leaves powerBias at 20.
            for (powerBias = 0; powerBias < 20; powerBias++)
            {
                if (Tools.ScopeTools.ScopeLevelToValue(powerBias) * 10 >= MaxPower * 2)
                {
                    break;
                }
            }
            int freqBias;
            // Bandwidth in kHz: MinFrequency 1,800,000 and MaxFrequency 2,200,000 give 400.
            uint freqBw = (MaxFrequency - MinFrequency) / 1000;
            // The axis start sits half a bandwidth below the minimum; for the example above it is
            // 1800 - 200 = 1600 kHz.
            uint minFreqKhz = (MinFrequency / 1000) - (freqBw / 2);
            // Same level search as for power, but against twice the bandwidth; freqBias ends at 20
            // if no level qualifies.
            for (freqBias = 0; freqBias < 20; freqBias++)
            {
                if (Tools.ScopeTools.ScopeLevelToValue(freqBias) * 10 >= freqBw * 2)
                {
                    break;
                }
            }
            // The two branches differ only in the power channels' type and trailing range
            // arguments and in the gamma channels' trailing arguments. The frequency channel is
            // registered identically in both.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerBias, new FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerBias, new FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minFreqKhz, freqBias, new FastDAQVariable.FastDAQGetDataFunction(GetFrequencyFastDAQ), typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerBias, new FastDAQVariable.FastDAQGetDataFunction(GetForwardPowerFastDAQ), typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerBias, new FastDAQVariable.FastDAQGetDataFunction(GetReflectedPowerFastDAQ), typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minFreqKhz, freqBias, new FastDAQVariable.FastDAQGetDataFunction(GetFrequencyFastDAQ), typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaRealFastDAQ), typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, new FastDAQVariable.FastDAQGetDataFunction(GetGammaImaginaryFastDAQ), typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }
        // Fetches channel 1 for the requested page. Under HALO, every 4-byte sample is rewritten
        // in place from a uint count to a float in tenths, so raw 12345 becomes 1234.5f. That
        // matches the float type registered for HALO in SetupFastDAQVariables. Without HALO, or
        // when the fetch fails, the bytes are returned untouched.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(1, page, ref data, ref maxPage);
            if (ret == 0 && Features.HALO)
            {
                // Each sample is converted at its own offset, and the float bytes overwrite the
                // uint bytes of the same sample, so the array length is unchanged.
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return ret;
        }
        // Channel 2 counterpart of GetForwardPowerFastDAQ, with the same HALO conversion.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(2, page, ref data, ref maxPage);
            if (ret == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return ret;
        }
        // Channel 3 is returned raw, matching the uint type that the frequency channel is
        // registered with in both branches.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        #endregion
        #endregion
    }
}
