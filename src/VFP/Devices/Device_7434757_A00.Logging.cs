/*
 * Turns raw replies from this generator into logged, charted and monitored values. For logging,
 * the snapshot bytes come from the cached Snapshot dictionary or from a fresh bus reply, and the
 * parse helpers turn byte slices of that data into text, scaled by 10 or 100 where the value is
 * fixed-point. Smith chart plots and monitor variables are registered with delegates that later
 * read single entries of the shared Snapshot dictionary, so they return -1 until the matching
 * entries exist. With dual pulsing, a State 0 set of plots and variables sits beside the State 1
 * set.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.AutoRun;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;
    using VFP.Lib;

    partial class Device_7434757_A00 : AEDevice,
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISyncDelayDualPulsing,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IDeviceConfig, ISyncTech,
        ISmithChart, ILogging,
        IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IPINEdit, ILoopOperation,
        IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Returns the full snapshot bytes for logging. If the bus exchange fails, the caller gets
        // the one-byte array {0xFF} instead of an exception.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With timed snapshots the cached Full entry is returned directly and no bus traffic
            // happens, so its freshness depends on whatever refreshes Snapshot. A missing Full key
            // throws from the dictionary indexer.
            if (this.UseTimedSnapshotForLogging)
            {
                return this.Snapshot[SnapshotVars.Full];
            }
            else
            {
                AEBusCmdData cmd;

                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // In ALTEVEL mode the full block is requested with no parameter byte.
                    // Otherwise BLOCK_2 carries the snapshot selector, so the WriteByte below must
                    // follow creation of the command and come before Execute.
                    cmd = new AEBusCmdData((byte)AEBusControlCommands.SYSTEM_TX_BLOCK_3);
                }
                else
                {
                    cmd = new AEBusCmdData((byte)AEBusControlCommands.SYSTEM_TX_BLOCK_2);
                    cmd.WriteByte((byte)SnapshotVars.Full);
                }

                // Any non-zero result from Execute is treated as failure, and no reply bytes are
                // read.
                if (Comm.Execute(cmd, true) != 0)
                {
                    return new byte[] { 0xFF };
                }
                else
                {
                    // Only the first ReceivedDataLength bytes are copied, so the returned array is
                    // sized to the reply rather than to the receive buffer.
                    byte[] data = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, data, data.Length);

                    return data;
                }
            }
        }

        // Sends an arbitrary command byte followed by the given parameter bytes and returns the
        // reply payload. It uses the same {0xFF} failure marker and copy-to-length step as the
        // snapshot reader.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);

            if (Comm.Execute(cmdData, true) != 0)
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

        // Decodes one value at startIndex, choosing the width from the type's Name: Byte reads 1
        // byte, the 16-bit types read 2, and the 32-bit types and Single read 4, in BitConverter's
        // host byte order. For example, bytes 0x34 0x12 as UInt16 give "4660" on a little-endian
        // host. Any other type throws, and a startIndex too close to the end of data throws from
        // the indexer or BitConverter.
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
                // Single.ToString() uses the current culture, so the decimal separator in the log
                // follows the machine's settings.
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();

                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Reads an unsigned 16-bit power value. With the HALO feature flag set it is treated as
        // tenths, so raw 1234 logs as "123.4"; without the flag it logs as "1234". Decimal
        // division keeps the result exact and avoids float rounding.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10).ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        // The value is a signed 32-bit field in hundredths, so raw 5025 logs "50.25" and raw -1250
        // logs "-12.5".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt32(data, startIndex);

            return (value / 100).ToString();
        }

        // Treats the whole array as consecutive 16-bit codes and joins them with spaces. The bound
        // data.Length - 1 keeps every read inside the array: with 5 bytes it reads offsets 0 and 2
        // and drops the odd trailing byte.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> list = new List<UInt16>();

            for (int i = 0; i < data.Length - 1; i += 2)
            {
                list.Add(BitConverter.ToUInt16(data, i));
            }

            // An empty or one-byte array produces no codes, which is logged as "None" instead of
            // an empty string.
            if (list.Count > 0)
            {
                return string.Join(" ", list);
            }
            else
            {
                return "None";
            }
        }

        // The value is a signed 16-bit field in tenths, so negatives are kept: raw -253 logs
        // "-25.3" and raw 400 logs "40".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt16(data, startIndex);

            return string.Format("{0}", value / 10);
        }

        // Follows the same HALO tenths rule as the snapshot power parser, but over an unsigned
        // 32-bit field so that larger values fit. For example, raw 100000 logs "10000" when HALO
        // is set.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10).ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        // Reports whether output is on from bit 5 of the first process-status byte. Status 0x20 or
        // 0x3F gives true, and 0x1F gives false.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] stateData;
            int ec = GetProcessStatus(out stateData);

            // On a non-zero error code, on keeps the value the caller passed in and the code is
            // returned unchanged.
            if (ec == 0)
            {
                on = (((stateData[0] >> 5) & 0x01) == 1);
            }

            return ec;
        }

        // Clears and rebuilds the plot list, so calling it again does not add duplicate plots.
        // Every plot passes the same numeric arguments, 50 and 0.
        public virtual void SetupSmithChartPlots()
        {
            this.SmithChartPlots.Clear();

            // With dual pulsing, State 1 reads the main impedance entries and State 0 reads the
            // State0 entries. Otherwise a single unlabeled plot reuses the State 1 reader.
            if (Features.DualPulsing)
            {
                this.SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red,
                    new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));

                this.SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue,
                    new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState0), 50, 0));
            }
            else
            {
                this.SmithChartPlots.Add(new SmithChartPlot("", Color.Red,
                    new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
            }
        }

        // Reads real and reactive impedance from the snapshot in hundredths, so raw 5000 and -1234
        // give 50.0 and -12.34. Any exception, such as a missing key or a short array, becomes -1.
        // If the reactive read fails, real may already have been updated.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;

                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // Decodes the same way as the State 1 reader, but from the State0 impedance entries.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;

                return 0;
            }
            catch
            {
                return -1;
            }
        }

        protected virtual void SetupMonitorVariables()
        {
            // Takes the midpoint of the frequency range, truncates it to int, then applies integer
            // division by 1000. For example, min 12,000,000 and max 14,000,000 give 13,000,000 and
            // then 13000. freq is passed in the argument slot where the power and impedance
            // variables pass 0.
            int freq = (int)(((this.MaxFrequency - this.MinFrequency)/2) + this.MinFrequency) / 1000;

            // Clearing first means repeated calls rebuild the list rather than append to it.
            this.MonitorVariables.Clear();

            // In dual pulsing each State 1 variable gets a State 0 twin with a paired color and a
            // State0 getter. Only the State 1 forward, delivered, setpoint and frequency entries
            // pass true for the boolean argument; every State 0 entry passes false.
            if (Features.DualPulsing)
            {
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPowerState0), Color.DarkRed));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPowerState0), Color.DarkOrange));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPowerState0), Color.DarkGreen));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpointState0), Color.DarkBlue));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, freq, 150,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid));

                // Only the impedance variables pass the extra 0.01 argument. Their getters already
                // divide the raw value by 100.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, freq, 150,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequencyState0), Color.DarkOrchid));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedanceState0), Color.Magenta, 0.01));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedanceState0), Color.Brown, 0.01));
            }
            else
            {
                // The single-state set mirrors the State 1 variables, with plain labels and the
                // same boolean flags, ranges and colors.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freq, 150,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));

                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0.0, 20,
                    new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));
            }
        }

        // All monitor getters follow one pattern. If the snapshot key is absent, they leave value
        // unchanged and return -1; otherwise they decode the start of the entry and return 0.
        // Power values are unsigned 16-bit and, with HALO set, in tenths, so raw 2500 gives 250.0.
        // An entry shorter than two bytes throws rather than returning -1.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ForwardPower], 0);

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

        // Uses the same pattern and HALO tenths scaling as forward power, read from the
        // ReflectedPower entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.ReflectedPower], 0);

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

        // Uses the same pattern and HALO tenths scaling as forward power, read from the
        // DeliveredPower entry.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.DeliveredPower], 0);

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

        // The setpoint is decoded exactly like the power readings, including the HALO tenths
        // scaling.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.Setpoint], 0);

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

        // Returns the raw unsigned 32-bit frequency with no scaling. Float holds integers exactly
        // only up to 16,777,216, so 40,680,001 comes back as 40,680,000.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(this.Snapshot[SnapshotVars.Frequency], 0);

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Impedance getters divide signed 32-bit hundredths by 100f, so raw -750 gives -7.5.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // The State 0 getters repeat the State 1 decoding against the State0 keys, including the
        // HALO tenths scaling for power and setpoint.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ForwardPower], 0);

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
            if (this.Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0ReflectedPower], 0);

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
            if (this.Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0DeliveredPower], 0);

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
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = (float)BitConverter.ToUInt16(this.Snapshot[SnapshotVars.State0Setpoint], 0);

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

        // Like the State 1 frequency getter, this returns the raw 32-bit count with the same float
        // precision limit.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = (float)BitConverter.ToUInt32(this.Snapshot[SnapshotVars.State0Frequency], 0);

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Decodes hundredths in the same way as the State 1 real impedance getter, from the State0
        // entry.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (this.Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;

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
                value = BitConverter.ToInt32(this.Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;

                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Returns a fixed value that reads neither the device nor any feature flag. Since the
        // property is virtual, a subclass can override it.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
    }
}
