/*
 * Turns raw device bytes into logging strings and into the float values that the monitor and Smith
 * chart displays read. Byte data comes either from bus commands sent through Comm or from the
 * shared Snapshot dictionary, keyed by SnapshotVars. The parse helpers and getters decode
 * fixed-width little-endian fields and apply fixed scalings. Tenths are used for power when
 * Features.HALO is set, and hundredths for impedance. SetupSmithChartPlots and
 * SetupMonitorVariables rebuild their lists and register the getters below as delegates, adding
 * State 0 entries only when Features.DualPulsing is set. Bus helpers signal failure with a
 * one-byte array holding 255, and the getters return 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using AECommLibrary;
using System.Windows.Forms;
using System.Drawing;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing,
        IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus,
        IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency,
        IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuning,
        IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer,
        IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, 
        IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, 
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, 
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, 
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, 
        IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, 
        IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, 
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, 
        IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, 
        IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, 
        IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, 
        ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, ILogging, 
        IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync, 
        ISweepLog, ITuningLogDualPulsing, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        // Returns the full variable block used for logging, either from the cached snapshot or by
        // a fresh bus read. A failed bus read returns the one-element array { 255 } rather than
        // null, so callers always get a non-null array.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With timed snapshots enabled, no bus traffic happens and the array stored under
            // SnapshotVars.Full is returned as is, without the copy made further down.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AEBusCmdData cmd;

            // The command depends on the application mode: 222 with no payload in AE mode,
            // otherwise 219 with the single payload byte 7.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                cmd = new AEBusCmdData(222);
            else
            {
                cmd = new AEBusCmdData(219);
                cmd.WriteByte(7);
            }

            // Any nonzero result from Execute counts as failure, and the received buffer is then
            // ignored.
            if (Comm.Execute(cmd, true) != 0)
                return new byte[] { 255 };

            // The result is sized to ReceivedDataLength, so the caller gets exactly the count of
            // bytes the command reports as received.
            byte[] response = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, response, response.Length);

            return response;
        }

        // Sends an arbitrary command byte with param appended as its payload, using the same
        // conventions as the snapshot read: { 255 } on a nonzero Execute result, otherwise a copy
        // of ReceivedDataLength bytes.
        protected virtual byte[] LoggingGetVarData_CmdStandard( byte cmd, byte[] param)
        {
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray( param);

            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 255 };

            byte[] response = new byte[cmdData.ReceivedDataLength];
            System.Array.Copy(cmdData.ReceivedData, response, response.Length);

            return response;
        }

        // Decodes one field at startIndex by matching type.Name, so only Byte, UInt16, UInt32,
        // Int16, Int32 and Single are accepted. Any other type, such as Double or UInt64, reaches
        // the throw below. Multi-byte values use BitConverter byte order, which is little-endian
        // on x86 Windows. Example: data { 0x34, 0x12 } with UInt16 at index 0 yields "4660". A
        // field running past the end of data makes BitConverter throw.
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
            }

            throw new Exception("Invalid Type");
        }

        // Reads an unsigned 16-bit power value. With HALO the raw count is in tenths, so raw 1234
        // logs as "123.4"; without HALO it logs as "1234". The decimal arithmetic keeps the single
        // decimal digit exact.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (value / 10).ToString();
            else
                return value.ToString();
        }

        // Impedance is a signed 32-bit count of hundredths of an ohm, so raw -1234 logs as
        // "-12.34" and raw 5000 as "50". No HALO scaling applies here.
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt32(data, startIndex);
            return (value / 100).ToString();
        }

        // Reads the whole array from index 0 as consecutive unsigned 16-bit codes and joins them
        // with single spaces.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<ushort>();

            // The bound Length - 1 stops before an incomplete pair, so a trailing odd byte is
            // ignored. A 5-byte array yields 2 codes.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }

            // An empty or one-byte array produces no codes and logs as "None" instead of an empty
            // string.
            if (codes.Count > 0)
                return string.Join(" ", codes);
            else
                return "None";
        }

        // A signed 16-bit value in tenths of a degree, scaled regardless of HALO. Raw 253 gives
        // "25.3°C" and raw -15 gives "-1.5°C".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal value = (decimal)BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}°C", value / 10);
        }

        // Same tenths rule as the power snapshot, but over an unsigned 32-bit field. With HALO,
        // raw 100005 logs as "10000.5".
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal powerStat = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (powerStat / 10).ToString();
            else
                return powerStat.ToString();
        }

        // Reports whether RF output is on by testing bit 5 of the first process-status byte. A
        // first byte of 0x20 gives true and 0x1F gives false. When the status read fails, on is
        // left unchanged and the nonzero result is passed back to the caller.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] bitmask_status;

            int result = GetProcessStatus(out bitmask_status);

            if (result == 0)
                on = ((bitmask_status[0] >> 5) & 1) == 1;

            return result;
        }

        // Reads the statistics block and logs each 4-byte word as one string, in block order. A
        // failed read yields a one-entry list holding "FAILED READ" instead of an empty list, so
        // logging still shows that the read failed.
        public override List<string> GetLoggingStatisticsValues()
        {
            List<string> values = new List<string>();

            byte[] statisticsData = new byte[0];

            if (GetStatisticsData(ref statisticsData) != 0)
            {
                values.Add("FAILED READ");
                return values;
            }

            // The loop expects the block length to be a multiple of 4, because
            // BitConverter.ToInt32 throws when fewer than 4 bytes remain.
            for (int i = 0; i < statisticsData.Length; i += 4)
            {
                if (Features.HALO)
                {
                    // With HALO, 4-byte words at offsets 0x00..0x2C and 0x40..0x6C are read as
                    // tenths and divided by 10; all other offsets, and every word without HALO,
                    // are logged as raw Int32. Example: raw 12345 at offset 0x10 logs as 1234.5.
                    if (i <= 0x2C || (i >= 0x40 && i <= 0x6C))
                    {
                        values.Add((((decimal)BitConverter.ToInt32(statisticsData, i)) / 10).ToString());
                        continue;
                    }
                }

                values.Add(BitConverter.ToInt32(statisticsData, i).ToString());
            }

            return values;
        }

        // Clears the plot list first, so calling this again never duplicates plots. In dual
        // pulsing, State 1 is drawn in red and State 0 in blue, each with its own getter.
        // Otherwise a single unnamed red plot uses the State 1 getter.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();

            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
        }

        // Converts the State 1 real and reactive impedance from signed hundredths to ohms, so raw
        // 5025 gives 50.25. Any exception, such as a missing snapshot key or a short array,
        // returns -1. Because real is assigned first, a failure on the reactive value can leave
        // real updated while imaginary keeps its old value.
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

        // Mirrors the State 1 getter but reads the State 0 impedance keys. It has the same rule
        // that real can be updated before the reactive read fails.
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

        // middleFreqKHz is the middle of the frequency range in kHz, truncated by the int cast and
        // by integer division. Example: Min 12,000,000 and Max 14,000,000 give (1,000,000 +
        // 12,000,000) = 13,000,000, and dividing by 1000 gives 13000.
        protected virtual void SetupMonitorVariables()
        {
            int middleFreqKHz = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;

            // Clearing first lets this method be rerun, for example after a feature change,
            // without duplicate entries.
            MonitorVariables.Clear();

            // Dual pulsing registers 14 variables: the 7 single-mode quantities for State 1,
            // reusing the same getters, plus State 0 counterparts drawn in darker shades. Power
            // and setpoint go on the left axis, and frequency and impedance on the right.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, middleFreqKHz, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, middleFreqKHz, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, middleFreqKHz, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        // Each monitor getter checks ContainsKey first and returns -1 with value untouched when
        // the key is absent. This one decodes an unsigned 16-bit count and, with HALO, divides it
        // as a float, so raw 1500 becomes 150.0.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // Same pattern for reflected power: the UInt16 count is divided by 10 under HALO.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // Same pattern for delivered power: the UInt16 count is divided by 10 under HALO.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // The setpoint uses the same unsigned 16-bit encoding and HALO tenths as the power
        // readings, so all four share one scale on the left axis.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // Frequency is passed on as the raw unsigned 32-bit value with no scaling. Float holds
        // integers exactly only up to 16,777,216, so larger values round.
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

        // The real impedance is converted from signed hundredths to ohms, so raw -250 gives -2.5.
        // HALO does not change it.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;

                return 0;
            }
            else
                return -1;
        }

        // The reactive impedance uses the same signed-hundredths decoding as the real part and can
        // be negative.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            else
                return -1;
        }

        // The State 0 power getters repeat the State 1 logic exactly, including the HALO tenths,
        // but read the State0 snapshot keys. They are registered only in dual pulsing.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // State 0 reflected power uses the UInt16 decoding with HALO tenths.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // State 0 delivered power uses the UInt16 decoding with HALO tenths.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // The State 0 setpoint is scaled like the State 1 setpoint, so both can share an axis.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);

                if (Features.HALO)
                    value /= 10;

                return 0;
            }
            else
                return -1;
        }

        // The raw unsigned 32-bit State 0 frequency is returned unscaled, like the State 1
        // frequency getter.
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

        // The State 0 real impedance is converted from signed hundredths to ohms.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;

                return 0;
            }
            else
                return -1;
        }

        // The State 0 reactive impedance is converted from signed hundredths to ohms and returns
        // -1 when its key is absent.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            else
                return -1;
        }
    }
}
