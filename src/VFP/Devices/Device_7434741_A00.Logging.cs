/*
 * Turns raw device replies and cached snapshot bytes into values for logging, the monitor graph
 * and the Smith chart. The logging methods get bytes either from the shared Snapshot collection or
 * by running bus commands through Comm. They then parse the bytes from a start offset into
 * strings, dividing by 10 or by 100 where the value calls for it. SetupMonitorVariables and
 * SetupSmithChartPlots rebuild their lists and register the getter methods below as callbacks,
 * adding per-state entries when Features.DualPulsing is set. Those getters read the Snapshot
 * collection and return -1 until the entry they need is present. Power values are divided by 10
 * only when Features.HALO is set.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,

        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,

        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,

        IBasicViewDualPulsing,
        IBasicViewStandard,

        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,

        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,

        IPowerLimitsCorrectionCoeff,
        IPowerLimits,

        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,

        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IDeviceConfig,

        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IRecipeOperation,

        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,

        IPINReadOnly,
        IPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IExtendedPINReadOnly,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,

        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,

        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,

        IMotherboardOnboardADC,

        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGainZenteno,

        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,

        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        IEEPROMDigitalSignature,
        IEEPROM,

        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLog,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Returns raw bytes for a logging read. When timed snapshots are enabled, it uses the
        // cached Full snapshot and skips a bus round trip; otherwise it sends a fresh command. A
        // failed command does not throw: it yields a one-element array holding 0xFF, so callers
        // must treat that as the failure result.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // No command is sent on this path. The bytes are whatever was last stored under
                // the Full entry.
                return Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData cmd;

            // The request differs by application mode. In ALTEVEL mode the command carries no
            // parameters. Otherwise a different command is sent with a one-byte argument written
            // before execution.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData((byte)222);
            }
            else
            {
                cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte((byte)7);
            }
            // Any nonzero result from Execute counts as failure, and no reply bytes are read in
            // that case.
            if (this.Comm.Execute(cmd, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            else
            {
                // Exactly ReceivedDataLength bytes are copied, so the returned array is sized to
                // the reply and is a separate array from the command object's buffer.
                byte[] data = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, data, data.Length);
                return data;
            }
        }

        // General form of the read. It sends the given command byte followed by the param bytes in
        // order, and applies the same failure value and copy rules as the snapshot read. With no
        // extra arguments, params supplies an empty array, so only the command byte is written.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);

            if (this.Comm.Execute(cmdData, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            else
            {
                byte[] data = new byte[cmdData.ReceivedDataLength];
                Array.Copy(cmdData.ReceivedData, data, data.Length);
                return data;
            }
        }

        // Decodes one value at startIndex, choosing the conversion by the type's simple Name.
        // Multi-byte values go through BitConverter in machine byte order. Example: bytes 0x10
        // 0x27 read as UInt16 give "10000" on a little-endian machine. Any other type name throws
        // "Invalid Type". Too few bytes after startIndex make the read throw.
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
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Reads an unsigned 16-bit power value. It is held as decimal so that the divide by 10
        // keeps the fraction: raw 1234 gives "123.4" when HALO is set and "1234" otherwise.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10).ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        // Reads a signed 32-bit value in hundredths, using decimal division. Raw 5012 gives
        // "50.12" and raw -250 gives "-2.5".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / (decimal)100).ToString();
        }

        // Reads the whole array from offset 0 as consecutive unsigned 16-bit codes joined by
        // spaces. The bound Length - 1 drops a trailing odd byte instead of reading past the end.
        // Example on little-endian: {0x05,0x00,0x0A,0x00} gives "5 10". An empty or one-byte array
        // gives "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codeList = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codeList.Add(BitConverter.ToUInt16(data, i));
            }

            if (codeList.Count > 0)
            {
                return string.Join(" ", codeList);
            }
            else
            {
                return "None";
            }
        }

        // Reads a signed 16-bit value in tenths, so raw 253 gives "25.3" and raw -15 gives "-1.5".
        // Concatenating with an empty string formats the decimal the same way ToString would.
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = BitConverter.ToInt16(data, startIndex);
            return temp / 10 + "";
        }

        // Same scaling as LoggingParseVarData_PowerSnapshot, but it reads four unsigned bytes, so
        // it covers values above 65535. Raw 100000 gives "10000" when HALO is set.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10).ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        // Takes bit 5 of the first process-status byte as the output state: 0x20 gives true and
        // 0xDF gives false. When GetProcessStatus returns nonzero, on is left as the caller passed
        // it and that code is returned unchanged.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int result = this.GetProcessStatus(out data);
            if (result == 0)
            {
                on = ((data[0] >> 5) & 0x01) == 1 ? true : false;
            }
            return result;
        }

        public virtual void SetupSmithChartPlots()
        {
            // Clearing first keeps repeated calls from stacking duplicate plots.
            SmithChartPlots.Clear();

            // With dual pulsing, two plots are registered, one fed from the state 1 impedance
            // entries and one from the state 0 entries. Otherwise a single unnamed plot uses the
            // state 1 getter.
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

        // Converts the signed 32-bit real and reactive entries from hundredths: raw 5012 gives
        // 50.12. The catch turns a missing entry or a too-short array into -1. real is assigned
        // before imaginary is read, so a failure on the reactive entry still leaves real updated.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // Same decoding and failure behavior as GetSmithChartValuesState1, but it reads the State0
        // impedance entries.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // Rebuilds the monitor list from scratch, so it is safe to call again after the frequency
        // range or the features change. Dual pulsing registers 14 variables, eight on the left
        // axis and six on the right; otherwise it registers 7.
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range, divided by 1000. Example: MinFrequency 12,000,000
            // and MaxFrequency 14,000,000 give 13,000,000, and then 13000. The cast to int happens
            // before the divide, so the divide by 1000 is integer division. The result goes in the
            // argument slot where the power and impedance entries pass 0.
            int freqLimit = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            MonitorVariables.Clear();

            if (Features.DualPulsing)
            {
                // The State 1 entries reuse the same getters as the single-state list, so state 1
                // values and non-pulsed values come from the same snapshot entries.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, freqLimit, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, freqLimit, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freqLimit, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
            }
        }

        // Model for the power getters that follow. ContainsKey is checked first, so a missing
        // entry returns -1 without throwing and leaves value untouched. The raw unsigned 16-bit
        // reading is divided by 10 in float under HALO: 1234 becomes 123.4.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same pattern as MonitorGetForwardPower, applied to the reflected power entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same pattern as MonitorGetForwardPower, applied to the delivered power entry.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The setpoint gets the same HALO scaling as the measured powers, so it plots on the same
        // axis units.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The frequency is read as unsigned 32-bit and passed through without scaling, unlike the
        // power and impedance getters.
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

        // This reads a 32-bit value from the snapshot entry and scales it by 1/100. A raw 5012
        // becomes 50.12.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The entry is signed, so negative reactance comes through: raw -730 gives -7.3. A missing
        // entry returns -1 and leaves value untouched.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The State0 getters repeat the state 1 logic against the State0 snapshot entries. Only
        // the dual-pulsing monitor list registers them.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same HALO scaling as MonitorGetReflectedPower, applied to the State0ReflectedPower
        // entry.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same HALO scaling as MonitorGetDeliveredPower, applied to the State0DeliveredPower
        // entry.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same HALO scaling as MonitorGetSetpoint, applied to the State0Setpoint entry.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Unscaled unsigned 32-bit read of the State0Frequency entry, matching
        // MonitorGetFrequency.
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

        // Signed hundredths from the State0RealImpedance entry, matching MonitorGetRealImpedance.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Signed hundredths from the State0ReactiveImpedance entry, so negative values survive,
        // matching MonitorGetReactiveImpedance.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
}
