/*
 * Reads generator data for logging, turns raw telemetry bytes into display strings, reports
 * whether RF output is on, and feeds the Smith chart and live monitor. Most readers share the
 * Snapshot dictionary: the logging fetch can return its full entry, and each plot and monitor
 * getter decodes one keyed byte array. The setup methods clear and rebuild the SmithChartPlots and
 * MonitorVariables lists, so each call starts them fresh. When Features.DualPulsing is set they
 * add a second, State 0 series next to each State 1 series. When Features.HALO is set, power
 * values are divided by ten before display.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
	internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
            IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, 
                IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipeOperation,
            IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput,
                    IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
                IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2,
                    IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState,
                        IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                            IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
                                ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
                                    ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                        IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent,
                            IUserReadbackFilterConfig, IUserCardLowScale,
                IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
                IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC,
                IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain,
                IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
                    IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
                IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                IConfigFile, IEasyButtonConfigFile, IEasyButton,
                IAutoRunDualPulsing, IAutoRun
    {

        // Returns the raw bytes of one full telemetry read for the logger. Either it reuses the
        // cached timed snapshot or it runs one bus command and returns a trimmed copy of the
        // reply.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With timed snapshots on, no bus traffic happens here. The caller gets the array
            // stored under SnapshotVars.Full as it is, so that entry must already be in Snapshot
            // or the indexer throws.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            else
            {
                AECommLibrary.AEBusCmdData cmd;
                // The command depends on the application mode. AE mode sends 0xDE with no payload.
                // Every other mode sends 0xDB followed by one parameter byte.
                if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
                    cmd = new AECommLibrary.AEBusCmdData((byte)0xDE);  //222 = Get Telemetry Data
                else
                {
                    cmd = new AECommLibrary.AEBusCmdData((byte)0xDB);  //219 = Get Telemetry Data
                    cmd.WriteByte(7);
                }
                // A nonzero result from Comm.Execute means the exchange failed. The method then
                // returns a one-byte array holding 0xFF and does not throw, so parsers downstream
                // receive that single byte.
                if (Comm.Execute(cmd, true) != 0)
                    return new byte[] { 0xFF };
                else
                {
                    // Only ReceivedDataLength bytes are copied, so the caller gets exactly the
                    // reported reply length and not the whole receive buffer.
                    byte[] cmdData = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, cmdData, cmdData.Length);
                    return cmdData;
                }
            }
        }

        // Sends an arbitrary command byte with the given parameter bytes and returns the reply
        // trimmed to its reported length. With no params, an empty array is written and the
        // command goes out without a payload. On a nonzero Execute result it returns the one-byte
        // 0xFF array, as the snapshot fetch does.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData aCmd = new AECommLibrary.AEBusCmdData(cmd);
            aCmd.WriteByteArray(param);
            if (Comm.Execute(aCmd, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            else
            {
                byte[] cmdData = new byte[aCmd.ReceivedDataLength];
                Array.Copy(aCmd.ReceivedData, cmdData, cmdData.Length);
                return cmdData;
            }
        }

        // Decodes one value at startIndex and returns it as a string formatted in the current
        // culture. The type decides how many bytes are read: 1 for Byte, 2 for the 16-bit types, 4
        // for the 32-bit types and Single. BitConverter reads them in the host's byte order.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The switch matches on the short Type.Name, so only these six types decode. For
            // example, typeof(Double) or typeof(Int64) reaches the default branch and throws.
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
        
        // Works like the plain parser but scales the decoded value by multiplier in decimal
        // arithmetic. For example, UInt16 bytes E8 03 give 1000, and a multiplier of 0.1 turns
        // that into "100.0". A Byte value returns straight away and is not scaled.
        protected virtual string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
        {
            decimal d;
            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    d = BitConverter.ToUInt16(data, startIndex);
                    break;
                case "UInt32":
                    d = BitConverter.ToUInt32(data, startIndex);
                    break;
                case "Int16":
                    d = BitConverter.ToInt16(data, startIndex);
                    break;
                case "Int32":
                    d = BitConverter.ToInt32(data, startIndex);
                    break;
                case "Single":
                    // Converting a float to decimal throws OverflowException for NaN, infinity, or
                    // magnitudes beyond the decimal range.
                    d = (decimal)BitConverter.ToSingle(data, startIndex);
                    break;
                default:
                    throw new Exception("Invalid Type");
            }
            // The multiplication is done in decimal, so the scale of the multiplier carries into
            // the text. For example, 5 times 0.01 gives "0.05", not a binary float approximation.
            return (d * multiplier).ToString();
        }

        // Reads a 2-byte unsigned power. With HALO on, the raw value is in tenths and is divided
        // by ten, so 1234 becomes "123.4". Otherwise the raw whole number is returned.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (power / 10).ToString();
            else
                return power.ToString();
        }

        // Reads a signed 4-byte impedance held in hundredths. For example, 5025 becomes "50.25"
        // and -150 becomes "-1.5".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal impedance = BitConverter.ToInt32(data, startIndex);
            return (impedance / 100).ToString();
        }

        // Turns a reply made of 2-byte codes into one space-separated string. An empty reply gives
        // "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> activeCodes = new List<ushort>();
            // The bound Length - 1 stops the loop before a trailing odd byte. For example, the
            // bytes 01 00 02 00 05 give codes 1 and 2, and the final 05 is ignored. A one-byte
            // reply, such as the 0xFF failure marker, yields no codes.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                activeCodes.Add(BitConverter.ToUInt16(data, i));
            }
            // Codes are kept in reply order, duplicates included. So "None" appears only when the
            // reply held fewer than two bytes.
            if (activeCodes.Count > 0)
            {
                return string.Join<ushort>(" ", activeCodes);
            }
            else
            {
                return "None";
            }
         }

        // Reads a signed 2-byte temperature in tenths. For example, 253 becomes "25.3" and -55
        // becomes "-5.5".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", temp / 10);
        }

        // Uses the same HALO tenths scaling as the snapshot power parser but reads a 4-byte
        // unsigned value. Statistics totals can therefore go beyond the 16-bit range.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (power / 10).ToString();
            else
                return power.ToString();
        }

        // Gets the process status and, only when that call returns 0, sets on from it. On failure
        // on keeps its incoming value and the error code is passed back.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] procStatus;
            int rVal = GetProcessStatus(out procStatus);
            if (rVal == 0)
            {
                // Bit 5 of the first status byte is the output flag. For example, 0x20 or 0x3F set
                // it to true, and 0x1F sets it to false.
                on = ((procStatus[0] >> 5) & 0x01) == 1;
            }
            return rVal;

        }

        // Rebuilds the Smith chart plot list. Dual pulsing gets two traces, red for State 1 and
        // blue for State 0. Otherwise there is a single unnamed red trace that uses the State 1
        // getter.
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first keeps repeated setup calls from stacking duplicate plots.
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
        }
        
        // Returns 0 with the State 1 impedance point, or -1 if the snapshot read fails in any way.
        // Real and reactive parts are signed 4-byte values in hundredths, so 5000 and -250 become
        // the point 50.0 and -2.5.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // If a key is missing or an array is too short, an exception is thrown. The catch
                // below turns it into -1, and real may already have been updated before imaginary
                // fails.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch { return -1; }
        }
        
        // Same decoding as the State 1 getter, but it reads the State 0 impedance snapshot entries
        // that exist for dual pulsing.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch { return -1; }
        }

        // Rebuilds the live monitor series. Power and setpoint go on the left axis in watts, and
        // frequency and impedance go on the right axis. Dual pulsing adds a State 0 copy of every
        // series in a darker shade.
        protected virtual void SetupMonitorVariables()
        {
            // Works out the frequency series offset as the midpoint of the device range in
            // thousandths. The cast applies before the integer division. For example, Min
            // 1,000,000 and Max 3,000,000 give 1,000,000 + 1,000,000 = 2,000,000, which becomes
            // 2000.
            int defFreqOffset = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;
            // Clearing first means the list matches the current pulsing mode after each setup
            // call.
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, defFreqOffset, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, defFreqOffset, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
				MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, defFreqOffset, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        // Each monitor getter follows the same pattern. It returns -1 without touching value when
        // its snapshot key is absent. Otherwise it decodes from byte 0 and returns 0.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                // The power is a 2-byte unsigned value. With HALO on it is in tenths, so 1500 is
                // shown as 150.0.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        // The frequency is returned as the raw 4-byte unsigned snapshot value. No scaling is done
        // here.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if(Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
                return -1;
        }
        // Signed 4-byte hundredths, so 5025 becomes 50.25 and negative reactive values keep their
        // sign.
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
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }
        // The State 0 power and setpoint getters decode exactly like their State 1 counterparts.
        // They read the State0 snapshot keys instead and apply the same HALO tenths scaling.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f;
                return 0;
            }
            else
                return -1;
        }
        // The State 0 frequency is raw and unscaled, as in the State 1 frequency getter.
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

        // Returns a fixed clock value for this device class. Because it is virtual, a derived
        // device can supply a different value.
        public virtual int DDSClockFrequency { get { return 396000000; } }
    }
}
