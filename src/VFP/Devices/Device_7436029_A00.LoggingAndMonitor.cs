/*
 * Supplies the logging, Smith chart and monitor support for this device. The logging helpers fetch
 * a raw byte reply, either from the cached Snapshot or from a bus command. They then turn slices
 * of that reply into display strings using fixed scalings. SetupSmithChartPlots and
 * SetupMonitorVariables clear and refill the SmithChartPlots and MonitorVariables lists with
 * delegates to the getters below, so calling either again replaces the earlier entries. Those
 * getters read Snapshot entries keyed by SnapshotVars. Features.DualPulsing decides whether State
 * 0 series are added, and Features.HALO makes every power value divide by ten.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using VFP.Lib;
using VFP.Forms.Configuration.General;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Test;

namespace VFP.Devices {
    internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition,IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing,IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC,IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering {

        // Returns the raw bytes that logging parses. On a bus failure it returns a one-byte array
        // holding 0xFF instead of throwing, so callers get a byte array whether or not the command
        // succeeded.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // When timed snapshots are used, the cached Snapshot entry is returned as is and no
            // bus traffic happens. The caller gets the dictionary's own array rather than a copy.
            if (UseTimedSnapshotForLogging)
            {
                return this.Snapshot[SnapshotVars.Full];
            }
            AECommLibrary.AEBusCmdData cmdData;
            // The command byte and its single parameter depend on the application mode. Each
            // branch builds a different request.
            if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmdData = new AECommLibrary.AEBusCmdData(0xDE);
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData = new AECommLibrary.AEBusCmdData(0xDB);
                cmdData.WriteByte(16);
            }
            // The second argument to Execute is passed through unchanged. A non-zero return means
            // the exchange failed.
            if (this.Comm.Execute(cmdData, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            // Only ReceivedDataLength bytes are copied, so any spare capacity in the ReceivedData
            // buffer does not leak into the result.
            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return data;
        }

        // Sends an arbitrary command with the given parameter bytes and returns the reply trimmed
        // to its received length. On failure it returns the same one-byte 0xFF array as
        // LoggingGetVarData_Snapshot. An empty params list still sends the command with no
        // payload.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);
            if (this.Comm.Execute(cmdData, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value at startIndex according to the CLR type name, in the host's byte
        // order, and returns it unscaled. For example, bytes 0x34 0x12 read as UInt16 give "4660".
        // BitConverter throws if fewer bytes remain than the type needs, and any type not listed
        // throws "Invalid Type".
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte": return data[startIndex].ToString();
                case "UInt16": return BitConverter.ToUInt16(data, startIndex).ToString();
                case "UInt32": return BitConverter.ToUInt32(data, startIndex).ToString();
                case "Int16": return BitConverter.ToInt16(data, startIndex).ToString();
                case "Int32": return BitConverter.ToInt32(data, startIndex).ToString();
                case "Single": return BitConverter.ToSingle(data, startIndex).ToString();
                // Only these six type names are accepted. Comparing on Name means a type such as
                // Boolean or Double falls here as well.
                default: throw new Exception("Invalid Type");
            }
        }

        // Reads an unsigned 16-bit power value. With HALO set it is divided by ten as a decimal,
        // so raw 1234 becomes "123.4"; without HALO it prints "1234".
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                value = value / 10;
            }
            return value.ToString();
        }

        // Reads a signed 32-bit value stored in hundredths. Raw 1250 gives "12.5" and raw -7 gives
        // "-0.07". Decimal division keeps the exact fraction with no float rounding.
        protected virtual string LoggingParseVarData_Hundredths(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToInt32(data, startIndex);
            return (value / 100).ToString();
        }

        // Splits the whole reply into consecutive unsigned 16-bit codes starting at index 0 and
        // joins them with spaces. For example, bytes 01 00 02 00 give "1 2".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codeList = new List<ushort>();
            // The bound Length - 1 stops the loop before a lone trailing byte, so a five-byte
            // array yields two codes and never reads past the end.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codeList.Add(BitConverter.ToUInt16(data, i));
            }
            // An empty array, or a one-byte array such as the 0xFF failure marker, produces no
            // codes and so prints "None".
            if (codeList.Count > 0)
            {
                return string.Join(" ", codeList);
            }
            else
            {
                return "None";
            }
        }

        // Temperatures arrive as signed 16-bit tenths. Raw 253 gives "25.3" and raw -50 gives
        // "-5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", (value / 10));
        }

        // Phase uses the same signed tenths scaling as the temperatures, so raw -1805 gives
        // "-180.5".
        protected virtual string LoggingParseVarData_PhaseSnapshot(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToInt16(data, startIndex);
            return (value / 10).ToString();
        }

        // The statistics form of the power parse reads a 32-bit unsigned value, so it can exceed
        // the 16-bit snapshot range. It uses the same HALO divide-by-ten rule, so raw 100000 gives
        // "10000" under HALO.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                value = value / 10;
            }
            return value.ToString();
        }

        // Derives the on/off state from bit 5 of the first process status byte. A status byte of
        // 0x20 gives true and 0xDF gives false. When GetProcessStatus fails, on is left as the
        // caller passed it and the error code is returned.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] statusBytes;
            int result = this.GetProcessStatus(out statusBytes);
            if (result == 0)
            {
                on = ((statusBytes[0] >> 5 & 0x1) == 1);
            }
            return result;
        }

        #region Smith Chart

        // Rebuilds the plot list from scratch, so repeated calls do not duplicate plots.
        public virtual void SetupSmithChartPlots()
        {
            this.SmithChartPlots.Clear();
            // Dual pulsing shows State 1 in red and State 0 in blue. Otherwise a single unnamed
            // red plot uses the State 1 getter alone.
            if (Features.DualPulsing)
            {
                this.SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 1", System.Drawing.Color.Red,
                    this.GetSmithChartValuesState1, 50.0, 0));
                this.SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 0", System.Drawing.Color.Blue,
                    this.GetSmithChartValuesState0, 50.0, 0));
            }
            else
            {
                this.SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("", System.Drawing.Color.Red, this.GetSmithChartValuesState1, 50.0, 0));
            }
        }

        // Fills real and imaginary impedance for State 1 and returns 0 on success. Any exception,
        // such as a missing Snapshot key or an array too short to read, is turned into -1.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // This read runs before the mode check, so a missing RealImpedance snapshot entry
                // makes the method return -1 even in TuningPlane mode.
                real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                // In TuningPlane mode the values are queried from the device for state 1 rather
                // than taken from the snapshot. Both queries return hundredths of an ohm, so 5000
                // becomes 50.0.
                if (this.PhaseAngleReadingMode == PhaseAngleMode.TuningPlane)
                {
                    int result;
                    int reactiveImpedance;
                    result = GetTuningPlaneReactiveImpedance(1, out reactiveImpedance);
                    if (result != 0)
                    {
                        // If the reactive query fails, real still holds the snapshot value set
                        // above and imaginary is left unchanged.
                        return result;
                    }
                    int realImpedance;
                    result = GetTuningPlaneRealImpedance(1, out realImpedance);
                    if (result != 0)
                    {
                        // If the real query fails, real still holds the snapshot value and
                        // imaginary is again left untouched.
                        return result;
                    }
                    imaginary = reactiveImpedance / 100.0f;
                    real = realImpedance / 100.0f;
                    return result;
                }
                else
                {
                    // In any other mode both parts come from the snapshot as signed 32-bit
                    // hundredths. Raw -1234 becomes -12.34.
                    real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                    imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                    return 0;
                }
            }
            catch
            {
                return -1;
            }
        }

        // The State 0 twin of the State 1 getter. It passes 0 to the tuning-plane queries and
        // reads the State0 snapshot keys. Unlike State 1, it reads no snapshot value before
        // checking the mode.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                if (this.PhaseAngleReadingMode == PhaseAngleMode.TuningPlane)
                {
                    int result;
                    int reactiveImpedance;
                    result = GetTuningPlaneReactiveImpedance(0, out reactiveImpedance);
                    if (result != 0)
                    {
                        return result;
                    }
                    int realImpedance;
                    result = GetTuningPlaneRealImpedance(0, out realImpedance);
                    if (result != 0)
                    {
                        // If this query fails after the reactive query succeeded, neither output
                        // has been changed yet, because both are assigned only after both calls
                        // succeed.
                        return result;
                    }
                    imaginary = reactiveImpedance / 100.0f;
                    real = realImpedance / 100.0f;
                    return result;
                }
                else
                {
                    // The State0 impedance entries must be present in the snapshot. Otherwise the
                    // lookup throws and the catch returns -1.
                    real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                    imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                    return 0;
                }
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        #region Monitor

        // Rebuilds the monitor list. Dual pulsing adds fourteen State 1 and State 0 entries and
        // otherwise adds seven. The three DC entries at the end are added in both cases, giving
        // seventeen or ten variables.
        protected virtual void SetupMonitorVariables()
        {
            // Takes the midpoint of the frequency range, casts it to int, then divides by 1000
            // with integer division. For example, min 12000 and max 14000 give (1000 + 12000) /
            // 1000 = 13. The result is the lower bound passed to every frequency entry.
            int minFrequencyMhz = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;
            this.MonitorVariables.Clear();
            // Each constructor call pairs a label, units and range with one of the getters below.
            // A getter returning -1 means that sample has no value.
            if (Features.DualPulsing)
            {
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Current State 1", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, .01));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Voltage State 1", "Amps", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Current State 0", "Amps", false, 0, 1, MonitorGetOutputCurrentState0, Color.DarkKhaki, .1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Voltage State 0", "Amps", false, 0, 10, MonitorGetOutputVoltageState0, Color.DarkGray, 1));
                // Frequency is the only series whose lower bound comes from the device's range
                // instead of 0. Its getter returns the raw unscaled 32-bit value.
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, minFrequencyMhz, 150, MonitorGetFrequency, Color.Orchid, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, minFrequencyMhz, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, .01));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
            }
            else
            {
                // The single-state layout reuses the State 1 getters, so the same Snapshot keys
                // feed both layouts.
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Current", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Output Voltage", "Amps", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, minFrequencyMhz, 150, MonitorGetFrequency, Color.Orchid, 1));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
            }
            // The DC series come last and read DC snapshot entries that do not depend on the
            // pulsing layout.
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "DC Power", "Watts", false, 0, 1000, MonitorGetDCPower, Color.Red, 1));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "DC Voltage", "Volts", false, 0, 100, MonitorGetDCVoltage, Color.Orange, 1));
            this.MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "DC Current", "Amps", false, 0, 10, MonitorGetDCCurrent, Color.DarkViolet, .1));
        }

        // Returns 0 and sets value when ForwardPower is in the snapshot, and returns -1 with value
        // untouched when it is not. A present entry shorter than two bytes throws from
        // BitConverter instead of returning -1.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    // The division is done in float, so raw 1234 becomes 123.4 under HALO.
                    value = value / 10;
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
            if (this.Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ReflectedPower], 0);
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

        // Same pattern as the forward power getter, applied to the DeliveredPower entry, including
        // the HALO divide by ten.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.DeliveredPower], 0);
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

        // The setpoint is scaled like delivered power, so both plot on the same watts axis with
        // the same units.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.Setpoint], 0);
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

        // The frequency is passed through unscaled from a 32-bit unsigned value. Converting to
        // float keeps about seven significant digits, so very large raw values can lose their last
        // digits.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(this.Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Real impedance is stored as signed 32-bit hundredths of an ohm, so raw 2550 gives 25.5.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Reactive impedance can be negative, which is why it is read as a signed value. Raw -830
        // gives -8.3.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // The State 0 getters repeat the State 1 logic using the State0 snapshot keys, and each
        // returns -1 when its key is absent.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ForwardPower], 0);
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

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ReflectedPower], 0);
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

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0DeliveredPower], 0);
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

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0Setpoint], 0);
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

        // Reads the State 0 frequency raw from an unsigned 32-bit value, with no scaling, the same
        // way as the State 1 frequency.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(this.Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // DC power is a signed 16-bit raw value with no HALO scaling, unlike the RF power getters
        // above.
        public virtual int MonitorGetDCPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.DCPower))
            {
                value = BitConverter.ToInt16(this.Snapshot[SnapshotVars.DCPower], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // DC current is stored in signed tenths, so raw 123 gives 12.3 amps.
        public virtual int MonitorGetDCCurrent(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.DCCurrent))
            {
                value = BitConverter.ToInt16(this.Snapshot[SnapshotVars.DCCurrent], 0) / 10.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // DC voltage is read raw as a signed 16-bit value, with no scaling.
        public virtual int MonitorGetDCVoltage(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.DCVoltage))
            {
                value = BitConverter.ToInt16(this.Snapshot[SnapshotVars.DCVoltage], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Output voltage is stored directly as a 4-byte float and needs no scaling. Both the State
        // 1 and single-state voltage entries use this getter.
        public virtual int MonitorGetOutputVoltage(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.OutputVoltage))
            {
                value = BitConverter.ToSingle(this.Snapshot[SnapshotVars.OutputVoltage], 0);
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
