/*
 * Turns raw reply bytes from the unit into the text written by data logging, and supplies the
 * sample callbacks that feed the Smith chart and the live monitor. Logging reads come either from
 * the cached Snapshot dictionary, when UseTimedSnapshotForLogging is set, or from a fresh command
 * sent through Comm.Execute. The parse helpers then decode a value at a given byte offset with
 * BitConverter and scale it to text. The Smith chart and monitor getters read the same Snapshot
 * byte arrays and return 0 on success or -1 when a reading is unavailable; only the coldplate
 * reading asks the device directly. Features.HALO decides whether power values are reported in
 * tenths, and the two setup methods clear and rebuild their lists on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AECommLibrary;
using System.Windows.Forms;
using System.Drawing;
using VFP.Lib;
using System.Threading;

namespace VFP.Devices
{
    partial class Device_7434762_A00 : AEDevice,
                               Forms.Main.Input.IPowerOnOff,
                               Forms.Main.Input.IControlMode,
                               Forms.Main.Input.ISetpointDualLevelPulsing,
                               Forms.Main.Input.ISetpoint,
                               Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                               Forms.Main.Input.IRegulationMode,
                               Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                               Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                               Forms.Main.Readout.IExternalReadbackBias,
                               Forms.Main.Info.IUnitInfo,
                               Forms.Main.Info.IGeneratorReadings,
                               Forms.Main.Info.IFenneRo,
                               Forms.Main.Info.IProcessStatus,
                               Forms.Main.Info.IFaultsWarnings,
                               Forms.Main.IBasicViewDualPulsing,
                               Forms.Main.IBasicViewStandard,
                               Forms.Configuration.Watchdog.IWatchdog,
                               Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                               Forms.Configuration.Limits.IPowerLimits,
                               Forms.Configuration.Network.INetwork,
                               Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencyBasic,
                               Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
                               Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
                               Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
                               Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                               Forms.Configuration.Frequency.IIgnitionMode,
                               Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencyStep,
                               Forms.Configuration.Frequency.IFrequencyStepGain,
                               Forms.Configuration.Frequency.IFrequencyTuningMode,
                               Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                               Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFrequencySkip,
                               Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                               Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                               Forms.Configuration.Frequency.IContinuousSweep,
                               Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
                               Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                               Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                               Forms.Configuration.Frequency.IFastIgnitionTuning,
                               Forms.Configuration.Frequency.IFastIgnition,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                               Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                               Forms.Configuration.Pulsing.IPulsingMode,
                               Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
                               Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                               Forms.Configuration.Pulsing.ISlaveDualPulsing,
                               Forms.Configuration.Pulsing.IPulsingOutput,
                               Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
                               Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
                               Forms.Configuration.Pulsing.IPulsingRamp,
                               Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
                               Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                               Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                               Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
                               Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
                               Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
                               Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
                               Forms.Configuration.Pulsing.IPulsingCapabilities,
                               Forms.Configuration.Pulsing.IPSyncExpectedParameters,
                               Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
                               Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                               Forms.Configuration.Pulsing.IPulseModulation,
                               Forms.Configuration.Pulsing.IPulseBoost,
                               Forms.Configuration.Pulsing.IDriveStateDetermination,
                               Forms.Configuration.Pulsing.ISplitCW,
                               Forms.Configuration.Pulsing.ISetpointStateSyncing,
                               Forms.Configuration.Pulsing.IAdjustedDriveStart,
                               Forms.Configuration.Pulsing.IHoldFrequencyState1,
                               Forms.Configuration.PIN.IPINReadOnly,
                               Forms.Configuration.PIN.IExtendedPINReadOnly,
                               Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                               Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
                               Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                               Forms.Configuration.SerialPort.ISerialPort,
                               Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
                               Forms.Configuration.AutoStability.IAutoStability,
                               Forms.Configuration.Recipe.IRecipe,
                               Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
                               Forms.Configuration.IEditRecipeDualPulsing,
                               Forms.Configuration.IEditRecipe,
                               Forms.Configuration.IMD.IIMDControl,
                               Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                               Forms.Configuration.ArcManagement.IArcConfiguration,
                               Forms.Configuration.ArcManagement.IArcStatus,
                               Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
                               Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
                               Forms.Configuration.ArcManagement.IArcConfigurationCustom,
                               Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
                               Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
                               Forms.Configuration.RTC.IRealTimeClock,
                               Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                               Forms.Configuration.UserCard.IUserCardLowScale,
                               Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                               Forms.Configuration.CEX.ICexControl,
                               Forms.Configuration.ConfigFile.IDeviceConfig,
                               Forms.Configuration.General.IUnlockedFaultLatchState,
                               Forms.Configuration.General.ISetpointConfigDualPulsingControl,
                               Forms.Configuration.General.IStateControlMethodOverride,
                               Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
                               Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
                               Forms.Configuration.SyncTech.ISyncTech,
                               Forms.Logging.ILogging,
                               Forms.SmithChart.ISmithChart,
                               Forms.Monitor.IMonitor,
                               Forms.DataLogging.ICustomerInternalDataLogging,
                               Forms.Statistics.IStatisticsDisplay,
                               Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                               Forms.Statistics.IStatisticsDisplayPulseSync,
                               Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime,
                               Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
                               Forms.FastDAQ.IFastDAQThresholdTriggers,
                               Forms.FastDAQ.IFastDAQ,
                               Forms.Technical.PIN.IPINEdit,
                               Forms.Technical.PIN.IExtendedPINEdit,
                               Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
                               Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
                               Forms.Technical.ControlLoop.IDACSlider,
                               Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                               Forms.Technical.SPIBusADCData.IUserCardADC,
                               Forms.Technical.SPIBusADCData.IDCSectionADC2,
                               Forms.Technical.SPIBusADCData.IDCSectionADC1,
                               Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
                               Forms.Technical.Measurement.IMeasurementData,
                               Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                               Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                               Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                               Forms.Technical.DMA.IRegisterEditorDualPulsing,
                               Forms.Technical.UserCard.IUserCardBase,
                               Forms.Technical.UserCard.IUserCardSetpointInput,
                               Forms.Technical.UserCard.IUserCardDCBiasInput,
                               Forms.Technical.UserCard.IForwardPowerDAC,
                               Forms.Technical.UserCard.IReflectedPowerDAC,
                               Forms.Technical.UserCard.IDeliveredPowerDAC,
                               Forms.Technical.UserCard.IOutputLatchData,
                               Forms.Technical.UserCard.IInputLatchData,
                               Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                               Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                               Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
                               Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
                               Forms.Technical.Thermistor.IAirFlowCFM,
                               Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                               Forms.Technical.Fan.IFanSpeed4SingleCommand,
                               Forms.Technical.Fan.IFanOperation4,
                               Forms.Technical.LEDPanel.ILEDPanel,
                               Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                               Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                               Forms.Technical.CEX.IPhaseOffsetCalibration,
                               Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                               Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                               Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,

                               Forms.EEPROM.IEEPROMDigitalSignature,
                               Forms.EEPROM.IEEPROM,
                               Forms.ConfigFileEditor.IConfigFile,
                               Forms.TuningLog.ITuningLogDualPulsing,
                               Forms.TuningLog.ITuningLog,
                               Forms.SweepLog.ISweepLog,
                               Forms.ResetStatistics.IResetStatistics,
                               Forms.DataLogging.IInternalLoggingWithStatus,
                               Forms.DataLogging.IInternalLogging,
                               Forms.DataLogging.ILoggingEvent,
                               Forms.DataLogging.ICommunicationLogging,
                               Forms.DataLogging.IDataLogging,
                               Forms.AutoRun.IAutoRunDualPulsing,
                               Forms.AutoRun.IAutoRun,
                               Forms.EasyButton.IEasyButtonConfigFile,
                               Forms.EasyButton.IEasyButton
    {
        #region Data Logging

        // Send command 222, returns all snapshot variables
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When the timed snapshot is used for logging, the full snapshot entry is handed back
            // as it is stored and no command goes out on the bus, so the data is only as fresh as
            // the last timed snapshot.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData cmd;

            // In AE mode the request is a single command byte with no parameters; in every other
            // mode it is the status command followed by one parameter byte that selects the
            // variable set, as the inline comments say.
            if (AppStatus.VFP_MODE == VFPMode.AE)
                cmd = new AEBusCmdData((byte)222);  // AE command             
            else
            {
                cmd = new AEBusCmdData((byte)0xdb); // Get standard status
                cmd.WriteByte((byte)0x07);                    // AE Status variables
            }

            // Any nonzero result from Execute is reduced to a one-byte array holding 0xff instead
            // of reply data, so a parser that reads at an offset past index 0 of this array will
            // throw rather than return a value.
            if (Comm.Execute(cmd, true) != (byte)0)
                return new byte[] { 0xff };   // Invalid Command response for long commands

            // The reply is copied into a new array sized to ReceivedDataLength, so the returned
            // length equals the reply length and later use of the command object does not change
            // what the caller holds.
            byte[] data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return data;
        }

        // Send standard format commands
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            // When the method is called with no extra arguments, param is an empty array rather
            // than null, and the parameter bytes follow the command byte in the order they were
            // given.
            AEBusCmdData aeCmd = new AEBusCmdData(cmd);
            aeCmd.WriteByteArray(param);
            // Uses the same failure convention as the snapshot read: a nonzero status from Execute
            // becomes the single byte 0xff, which callers have to recognise by content because the
            // result is still a non-empty array.
            if (Comm.Execute(aeCmd, true) != (byte)0)
                return new byte[] { 0xff };   // Invalid Command response for long commands

            byte[] data = new byte[aeCmd.ReceivedDataLength];
            Array.Copy(aeCmd.ReceivedData, data, data.Length);
            return data;
        }

        // Parse standard format
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The switch matches the short CLR type name, so only Byte, UInt16, UInt32, Int16,
            // Int32 and Single are handled. Byte reads one byte, the 16-bit types two and the
            // others four. For example, data {0x34, 0x12} at offset 0 as UInt16 gives "4660" on a
            // little-endian host, and a startIndex too near the end of the array makes
            // BitConverter throw.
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
                    // Every other type ends up here, including Double, Int64, SByte and Boolean,
                    // so a caller that adds a logged variable of a new type must extend this
                    // switch first.
                    throw new Exception("Invalid Type");
            }
        }

        // Parse Snapshot Power
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // Power is an unsigned 16-bit count from 0 to 65535. With HALO the count is in tenths,
            // so a raw 1234 becomes "123.4"; without it the text is "1234".
            decimal val = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                // Dividing as decimal keeps the tenths exact, so no binary float rounding digits
                // appear in the logged text.
                return ((decimal)val / 10).ToString();
            }
            else
            {
                return val.ToString();
            }
        }

        // Parse Snapshot Impedance
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Impedance is a signed 32-bit value in hundredths, divided as decimal: a raw -1250
            // gives "-12.5" and a raw 5000 gives "50".
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Parse Code List
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            // Get all codes
            List<ushort> codes = new List<ushort>();
            // Codes are read as consecutive 16-bit values. The bound data.Length - 1 drops a
            // trailing odd byte, so five bytes yield two codes. An empty array, or the one-byte
            // 0xff failure reply, yields no codes at all.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            if (codes.Count > 0)
            {
                // Codes are joined with single spaces: bytes {0x0A, 0x00, 0x14, 0x00} give "10 20"
                // on a little-endian host.
                return String.Join(" ", codes);
            }
            else
            {
                // Returned when fewer than two bytes were supplied, which also covers a failed
                // read that came back as a single 0xff byte.
                return "None";
            }
        }

        // Parse Temperature
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Temperature is a signed 16-bit value in tenths, so values below zero keep their
            // sign: a raw 253 gives "25.3" and a raw -15 gives "-1.5". The division is done in
            // decimal, so the result is exact.
            decimal val = BitConverter.ToInt16(data, startIndex);
            return String.Format("{0}", val / 10);
        }

        // Uses the same HALO tenths rule as the snapshot power parser, but reads an unsigned
        // 32-bit value so that totals above 65535 fit. For example, a raw 700000 becomes "70000"
        // with HALO and stays "700000" without it.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal val = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return ((decimal)val / 10).ToString();
            }
            else
            {
                return val.ToString();
            }
        }

        #endregion Data Logging

        #region IOutput

        // The output state is taken from the process status bytes. on is written only when
        // GetProcessStatus returns 0; on any other result the caller's value is left as it was and
        // the error code is passed straight through.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] ps;
            int ret = GetProcessStatus(out ps);

            if (ret == 0)
            {
                // Bit 5 of the first status byte gives the output state: ps[0] = 0x20 sets on to
                // true, while 0x1F sets it to false because bit 5 is clear there.
                on = (((ps[0] >> 5) & 0x01) == 1);
            }
            return ret;
        }

        #endregion IOutput

        #region ISmithChart

        // The list is cleared first, so calling this again rebuilds it instead of adding duplicate
        // plots. With dual pulsing there are two plots, State 1 in red and State 0 in blue.
        // Otherwise there is a single unlabelled red plot that uses the state 1 getter.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();

            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }

        // Reads the real and reactive impedance snapshot entries as signed hundredths, so a raw
        // 5000 gives 50.0. Any exception, such as a missing key or a short array, is caught and
        // turned into -1. real may already have been overwritten by the time the imaginary read
        // fails, so a caller should ignore both values whenever -1 is returned.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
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

        // Mirrors the state 1 getter but reads the State0 impedance entries. Only the dual-pulsing
        // plot list refers to it, and it has the same catch-all -1 behaviour.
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

        #region IMonitor

        protected virtual void SetupMonitorVariables()
        {
            // The start value for the frequency traces is the middle of the frequency range, cast
            // to int and then divided by 1000 with integer truncation. For example, MinFrequency
            // 12,000,000 and MaxFrequency 14,000,000 give a midpoint of 13,000,000 and a base of
            // 13000, and a midpoint of 13,000,500 also gives 13000.
            int baseFrequency = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Cleared before adding, so repeated setup calls replace the traces instead of
            // appending copies; the order of the Add calls below is the order of the list.
            MonitorVariables.Clear();

            // Dual pulsing gives fourteen traces: power and setpoint for each state on the left
            // axis, and frequency and impedance for each state on the right. The standard branch
            // gives seven traces, which use the same state 1 getters under shorter names.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, baseFrequency, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, baseFrequency, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, .01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
            }
            else
            {
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, baseFrequency, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
            }

            // The coldplate trace is only offered in ALTEVEL mode. It is added after the power and
            // impedance traces, so it is always the last entry in the list.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The coldplate trace gets its value from a device call through
                // MonitorGetColdplateTemp rather than from the snapshot, so each sample of this
                // trace causes bus traffic.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Coldplate Temp", "°C", false, 0, 10, MonitorGetColdplateTemp, Color.GreenYellow, 1));
            }
        }

        // Every snapshot-based monitor getter follows the same pattern: it checks ContainsKey
        // first, so a missing entry returns -1 and leaves value unchanged without throwing. Only a
        // missing key is handled here; any other read error goes up to the caller, unlike the
        // catch-all in the Smith chart getters.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    // HALO power is in tenths and value is a float, so this is a float division: a
                    // raw 1234 becomes about 123.4.
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    // Uses the same tenths scaling as forward power, so a raw 56 with HALO reads
                    // as about 5.6 W.
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    // Delivered power follows the same HALO tenths rule as forward and reflected
                    // power, keeping the three traces on one scale.
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    // The setpoint is scaled the same way as the measured powers, so it can be
                    // compared directly with them on the left axis.
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Frequency is stored as the raw unsigned 32-bit value with no scaling here.
                // Converting it to float is exact up to 16,777,216; larger values may round to a
                // nearby representable float.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The value is cast to float before the division, so the result keeps its
                // fraction: a raw 4999 gives about 49.99 and a raw -320 gives -3.2.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Reactive impedance is signed and can be negative; it uses the same hundredths
                // scaling as real impedance, so a raw -1500 gives -15.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        // This and the State0 getters below mirror the state 1 getters with the same scaling and
        // the same -1 on a missing key, but they read the State0 snapshot entries. Only the
        // dual-pulsing trace list uses them.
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
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                // Uses the HALO tenths rule like the state 1 reflected power getter, so both
                // states are plotted on the same scale.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                // Uses the same scaling as the state 1 delivered power getter.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                // Uses the same scaling as the state 1 setpoint getter, so a raw 1000 with HALO
                // reads as 100.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                // The raw 32-bit value is used with no scaling, exactly as for state 1 frequency,
                // including the float precision limit above 16,777,216.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // Signed hundredths divided as float, so a raw 2550 gives 25.5.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                // Signed hundredths divided as float, matching the state 1 reactive getter.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        // Unlike the other monitor getters, this one queries the device through
        // GetColdplateTemperature. On a nonzero result value is left untouched and the error code
        // is returned. On success the reading is in tenths, so a temp of 253 gives 25.3 °C and -15
        // gives -1.5 °C.
        public virtual int MonitorGetColdplateTemp(ref float value)
        {
            short temp = 0;
            int ret = GetColdplateTemperature(ref temp);
            if (ret == 0)
            {
                value = temp / 10.0f;
            }
            return ret;
        }

        #endregion IMonitor
    }
}
