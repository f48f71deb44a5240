/*
 * Gives one device model its logging data access, output-on test, Smith chart plots, monitor
 * traces and a fixed DDS clock value. Logging reads raw variable bytes either from the cached
 * Snapshot dictionary or by sending a bus command through Comm. The parse helpers then turn bytes
 * at an offset into scaled decimal strings. The Smith chart and monitor getters read entries keyed
 * by SnapshotVars from whatever Snapshot holds at call time, and return 0 or -1 as a status.
 * SetupSmithChartPlots and SetupMonitorVariables each clear and refill a shared list with those
 * getters as callbacks. Which state 1 and state 0 entries they add depends on
 * Features.DualPulsing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.FastDAQ;
using VFP.Lib;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using System.Numerics;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.General;
using VFP.Forms.SmithChart;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.EasyButton;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Technical.PIN;

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, 
                               IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
                               IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
                               IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing,
                               IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode,
                               IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
                               IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                               IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
                               IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                               IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
                               IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
                               ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                               IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
                               IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                               IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC,
                               IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData,
                               IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                               IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA,
                               IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase,
                               IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
                               ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile,
                               IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Logging

        // Returns the raw bytes that logging decodes. When UseTimedSnapshotForLogging is set, it
        // returns the cached Full snapshot entry and sends nothing on the bus. Otherwise it builds
        // a bus command, runs it, and copies the reply. If Execute reports an error, it returns
        // the one-byte array { 0xff } instead of throwing, so callers get a non-empty array either
        // way.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            AECommLibrary.AEBusCmdData data;

            // The command code and its single argument byte are chosen by application mode: 0xde
            // with 0x02 in AE mode, 0xdb with 0x10 in any other mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                data = new AECommLibrary.AEBusCmdData(0xde);
                data.WriteByte(0x02);
            }
            else
            {
                data = new AECommLibrary.AEBusCmdData(0xdb);
                data.WriteByte(0x10);
            }


            // A return of 0 from Execute is the only path treated as success.
            if (Comm.Execute(data, true) == 0)
            {
                // Copies exactly ReceivedDataLength bytes, so the returned array is as long as the
                // reply and not the size of the receive buffer.
                var param = new byte[data.ReceivedDataLength];
                Array.Copy(data.ReceivedData, param, param.Length);
                return param;
            }
            else
            {
                return new byte[] { 0xff };
            }
        }
        // Sends the given command byte with the param bytes written after it, using the same
        // success and failure rules as the snapshot read. A reply is copied to its exact received
        // length, and a failed Execute gives { 0xff }.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            var data = new AECommLibrary.AEBusCmdData(cmd);
            data.WriteByteArray(param);

            if (Comm.Execute(data, true) == 0)
            {
                var returnVal = new byte[data.ReceivedDataLength];
                Array.Copy(data.ReceivedData, returnVal, returnVal.Length);
                return returnVal;
            }
            else
            {
                return new byte[] { 0xff };
            }
        }
        // Decodes one value at startIndex by switching on type.Name, the short name of the runtime
        // type, and formats it with the current culture. BitConverter uses machine byte order, so
        // on a little-endian host the bytes { 0x10, 0x27 } read as UInt16 give "10000". Any type
        // outside the six listed, such as Int64 or Double, throws "Invalid Type". BitConverter
        // throws if fewer bytes remain after startIndex than the type needs.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            string ret;
            switch (type.Name)
            {
                case "Byte":
                    ret = data[startIndex].ToString();
                    break;
                case "UInt16":
                    ret = BitConverter.ToUInt16(data, startIndex).ToString();
                    break;
                case "UInt32":
                    ret = BitConverter.ToUInt32(data, startIndex).ToString();
                    break;
                case "Int16":
                    ret = BitConverter.ToInt16(data, startIndex).ToString();
                    break;
                case "Int32":
                    ret = BitConverter.ToInt32(data, startIndex).ToString();
                    break;
                case "Single":
                    ret = BitConverter.ToSingle(data, startIndex).ToString();
                    break;
                default:
                    throw new Exception("Invalid Type");
            }

            return ret;
        }
        // The power word is unsigned 16-bit. Under HALO it is held in tenths and divided in
        // decimal, so the fraction is kept: raw 12345 gives "1234.5" with HALO and "12345"
        // without.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt16(data, startIndex);
            
            if (Features.HALO)
                return (power / 10).ToString();
            else
                return power.ToString();
        }
        // The impedance is a signed 32-bit count of hundredths, so raw -250 gives "-2.5" and raw
        // 1234 gives "12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        // Ignores startIndex-style offsets and reads the whole array from index 0 in two-byte
        // pairs. The loop bound Length - 1 drops a trailing odd byte: a 5-byte array yields codes
        // from indexes 0 and 2 only.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            var list = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
                list.Add(BitConverter.ToUInt16(data, i));
            // An empty or one-byte array produces no codes and reports "None"; otherwise the codes
            // are joined with single spaces.
            if (list.Count > 0)
                return string.Join(" ", list);
            return "None";
        }
        // The temperature is a signed 16-bit count of tenths, so raw -15 gives "-1.5" and raw 253
        // gives "25.3".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}",(temp/10));
        }
        // The phase is a signed 16-bit count of tenths, decoded the same way as temperatures: raw
        // 905 gives "90.5".
        protected virtual string LoggingParseVarData_PhaseSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt16(data, startIndex) / 10).ToString();
        }
        // Matches the power snapshot scaling, but reads an unsigned 32-bit value, so totals above
        // 65535 fit. Raw 100000 gives "10000" under HALO and "100000" without.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal power = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (power / 10).ToString();
            else
                return power.ToString();
        }
        #endregion Logging
        #region Main Window
        // The output is on when bit 5 of the first process-status byte is set. For example, 0x20
        // or 0x3F gives true and 0x1F gives false. The status array must hold at least one byte.
        // When GetProcessStatus returns non-zero, on keeps its incoming value and the error code
        // is passed back.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] status;
            int err = GetProcessStatus(out status);
            if (err == 0)
                on = ((status[0] >> 5) & 0x01) == 1;
            return err;
        }
        #endregion
        #region Smith Chart
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first lets the method be called again without duplicating plots.
            SmithChartPlots.Clear();

            // Dual pulsing gets two labelled plots, red for state 1 and blue for state 0.
            // Otherwise there is one unlabelled red plot fed by the state 1 getter.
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

        // Reads real and reactive impedance as signed 32-bit hundredths of an ohm from the cache,
        // so raw 5000 gives 50.0. Any exception, such as a missing key or a short array, returns
        // -1. In that case real may already hold the new value if only the reactive read failed.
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
        // Works the same way as the state 1 getter, but reads the State0 impedance entries.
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
        #endregion Smith Chart
        #region Monitor
        protected virtual void SetupMonitorVariables()
        {
            // The midpoint of the frequency range is cast to int and then integer-divided by 1000.
            // For example, Min 1,000,000 and Max 3,000,000 give 1,000,000 + 1,000,000 = 2,000,000,
            // which becomes 2000. It is passed to the frequency variables in the position the
            // other variables fill with 0.
            var mid = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            // Clearing first keeps repeated setup calls from adding duplicate traces.
            MonitorVariables.Clear();
            // Dual pulsing registers state 1 and state 0 copies of power, setpoint, output voltage
            // and current, frequency and impedance. Only the state 1 delivered power, setpoint and
            // frequency are passed true in the fourth argument. The single-state branch registers
            // one set under shorter names.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current State 1", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage State 1", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current State 0", "Amps", false, 0, 1, MonitorGetOutputCurrentState0, Color.DarkKhaki, 0.1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage State 0", "Volts", false, 0, 10, MonitorGetOutputVoltageState0, Color.DarkGray));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, mid, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, mid, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, mid, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
            
            // The three DC traces are appended after either branch, so both modes always end with
            // DC power, voltage and current.
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Power", "Watts", false, 0, 1000, MonitorGetDCPower, Color.Red));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Voltage", "Volts", false, 0, 100, MonitorGetDCVoltage, Color.Orange));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Current", "Amps", false, 0, 10, MonitorGetDCCurrent, Color.DarkViolet, 0.1));
        }
        // Returns -1 and leaves value untouched when the key is absent. Otherwise it reads an
        // unsigned 16-bit word from offset 0 and returns 0. Under HALO it divides by 10 in float,
        // so raw 1234 becomes 123.4.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower],0);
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
        // Same key check, unsigned 16-bit read and HALO tenths scaling as forward power, applied
        // to the reflected power entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower],0);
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
        // Delivered power follows the same pattern: -1 when missing, unsigned 16-bit raw, and
        // divided by 10 under HALO.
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
                return -1;

        }
        // The setpoint is decoded like the power values, with HALO meaning the raw word is in
        // tenths.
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
                return -1;
        }
        // The frequency is an unsigned 32-bit value returned without scaling. A float holds
        // integers exactly only up to 16,777,216, so larger raw values can round slightly.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
                return -1;
        }
        // Real impedance is a signed 32-bit count of hundredths, so raw 1250 returns 12.5 and a
        // negative raw value stays negative.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }
        // Reactive impedance uses the same hundredths scaling as real impedance. It can be
        // negative, for example raw -300 gives -3.0.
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

        // A state 0 copy of the forward power getter that reads State0ForwardPower with the same
        // HALO tenths rule.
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
        // A state 0 copy of the reflected power getter, with the same key check and HALO scaling.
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
        // State 0 delivered power uses the same decoding as state 1. It is registered only in the
        // dual pulsing branch.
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
                return -1;

        }
        // State 0 setpoint uses the same decoding as the state 1 setpoint, including the HALO
        // tenths rule.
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
                return -1;
        }
        // State 0 frequency is read unscaled as unsigned 32-bit, exactly like the state 1
        // frequency.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
                return -1;
        }
        // State 0 real impedance is in hundredths of an ohm, so raw 75 gives 0.75.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }
        // State 0 reactive impedance is in hundredths, signed, and decoded like the state 1
        // reactive value.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }

        // DC power is a signed 16-bit value returned without any scaling.
        public virtual int MonitorGetDCPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCPower))
            {
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCPower], 0);
                return 0;
            }
            else
                return -1;
        }
        // DC current is a signed 16-bit count of tenths, so raw 35 gives 3.5.
        public virtual int MonitorGetDCCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCCurrent))
            {
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCCurrent], 0) / 10f;
                return 0;
            }
            else
                return -1;
        }
        // DC voltage is a signed 16-bit value returned unscaled, unlike DC current.
        public virtual int MonitorGetDCVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCVoltage))
            {
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCVoltage], 0);
                return 0;
            }
            else
                return -1;
        }
        // The output voltage entry is stored as a 4-byte IEEE float, so it is copied as is with no
        // scaling.
        public virtual int MonitorGetOutputVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputVoltage], 0);
                return 0;
            }
            else
                return -1;
        }
        // The output current is read as a 4-byte float with no scaling, like the output voltage.
        public virtual int MonitorGetOutputCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputCurrent], 0);
                return 0;
            }
            else
                return -1;
        }

        // The state 0 output voltage is also a raw 4-byte float.
        public virtual int MonitorGetOutputVoltageState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputVoltage], 0);
                return 0;
            }
            else
                return -1;
        }
        // The state 0 output current is a raw 4-byte float, read the same way as state 1.
        public virtual int MonitorGetOutputCurrentState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputCurrent], 0);
                return 0;
            }
            else
                return -1;
        }
        #endregion Monitor
        #region DDS Board
        // Returns the constant 396000000 without querying the device. Every instance gives the
        // same value unless a subclass overrides this virtual property.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
        #endregion
    }
}
