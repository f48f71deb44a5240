/*
 * Part of the generator device class that turns raw device bytes into logging text, Smith chart
 * points and monitor graph values. For logging, the code either takes the cached full snapshot or
 * sends a bus command and copies out the reply. The parse helpers then decode fixed-width fields
 * at a given offset into strings, scaling by tenths or hundredths where needed. The Smith chart
 * and monitor setup methods fill the SmithChartPlots and MonitorVariables lists with callbacks.
 * Each callback later decodes one entry of the shared Snapshot dictionary into a float, returning
 * 0 on success and -1 on failure. GetOutputIsOn reads one bit from the process status bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434738_A00 :
            VFP.Devices.AEDevice,

            VFP.Forms.Main.Input.IPowerOnOff,

            VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
            VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
            VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
            VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
            VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,

            VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
            VFP.Forms.Main.Input.IRegulationMode,
            VFP.Forms.Main.Input.IControlMode,

            VFP.Forms.Main.Input.ISetpoint,
            VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
            VFP.Forms.Main.Input.ISetpointDualLevelPulsing,

            VFP.Forms.Main.Readout.IExternalReadbackBias,

            VFP.Forms.Main.Info.IUnitInfo,

            VFP.Forms.Main.Info.IGeneratorReadings,
            VFP.Forms.Main.Info.IFenneRo,
            VFP.Forms.Main.Info.IProcessStatus,
            VFP.Forms.Main.Info.IFaultsWarnings,
            VFP.Forms.Main.IBasicViewDualPulsing,
            VFP.Forms.Main.IBasicViewStandard,

            VFP.Forms.Configuration.SerialPort.ISerialPort,
            VFP.Forms.Configuration.Network.INetwork,
            VFP.Forms.Configuration.Watchdog.IWatchdog,
            VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
            VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
            VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
            VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
            VFP.Forms.Configuration.Limits.IPowerLimits,
            VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
            VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
            VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
            VFP.Forms.Configuration.RTC.IRealTimeClock,
            VFP.Forms.Configuration.Recipe.IRecipe,
            VFP.Forms.Configuration.IEditRecipeDualPulsing,
            VFP.Forms.Configuration.IEditRecipe,
            VFP.Forms.Configuration.PIN.IPINReadOnly,
            VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
            VFP.Forms.Configuration.ArcManagement.IArcStatus,
            VFP.Forms.Configuration.CEX.ICexControl,
            VFP.Forms.Configuration.IMD.IIMDControl,
            VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
            VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,

            VFP.Forms.Configuration.Pulsing.IPulsingMode,
            VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
            VFP.Forms.Configuration.Pulsing.IPulsingParameters,
            VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
            VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
            VFP.Forms.Configuration.Pulsing.IPulsingOutput,
            VFP.Forms.Configuration.Pulsing.IPulsingRamp,
            VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
            VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
            VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
            VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
            VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
            VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
            VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
            VFP.Forms.Configuration.Pulsing.IPulseModulation,

            VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
            VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
            VFP.Forms.Configuration.Frequency.IFastIgnition,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyBasic,
            VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
            VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IIgnitionMode,
            VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencyStep,
            VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
            VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
            VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
            VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IFrequencySkip,
            VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
            VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
            VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,

            VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
            VFP.Forms.Configuration.UserCard.IUserCardLowScale,
            VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
            VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
            VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
            VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
            VFP.Forms.Configuration.ConfigFile.IDeviceConfig,

            VFP.Forms.Configuration.SyncTech.ISyncTech,

            VFP.Forms.SmithChart.ISmithChart,
            VFP.Forms.Logging.ILogging,
            VFP.Forms.Monitor.IMonitor,
            VFP.Forms.Statistics.IStatisticsDisplay,
            VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
            VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
            VFP.Forms.FastDAQ.IFastDAQ,

            VFP.Forms.Technical.PIN.IPINEdit,
            VFP.Forms.Technical.ControlLoop.ILoopOperation,
            VFP.Forms.Technical.ControlLoop.IDACSlider,
            VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
            VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
            VFP.Forms.Technical.SPIBusADCData.IBuckADC,
            VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
            VFP.Forms.Technical.Measurement.IMeasurementData,
            VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,

            VFP.Forms.Technical.UserCard.IUserCardBase,
            VFP.Forms.Technical.UserCard.IInputLatchData,
            VFP.Forms.Technical.UserCard.IOutputLatchData,
            VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
            VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
            VFP.Forms.Technical.UserCard.IForwardPowerDAC,
            VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
            VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,

            VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
            VFP.Forms.Technical.Thermistor.IBoostThermistor,
            VFP.Forms.Technical.Thermistor.IBuckThermistor,
            VFP.Forms.Technical.Thermistor.IRFControlThermistor,

            VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
            VFP.Forms.Technical.DMA.IDCSectionFPGA,

            VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
            VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,

            VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,

            VFP.Forms.Technical.Fan.IFanOperation4,
            VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
            VFP.Forms.Technical.Fan.IFanAirFlow,

            VFP.Forms.Technical.LEDPanel.ILEDPanel,

            VFP.Forms.Technical.DCSection.IACLine3Phase,
            VFP.Forms.Technical.DCSection.IDCVoltageCurrent,

            VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
            VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
            VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,

            VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
            VFP.Forms.EEPROM.IEEPROMDigitalSignature,
            VFP.Forms.EEPROM.IEEPROM,

            VFP.Forms.TuningLog.ITuningLogDualPulsing,
            VFP.Forms.TuningLog.ITuningLog,
            VFP.Forms.SweepLog.ISweepLog,
            VFP.Forms.ResetStatistics.IResetStatistics,
            VFP.Forms.DataLogging.IDataLogging,
            VFP.Forms.DataLogging.IInternalLogging,
            VFP.Forms.DataLogging.ILoggingEvent,
            VFP.Forms.DataLogging.ICommunicationLogging,

            VFP.Forms.ConfigFileEditor.IConfigFile,

            VFP.Forms.EasyButton.IEasyButtonConfigFile,
            VFP.Forms.EasyButton.IEasyButton,

            VFP.Forms.AutoRun.IAutoRunDualPulsing,
            VFP.Forms.AutoRun.IAutoRun
    {
        #region IGeneratorData_AE 

        // When true, LoggingGetVarData_Snapshot sends nothing on the bus and returns whatever the
        // Snapshot dictionary holds under its Full entry. This makes logging depend on that
        // dictionary being filled before it is read. When false, every logging read goes to the
        // device.
        public bool UseTimedSnapshotForLogging { get; set; }

        // Fetches the raw bytes that the logging parsers index into, either from the cached full
        // snapshot or by a fresh bus request. On a communication failure it returns a one-byte
        // array holding 0xFF rather than throwing. Parsers that read two or four bytes at an
        // offset past zero cannot read a value from that result.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            AECommLibrary.AEBusCmdData cmd;

            // The command number and its single parameter byte depend on the application mode. AE
            // mode uses one pair and every other mode uses the other. Both branches build the same
            // kind of request, and the reply is handled identically afterwards.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AECommLibrary.AEBusCmdData(0xDE);
                cmd.WriteByte((byte)0x02);
            }
            else
            {
                cmd = new AECommLibrary.AEBusCmdData(0xDB);
                cmd.WriteByte((byte)0x10);
            }

            // Any nonzero result from Execute is treated as failure and mapped to the 0xFF marker,
            // so callers see no error code.
            if (Comm.Execute(cmd, true) != 0)
            {
                return new byte[] { 0xFF };
            }

            // Only ReceivedDataLength bytes are copied into a new array sized to that count. The
            // caller therefore gets exactly the reply bytes, and later changes to the command
            // object's buffer do not alter the returned data.
            byte[] data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return data;
        }

        // General form of the logging fetch: sends any command number with the given parameter
        // bytes and returns the reply bytes. It uses the same 0xFF single-byte marker on failure
        // as the snapshot fetch. With no params, the request carries only the command number.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData gcmd = new AECommLibrary.AEBusCmdData(cmd);
            gcmd.WriteByteArray(param);
            if (Comm.Execute(gcmd, true) != 0)
            {
                return new byte[] { 0xFF };
            }

            byte[] data = new byte[gcmd.ReceivedDataLength];
            Array.Copy(gcmd.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value of the given CLR type at startIndex and returns it as text. The match
        // is on type.Name, so only Byte, UInt16, UInt32, Int16, Int32 and Single are accepted. Any
        // other type, such as Int64 or Double, throws. BitConverter reads in host byte order; for
        // example, bytes 0x10 0x27 read as UInt16 give "10000" on a little-endian machine.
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
                    throw new System.Exception("Invalid Type");
            }
        }

        // Reads a 16-bit unsigned power value. With the HALO feature the raw value is in tenths,
        // so 1234 becomes "123.4". Without HALO, 1234 is returned as "1234". Decimal arithmetic
        // keeps the tenths exact, with no float rounding in the text.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal power = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (power / 10m).ToString();
            }

            return power.ToString();
        }
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Units: Ohms (* 0.01)            
            decimal imp = ((decimal)BitConverter.ToInt32(data, startIndex) / 100m);
            return imp.ToString();
        }
        // Splits the whole reply into consecutive 16-bit codes, ignoring startIndex, and joins
        // them with spaces. The loop bound data.Length - 1 drops a trailing odd byte: five bytes
        // yield two codes. An empty or one-byte reply, including the 0xFF failure marker, yields
        // "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<UInt16>();

            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }

            if (codes.Count > 0)
            {
                return String.Join(" ", codes);
            }
            return "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Units: Celsius (* 0.1)
            decimal temp = (decimal)BitConverter.ToInt16(data, startIndex);

            return String.Format("{0}", (temp / 10m));
        }

        protected virtual string LoggingParseVarData_PhaseSnapshot(byte[] data, int startIndex)
        {
            // Units: Degrees (* 0.1)
            decimal phase = (decimal)BitConverter.ToInt16(data, startIndex);

            return (phase / 10m).ToString();
        }

        // Same scaling as the power snapshot parser but reads four bytes as UInt32, so larger
        // values fit. For example, with HALO, 100000 becomes "10000".
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal power = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (power / 10m).ToString();
            }

            return power.ToString();
        }


        #endregion

        #region IDeviceGeneratorSerial

        // Reports whether output is on from bit 5 of the first process status byte. A status byte
        // of 0x20 or 0x3F gives true, and 0x1F gives false. The status call's return code is
        // passed back unchanged. On a nonzero code, on is left as the caller set it and the status
        // bytes are not read.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] cashe;
            int rat = GetProcessStatus(out cashe);
            if (rat == 0)
            {
                on = (((cashe[0] >> 5) & 1) == 1);
            }
            return rat;
        }

        #endregion

        #region Monitor 

        // Rebuilds the Smith chart plot list from scratch, so calling it again replaces rather
        // than appends. In dual pulsing two plots are added, red for state 1 and blue for state 0.
        // Otherwise a single plot with an empty label is added, and it takes its points from the
        // state 1 getter.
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

        // Returns the state 1 impedance point in ohms, with both snapshot entries in hundredths:
        // 5000 and -1500 give 50.0 and -15.0. A missing key, or any other exception while
        // decoding, is caught and reported as -1. When the real part is set but the reactive part
        // then fails, the caller sees -1 with real already changed.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        // State 0 counterpart of the state 1 point getter, reading the State0 impedance entries
        // with the same hundredths scaling and the same catch-all failure result.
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


        // Rebuilds the monitor variable list. Dual pulsing adds fourteen entries for the two
        // states, and standard mode adds seven. Both paths then append three DC entries, giving
        // seventeen or ten in all. Only the first power, setpoint and frequency entries pass true
        // in the fourth argument, and every other entry passes false.
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range divided by 1000 and truncated to int. For example, a
            // minimum of 12000000 and a maximum of 14000000 give 13000. Only the frequency entries
            // use it, in the argument slot where the other entries pass 0.
            int multipleOf150kHz = (int)(((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000);

            // Cleared first so that a second setup call does not leave duplicate variables from an
            // earlier mode.
            MonitorVariables.Clear();

            if (Features.DualPulsing)
            {
                #region DP

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current State 1", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 0.01f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage State 1", "Amps", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1.0f));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current State 0", "Amps", false, 0, 1, MonitorGetOutputCurrentState0, Color.DarkKhaki, 0.1f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage State 0", "Amps", false, 0, 10, MonitorGetOutputVoltageState0, Color.DarkGray, 1.0f));


                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, multipleOf150kHz, 150, MonitorGetFrequency, Color.Orchid, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01f));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, multipleOf150kHz, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01f));


                #endregion
            }
            else
            {
                #region Standard

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage", "Amps", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1.0f));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, multipleOf150kHz, 150, MonitorGetFrequency, Color.Orchid, 1.0f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01f));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01f));

                #endregion
            }


            // Added after either branch, so DC power, voltage and current are present in both dual
            // pulsing and standard mode.
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Power", "Watts", false, 0, 1000, MonitorGetDCPower, Color.Red, 1.0f));
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Voltage", "Volts", false, 0, 100, MonitorGetDCVoltage, Color.Orange, 1.0f));
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Current", "Amps", false, 0, 10, MonitorGetDCCurrent, Color.DarkViolet, 0.1f));
        }

        // Every monitor getter follows the same pattern. It checks that the snapshot entry exists,
        // decodes it into value and returns 0. When the key is absent it returns -1 and leaves
        // value unchanged. Power values are 16-bit unsigned and divided by 10 only under HALO, so
        // 500 reads as 50 with HALO and 500 without it.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The frequency is taken as a 32-bit unsigned count with no scaling. Converting to float
        // can round values above 16777216 to a nearby representable number.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Hundredths of an ohm as signed 32-bit, so 1875 becomes 18.75.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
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
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }


        // The State0 getters mirror the state 1 getters field for field, with the same widths and
        // scaling. They read only the State0 snapshot entries, so each returns -1 whenever its
        // State0 key is absent.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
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
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10f;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = ((float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f);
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
                value = ((float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f);
                return 0;
            }
            else
            {
                return -1;
            }
        }





        // DC power is read as signed 16-bit with no scaling, so 0xFFFF decodes as -1 rather than
        // 65535.
        public virtual int MonitorGetDCPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCPower))
            {
                value = (float)BitConverter.ToInt16(Snapshot[SnapshotVars.DCPower], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // DC current is stored in tenths: 57 becomes 5.7 and -3 becomes -0.3.
        public virtual int MonitorGetDCCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCCurrent))
            {
                value = (float)BitConverter.ToInt16(Snapshot[SnapshotVars.DCCurrent], 0) / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // DC voltage is signed 16-bit, unscaled, like DC power.
        public virtual int MonitorGetDCVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCVoltage))
            {
                value = (float)BitConverter.ToInt16(Snapshot[SnapshotVars.DCVoltage], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Unlike the other getters, the output voltage is stored as a 4-byte IEEE single and used
        // directly, with no integer conversion or scaling.
        public virtual int MonitorGetOutputVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputVoltage], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        #endregion

    }
}
