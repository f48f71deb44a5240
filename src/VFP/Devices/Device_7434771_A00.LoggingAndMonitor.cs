/*
 * Turns raw generator bytes into logging text, monitor traces and Smith chart points for this
 * device type. Most readers here take their bytes from the shared Snapshot dictionary, keyed by
 * SnapshotVars, so they only return current values after that dictionary has been filled
 * elsewhere. The two LoggingGetVarData methods either reuse the full snapshot or send a bus
 * command through Comm and copy the reply. The LoggingParseVarData methods decode a field at a
 * byte offset with BitConverter and apply a fixed scale, with power divided by ten when
 * Features.HALO is set. SetupSmithChartPlots and SetupMonitorVariables rebuild their lists and
 * register the getter methods below as callbacks, picking a two-state or single-state set by
 * Features.DualPulsing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Statistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;

using VFP.Devices;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Lib;

using AECommLibrary;
using System.Xml.Serialization;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    internal partial class Device_7434771_A00 : AEDevice,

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

        ISerialPort,
        INetwork,
        IWatchdog,

        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,

        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,

        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,

        IDeviceConfig,

        ISyncTech,

        ISmithChart,

        ILogging,

        IMonitor,

        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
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

        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,

        IPerformanceMonitorStatistics,

        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,

        ILEDPanel,

        IACLine3Phase,
        IDCVoltageCurrent,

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
        IInternalLogging, ILoggingEvent,

        ICommunicationLogging,

        IConfigFile,

        IEasyButtonConfigFile,
        IEasyButton,

        IAutoRunDualPulsing,
        IAutoRun
    {


        // Supplies the raw byte block that logging parses. It either returns the cached full
        // snapshot or reads the variables from the device. On a failed bus call it returns a
        // one-byte array holding 0xFF rather than null, so callers always get an array.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are used, no bus traffic happens here. The array returned is
            // the one stored in the Snapshot dictionary itself, so it is as old as the last
            // snapshot update.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];
            else
            {
                // In ALTEVEL mode the GetVarData command is sent directly; in the other mode it is
                // wrapped in SendFundamentalCmd with GetVarData written as a sub-command byte.
                AEBusCmdData cmdGetVarData = (AppStatus.VFP_MODE == VFPMode.AE) ? new AEBusCmdData((byte)AEBusCmd.GetVarData) : new AEBusCmdData((byte)VFPBusCmd.SendFundamentalCmd);
                // The sub-command byte has to be written before Execute, because the command
                // payload is sent as it stands when Execute is called.
                if (AppStatus.VFP_MODE != VFPMode.AE)
                    cmdGetVarData.WriteByte((byte)VFPSubCmd.GetVarData);
                // Any nonzero status from Execute counts as failure. The reply buffer is not read
                // in that case.
                if (Comm.Execute(cmdGetVarData, true) != 0)
                    return new byte[1] { 0xFF };

                // ReceivedDataLength bounds the copy, so the result holds exactly the reply bytes.
                // It does not take the whole ReceivedData buffer, which may be larger.
                byte[] bytes = new byte[cmdGetVarData.ReceivedDataLength];
                Array.Copy(cmdGetVarData.ReceivedData, bytes, bytes.Length);
                return bytes;
            }
        }

        // Sends an arbitrary one-byte bus command with optional parameter bytes and returns a copy
        // of the reply. It uses the same 0xFF single-byte result on failure as
        // LoggingGetVarData_Snapshot.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmd_1BA = new AEBusCmdData(cmd);
            // The params bytes are appended in order after the command byte. With no params an
            // empty array is written, and the command goes out with no payload.
            cmd_1BA.WriteByteArray(param);
            // The true argument is passed the same way as in the snapshot path.
            if (Comm.Execute(cmd_1BA, true) != 0)
                return new byte[1] { 0xFF };

            byte[] bytes = new byte[cmd_1BA.ReceivedDataLength];
            Array.Copy(cmd_1BA.ReceivedData, bytes, bytes.Length);
            return bytes;
        }

        // Decodes one field starting at startIndex, picked by the CLR type name, and formats it
        // with ToString in the current culture. For example, the bytes 0x34 0x12 read as UInt16
        // give "4660" on a little-endian machine. The array must hold the full width of the type
        // from startIndex, or BitConverter throws.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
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
                // Single is formatted with the current culture, so the decimal separator depends
                // on the machine's regional settings.
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();
            }

            // Any type not matched above, such as Int64, SByte or Double, ends here. That throws a
            // plain Exception, which the caller must be ready to catch.
            throw (new Exception("Invalid Type"));
        }

        // Reads an unsigned 16-bit power value. With HALO the raw count is in tenths, so 1234
        // becomes "123.4". Without HALO it is printed as whole watts, "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // Decimal arithmetic is used so the divide by ten gives an exact tenth, with no float
            // rounding in the printed text.
            decimal value = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (value / 10.0M).ToString();
            else
                return value.ToString();
        }

        // Impedance is a signed 32-bit count in hundredths. For example, 5025 gives "50.25" and
        // -1234 gives "-12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt32(data, startIndex);
            return (value / 100M).ToString();
        }

        // Reads the whole array as consecutive 16-bit codes and joins them with spaces. For
        // example, the bytes 01 00 2A 00 give "1 42".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<UInt16>();
            // The bound data.Length - 1 makes sure two bytes remain for each read. An odd trailing
            // byte is skipped, and a one-byte array yields no codes.
            for (int c = 0; c < data.Length - 1; c += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, c));
            }
            // An empty or one-byte input gives "None". That includes the single 0xFF array
            // returned by the LoggingGetVarData methods on a bus failure.
            if (codes.Count > 0)
                return String.Join<UInt16>(" ", codes);
            else
                return "None";
        }

        // Temperatures are signed tenths of a degree, so negative readings survive. For example,
        // 253 gives "25.3" and -50 gives "-5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt16(data, startIndex);
            return String.Format("{0}", value / 10.0M);
        }

        // Same HALO rule as the power snapshot, but over a 32-bit unsigned field so larger
        // accumulated values fit. For example, 100000 becomes "10000" with HALO.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (value / 10.0M).ToString();
            else
                return value.ToString();
        }

        // Derives the output state from bit 5 of the first process-status byte. For example, 0x20
        // or 0x25 gives true and 0x1F gives false. On a nonzero result, on is left unchanged, and
        // the status code is passed back to the caller.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] bytes;
            int result = GetProcessStatus(out bytes);
            // The status bytes are only read when the call succeeded, because bytes may not be
            // valid otherwise.
            if (result == 0)
                on = ((bytes[0] >> 5) & 0x01) == 0x01;
            return result;
        }

        // Rebuilds the Smith chart plot list from scratch. Calling it again after Features changes
        // replaces the earlier plots instead of adding duplicates.
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first matters because the method only adds. Without it, each call would
            // stack another copy of every plot.
            SmithChartPlots.Clear();

            // Dual pulsing shows both pulse states as separate coloured traces. State 1 is added
            // first, so it comes before State 0 in the list.
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(
                    new SmithChartPlot(
                        "State 1",
                        Color.Red,
                        GetSmithChartValuesState1,
                        50,
                        0
                    ));
                SmithChartPlots.Add(
                    new SmithChartPlot(
                        "State 0",
                        Color.Blue,
                        GetSmithChartValuesState0,
                        50,
                        0
                    ));
            }
            else
            {
                // Single-state devices use the State 1 getter with an empty label, so the snapshot
                // keys it reads must be filled in both modes.
                SmithChartPlots.Add(
                    new SmithChartPlot(
                        "",
                        Color.Red,
                        GetSmithChartValuesState1,
                        50,
                        0
                    ));
            }
        }

        // Returns the State 1 impedance point, converting the hundredths counts in the snapshot to
        // ohms. For example, 5000 and -250 give 50.0 and -2.5.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // real is assigned before imaginary is read. If the reactive entry is missing,
                // real has already changed when -1 is returned.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            catch
            {
                // Any failure becomes -1. That covers a missing key, a null entry or an array
                // shorter than four bytes. No exception reaches the chart code.
                return -1;
            }
        }

        // Same as the State 1 reader, but reads the State 0 snapshot keys. It is registered only
        // when dual pulsing is on.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // Rebuilds the monitor trace list. Power traces go on the left axis and frequency and
        // impedance on the right. The order of the Add calls is the order of the list.
        protected virtual void SetupMonitorVariables()
        {
            // Finds the midpoint of the frequency range, truncates it to int and then divides by
            // 1000 with integer division. For example, MinFrequency 12000000 and MaxFrequency
            // 15000000 give (1500000 + 12000000) / 1000 = 13500. Both frequency traces take this
            // value as an argument.
            int middle = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clearing first lets this be called again without duplicate traces.
            MonitorVariables.Clear();

            // The dual-pulsing set has fourteen traces: eight left-axis power traces and six
            // right-axis traces. State 1 and State 0 variants share a getter style but have their
            // own snapshot keys. Only four of them pass true as the fourth argument, all State 1:
            // forward, delivered, setpoint and frequency.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Forward Pwr State 1",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetForwardPower,
                        Color.Red,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Reflected Pwr State 1",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetReflectedPower,
                        Color.Orange,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Delivered Pwr State 1",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetDeliveredPower,
                        Color.Green,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Setpoint State 1",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetSetpoint,
                        Color.Blue,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Forward Pwr State 0",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetForwardPowerState0,
                        Color.DarkRed,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Reflected Pwr State 0",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetReflectedPowerState0,
                        Color.DarkOrange,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Delivered Pwr State 0",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetDeliveredPowerState0,
                        Color.DarkGreen,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Setpoint State 0",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetSetpointState0,
                        Color.DarkBlue,
                        1.0));
                // Frequency takes the computed middle and 150 where the power traces take 0 and
                // 1000.
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Frequency State 1",
                        "Khz",
                        true,
                        middle,
                        150,
                        MonitorGetFrequency,
                        Color.Orchid,
                        1.0));
                // The impedance traces pass 0.01 as the last argument, where every power and
                // frequency trace passes 1.0.
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Real Imp State 1",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetRealImpedance,
                        Color.Pink,
                        0.01));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Reactive Imp State 1",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetReactiveImpedance,
                        Color.SaddleBrown,
                        0.01));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Frequency State 0",
                        "Khz",
                        false,
                        middle,
                        150,
                        MonitorGetFrequencyState0,
                        Color.DarkOrchid,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Real Imp State 0",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetRealImpedanceState0,
                        Color.Magenta,
                        0.01));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Reactive Imp State 0",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetReactiveImpedanceState0,
                        Color.Brown,
                        0.01));
            }
            else
            {
                // The single-state set has seven traces. It reuses the State 1 getters and passes
                // true as the fourth argument for forward, delivered, setpoint and frequency.
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Forward Power",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetForwardPower,
                        Color.Red,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Reflected Power",
                        "Watts",
                        false,
                        0,
                        1000,
                        MonitorGetReflectedPower,
                        Color.Orange,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Delivered Power",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetDeliveredPower,
                        Color.Green,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Left,
                        "Setpoint",
                        "Watts",
                        true,
                        0,
                        1000,
                        MonitorGetSetpoint,
                        Color.Blue,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Frequency",
                        "Khz",
                        true,
                        middle,
                        150,
                        MonitorGetFrequency,
                        Color.Orchid,
                        1.0));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Real Impedance",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetRealImpedance,
                        Color.Pink,
                        0.01));
                MonitorVariables.Add(
                    new MonitorVariable(
                        MonitorAxis.Right,
                        "Reactive Impedance",
                        "Ohms",
                        false,
                        0,
                        20,
                        MonitorGetReactiveImpedance,
                        Color.SaddleBrown,
                        0.01));
            }
        }

        // Every Monitor getter follows the same contract. It returns 0 and sets value when the
        // snapshot key exists, and returns -1 with value untouched when it does not.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            // Only key presence is checked. The stored array must still hold at least two bytes,
            // or BitConverter throws out of this method.
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // With HALO the raw count is in tenths of a watt, so 1500 becomes 150.0. Without
                // HALO the count is used as it stands.
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads reflected power the same way as forward power, including the HALO divide by ten.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads delivered power with the same HALO scaling as the other power getters.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The setpoint uses the same 16-bit format and HALO scaling as the measured powers, so the
        // setpoint trace lines up with them.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Frequency is a 32-bit unsigned raw value converted to float without scaling. The
        // one-thousandth step in SetupMonitorVariables is not applied here.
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

        // Converts hundredths to ohms, so 4975 gives 49.75. Signed reading keeps negative values.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The reactive part is signed, so capacitive and inductive loads plot on opposite sides of
        // zero. For example, -300 gives -3.0.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The State 0 counterpart of MonitorGetForwardPower. It reads its own snapshot key with
        // the same HALO scaling.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads State 0 reflected power with the same format and scaling as State 1.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads State 0 delivered power with the same format and scaling as State 1.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads the State 0 setpoint with the same 16-bit format and HALO scaling as the State 1
        // setpoint.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value = value / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads State 0 frequency as an unscaled 32-bit value, like MonitorGetFrequency.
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

        // Reads State 0 real impedance in hundredths of an ohm, signed.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reads State 0 reactive impedance in hundredths of an ohm, signed.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // A fixed value, not read from the device. It is virtual so a derived device can return a
        // different figure.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
    }
}
